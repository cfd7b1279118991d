/*
 * Builds the PDF evaluation report for one person process. It fills several typed data sets from
 * the evaluation model's queries and binds them to a Crystal Reports document and its named
 * subreports. First it resolves the owning company and reads the cover header. Next it works out
 * the section flags from the company's excluded codes. It then fills the chart, requirements,
 * competence, interpretation, recommendation, course, program and technical course tables. Finally
 * it loads the report file, attaches each data set and exports the PDF bytes, closing the document
 * in a finally block.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using System.IO;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using DORBETRA.Elrerio.GestionInteractive.CrystalReports.DataSets;
using Newtonsoft.Json;
using DORBETRA.Elrerio.Utility;
using Newtonsoft.Json.Linq;
using DORBETRA.Elrerio.GestionInteractive.Models.Evaluation;


namespace DORBETRA.Elrerio.GestionInteractive.Models.Reports
{
    public class ReportEvaluateHandler
    {
        /// <summary>
        /// Builds the evaluation PDF for one person process; urlReport is the path of the Crystal
        /// Reports file that gets loaded.
        /// </summary>
        public static Byte[] GenerateReport(int companyId, Int64 personProcessId, string urlReport)
        {
            // Set once and passed to ExportToStream at the end.
            ExportFormatType exportFormat = ExportFormatType.PortableDocFormat;

            // This one model instance serves every query in the method.
            ghEvaluateModel evaluateModel = new ghEvaluateModel();

            // Created up front so the finally block can close and dispose it. Only the "E" branch
            // loads a file into it.
            ReportDocument cryRpt = new ReportDocument();

            // These defaults stand when no header row comes back. The level feeds the
            // interpretations query, and the name and profile are copied into every general info
            // and validate row.
            int idLevelOrganizational = 0;
            string strPsico = string.Empty;
            string perfilName = string.Empty;

            // Fixed to "E", so the "C" branches and esMultiple never apply here.
            string reportType = "E";

            // Comma-separated codes of the sections the company excludes; each code found turns
            // its section off below.
            string ReportOptionsId = new TestModel().getSectionsReportBycompany(companyId);

            // Convert.ToInt32 throws OverflowException when personProcessId is outside the int
            // range. The same conversion is repeated for each query below. The array form is for
            // the course and program queries, which take a list of person processes, and its
            // Length of 1 becomes cantidadPersonas.
            Int32[] personProcess = new int[] { Convert.ToInt32(personProcessId) };
            
            // Common Variables DataSets
            dsPortada dt = new dsPortada();

            // Info Evaluate Section
            dsEvaluateInterpretations evaluateInterpretations = new dsEvaluateInterpretations();
            // This is the same data set type as evaluateInterpretations, but it holds the results
            // tables for its own subreport, while the other holds the requirements.
            dsEvaluateInterpretations evaluateResults = new dsEvaluateInterpretations();

            dsGraficas dtGraficas = new dsGraficas();

            // The local shares its type's name. This instance carries the section flags,
            // competences by level, interpretations and recommendations for the
            // crEvaluateInterpretations subreport.
            dsEvaluateInterpretations dsEvaluateInterpretations = new dsEvaluateInterpretations();

            // The courses go into dsCourses.dtCourses. The programs reuse the same table type in
            // dtPrograms, and the technical courses fill dtCoursesComplement of
            // dsTechnicalCourses.
            dsCourses dsCourses = new dsCourses();
            dsCourses dtPrograms = new dsCourses();
            dsCourses dsTechnicalCourses = new dsCourses();

            // The companyId argument is replaced by the company that owns the person process
            // before any company-scoped query runs.
            companyId = evaluateModel.GetCompanyIdFromPersonProcess(Convert.ToInt32(personProcessId));
            DataTable dtHeader = evaluateModel.GetEvaluateInfoFront(Convert.ToInt32(personProcessId));
            // With no header row the name, profile and level stay empty or 0, and the later
            // queries still run with those defaults.
            if (dtHeader != null && dtHeader.Rows.Count > 0)
            {
                // Only the first header row is read; any further rows are ignored.
                DataRow row = dtHeader.Rows[0];
                var dtPorEva = dt.dtPortadaEvaluate.NewdtPortadaEvaluateRow();
                dtPorEva.persona_nombre = Encryption.DecryptFullName(row["persona_nombre"].ToString());
                dtPorEva.persona_profesion = row["persona_profesion"].ToString();
                dtPorEva.puesto_nombre = row["puesto_nombre"].ToString();
                // Convert.ToInt32 throws InvalidCastException on DBNull, so the position and level
                // ids must be present. The text columns above become empty strings when DBNull.
                dtPorEva.puesto_Id = Convert.ToInt32(row["puesto_Id"]);
                dtPorEva.nivel_organizacional_id = Convert.ToInt32(row["nivel_organizacional_id"]);
                // The direct cast throws if fecha_aplicacion is DBNull.
                dtPorEva.fecha_aplicacion = (DateTime)row["fecha_aplicacion"];
                // A null logo is passed straight to ResizeCenter; the target box is 286 by 90.
                dtPorEva.empresa_logo = ResizeImage.ResizeCenter((row["empresa_logo"] == DBNull.Value ? null : (Byte[])row["empresa_logo"]), 286, 90);
                dtPorEva.empresa_paginaWeb = row["empresa_paginaWeb"].ToString();
                dtPorEva.persona_sexo = row["persona_sexo"].ToString();
                dtPorEva.persona_edad = row["persona_edad"].ToString();
                dt.dtPortadaEvaluate.AdddtPortadaEvaluateRow(dtPorEva);

                // This level is passed to GetEvaluateInterpretations further down.
                idLevelOrganizational = dtPorEva.nivel_organizacional_id;

                // The stored name is encrypted; the decrypted form is the one put into the data
                // sets.
                strPsico = dtPorEva.persona_nombre;

                perfilName = dtPorEva.puesto_nombre;
            }

            

            // With an empty string, Split yields one empty entry that matches no code, so every
            // section stays on. A null value throws here. The matching is exact and
            // case-sensitive, so " GRA" with a leading space would not turn the chart off.
            String[] ReportOptionsList = ReportOptionsId.Split(',');

            // A single Secciones row in the main data set holds all the section flags. For
            // example, "POR,GRA" sets portada and grafica to false and leaves the other five true.
            var dsPortada = dt.Secciones.NewSeccionesRow();

            // Each flag is true when its code is absent; "IDP" and "IDLP" are separate entries
            // after Split, so Contains matches only whole codes.
            dsPortada.portada = !ReportOptionsList.Contains("POR");
            dsPortada.grafica = !ReportOptionsList.Contains("GRA");
            dsPortada.interpretacionPerfil = !ReportOptionsList.Contains("IDP");
            dsPortada.interpretacionPersona = !ReportOptionsList.Contains("IDLP");
            dsPortada.acciones = !ReportOptionsList.Contains("ACC");
            dsPortada.cursos = !ReportOptionsList.Contains("CUR");
            dsPortada.cursosTecnicos = !ReportOptionsList.Contains("CURT");
            dt.Secciones.AddSeccionesRow(dsPortada);

            // The interpretations subreport gets its own flags row, again driven by the "IDP" and
            // "ACC" codes.
            var dsInfoInterpretacionLVP = dsEvaluateInterpretations.dtSections.NewdtSectionsRow();
            dsInfoInterpretacionLVP.interpretacion = !ReportOptionsList.Contains("IDP");
            dsInfoInterpretacionLVP.acciones = !ReportOptionsList.Contains("ACC");
            dsEvaluateInterpretations.dtSections.AdddtSectionsRow(dsInfoInterpretacionLVP);

            if (reportType.Equals("E"))
            {
                var grafica = new GraphicDesign();
                // When the chart comes back null, no row is added and the chart subreport receives
                // an empty table.
                Byte[] bytesChart = grafica.GetChartEvaluate(Convert.ToInt32(personProcessId));
                if (bytesChart != null)
                {
                    var dtChart = dtGraficas.dtGraficas.NewdtGraficasRow();
                    dtChart.grafica1 = bytesChart;
                    dtGraficas.dtGraficas.AdddtGraficasRow(dtChart);
                }

                // Fill Evaluate Requiriments
                System.Data.DataTable dtRequerimientos = evaluateModel.GetEvaluateRequeriments(Convert.ToInt32(personProcessId));
                // Each requirement row contributes its descriptor text and nothing else.
                foreach (DataRow reqRow in dtRequerimientos.Rows)
                {
                    var row = evaluateInterpretations.dtJobPositionRequeriment.NewdtJobPositionRequerimentRow();
                    row.requeriment = reqRow["descriptor"].ToString();
                    evaluateInterpretations.dtJobPositionRequeriment.AdddtJobPositionRequerimentRow(row);
                }

                //Fill General Info Data Set
                var genInfoRow = evaluateInterpretations.dtGeneralInfo.NewdtGeneralInfoRow();
                // The same name and profile pair is written into three separate general info
                // tables, because each subreport reads only its own data set.
                genInfoRow.perfilName = perfilName;
                genInfoRow.personaName = strPsico;
                evaluateInterpretations.dtGeneralInfo.AdddtGeneralInfoRow(genInfoRow);

                //Fill Competence by Level des
                var dtCompetencesByLevelDes = evaluateModel.GetEvaluateCompetencesByLevelDes(Convert.ToInt32(personProcessId), companyId);
                // These level names must match the stored values exactly, or those competences
                // drop out of the three columns.
                var rowsCapitalizar = dtCompetencesByLevelDes.Select("nivelDesarrollo = 'Capitalizar'");
                var rowsReforzar = dtCompetencesByLevelDes.Select("nivelDesarrollo = 'Reforzar'");
                var rowsDesarrollar = dtCompetencesByLevelDes.Select("nivelDesarrollo = 'Desarrollar'");
                // The three lists are laid out side by side, one row per index; e.g. counts 3, 1
                // and 2 give 3 rows, with the shorter columns left unset in the later rows.
                int[] counts = new int[] { rowsCapitalizar.Length, rowsReforzar.Length, rowsDesarrollar.Length };
                // The counts array always has three entries, so Max never throws. When all three
                // are zero the loop does not run and the table stays empty.
                int max = counts.Max();
                for (int i = 0; i < max; i++)
                {
                    var row = evaluateResults.dtCompetenceToLevelDes.NewdtCompetenceToLevelDesRow();
                    if (rowsCapitalizar.Length > i)
                    {
                        // Field<string> returns null for a DBNull competence name.
                        row.competenceCapitalizar = rowsCapitalizar[i].Field<string>("competencia");
                    }
                    if (rowsReforzar.Length > i)
                    {
                        row.competenceReforzar = rowsReforzar[i].Field<string>("competencia");
                    }
                    if (rowsDesarrollar.Length > i)
                    {
                        row.competenceDesarrollar = rowsDesarrollar[i].Field<string>("competencia");
                    }
                    evaluateResults.dtCompetenceToLevelDes.AdddtCompetenceToLevelDesRow(row);
                }
                //Fill General Info Data Set
                var genInfoRow_1 = evaluateResults.dtGeneralInfo.NewdtGeneralInfoRow();
                genInfoRow_1.personaName = strPsico;
                genInfoRow_1.perfilName = perfilName;
                evaluateResults.dtGeneralInfo.AdddtGeneralInfoRow(genInfoRow_1);

                //Fill General Info Data Set
                var genInfoRow_3 = dsEvaluateInterpretations.dtGeneralInfo.NewdtGeneralInfoRow();
                genInfoRow_3.perfilName = perfilName;
                genInfoRow_3.personaName = strPsico;
                dsEvaluateInterpretations.dtGeneralInfo.AdddtGeneralInfoRow(genInfoRow_3);

                
                // Every competence row is copied here whatever its level, including levels outside
                // the three names used for the columns above.
                foreach (DataRow compRow in dtCompetencesByLevelDes.Rows)
                {
                    var row = dsEvaluateInterpretations.dtCompetenceByLevel.NewdtCompetenceByLevelRow();
                    // Field<int> and Field<decimal> throw on DBNull, so these columns must never
                    // be null.
                    row.competenceID = compRow.Field<int>("id_var_competencia");
                    row.competenceName = compRow.Field<string>("competencia");
                    row.levelDesID = compRow.Field<int>("id_nivel_desarrollo");
                    row.levelDesName = compRow.Field<string>("nivelDesarrollo");
                    row.definition = compRow.Field<string>("definicion");
                    row.rango = compRow.Field<decimal>("rango_perfil");
                    row.valor = compRow.Field<decimal>("valor");
                    dsEvaluateInterpretations.dtCompetenceByLevel.AdddtCompetenceByLevelRow(row);
                }

                // Fill Interpretations
                DataTable dtInterpretations = evaluateModel.GetEvaluateInterpretations(Convert.ToInt32(personProcessId), idLevelOrganizational, false, companyId);
                // Interpretations are keyed by competence id and development level id, the same
                // pair stored in dtCompetenceByLevel, so the report can join the two.
                foreach (DataRow intRow in dtInterpretations.Rows)
                {
                    var row = dsEvaluateInterpretations.dtInterpretationCompetence.NewdtInterpretationCompetenceRow();
                    row.competenceID = intRow.Field<int>("id_var_competencia");
                    row.levelDesID = intRow.Field<int>("id_nivel_desarrollo");
                    row.Interpretation = intRow.Field<string>("interpretacion");
                    dsEvaluateInterpretations.dtInterpretationCompetence.AdddtInterpretationCompetenceRow(row);
                }

                // Fill Recomendations
                DataTable dtRecomendations = evaluateModel.GetEvaluateRecomendations(Convert.ToInt32(personProcessId), false);
                // Recommendations use the same competence and level key pair as the
                // interpretations.
                foreach (DataRow recRow in dtRecomendations.Rows)
                {
                    var row = dsEvaluateInterpretations.dtRecomendationCompetence.NewdtRecomendationCompetenceRow();
                    row.competenceID = recRow.Field<int>("id_var_competencia");
                    row.levelDesID = recRow.Field<int>("id_nivel_desarrollo");
                    row.recomendation = recRow.Field<string>("recomendacion");
                    dsEvaluateInterpretations.dtRecomendationCompetence.AdddtRecomendationCompetenceRow(row);
                }
            }

            // reportType is fixed to "E", so this block always runs.
            if (reportType.Equals("C") || reportType.Equals("E"))
            {

                // Fill Courses
                DataTable dtCourses = evaluateModel.GetEvaluateCourses(personProcess, companyId);

                // The first two values track competences that lack a course. existProgrElem turns
                // true once any course row is added.
                string competenciasSinCurso = string.Empty;
                Boolean isAllCompetenceWithCourses = true;
                bool existProgrElem = false;

                foreach (DataRow row in dtCourses.Rows)
                {
                    // Field<bool> throws on DBNull, so conCurso must always be set.
                    if (row.Field<bool>("conCurso"))
                    {
                        var courseRow = dsCourses.dtCourses.NewdtCoursesRow();
                        courseRow.nivelDesarrolloNombre = row.Field<string>("nombre_nivel_desarrollo");
                        courseRow.competenciaNombre = row.Field<string>("competencia");
                        courseRow.cursoNombre = row.Field<string>("nombre_curso");
                        courseRow.proveedor = row.Field<string>("proveedor");
                        courseRow.sede = row.Field<string>("Sede");
                        courseRow.liga = row.Field<string>("link");
                        courseRow.valor = row.Field<decimal>("valor");
                        dsCourses.dtCourses.AdddtCoursesRow(courseRow);
                        existProgrElem = true;
                    }
                    else
                    {
                        // The trailing comma is trimmed when the list is stored below.
                        competenciasSinCurso += row.Field<string>("competencia") + ",";
                        // Example: competences A with a course, and B and C without. This gives
                        // competenciasSinCurso "B,C,", an all-with-courses flag of false, and
                        // existProgrElem true.
                        isAllCompetenceWithCourses = false;
                    }
                }
                // With no course at all a single blank row is added so the courses data set is
                // never empty.
                if (!existProgrElem)
                {
                    // The placeholder sets only the text columns; valor is left unset.
                    var courseRow = dsCourses.dtCourses.NewdtCoursesRow();
                    courseRow.nivelDesarrolloNombre = string.Empty;
                    courseRow.competenciaNombre = string.Empty;
                    courseRow.cursoNombre = string.Empty;
                    courseRow.proveedor = string.Empty;
                    courseRow.sede = string.Empty;
                    courseRow.liga = string.Empty;
                    dsCourses.dtCourses.AdddtCoursesRow(courseRow);
                }
                // Flag para subreporte
                var competenceWithCoursesRow = dsCourses.dtConCursos.NewdtConCursosRow();
                // The flag starts true, so it also stays true when the course query returns no
                // rows at all.
                competenceWithCoursesRow.tieneCursos = isAllCompetenceWithCourses;
                // Drops the final comma, e.g. "A,B," becomes "A,B"; an empty string is kept as it
                // is.
                competenceWithCoursesRow.competencia = competenciasSinCurso.Length > 0 ? competenciasSinCurso.Substring(0, competenciasSinCurso.Length - 1) : competenciasSinCurso;
                dsCourses.dtConCursos.AdddtConCursosRow(competenceWithCoursesRow);

                var validateRow = dsCourses.dtValidate.NewdtValidateRow();
                // esCurso true marks this as the courses block; the programs block sets it to
                // false. With reportType fixed, esMultiple is false and cantidadPersonas is 1.
                validateRow.esCurso = true;
                validateRow.esEmpresa = false;
                validateRow.esMultiple = reportType.Equals("C");
                validateRow.cantidadPersonas = personProcess.Length;
                validateRow.nombrePersona = strPsico;
                validateRow.puestoPersona = perfilName;
                dsCourses.dtValidate.AdddtValidateRow(validateRow);

                // The competences with a program go to the programs data set, as the courses above.
                DataTable dtProgramList = evaluateModel.GetEvaluatePrograms(personProcess, companyId);
                // Unlike the courses, rows without a program are simply skipped. No placeholder
                // row and no list of missing competences is built, so this table can end up empty.
                foreach (DataRow row in dtProgramList.Rows)
                {
                    if (row.Field<bool>("conCurso"))
                    {
                        var programRow = dtPrograms.dtCourses.NewdtCoursesRow();
                        programRow.nivelDesarrolloNombre = row.Field<string>("nombre_nivel_desarrollo");
                        programRow.competenciaNombre = row.Field<string>("competencia");
                        programRow.cursoNombre = row.Field<string>("nombre_curso");
                        programRow.proveedor = row.Field<string>("proveedor");
                        programRow.sede = row.Field<string>("Sede");
                        programRow.liga = row.Field<string>("link");
                        programRow.valor = row.Field<decimal>("valor");
                        dtPrograms.dtCourses.AdddtCoursesRow(programRow);
                    }
                }

                // Flag para subreporte
                var validateRow_1 = dtPrograms.dtValidate.NewdtValidateRow();
                // This validate row differs from the courses one only in esCurso being false.
                validateRow_1.esCurso = false;
                validateRow_1.esEmpresa = false;
                validateRow_1.esMultiple = reportType.Equals("C");
                validateRow_1.cantidadPersonas = personProcess.Length;
                validateRow_1.nombrePersona = strPsico;
                validateRow_1.puestoPersona = perfilName;
                dtPrograms.dtValidate.AdddtValidateRow(validateRow_1);
            }

            if (reportType.Equals("E"))
            {
                //Fill Technical courses
                DataTable dtTechnicalCourse = evaluateModel.GetEvaluateTechnicalCourses(Convert.ToInt32(personProcessId));
                // Every technical course row is flagged both esTecnico and esEmpresa, and no
                // conCurso filter is applied.
                foreach (DataRow row in dtTechnicalCourse.Rows)
                {
                    var courseRow = dsTechnicalCourses.dtCoursesComplement.NewdtCoursesComplementRow();
                    courseRow.curso = row.Field<string>("nombre_curso");
                    courseRow.esTecnico = true;
                    courseRow.esEmpresa = true;
                    courseRow.proveedor = row.Field<string>("proveedor");
                    courseRow.sede = row.Field<string>("Sede");
                    courseRow.liga = row.Field<string>("link");
                    dsTechnicalCourses.dtCoursesComplement.AdddtCoursesComplementRow(courseRow);
                }

                // Subreport names must match those in the report file, or the indexer lookup
                // fails.
                cryRpt.Load(urlReport);
                // Load must come before these calls. The main report gets the cover and section
                // rows, and each subreport gets the data set built for it above.
                cryRpt.SetDataSource(dt);
                cryRpt.Subreports["crGrafica"].SetDataSource(dtGraficas);
                cryRpt.Subreports["crEvaluateRequeriments"].SetDataSource(evaluateInterpretations);
                cryRpt.Subreports["crEvaluateResults"].SetDataSource(evaluateResults);
                cryRpt.Subreports["crEvaluateInterpretations"].SetDataSource(dsEvaluateInterpretations);
                cryRpt.Subreports["crEvaluateCourses"].SetDataSource(dsCourses);
                cryRpt.Subreports["crEvaluatePrograms"].SetDataSource(dtPrograms);
                cryRpt.Subreports["crEvaluateCoursesTechnical"].SetDataSource(dsTechnicalCourses);
            }

            // Only this branch loads a report, so exporting depends on reportType being "E".
            try
            {
                // The stream is read fully into a byte array, which becomes the method's result.
                Stream fs = cryRpt.ExportToStream(exportFormat);
                using (fs)
                {
                    // The stream length is read into an int for Read, so the PDF must stay under 2 GB.
                    Byte[] pdfBytes = new Byte[fs.Length];
                    // The position is reset to 0 so the read starts at the beginning of the
                    // exported PDF.
                    fs.Position = 0;
                    fs.Read(pdfBytes, 0, Convert.ToInt32(fs.Length));
                    return pdfBytes;
                }
            }
            finally
            {
                // This runs after the byte array is built or after export throws, so the report
                // document is released on both paths before the method returns.
                cryRpt.Close();
                cryRpt.Dispose();
            }
        }
    }
}
