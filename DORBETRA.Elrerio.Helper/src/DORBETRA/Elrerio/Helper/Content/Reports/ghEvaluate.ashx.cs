/*
 * Builds either a competence-evaluation report or a course-suggestion report from query-string
 * parameters and streams it back as a PDF or Word file. ProcessRequest first checks the requested
 * format, then reads the person-process ids, the report type, the hidden sections and the
 * language. It sets the thread's UI culture before any localized text is read. It then fills
 * separate typed data sets from presenter queries, choosing which ones by report type, binds them
 * to a Crystal Reports document and its named subreports, and writes the exported bytes to the
 * response. The report type "E" fills everything, "C" fills only courses and programs, and the
 * section list turns individual parts of the report on or off.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using System.Web.UI;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using DORBETRA.Elrerio.Helper.Models.Reports;
using DORBETRA.Elrerio.Helper.CrystalReports.DataSets;
using DORBETRA.Elrerio.Utility;
using System.Threading;
using System.Globalization;
using DORBETRA.Elrerio.Language;

namespace DORBETRA.Elrerio.Helper.Content.Reports
{
    /// <summary>
    /// A plain IHttpHandler; IRequiresSessionState gives the request read/write access to session
    /// state, and IsReusable returning false means ASP.NET creates a new instance for each request.
    /// </summary>
    [System.Web.Services.WebServiceBinding(ConformsTo = System.Web.Services.WsiProfiles.BasicProfile1_1)]
    [System.Web.Services.WebService(Namespace = "http://tempuri.org/")]
    public class ghEvaluate : System.Web.IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {

        /// <summary>
        /// Runs the whole request in one pass: validate format, parse parameters, fill data sets,
        /// load and bind the report, export, write the response, and release the report in finally.
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            // Both variables get a value in each accepted switch case, and every other path
            // returns, so they are definitely assigned wherever they are read later.
            ExportFormatType format;
            string contentType;

            if (context.Request.QueryString["formato"] != null)
            {
                // Only the exact lowercase values "pdf" and "word" pass the switch; HtmlEncode
                // leaves such plain words unchanged.
                var tipoFormato = HttpUtility.HtmlEncode(context.Request.QueryString["formato"]);

                switch (tipoFormato)
                {
                    case "pdf":
                        format = ExportFormatType.PortableDocFormat;
                        contentType = "application/pdf";
                        break;

                    case "word":
                        format = ExportFormatType.WordForWindows;
                        // A Word export is sent with this content type and later gets a .doc file
                        // name in Content-Disposition.
                        contentType = "application/doc";
                        break;

                    default:
                        // An unknown format ends the request without writing any body and without
                        // touching the report engine.
                        return;
                }
            }
            else
            {
                // A missing formato parameter is handled the same way as an unknown one: nothing
                // is written.
                return;
            }


            //Inicialización de controles
            var presenter = new CrystalReportsPresenter();
            var rptMyReport = new ReportDocument();

            // These defaults are what later queries and rows receive when a parameter is missing
            // or the header query returns no row; for example, personProcessId stays 0 when PP is
            // absent.
            int personProcessId = 0;
            int levelId = 0;
            string nameEmployee = string.Empty;
            string perfilName = string.Empty;
            // With no TR parameter the full evaluation ("E") path runs.
            string typeReport = "E";
            int companyId = 0;
            string language = string.Empty;
            // Stays empty when PP is absent, so the course and program queries then get an empty
            // id list and cantidadPersonas becomes 0.
            int[] procesos = new int[0];
            string section = string.Empty;
            string culture;

            

            // PP is a pipe-separated list of person-process ids; an empty value is treated the
            // same as a missing one.
            if (context.Request.QueryString["PP"] != null && context.Request.QueryString["PP"].ToString().Length>0)
            {
                string[] proceso = context.Request.QueryString["PP"].ToString().Split('|');
                procesos = new int[proceso.Length];
                for (int i = 0; i < proceso.Length; i++)
                {
                    int val = 0;
                    // A part that fails to parse becomes 0 instead of throwing, so "15|22|x" gives
                    // procesos [15, 22, 0].
                    int.TryParse(proceso[i], out val);
                    procesos[i] = val;
                }

                // Split on a non-empty string always returns at least one element, so index 0
                // exists; the first id drives every single-person query, while the whole array is
                // used only for courses and programs.
                personProcessId = procesos[0];
            }
            if (context.Request.QueryString["TR"] != null)
            {
                // "E" selects the evaluation report and "C" the course-suggestion report; any
                // other value skips all type-specific blocks and loads no .rpt file before export.
                typeReport = context.Request.QueryString["TR"].ToString();
            }
            if (context.Request.QueryString["section"] != null)
            {
                // A comma- or pipe-separated list of section codes to hide; it is parsed after the
                // header data is built.
                section = context.Request.QueryString["section"].ToString();
            }

            if (context.Request.QueryString["lng"] != null)
            {
                language = context.Request.QueryString["lng"].ToString();
            }

            // "I" selects en-US and every other value, including an empty one, selects es-MX; the
            // true argument lets user overrides of that culture's settings apply.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(language.Equals("I") ? "en-US" : "es-MX", true);
            // The culture name ("en-US" or "es-MX") is passed to most presenter queries and stored
            // on the header row.
            culture = Thread.CurrentThread.CurrentUICulture.Name;

            // Each data set feeds exactly one report or subreport; dsEvaluateInterpretations and
            // dsCourses are instantiated several times because different subreports need separate
            // copies of the same schema.
            var dsGenerales = new dsPortada();
            var dsRequerimientos = new dsEvaluateInterpretations();
            var dsResultados = new dsEvaluateInterpretations();
            var dsGrafica = new dsGraficas();
            var dsCompetenciaNivelDesc = new dsEvaluateInterpretations();
            var dsCourses = new dsCourses();
            var dsProgramas = new dsCourses();
            var dsTechnicalCourses = new dsCourses();

            // Looked up first because the competence, interpretation, course and program queries
            // all take the company id.
            companyId = presenter.GetCompanyIdFromPersonProcess(personProcessId);
            //Obtiene informacion para el encabezado
            DataTable evaluateInfoFront = presenter.GetEvaluateInfoFront(personProcessId, culture);
            // When no header row comes back, levelId, nameEmployee and perfilName keep their
            // defaults (0 and empty strings), and the later general-info rows and the
            // interpretations query use those defaults.
            if (evaluateInfoFront != null && evaluateInfoFront.Rows.Count > 0)
            {
                // Only the first returned row is used for the cover.
                DataRow row = evaluateInfoFront.Rows[0];
                dsPortada.dtPortadaEvaluateRow rowHeader = dsGenerales.dtPortadaEvaluate.NewdtPortadaEvaluateRow();
                // The "1"/"0" string flag mirrors the same language test used to choose the
                // culture.
                rowHeader.IsEng = language.Equals("I") ? "1" : "0";
                rowHeader.Of = LngElrerioHelper.Of;
                rowHeader.persona_nombre = row["persona_nombre"].ToString();
                rowHeader.persona_profesion = row["persona_profesion"].ToString();
                rowHeader.puesto_nombre = row["puesto_nombre"].ToString();
                // Convert.ToInt32 accepts whichever numeric column type the query returns; the
                // direct DateTime cast below requires fecha_aplicacion to hold a non-null date.
                rowHeader.puesto_Id = Convert.ToInt32(row["puesto_Id"]);
                rowHeader.nivel_organizacional_id = Convert.ToInt32(row["nivel_organizacional_id"]);
                rowHeader.fecha_aplicacion = (DateTime)row["fecha_aplicacion"];
                // A DBNull logo becomes null before ResizeCenter is called with a 286 by 90 target
                // size.
                rowHeader.empresa_logo = ResizeImage.ResizeCenter(row["empresa_logo"] == DBNull.Value ? null : ((byte[])row["empresa_logo"]), 286, 90);
                rowHeader.empresa_paginaWeb = row["empresa_paginaWeb"].ToString();
                rowHeader.persona_sexo = row["persona_sexo"].ToString();
                rowHeader.persona_edad = row["persona_edad"].ToString();
                rowHeader.CompEvalTitle = LngElrerioHelper.CompEvalTitle;
                rowHeader.AppDate = LngElrerioHelper.AppDate;
                rowHeader.ConfidentialInfo = LngElrerioHelper.ConfidentialInfo;
                rowHeader.Introduction = LngElrerioHelper.Introduction;
                rowHeader.EvaluateReportInstructions = LngElrerioHelper.EvaluateReportIntroduction;
                rowHeader.GreetingEvaluation = LngElrerioHelper.GreetEvaluationReport;
                rowHeader.Profession = LngElrerioHelper.Profesion;
                rowHeader.GraphResults = LngElrerioHelper.GraphResults;
                rowHeader.Name = LngElrerioHelper.Name;
                rowHeader.Profile = LngElrerioHelper.Profile;
                rowHeader.Position = LngElrerioHelper.Position;
                rowHeader.Jan = LngElrerioHelper.Jan;
                rowHeader.Feb = LngElrerioHelper.Feb;
                rowHeader.Mar = LngElrerioHelper.Mar;
                rowHeader.Apr = LngElrerioHelper.Apr;
                rowHeader.May = LngElrerioHelper.May;
                rowHeader.Jun = LngElrerioHelper.Jun;
                rowHeader.Jul = LngElrerioHelper.Jul;
                rowHeader.Aug = LngElrerioHelper.Aug;
                rowHeader.Sep = LngElrerioHelper.Sep;
                rowHeader.Oct = LngElrerioHelper.Oct;
                rowHeader.Nov = LngElrerioHelper.Nov;
                rowHeader.Dec = LngElrerioHelper.Dec;
                rowHeader.Sincerely = LngElrerioHelper.Sincerely;
                dsGenerales.dtPortadaEvaluate.AdddtPortadaEvaluateRow(rowHeader);

                // These values are kept in locals so the requirements, results and course data
                // sets can repeat the person's name, position and level.
                levelId = rowHeader.nivel_organizacional_id;
                nameEmployee = rowHeader.persona_nombre;
                perfilName = rowHeader.puesto_nombre;
                // Set after the row was added to the table, which still works because the variable
                // refers to the same row object that now belongs to the table.
                rowHeader.culture = culture;
            }

            // Example: "GRA,CUR" splits to ["GRA", "CUR"], so only grafica and cursos become
            // false; an empty section string splits to [""], so every section stays visible.
            string[] cadenaSec = section.Split(new char[] { ',', '|' });
            var rowSecciones = dsGenerales.Secciones.NewSeccionesRow();
            // Contains compares whole elements, so the codes do not overlap: "CURT" hides only
            // technical courses and "IDP" does not hide "IDLP".
            rowSecciones.portada = !cadenaSec.Contains("POR");
            rowSecciones.grafica = !cadenaSec.Contains("GRA");
            rowSecciones.interpretacionPerfil = !cadenaSec.Contains("IDP");
            rowSecciones.interpretacionPersona = !cadenaSec.Contains("IDLP");
            rowSecciones.acciones = !cadenaSec.Contains("ACC");
            rowSecciones.cursos = !cadenaSec.Contains("CUR");
            rowSecciones.cursosTecnicos = !cadenaSec.Contains("CURT");
            dsGenerales.Secciones.AddSeccionesRow(rowSecciones);

            // Two of the same flags are copied into the interpretations data set, because that
            // subreport is bound only to its own data set.
            var rowsec = dsResultados.dtSections.NewdtSectionsRow();
            rowsec.interpretacion = !cadenaSec.Contains("IDP");
            rowsec.acciones = !cadenaSec.Contains("ACC");
            dsResultados.dtSections.AdddtSectionsRow(rowsec);

            // Evaluation-only data: chart, position requirements, competences by development
            // level, interpretations and recommendations.
            if (typeReport.Equals("E"))
            {
                //Llena información para grafica
                var gd = new GraphicDesign();
                var grafica = gd.GetChartEvaluate(personProcessId, culture);
                // A null chart leaves dtGraficas without rows instead of adding an empty image
                // row.
                if (grafica != null)
                {
                    var rowGrafica = dsGrafica.dtGraficas.NewdtGraficasRow();
                    rowGrafica.grafica1 = grafica;
                    dsGrafica.dtGraficas.AdddtGraficasRow(rowGrafica);
                }

                //Obtiene información de requerimientos para la evaluación
                foreach (DataRow req in presenter.GetEvaluateRequeriments(personProcessId, culture).Rows)
                {
                    // One row per requirement descriptor, in query order.
                    var rowReq = dsRequerimientos.dtJobPositionRequeriment.NewdtJobPositionRequerimentRow();
                    rowReq.requeriment = req["descriptor"].ToString();
                    dsRequerimientos.dtJobPositionRequeriment.AdddtJobPositionRequerimentRow(rowReq);
                }
                var rowRequeriment = dsRequerimientos.dtGeneralInfo.NewdtGeneralInfoRow();
                rowRequeriment.perfilName = perfilName;
                rowRequeriment.personaName = nameEmployee;
                rowRequeriment.PositionRequirements = LngElrerioHelper.PositionRequirements;
                rowRequeriment.ProfileRequirements = LngElrerioHelper.ProfileRequirement;
                rowRequeriment.PositionRequires = LngElrerioHelper.PositionRequires;
                rowRequeriment.ProfilePositionOf = LngElrerioHelper.ProfilePositionOf;
                rowRequeriment.MustHaveQualities = LngElrerioHelper.MustHaveQualities;
                dsRequerimientos.dtGeneralInfo.AdddtGeneralInfoRow(rowRequeriment);

                //Obtiene información de competencias por nivel de desarrollo
                DataTable competenceLevelDesc = presenter.GetEvaluateCompetencesByLevelDes(personProcessId, companyId, culture);
                // The competences are split by development level 1, 2 and 3; the ids are compared
                // as quoted values in the filter expression.
                DataRow[] compCapitalizar = competenceLevelDesc.Select("id_nivel_desarrollo = '1'");
                DataRow[] compReforzar = competenceLevelDesc.Select("id_nivel_desarrollo = '2'");
                DataRow[] compDesarrollar = competenceLevelDesc.Select("id_nivel_desarrollo = '3'");

                // The three lists are laid out side by side, so the row count is the longest list;
                // example: lengths 3, 1 and 2 give 3 rows, where row 0 has all three columns, row
                // 1 has the first and third, and row 2 has only the first, and missing cells are
                // left unset.
                int cont = new int[] { compCapitalizar.Length, compReforzar.Length, compDesarrollar.Length, }.Max();
                for (int i = 0; i < cont; i++)
                {
                    var rowCompetenceLevelDes = dsCompetenciaNivelDesc.dtCompetenceToLevelDes.NewdtCompetenceToLevelDesRow();
                    if (compCapitalizar.Length > i)
                        rowCompetenceLevelDes.competenceCapitalizar = compCapitalizar[i].Field<string>("competencia");
                    if (compReforzar.Length > i)
                        rowCompetenceLevelDes.competenceReforzar = compReforzar[i].Field<string>("competencia");
                    if (compDesarrollar.Length > i)
                        rowCompetenceLevelDes.competenceDesarrollar = compDesarrollar[i].Field<string>("competencia");
                    dsCompetenciaNivelDesc.dtCompetenceToLevelDes.AdddtCompetenceToLevelDesRow(rowCompetenceLevelDes);
                }

                // This general-info row goes into the same data set as the side-by-side table,
                // supplying the names and column headings that subreport shows.
                var rowGeneralInfoResults = dsCompetenciaNivelDesc.dtGeneralInfo.NewdtGeneralInfoRow();
                rowGeneralInfoResults.personaName = nameEmployee;
                rowGeneralInfoResults.perfilName = perfilName;
                rowGeneralInfoResults.ToCapitalize = LngElrerioHelper.ToCapitalize;
                rowGeneralInfoResults.ToDevelop = LngElrerioHelper.ToDevelop;
                rowGeneralInfoResults.ToIntensify = LngElrerioHelper.ToIntensify;
                rowGeneralInfoResults.FeedbackResults = LngElrerioHelper.FeedbackResults;
                rowGeneralInfoResults.FeedbackResultsInfo = LngElrerioHelper.FeedbackResultsInfo;
                rowGeneralInfoResults.FeedbackResultsTitle = LngElrerioHelper.FeedbackResultsTitle;
                rowGeneralInfoResults.Appreciable = LngElrerioHelper.Appreciable;
                dsCompetenciaNivelDesc.dtGeneralInfo.AdddtGeneralInfoRow(rowGeneralInfoResults);


                //Informacion general de la interpretacion
                var rowGeneralInfo = dsResultados.dtGeneralInfo.NewdtGeneralInfoRow();
                rowGeneralInfo.perfilName = perfilName;
                rowGeneralInfo.personaName = nameEmployee;
                dsResultados.dtGeneralInfo.AdddtGeneralInfoRow(rowGeneralInfo);

                //Informacion por competencia nivel de desarollo
                foreach (DataRow row in competenceLevelDesc.Rows)
                {
                    // One row per competence, holding the competence and level ids together with
                    // the same localized labels on every row; the labels are repeated per row.
                    var rowCompetencesLevel = dsResultados.dtCompetenceByLevel.NewdtCompetenceByLevelRow();
                    // Field<int> and Field<decimal> are used on these columns, so the query must
                    // return non-null ids, range and value.
                    rowCompetencesLevel.competenceID = row.Field<int>("id_var_competencia");
                    rowCompetencesLevel.competenceName = row.Field<string>("competencia");
                    rowCompetencesLevel.levelDesID = row.Field<int>("id_nivel_desarrollo");
                    rowCompetencesLevel.levelDesName = row.Field<string>("nivelDesarrollo");
                    rowCompetencesLevel.definition = row.Field<string>("definicion");
                    rowCompetencesLevel.rango = row.Field<decimal>("rango_perfil");
                    rowCompetencesLevel.valor = row.Field<decimal>("valor");
                    rowCompetencesLevel.ActionsTip = LngElrerioHelper.ActionsTip;
                    rowCompetencesLevel.Actions = LngElrerioHelper.Actions;
                    rowCompetencesLevel.CompetencesTo = LngElrerioHelper.CompetencesTo;
                    rowCompetencesLevel.CompetenceCapitalize = LngElrerioHelper.CompetenceCapitalize;
                    rowCompetencesLevel.CompetenceDevelop = LngElrerioHelper.CompetenceDevelop;
                    rowCompetencesLevel.CompetenceStrength = LngElrerioHelper.CompetenceStrength;
                    rowCompetencesLevel.CompetenceTip = LngElrerioHelper.CompetenceTip;
                    rowCompetencesLevel.Definitions = LngElrerioHelper.Definition;
                    rowCompetencesLevel.ResultsInterpretation = LngElrerioHelper.ResultsInterpretation;
                    rowCompetencesLevel.DevelopRecommendation = LngElrerioHelper.DevelopRecommendation;
                    dsResultados.dtCompetenceByLevel.AdddtCompetenceByLevelRow(rowCompetencesLevel);
                }
                //información de interpretaciones
                var interpretations = presenter.GetEvaluateInterpretations(personProcessId, levelId, false, companyId, culture);
                foreach (DataRow i in interpretations.Rows)
                {
                    var rowInter = dsResultados.dtInterpretationCompetence.NewdtInterpretationCompetenceRow();
                    // Each interpretation carries the same competence and level ids as the
                    // dtCompetenceByLevel rows, which is what ties them together inside the one
                    // data set.
                    rowInter.competenceID = i.Field<int>("id_var_competencia");
                    rowInter.levelDesID = i.Field<int>("id_nivel_desarrollo");
                    rowInter.Interpretation = i.Field<string>("interpretacion");
                    dsResultados.dtInterpretationCompetence.AdddtInterpretationCompetenceRow(rowInter);
                }

                //información de recomendaciones
                var recomendations = presenter.GetEvaluateRecomendations(personProcessId, false, culture);
                foreach (DataRow rec in recomendations.Rows)
                {
                    var rowRecom = dsResultados.dtRecomendationCompetence.NewdtRecomendationCompetenceRow();
                    rowRecom.competenceID = rec.Field<int>("id_var_competencia");
                    rowRecom.levelDesID = rec.Field<int>("id_nivel_desarrollo");
                    rowRecom.recomendation = rec.Field<string>("recomendacion");
                    dsResultados.dtRecomendationCompetence.AdddtRecomendationCompetenceRow(rowRecom);
                }
            }
            // Both report types need courses and programs; these queries take the full procesos
            // array rather than just the first id.
            if (typeReport.Equals("C") || typeReport.Equals("E"))
            {
                DataTable courses = presenter.GetEvaluateCourses(procesos, companyId, culture);
                //information para cursos
                string competenceSinCurso = string.Empty;
                bool allhaveCourse = true;
                bool anyCourseAdded = false;

                foreach (DataRow course in courses.Rows)
                {
                    // conCurso splits the rows: a competence with a course becomes a dtCourses
                    // row, and one without only has its name appended to competenceSinCurso.
                    if (course.Field<bool>("conCurso"))
                    {
                        var rowCourse = dsCourses.dtCourses.NewdtCoursesRow();
                        rowCourse.nivelDesarrolloNombre = course.Field<string>("nombre_nivel_desarrollo");
                        rowCourse.competenciaNombre = course.Field<string>("competencia");
                        rowCourse.cursoNombre = course.Field<string>("nombre_curso");
                        rowCourse.proveedor = course.Field<string>("proveedor");
                        rowCourse.sede = course.Field<string>("Sede");
                        rowCourse.liga = course.Field<string>("link");
                        rowCourse.valor = course.Field<decimal>("valor");
                        rowCourse.language = language;
                        dsCourses.dtCourses.AdddtCoursesRow(rowCourse);
                        anyCourseAdded = true;
                    }
                    else
                    {
                        // Each missing competence adds its name plus a comma, so two misses "A"
                        // and "B" give "A,B,".
                        competenceSinCurso += course.Field<string>("competencia") + ",";
                        allhaveCourse = false;
                    }
                }

                // When no course row was added, one all-empty row is inserted so dtCourses always
                // holds at least one row.
                if (!anyCourseAdded)
                {
                    var rowCourse = dsCourses.dtCourses.NewdtCoursesRow();
                    rowCourse.nivelDesarrolloNombre = string.Empty;
                    rowCourse.competenciaNombre = string.Empty;
                    rowCourse.cursoNombre = string.Empty;
                    rowCourse.proveedor = string.Empty;
                    rowCourse.sede = string.Empty;
                    rowCourse.liga = string.Empty;
                    dsCourses.dtCourses.AdddtCoursesRow(rowCourse);
                }


                //Comleto de competencias sin curso
                var rowConCursos = dsCourses.dtConCursos.NewdtConCursosRow();
                // True only when every returned row had conCurso; an empty result also leaves it
                // true.
                rowConCursos.tieneCursos = allhaveCourse;
                // Drops the trailing comma, so "A,B," becomes "A,B", while an empty string is kept
                // as it is.
                rowConCursos.competencia = competenceSinCurso.Length > 0 ? competenceSinCurso.Substring(0, competenceSinCurso.Length - 1) : competenceSinCurso;
                dsCourses.dtConCursos.AdddtConCursosRow(rowConCursos);

                //Generales de texto de cursos
                var rowvalidate = dsCourses.dtValidate.NewdtValidateRow();
                // esCurso is true here and false in the programs data set at the end of this
                // block; the remaining flags and texts are identical in both.
                rowvalidate.esCurso = true;
                rowvalidate.esEmpresa = false;
                // True only for the multi-person "C" report.
                rowvalidate.esMultiple = typeReport.Equals("C");
                // Counts every id given in PP, including parts that failed to parse and became 0.
                rowvalidate.cantidadPersonas = procesos.Length;
                rowvalidate.nombrePersona = nameEmployee;
                rowvalidate.puestoPersona = perfilName;
                rowvalidate.TextSugerenciaCurso = LngElrerioHelper.TextShareCourses;
                rowvalidate.TextParaProgramas = LngElrerioHelper.TextPrograms1;
                rowvalidate.TextParaProgramas2 = LngElrerioHelper.TextPrograms2;
                rowvalidate.TextNota = LngElrerioHelper.NoteNotCourses;
                rowvalidate.TextNombreCurso = LngElrerioHelper.Courses;
                dsCourses.dtValidate.AdddtValidateRow(rowvalidate);

                // Programs use the same column mapping as courses, but rows without a course are
                // skipped silently: no placeholder row and no list of missing competences.
                DataTable programas = presenter.GetEvaluatePrograms(procesos, companyId, culture);
                foreach (DataRow program in programas.Rows)
                {
                    if (program.Field<bool>("conCurso"))
                    {
                        var rowProgram = dsProgramas.dtCourses.NewdtCoursesRow();
                        rowProgram.nivelDesarrolloNombre = program.Field<string>("nombre_nivel_desarrollo");
                        rowProgram.competenciaNombre = program.Field<string>("competencia");
                        rowProgram.cursoNombre = program.Field<string>("nombre_curso");
                        rowProgram.proveedor = program.Field<string>("proveedor");
                        rowProgram.sede = program.Field<string>("Sede");
                        rowProgram.liga = program.Field<string>("link");
                        rowProgram.valor = program.Field<decimal>("valor");
                        rowProgram.language = language;
                        dsProgramas.dtCourses.AdddtCoursesRow(rowProgram);
                    }
                }



                //Generales de texto de program
                var rowvalidateProgramas = dsProgramas.dtValidate.NewdtValidateRow();
                // Marks this validation row as belonging to programs rather than courses.
                rowvalidateProgramas.esCurso = false;
                rowvalidateProgramas.esEmpresa = false;
                rowvalidateProgramas.esMultiple = typeReport.Equals("C");
                rowvalidateProgramas.cantidadPersonas = procesos.Length;
                rowvalidateProgramas.nombrePersona = nameEmployee;
                rowvalidateProgramas.puestoPersona = perfilName;
                rowvalidateProgramas.TextSugerenciaCurso = LngElrerioHelper.TextShareCourses;
                rowvalidateProgramas.TextParaProgramas = LngElrerioHelper.TextPrograms1;
                rowvalidateProgramas.TextParaProgramas2 = LngElrerioHelper.TextPrograms2;
                rowvalidateProgramas.TextNota = LngElrerioHelper.NoteNotCourses;
                rowvalidateProgramas.TextNombreCurso = LngElrerioHelper.Courses;
                dsProgramas.dtValidate.AdddtValidateRow(rowvalidateProgramas);

            }

            //cursos tecnicos
            if (typeReport.Equals("E"))
            {
                // Technical courses are queried for the first person process only, without culture
                // or company.
                DataTable complementary = presenter.GetEvaluateTechnicalCourses(personProcessId);
                foreach (DataRow comp in complementary.Rows)
                {
                    var rowTechnicalCourses = dsTechnicalCourses.dtCoursesComplement.NewdtCoursesComplementRow();
                    rowTechnicalCourses.curso = comp.Field<string>("nombre_curso");
                    // Both flags are fixed to true for every row in this table.
                    rowTechnicalCourses.esTecnico = true;
                    rowTechnicalCourses.esEmpresa = true;
                    rowTechnicalCourses.proveedor = comp.Field<string>("proveedor");
                    rowTechnicalCourses.sede = comp.Field<string>("Sede");
                    rowTechnicalCourses.liga = comp.Field<string>("link");
                    dsTechnicalCourses.dtCoursesComplement.AdddtCoursesComplementRow(rowTechnicalCourses);
                }
                //cargar información a crystal
                rptMyReport.Load(context.Server.MapPath("~\\bin\\Reports\\crEvaluate.rpt"));
                rptMyReport.SetDataSource(dsGenerales);
                rptMyReport.Subreports["crGrafica"].SetDataSource(dsGrafica);
                rptMyReport.Subreports["crEvaluateRequeriments"].SetDataSource(dsRequerimientos);
                rptMyReport.Subreports["crEvaluateResults"].SetDataSource(dsCompetenciaNivelDesc);
                rptMyReport.Subreports["crEvaluateInterpretations"].SetDataSource(dsResultados);
                rptMyReport.Subreports["crEvaluateCourses"].SetDataSource(dsCourses);
                rptMyReport.Subreports["crEvaluatePrograms"].SetDataSource(dsProgramas);
                rptMyReport.Subreports["crEvaluateCoursesTechnical"].SetDataSource(dsTechnicalCourses);
                // Each parameter receives a localized text; every name must be defined in
                // crEvaluate.rpt.
                rptMyReport.SetParameterValue("ppAditionalNote", LngElrerioHelper.NoteNoCourses);
                rptMyReport.SetParameterValue("ppAditionalNote", LngElrerioHelper.NoteNoCourses);
                rptMyReport.SetParameterValue("TextDesc1", LngElrerioHelper.TextDesc1);
                rptMyReport.SetParameterValue("TextDesc1", LngElrerioHelper.TextDesc1);
                rptMyReport.SetParameterValue("TextDesc2", LngElrerioHelper.TextDesc2);
                rptMyReport.SetParameterValue("TextDesc2", LngElrerioHelper.TextDesc2);
                rptMyReport.SetParameterValue("TextDesc3", LngElrerioHelper.TextDesc3);
                rptMyReport.SetParameterValue("TextDesc3", LngElrerioHelper.TextDesc3);
                rptMyReport.SetParameterValue("ppTitleTecnical", LngElrerioHelper.CourseTitleTecnical);
                rptMyReport.SetParameterValue("ppTitleTecnical", LngElrerioHelper.CourseTitleTecnical);
                rptMyReport.SetParameterValue("ppTitlePersonal", LngElrerioHelper.CourseTitlePersonal);
                rptMyReport.SetParameterValue("ppTitlePersonal", LngElrerioHelper.CourseTitlePersonal);
            }

            if (typeReport.Equals("C"))
            {
                // The course-suggestion report binds only the courses and programs subreports; the
                // other data sets filled above are not used on this path.
                rptMyReport.Load(context.Server.MapPath("~\\bin\\Reports\\crSuggestionsCourses.rpt"));
                rptMyReport.Subreports["crEvaluateCourses"].SetDataSource(dsCourses);
                rptMyReport.Subreports["crEvaluatePrograms"].SetDataSource(dsProgramas);


            }

            // Clears any earlier output before the content type is set; the headers are cleared
            // again after export, so the final headers are those added after that point.
            context.Response.Clear();
            context.Response.ClearHeaders();
            context.Response.ClearContent();
            context.Response.ContentType = contentType;
           
            
            try
            {
                // ExportToStream renders the whole report into a stream, which is then copied into
                // a byte array of the same length.
                using (var stream = rptMyReport.ExportToStream(format))
                {
                    rptMyReport.Dispose();
                    byte[] reporte = new byte[stream.Length];

                    // Rewinds before reading so the copy starts at the first byte; the
                    // Convert.ToInt32 count limits the copy to int range.
                    stream.Position = 0;
                    stream.Read(reporte, 0, Convert.ToInt32(stream.Length));

                    HttpBrowserCapabilities UserBrowser = HttpContext.Current.Request.Browser;
                    
                    context.Response.Clear();
                    context.Response.ClearHeaders();

                    // A PDF is sent inline, except for the one browser name tested, which gets it
                    // as an attachment; a Word file is always an attachment named Reporte.doc.
                    if (contentType == "application/pdf")
                    {
                        if (UserBrowser.Browser != "Chrome")
                        {
                            context.Response.AddHeader("Content-Disposition", "inline;filename=Reporte.pdf");
                        }
                        else
                        {
                            context.Response.AddHeader("Content-Disposition", "attachment;filename=Reporte.pdf");
                        }
                    }
                    else
                    {
                        context.Response.AddHeader("Content-Disposition", "attachment;filename=Reporte.doc");
                    }
                    // Set again because ClearHeaders above can discard the content type set
                    // earlier.
                    context.Response.ContentType = contentType;
                    context.Response.BinaryWrite(reporte);
                    context.Response.Flush();
                }
            }
            catch (Exception ex)
            {
                var message = ex.Message;
                // A failure during loading, binding, export or writing discards buffered output
                // and answers with status 500 and no body.
                context.Response.Clear();
                context.Response.StatusCode = 500;

            }
            finally
            {
                // Runs on every path after the try starts: the report is closed and released, and
                // CompleteRequest skips the remaining pipeline events of this request.
                rptMyReport.Close();
                rptMyReport.Dispose();
                HttpContext.Current.ApplicationInstance.CompleteRequest();
            }
        }

        /// <summary>
        /// False means ASP.NET never reuses an instance, so nothing from one request carries into
        /// the next.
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
