/*
 * Builds a Crystal Reports evaluation document from query-string parameters and streams it back to
 * the caller as a PDF or Word file. ProcessRequest reads the output format, the pipe-separated
 * person-process ids (PP), the report type (TR), the sections to hide and the language, then sets
 * the thread UI culture. It fills several typed DataSets with rows fetched through
 * CrystalReportsPresenter and with localized labels from MultiLanguageControls.CrystalReports.
 * Type "E" fills every dataset and binds them to crEvaluate.rpt and its seven subreports; type "C"
 * fills only the course and program datasets for crSuggestionsCourses.rpt. The culture is set
 * before any label is read, and all data sources are bound before the report is exported.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.Data;
using Presenter.Utils;


using CrystalDecisions.CrystalReports.Engine;
using DORBETRA.Olympus.Presenters.Reports;
using MultiLanguageControls;
using CrystalDecisions.Shared;


namespace ZalviTor.Reportes
{
    /// <summary>
    /// Plain HTTP handler; the IRequiresSessionState marker makes ASP.NET give it read-write access
    /// to the session for the request.
    /// </summary>
    [System.Web.Services.WebServiceBinding(ConformsTo = System.Web.Services.WsiProfiles.BasicProfile1_1)]
    [System.Web.Services.WebService(Namespace = "http://tempuri.org/")]
    public class ghEvaluate : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {
        /// <summary>
        /// Runs top to bottom in one pass: validate format, parse parameters, fill datasets per
        /// report type, load and bind the report, then export into the response. It returns early,
        /// writing nothing, when the format is missing or unknown.
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            // Both locals are assigned only in the two switch cases; every other path returns, so
            // they are always set when the export step reads them.
            ExportFormatType formato;
            string MIMEType;

            // ¿Qué formato?
            if (context.Request.QueryString["formato"] != null)
            {
                // "pdf" and "word" pass through HtmlEncode unchanged, and the match is
                // case-sensitive, so a value such as "PDF" falls to the default case and the
                // request ends with an empty response.
                switch (System.Web.HttpUtility.HtmlEncode(context.Request.QueryString["formato"]))
                {
                    case "pdf":
                        formato = ExportFormatType.PortableDocFormat;
                        MIMEType = "application/pdf";
                        break;
                    case "word":
                        formato = ExportFormatType.WordForWindows;
                        MIMEType = "application/doc";
                        break;
                    default:
                        return;
                }
            }
            else
                return;

            // Single presenter instance used for every data query below.
            CrystalReportsPresenter presenter = new CrystalReportsPresenter();


            // Created before any branching so the finally block can always close and dispose it,
            // even when no .rpt file is loaded.
            ReportDocument myReport = new ReportDocument();
            // First id from PP, used by the single-person queries; stays 0 when PP is missing or
            // empty.
            int personProcess = 0;

            // TR defaults to "E", so a request without TR gets the full evaluation report.
            string projectType = "E";
            int companyId = 0;
            string lng = string.Empty;
            // Stays an empty array when PP is absent; its Length later becomes cantidadPersonas in
            // both dtValidate rows.
            int[] personsProcessId = new int[0];
            string section = string.Empty;
            // PP is split on '|' into ids; an entry that is not an integer becomes 0 because
            // TryParse sets its out value to 0 on failure. Example: "12|abc|7" gives [12, 0, 7]
            // and personProcess 12.
            if (context.Request.QueryString["PP"] != null && context.Request.QueryString["PP"].ToString().Length > 0)
            {
                var personStringArray = context.Request.QueryString["PP"].ToString().Split('|');
                personsProcessId = new int[personStringArray.Length];
                for (int x = 0; x < personStringArray.Length; x++)
                {
                    int parseReport = 0;
                    int.TryParse(personStringArray[x], out parseReport);
                    personsProcessId[x] = parseReport;
                }
                // Only the first id drives the single-person data; the whole array is used only by
                // the course and program queries.
                personProcess = personsProcessId[0];
            }
            if (context.Request.QueryString["TR"] != null)
                projectType = context.Request.QueryString["TR"].ToString();
            if (context.Request.QueryString["section"] != null)
                section = context.Request.QueryString["section"].ToString();
            if (context.Request.QueryString["lng"] != null)
                lng = context.Request.QueryString["lng"].ToString();

            // Only "I" selects en-US; any other value, including a missing lng, selects es-MX.
            // This runs before any MultiLanguageControls.CrystalReports label is read, and the
            // resulting culture name is passed to each culture-aware presenter query.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(lng.Equals("I") ? "en-US" : "es-MX");
            string cultureName = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;

            // One dataset instance per subreport; dsEvaluateInterpretations is used three times
            // and dsCourses three times, each instance feeding a different subreport.
            CrystalReports.DataSets.dsPortada dsPortada = new CrystalReports.DataSets.dsPortada();
            CrystalReports.DataSets.dsEvaluateInterpretations dsEvaluateRequeriments = new CrystalReports.DataSets.dsEvaluateInterpretations();
            CrystalReports.DataSets.dsEvaluateInterpretations dsEvaluateResults = new CrystalReports.DataSets.dsEvaluateInterpretations();
            CrystalReports.DataSets.dsGraficas dsGraficas = new CrystalReports.DataSets.dsGraficas();
            CrystalReports.DataSets.dsEvaluateInterpretations dsEvaluateInter = new CrystalReports.DataSets.dsEvaluateInterpretations();
            CrystalReports.DataSets.dsCourses dsCourses = new CrystalReports.DataSets.dsCourses();
            CrystalReports.DataSets.dsCourses dsPrograms = new CrystalReports.DataSets.dsCourses();
            CrystalReports.DataSets.dsCourses dsCoursesTechnical = new CrystalReports.DataSets.dsCourses();

            // The company id is looked up from the first person process and then replaced by
            // whatever company id the current company configuration maps it to.
            companyId = presenter.GetCompanyIdFromPersonProcess(personProcess);
            companyId = ZalviTor.Common.CompanyConfiguration.CurrentCompanyConfiguration.GetCompanyCalculate(companyId);

            // These three stay 0 or empty when no cover data is found, and are then used as such
            // by later rows and queries.
            int organizationLevelId = 0;
            string personName = string.Empty;
            string profilePosition = string.Empty;
            // Cover data; only the first row is used. If the table is null or empty,
            // dtPortadaEvaluate gets no row at all.
            DataTable datos = presenter.GetEvaluateInfoFront(personProcess, cultureName);
            if (datos != null && datos.Rows.Count > 0)
            {
                DataRow drDatos = datos.Rows[0];
                CrystalReports.DataSets.dsPortada.dtPortadaEvaluateRow drPortada = dsPortada.dtPortadaEvaluate.NewdtPortadaEvaluateRow();
                // "1" only for lng "I", matching the en-US culture choice above.
                drPortada.IsEng = lng.Equals("I") ? "1" : "0";

                #region Multi Language

                drPortada.Of = MultiLanguageControls.CrystalReports.Of;

                #endregion

                drPortada.persona_nombre = drDatos["persona_nombre"].ToString();
                drPortada.persona_profesion = drDatos["persona_profesion"].ToString();
                drPortada.puesto_nombre = drDatos["puesto_nombre"].ToString();
                // Convert.ToInt32 and the DateTime cast below need non-null column values; a
                // failure here happens before the try block, so it is not turned into the 500
                // response.
                drPortada.puesto_Id = Convert.ToInt32(drDatos["puesto_Id"]);
                drPortada.nivel_organizacional_id = Convert.ToInt32(drDatos["nivel_organizacional_id"]);
                drPortada.fecha_aplicacion = (DateTime)drDatos["fecha_aplicacion"];
                // A DBNull logo is passed on as null, otherwise the raw bytes, with a target size
                // of 286 by 90.
                drPortada.empresa_logo = ResizeImage.ResizeCenter(drDatos["empresa_logo"] == DBNull.Value ? null : (byte[])drDatos["empresa_logo"], 286, 90);
                drPortada.empresa_paginaWeb = drDatos["empresa_paginaWeb"].ToString();
                drPortada.persona_sexo = drDatos["persona_sexo"].ToString();
                drPortada.persona_edad = drDatos["persona_edad"].ToString();

                drPortada.CompEvalTitle = MultiLanguageControls.CrystalReports.CompEvalTitle;
                drPortada.AppDate = MultiLanguageControls.CrystalReports.AppDate;
                drPortada.ConfidentialInfo = MultiLanguageControls.CrystalReports.ConfidentialInfo;
                drPortada.Introduction = MultiLanguageControls.CrystalReports.Introduction;
                drPortada.EvaluateReportInstructions = MultiLanguageControls.CrystalReports.EvaluateReportIntroduction;
                drPortada.GreetingEvaluation = MultiLanguageControls.CrystalReports.GreetEvaluationReport;
                drPortada.Profession = MultiLanguageControls.CrystalReports.Profesion;
                drPortada.GraphResults = MultiLanguageControls.CrystalReports.GraphResults;
                drPortada.Name = MultiLanguageControls.CrystalReports.Name;
                drPortada.Profile = MultiLanguageControls.CrystalReports.Profile;
                drPortada.Position = MultiLanguageControls.CrystalReports.Position;
                drPortada.Jan = MultiLanguageControls.CrystalReports.Jan;
                drPortada.Feb = MultiLanguageControls.CrystalReports.Feb;
                drPortada.Mar = MultiLanguageControls.CrystalReports.Mar;
                drPortada.Apr = MultiLanguageControls.CrystalReports.Apr;
                drPortada.May = MultiLanguageControls.CrystalReports.May;
                drPortada.Jun = MultiLanguageControls.CrystalReports.Jun;
                drPortada.Jul = MultiLanguageControls.CrystalReports.Jul;
                drPortada.Aug = MultiLanguageControls.CrystalReports.Aug;
                drPortada.Sep = MultiLanguageControls.CrystalReports.Sep;
                drPortada.Oct = MultiLanguageControls.CrystalReports.Oct;
                drPortada.Nov = MultiLanguageControls.CrystalReports.Nov;
                drPortada.Dec = MultiLanguageControls.CrystalReports.Dec;
                drPortada.Sincerely = MultiLanguageControls.CrystalReports.Sincerely;

                // The row is added before culture is assigned at the end of this block; drPortada
                // is the same row object now held in the table, so that later assignment still
                // reaches dtPortadaEvaluate.
                dsPortada.dtPortadaEvaluate.AdddtPortadaEvaluateRow(drPortada);
                // Kept in locals because the general-info rows and the interpretation query
                // further down need them.
                organizationLevelId = drPortada.nivel_organizacional_id;
                personName = drPortada.persona_nombre;
                profilePosition = drPortada.puesto_nombre;
                drPortada.culture = cultureName;
            }

            // section is a comma-separated list of codes naming sections to hide; each flag is
            // true unless its code is present. Example: "GRA,CUR" sets grafica and cursos to false
            // and the rest to true. An empty section splits to one empty string, so every flag
            // stays true. Contains matches whole codes, so "IDP" does not hide the "IDLP" section.
            String[] split = section.Split(',');
            CrystalReports.DataSets.dsPortada.SeccionesRow rowSec = dsPortada.Secciones.NewSeccionesRow();
            rowSec.portada = !split.Contains("POR");
            rowSec.grafica = !split.Contains("GRA");
            rowSec.interpretacionPerfil = !split.Contains("IDP");
            rowSec.interpretacionPersona = !split.Contains("IDLP");
            rowSec.acciones = !split.Contains("ACC");
            rowSec.cursos = !split.Contains("CUR");
            rowSec.cursosTecnicos = !split.Contains("CURT");
            dsPortada.Secciones.AddSeccionesRow(rowSec);

            // The interpretation subreport gets its own copy of the IDP and ACC flags, computed
            // the same way as on the cover row.
            CrystalReports.DataSets.dsEvaluateInterpretations.dtSectionsRow rowSecInt = dsEvaluateInter.dtSections.NewdtSectionsRow();
            rowSecInt.interpretacion = !split.Contains("IDP");
            rowSecInt.acciones = !split.Contains("ACC");
            dsEvaluateInter.dtSections.AdddtSectionsRow(rowSecInt);

            // Chart, requirements, results, interpretations and recommendations are built only for
            // the full evaluation type.
            if (projectType.Equals("E"))
            {
                GraphicDesign graphic = new GraphicDesign();
                byte[] imageBytes = graphic.GetChartEvaluate(personProcess, cultureName);
                // A row is added only when a chart image came back; otherwise dtGraficas stays
                // empty.
                if (imageBytes != null)
                {
                    CrystalReports.DataSets.dsGraficas.dtGraficasRow drGraph = dsGraficas.dtGraficas.NewdtGraficasRow();
                    drGraph.grafica1 = imageBytes;
                    dsGraficas.dtGraficas.AdddtGraficasRow(drGraph);
                }


                // One requirement row per descriptor returned for the person process.
                DataTable reqs = presenter.GetEvaluateRequeriments(personProcess,cultureName);
                foreach (DataRow item in reqs.Rows)
                {
                    CrystalReports.DataSets.dsEvaluateInterpretations.dtJobPositionRequerimentRow drReqs = dsEvaluateRequeriments.dtJobPositionRequeriment.NewdtJobPositionRequerimentRow();
                    drReqs.requeriment = item["descriptor"].ToString();
                    dsEvaluateRequeriments.dtJobPositionRequeriment.AdddtJobPositionRequerimentRow(drReqs);
                }

                // Header row for the requirements subreport, using the names taken from the cover
                // data.
                CrystalReports.DataSets.dsEvaluateInterpretations.dtGeneralInfoRow drGeneralInfo = dsEvaluateRequeriments.dtGeneralInfo.NewdtGeneralInfoRow();
                drGeneralInfo.perfilName = profilePosition;
                drGeneralInfo.personaName = personName;
                drGeneralInfo.PositionRequirements = MultiLanguageControls.CrystalReports.PositionRequirements;
                drGeneralInfo.ProfileRequirements = MultiLanguageControls.CrystalReports.ProfileRequirement;
                drGeneralInfo.PositionRequires = MultiLanguageControls.CrystalReports.PositionRequires;
                drGeneralInfo.ProfilePositionOf = MultiLanguageControls.CrystalReports.ProfilePositionOf;
                drGeneralInfo.MustHaveQualities = MultiLanguageControls.CrystalReports.MustHaveQualities;
                dsEvaluateRequeriments.dtGeneralInfo.AdddtGeneralInfoRow(drGeneralInfo);

                // The competences are split into three groups by the literal nivelDesarrollo texts
                // 'Capitalizar', 'Reforzar' and 'Desarrollar'; a row with any other text goes into
                // none of the groups.
                DataTable compByLevel = presenter.GetEvaluateCompetencesByLevelDes(personProcess, companyId,cultureName);
                var capitalizar = compByLevel.Select("nivelDesarrollo = 'Capitalizar'");
                var reforzar = compByLevel.Select("nivelDesarrollo = 'Reforzar'");
                var desarrollar = compByLevel.Select("nivelDesarrollo = 'Desarrollar'");
                int[] lengths = new int[]{capitalizar.Length, reforzar.Length, desarrollar.Length};
                // The longest group decides how many side-by-side rows are built. Example: 3, 1
                // and 2 entries give maxElems 3; row 0 fills all three columns, row 1 fills
                // Capitalizar and Desarrollar, row 2 only Capitalizar. With no competences, Max is
                // 0 and no rows are added.
                int maxElems = lengths.Max();
                
                for (int x = 0; x < maxElems; x++)
                {
                    CrystalReports.DataSets.dsEvaluateInterpretations.dtCompetenceToLevelDesRow drNivelDesarrollo = dsEvaluateResults.dtCompetenceToLevelDes.NewdtCompetenceToLevelDesRow();
                    // Each length check leaves the column unassigned once its group is exhausted,
                    // instead of indexing past the end of the group.
                    if (capitalizar.Length > x)
                        drNivelDesarrollo.competenceCapitalizar = capitalizar[x].Field<string>("competencia");
                    if (reforzar.Length > x)
                        drNivelDesarrollo.competenceReforzar = reforzar[x].Field<string>("competencia");
                    if (desarrollar.Length > x)
                        drNivelDesarrollo.competenceDesarrollar = desarrollar[x].Field<string>("competencia");
                    dsEvaluateResults.dtCompetenceToLevelDes.AdddtCompetenceToLevelDesRow(drNivelDesarrollo);
                }

                // Header row for the results subreport with its localized column titles.
                CrystalReports.DataSets.dsEvaluateInterpretations.dtGeneralInfoRow drGeneralInfo2 = dsEvaluateResults.dtGeneralInfo.NewdtGeneralInfoRow();
                drGeneralInfo2.personaName = personName;
                drGeneralInfo2.perfilName = profilePosition;
                drGeneralInfo2.ToCapitalize = MultiLanguageControls.CrystalReports.ToCapitalize;
                drGeneralInfo2.ToDevelop = MultiLanguageControls.CrystalReports.ToDevelop;
                drGeneralInfo2.ToIntensify = MultiLanguageControls.CrystalReports.ToIntensify;
                drGeneralInfo2.FeedbackResults = MultiLanguageControls.CrystalReports.FeedbackResults;
                drGeneralInfo2.FeedbackResultsInfo = MultiLanguageControls.CrystalReports.FeedbackResultsInfo;
                drGeneralInfo2.FeedbackResultsTitle = MultiLanguageControls.CrystalReports.FeedbackResultsTitle;
                drGeneralInfo2.Appreciable = MultiLanguageControls.CrystalReports.Appreciable;
                dsEvaluateResults.dtGeneralInfo.AdddtGeneralInfoRow(drGeneralInfo2);

                // The variable is reused for a new row in a different dataset, the interpretation
                // subreport's header.
                drGeneralInfo2 = dsEvaluateInter.dtGeneralInfo.NewdtGeneralInfoRow();
                drGeneralInfo2.perfilName = profilePosition;
                drGeneralInfo2.personaName = personName;
                dsEvaluateInter.dtGeneralInfo.AdddtGeneralInfoRow(drGeneralInfo2);

                // Every competence row is copied here regardless of its development level.
                // Field<int> and Field<decimal> need non-null values in these columns.
                foreach (DataRow item in compByLevel.Rows)
                {
                    CrystalReports.DataSets.dsEvaluateInterpretations.dtCompetenceByLevelRow drResult = dsEvaluateInter.dtCompetenceByLevel.NewdtCompetenceByLevelRow();
                    drResult.competenceID = item.Field<int>("id_var_competencia");
                    drResult.competenceName = item.Field<string>("competencia");
                    drResult.levelDesID = item.Field<int>("id_nivel_desarrollo");
                    drResult.levelDesName = item.Field<string>("nivelDesarrollo");
                    drResult.definition = item.Field<string>("definicion");
                    drResult.rango = item.Field<decimal>("rango_perfil");
                    drResult.valor = item.Field<decimal>("valor");

                    #region Multi Language

                    drResult.ActionsTip = MultiLanguageControls.CrystalReports.ActionsTip;
                    drResult.Actions = MultiLanguageControls.CrystalReports.Actions;
                    drResult.CompetencesTo = MultiLanguageControls.CrystalReports.CompetencesTo;
                    drResult.CompetenceCapitalize = MultiLanguageControls.CrystalReports.CompetenceCapitalize;
                    drResult.CompetenceDevelop = MultiLanguageControls.CrystalReports.CompetenceDevelop;
                    drResult.CompetenceStrength = MultiLanguageControls.CrystalReports.CompetenceStrength;
                    drResult.CompetenceTip = MultiLanguageControls.CrystalReports.CompetenceTip;
                    drResult.Definitions = MultiLanguageControls.CrystalReports.Definition;
                    drResult.ResultsInterpretation = MultiLanguageControls.CrystalReports.ResultsInterpretation;
                    drResult.DevelopRecommendation = MultiLanguageControls.CrystalReports.DevelopRecommendation;

                    #endregion

                    dsEvaluateInter.dtCompetenceByLevel.AdddtCompetenceByLevelRow(drResult);
                }
                // Interpretation rows carry the same competence and development-level ids as the
                // dtCompetenceByLevel rows built above.
                DataTable inters = presenter.GetEvaluateInterpretations(personProcess, organizationLevelId, false, companyId, cultureName);
                foreach (DataRow item in inters.Rows)
                {
                    CrystalReports.DataSets.dsEvaluateInterpretations.dtInterpretationCompetenceRow drInter = dsEvaluateInter.dtInterpretationCompetence.NewdtInterpretationCompetenceRow();
                    drInter.competenceID = item.Field<int>("id_var_competencia");
                    drInter.levelDesID = item.Field<int>("id_nivel_desarrollo");
                    drInter.Interpretation = item.Field<string>("interpretacion");
                    dsEvaluateInter.dtInterpretationCompetence.AdddtInterpretationCompetenceRow(drInter);
                }

                // Recommendation rows are keyed by the same competence and level id pair.
                DataTable recs = presenter.GetEvaluateRecomendations(personProcess, false, cultureName);
                foreach (DataRow item in recs.Rows)
                {
                    CrystalReports.DataSets.dsEvaluateInterpretations.dtRecomendationCompetenceRow drRec = dsEvaluateInter.dtRecomendationCompetence.NewdtRecomendationCompetenceRow();
                    drRec.competenceID = item.Field<int>("id_var_competencia");
                    drRec.levelDesID = item.Field<int>("id_nivel_desarrollo");
                    drRec.recomendation = item.Field<string>("recomendacion");
                    dsEvaluateInter.dtRecomendationCompetence.AdddtRecomendationCompetenceRow(drRec);
                }
            }

            // Courses and programs are built for both report types and are queried with the whole
            // PP id array rather than only the first id.
            if (projectType.Equals("C") || projectType.Equals("E"))
            {
                // CURSOS
                DataTable courses = presenter.GetEvaluateCourses(personsProcessId, companyId);
                // compCurso collects the competences that have no course, conCurso turns false as
                // soon as one such row appears, and existenCursos records whether any course row
                // was added.
                string compCurso = string.Empty;
                bool conCurso = true;
                bool existenCursos = false;
                foreach (DataRow item in courses.Rows)
                {
                    if (item.Field<bool>("conCurso"))
                    {
                        CrystalReports.DataSets.dsCourses.dtCoursesRow drCourse = dsCourses.dtCourses.NewdtCoursesRow();
                        drCourse.nivelDesarrolloNombre = item.Field<string>("nombre_nivel_desarrollo");
                        drCourse.competenciaNombre = item.Field<string>("competencia");
                        drCourse.cursoNombre = item.Field<string>("nombre_curso");
                        drCourse.proveedor = item.Field<string>("proveedor");
                        drCourse.sede = item.Field<string>("Sede");
                        drCourse.liga = item.Field<string>("link");
                        drCourse.valor = item.Field<decimal>("valor");
                        dsCourses.dtCourses.AdddtCoursesRow(drCourse);
                        existenCursos = true;
                    }
                    else
                    {
                        // Trailing comma is trimmed later. Example: competences A and B without a
                        // course give "A,B," here and "A,B" in dtConCursos. Repeated names are
                        // kept.
                        compCurso += item.Field<string>("competencia") + ",";
                        conCurso = false;
                    }
                }
                // When no course row exists, one row of empty strings is added so dtCourses is
                // never empty; its valor is left unset.
                if (!existenCursos)
                {
                    CrystalReports.DataSets.dsCourses.dtCoursesRow drCourse = dsCourses.dtCourses.NewdtCoursesRow();
                    drCourse.nivelDesarrolloNombre = string.Empty;
                    drCourse.competenciaNombre = string.Empty;
                    drCourse.cursoNombre = string.Empty;
                    drCourse.proveedor = string.Empty;
                    drCourse.sede = string.Empty;
                    drCourse.liga = string.Empty;
                    dsCourses.dtCourses.AdddtCoursesRow(drCourse);
                }

                CrystalReports.DataSets.dsCourses.dtConCursosRow drConCursos = dsCourses.dtConCursos.NewdtConCursosRow();
                drConCursos.tieneCursos = conCurso;
                // Removes only the last character, the trailing comma; an empty string is passed
                // through unchanged.
                drConCursos.competencia = compCurso.Length > 0 ? compCurso.Substring(0, compCurso.Length - 1) : compCurso;
                dsCourses.dtConCursos.AdddtConCursosRow(drConCursos);

                CrystalReports.DataSets.dsCourses.dtValidateRow drValidate = dsCourses.dtValidate.NewdtValidateRow();
                // esCurso true marks this as the course dataset; the program dataset below sets it
                // false. esMultiple is true only for type "C".
                drValidate.esCurso = true;
                drValidate.esEmpresa = false;
                drValidate.esMultiple = projectType.Equals("C");
                drValidate.cantidadPersonas = personsProcessId.Length;
                drValidate.nombrePersona = personName;
                drValidate.puestoPersona = profilePosition;
                dsCourses.dtValidate.AdddtValidateRow(drValidate);

                // PROGRAMAS
                DataTable programs = presenter.GetEvaluatePrograms(personsProcessId, companyId);
                // Program rows without a course are skipped, with no placeholder row and no
                // competence list, unlike the course loop.
                foreach (DataRow item in programs.Rows)
                {
                    if (item.Field<bool>("conCurso"))
                    {
                        CrystalReports.DataSets.dsCourses.dtCoursesRow drProgram = dsPrograms.dtCourses.NewdtCoursesRow();
                        drProgram.nivelDesarrolloNombre = item.Field<string>("nombre_nivel_desarrollo");
                        drProgram.competenciaNombre = item.Field<string>("competencia");
                        drProgram.cursoNombre = item.Field<string>("nombre_curso");
                        drProgram.proveedor = item.Field<string>("proveedor");
                        drProgram.sede = item.Field<string>("Sede");
                        drProgram.liga = item.Field<string>("link");
                        drProgram.valor = item.Field<decimal>("valor");
                        dsPrograms.dtCourses.AdddtCoursesRow(drProgram);
                    }
                }

                // Flags for the program subreport; they differ from the course dataset's
                // dtValidate row only in esCurso.
                CrystalReports.DataSets.dsCourses.dtValidateRow drValidateProgram = dsPrograms.dtValidate.NewdtValidateRow();
                drValidateProgram.esCurso = false;
                drValidateProgram.esEmpresa = false;
                drValidateProgram.esMultiple = projectType.Equals("C");
                drValidateProgram.cantidadPersonas = personsProcessId.Length;
                drValidateProgram.nombrePersona = personName;
                drValidateProgram.puestoPersona = profilePosition;
                dsPrograms.dtValidate.AdddtValidateRow(drValidateProgram);
            }

            // Technical courses use only the first person process, and every row is marked both
            // technical and company.
            if (projectType.Equals("E"))
            {
                // CURSOS TÉCNICOS
                DataTable coursesTechnical = presenter.GetEvaluateTechnicalCourses(personProcess);
                foreach (DataRow item in coursesTechnical.Rows)
                {
                    CrystalReports.DataSets.dsCourses.dtCoursesComplementRow drCourseComp = dsCoursesTechnical.dtCoursesComplement.NewdtCoursesComplementRow();
                    drCourseComp.curso = item.Field<string>("nombre_curso");
                    drCourseComp.esTecnico = true;
                    drCourseComp.esEmpresa = true;
                    drCourseComp.proveedor = item.Field<string>("proveedor");
                    drCourseComp.sede = item.Field<string>("Sede");
                    drCourseComp.liga = item.Field<string>("link");
                    dsCoursesTechnical.dtCoursesComplement.AdddtCoursesComplementRow(drCourseComp);
                }

                // The .rpt file is read from bin\Reportes under the application root. The main
                // report gets the cover dataset, and each subreport name must exist in the .rpt
                // file for its lookup to succeed.
                myReport.Load(context.Server.MapPath("~\\bin\\Reportes\\crEvaluate.rpt"));
                myReport.SetDataSource(dsPortada);

                myReport.Subreports["crGrafica"].SetDataSource(dsGraficas);
                myReport.Subreports["crEvaluateRequeriments"].SetDataSource(dsEvaluateRequeriments);
                myReport.Subreports["crEvaluateResults"].SetDataSource(dsEvaluateResults);
                myReport.Subreports["crEvaluateInterpretations"].SetDataSource(dsEvaluateInter);
                myReport.Subreports["crEvaluateCourses"].SetDataSource(dsCourses);
                myReport.Subreports["crEvaluatePrograms"].SetDataSource(dsPrograms);
                myReport.Subreports["crEvaluateCoursesTechnical"].SetDataSource(dsCoursesTechnical);
            }
            else if (projectType.Equals("C"))
            {
                // For type "C" only the course and program subreports get data; the main report
                // gets no data source. For any TR value other than "E" or "C", no report file is
                // loaded before the export step.
                myReport.Load(context.Server.MapPath("~\\bin\\Reportes\\crSuggestionsCourses.rpt"));
                myReport.Subreports["crEvaluateCourses"].SetDataSource(dsCourses);
                myReport.Subreports["crEvaluatePrograms"].SetDataSource(dsPrograms);
            }

            // Clears anything already buffered so that only the exported file reaches the client.
            context.Response.Clear();
            context.Response.ClearHeaders();
            context.Response.ClearContent();
            context.Response.ContentType = MIMEType;

            try
            {
                // The exported stream is copied into a byte array sized to the stream's length,
                // starting from position 0, in a single Read call.
                using (Stream f = myReport.ExportToStream(formato))
                {
                    myReport.Dispose();
                    byte[] bytes = new byte[f.Length];
                    f.Position = 0;
                    f.Read(bytes, 0, Convert.ToInt32(f.Length));
                    System.Web.HttpBrowserCapabilities browser = HttpContext.Current.Request.Browser;
                    // Headers are cleared again after the export.
                    context.Response.Clear();
                    context.Response.ClearHeaders();
                    // PDF is sent inline for every browser except one that reports itself exactly
                    // as "Chrome", which gets it as an attachment; Word output is always an
                    // attachment named Reporte.doc.
                    if (MIMEType == "application/pdf")
                    {
                        if (browser.Browser != "Chrome")
                            context.Response.AddHeader("Content-Disposition", "inline;filename=Reporte.pdf");
                        else
                            context.Response.AddHeader("Content-Disposition", "attachment;filename=Reporte.pdf");
                    }
                    else
                        context.Response.AddHeader("Content-Disposition", "attachment;filename=Reporte.doc");
                    // ClearHeaders above resets the content type, so it is set again before the
                    // bytes are written.
                    context.Response.ContentType = MIMEType;
                    context.Response.BinaryWrite(bytes);
                    // Sends the buffered file to the client before the request is ended in the
                    // finally block.
                    context.Response.Flush();
                }
            }
            catch (Exception ex)
            {
                // Any failure during export or writing discards the partial response; the client
                // gets status 500 with an empty text/plain body.
                var error = ex.Message;
                context.Response.Clear();
                context.Response.ClearHeaders();
                context.Response.StatusCode = 500;
                context.Response.ContentType = "text/plain";
            }
            finally
            {
                // Runs on success and on failure, so the report document is always closed and
                // disposed.
                myReport.Close();
                myReport.Dispose();

                // Debido a que se están reemplazando los controles generados mediante
                // Response.Clear(), Response.Flush(), HttpContext.Current.ApplicationInstance.CompleteRequest()
                // detiene la ejecución de la página

                // Ver liga http://support.microsoft.com/kb/312629/es

                HttpContext.Current.ApplicationInstance.CompleteRequest();
            }
        }

        /// <summary>
        /// False makes ASP.NET create a new handler instance for each request instead of reusing
        /// this one.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
