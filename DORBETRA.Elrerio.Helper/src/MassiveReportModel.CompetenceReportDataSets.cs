/*
 * Builds the typed DataSets that feed the Crystal Reports pages of one person's massive report: a
 * cover page in an integral (company) form and in an evaluation form, the chart images, and the
 * interpretation texts. Each static method reads the shared general info and the person's parts of
 * a MassiveReport and copies values into a new row, or one row per interpretation. It then fills
 * the label columns from the LngPyxoomHelper strings and returns the dataset. The two cover
 * builders also add a Secciones row built from the general info's section flags. The methods share
 * no state and need no call order.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using CrystalDecisions.Shared;

using DORBETRA.Elrerio.HaspAPI;

using DORBETRA.Elrerio.Language;

using DORBETRA.Elrerio.Helper.CrystalReports.DataSets;
using DORBETRA.Elrerio.Helper.Classes;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Classes.Entitys.Reports;
using DORBETRA.Elrerio.Helper.Classes.Enums;
using DORBETRA.Elrerio.Helper.Models.Reports;
using DORBETRA.Elrerio.Utility.Enums;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class MassiveReportModel : BaseModel
    {

        #region Reports v.3.0

        /// <summary>
        /// Gets the Fronts Company Report
        /// </summary>
        /// <param name="g">General info of the massive report</param>
        /// <param name="mr">Massive report of the person</param>
        /// <param name="culture">Culture of the report</param>
        /// <returns>dataset with information</returns>
        private static dsPortada GetCompanyFront(MassiveReportGeneralInfo g, MassiveReport mr, string culture)
        {
            // Sentinel for the group averages below: a stored average equal to -1 counts as having
            // no data and is shown as "N.D.".
            int hv = -1;
            ReportPersonInfo person = mr.PersonInfo;
            ReportFrontInfo frontInfo = mr.FrontInfo;
            DateTime dtCompilation = DateTime.Now;
            // Month comes first only when culture is exactly "en-US", otherwise day first. The "/"
            // in the format is replaced by the current UI culture's date separator.
            string sCompilationDate = dtCompilation.ToString(culture.Equals("en-US") ? "MM/dd/yyyy" : "dd/MM/yyyy", System.Threading.Thread.CurrentThread.CurrentUICulture);
            // Used only further down, to ask whether the person's process was saved as solid,
            // which decides the first part of the notes.
            CrystalReportsPresenter pre = new CrystalReportsPresenter();

            using (dsPortada ds = new dsPortada())
            {
                dsPortada.dtPortadaIntegralRow dt = ds.dtPortadaIntegral.NewdtPortadaIntegralRow();
                dt.nombre_persona = person.pfn;
                // An empty gender code gives an empty string, "F" gives the localized Female
                // label, and any other non-empty code gives Male.
                dt.sexo = person.gen.Length > 0 ? person.gen.Equals("F") ? LngPyxoomHelper.Female : LngPyxoomHelper.Male : string.Empty;
                dt.edad = frontInfo.Ano;
                dt.institucion = frontInfo.Ins;
                dt.escolaridad = frontInfo.Esc;
                dt.carrera = frontInfo.Car;
                dt.ultima_empresa = frontInfo.Emp;
                dt.ultimo_puesto = frontInfo.UPu;
                dt.fecha_aplicacion = sCompilationDate;
                dt.puesto = frontInfo.Pto;
                dt.empresa = g.CompanyName;
                dt.fotografia = person.photo;
                dt.logo_empresa = g.CompanyLogo;
                // At most three languages reach the cover: entries after the third are dropped,
                // and missing ones leave their columns empty.
                dt.idioma1 = frontInfo.Lan.Length > 0 ? frontInfo.Lan[0] : string.Empty;
                dt.idioma2 = frontInfo.Lan.Length > 1 ? frontInfo.Lan[1] : string.Empty;
                dt.idioma3 = frontInfo.Lan.Length > 2 ? frontInfo.Lan[2] : string.Empty;
                // Null or empty values in this block show the localized NoData label instead of a
                // blank.
                dt.rendimiento = string.IsNullOrEmpty(frontInfo.Ren) ? LngPyxoomHelper.NoData : frontInfo.Ren;
                dt.excedente = string.IsNullOrEmpty(frontInfo.Exc) ? LngPyxoomHelper.NoData : frontInfo.Exc.ToString();
                dt.clasificacion = string.IsNullOrEmpty(frontInfo.Cla) ? LngPyxoomHelper.NoData : frontInfo.Cla.ToString();
                // RGB is read as six hex digits taken in pairs, so "FF8000" gives R=255, G=128,
                // B=0. A null or empty value gives 0 for all three channels, and a value shorter
                // than six characters makes Substring throw.
                dt.R = string.IsNullOrEmpty(frontInfo.RGB) ? 0 : Convert.ToInt32(frontInfo.RGB.Substring(0, 2), 16);
                dt.G = string.IsNullOrEmpty(frontInfo.RGB) ? 0 : Convert.ToInt32(frontInfo.RGB.Substring(2, 2), 16);
                dt.B = string.IsNullOrEmpty(frontInfo.RGB) ? 0 : Convert.ToInt32(frontInfo.RGB.Substring(4, 2), 16);
                dt.rendimientoBasico = string.IsNullOrEmpty(frontInfo.RBo) ? LngPyxoomHelper.NoData : frontInfo.RBo;
                // An empty flag means false. A non-empty one must be "true" or "false" in any
                // case, or bool.Parse throws.
                dt.showRendimientoBasico = !string.IsNullOrEmpty(frontInfo.SRb) && bool.Parse(frontInfo.SRb);
                dt.color = frontInfo.Col;
                // Any of these gives "N.D.": no dictionary, no entry for the person's vid, a null
                // value, or the -1 sentinel. Otherwise the value is rounded to two decimals, e.g.
                // 83.456 becomes "83.46".
                dt.promedioContratado = g.AvgHiredGroup == null ? "N.D." : !g.AvgHiredGroup.ContainsKey(person.vid) ? "N.D." : !g.AvgHiredGroup[person.vid].HasValue ? "N.D." : g.AvgHiredGroup[person.vid] == (decimal)hv ? "N.D." : decimal.Round(decimal.Parse(g.AvgHiredGroup[person.vid].ToString()), 2).ToString();
                // Same chain of checks and rounding as the hired-group average, applied to the
                // vacancy yield dictionary.
                dt.promedioVacante = g.AvgVacancyYield == null ? "N.D." : !g.AvgVacancyYield.ContainsKey(person.vid) ? "N.D." : !g.AvgVacancyYield[person.vid].HasValue ? "N.D." : g.AvgVacancyYield[person.vid] == (decimal)hv ? "N.D." : decimal.Round(decimal.Parse(g.AvgVacancyYield[person.vid].ToString()), 2).ToString();

                // Pru holds comma-separated TestEnum names or numbers, and empty entries are
                // skipped. A token that is not a TestEnum makes Enum.Parse throw.
                string[] aPrueba = frontInfo.Pru.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                string sPruebas = string.Empty;

                foreach (string sPru in aPrueba)
                    sPruebas += TestAbrDictionary.GetAbr((TestEnum)Enum.Parse(typeof(TestEnum), sPru), true) + ", ";
                // Cuts the trailing ", " so the abbreviations are joined by single separators. No
                // tests leave an empty string.
                if (sPruebas.Length > 0)
                    sPruebas = sPruebas.Substring(0, sPruebas.Length - 2);

                dt.pruebas = sPruebas;

                // The notes start with a warning when the person's process is not saved as solid,
                // and otherwise start empty, so the suggestion appended below always follows
                // whatever is set here.
                if (!pre.isSolidPersonProcessSaved(person.ppi))
                    dt.notas = LngPyxoomHelper.PsycometricDontHaveValidElements;
                else
                    dt.notas = string.Empty;

                // The suggestion text and PruF are appended straight after any warning, with no
                // separator between them.
                if (!string.IsNullOrEmpty(frontInfo.PruF))
                    dt.notas += LngPyxoomHelper.SuggestApplyNotAnsw + " " + frontInfo.PruF;

                dt.tipoReporte = ReportsType.IntegralReport.ToString();
                dt.bEvento = person.iev;
                dt.bEstructurado = g.ShowStructureCompetences;
                dt.bAdmonTalento = g.ShowTalentManagement;
                dt.IntegralReport = LngPyxoomHelper.IntegralReport;
                dt.IndividualResults = LngPyxoomHelper.IndividualResults;
                dt.IntegralPerformance = LngPyxoomHelper.IntegralPerformance;
                dt.Clasification = LngPyxoomHelper.Clasification;
                dt.CompiDateApp = LngPyxoomHelper.CompiDateApp;
                dt.GroupResults = LngPyxoomHelper.GroupResults;
                dt.Vacancy = LngPyxoomHelper.Vacancy;
                dt.Hired = LngPyxoomHelper.Hired;
                dt.CompiDateApp = LngPyxoomHelper.CompiDateApp;
                dt.Blue = LngPyxoomHelper.Blue;
                dt.Clasification = LngPyxoomHelper.Clasification;
                dt.ColorTitle = LngPyxoomHelper.Color;
                dt.CompiDateApp = LngPyxoomHelper.CompiDateApp;
                dt.CompiTitle = LngPyxoomHelper.CompiTitle;
                dt.Courses = LngPyxoomHelper.Courses;
                dt.CourseSuggest = LngPyxoomHelper.CourseSuggest;
                dt.CoursesUp = LngPyxoomHelper.CoursesUp;
                dt.DevelopCompetencesTips = LngPyxoomHelper.DevelopCompetencesTips;
                dt.Excedent = LngPyxoomHelper.Excedent;
                dt.Female = LngPyxoomHelper.Female;
                dt.Green = LngPyxoomHelper.Green;
                dt.GroupResults = LngPyxoomHelper.GroupResults;
                dt.Of = LngPyxoomHelper.Of;
                dt.IndividualResults = LngPyxoomHelper.IndividualResults;
                dt.INF = LngPyxoomHelper.INF;
                dt.IntegralPerformance = LngPyxoomHelper.IntegralPerformance;
                dt.ITM = LngPyxoomHelper.ITM;
                dt.Male = LngPyxoomHelper.Male;
                dt.Name = LngPyxoomHelper.Name;
                dt.NoData = LngPyxoomHelper.NoData;
                dt.Persons = LngPyxoomHelper.Persons;
                dt.PositionRequirements = LngPyxoomHelper.PositionRequirements;
                dt.Profile = LngPyxoomHelper.Profile;
                dt.ProfileRequirement = LngPyxoomHelper.ProfileRequirement;
                dt.ProfileRequires = LngPyxoomHelper.PositionRequires;
                dt.Programs = LngPyxoomHelper.Programs;
                dt.ProgramsSuggest = LngPyxoomHelper.ProgramsSuggest;
                dt.ProgramsUp = LngPyxoomHelper.ProgramsUp;
                dt.Red = LngPyxoomHelper.Red;
                dt.ResultsUpper = LngPyxoomHelper.ResultsUpper;
                dt.RowError = LngPyxoomHelper.RowError;
                dt.STM = LngPyxoomHelper.STM;
                dt.SUP = LngPyxoomHelper.SUP;
                dt.Tests = LngPyxoomHelper.Tests;
                dt.TM = LngPyxoomHelper.TM;
                dt.Total = LngPyxoomHelper.Total;
                dt.TotalShow = LngPyxoomHelper.TotalShow;
                dt.TrainingTools = LngPyxoomHelper.TrainingTools;
                dt.Yellow = LngPyxoomHelper.Yellow;
                // "1" only for an exact, case-sensitive "en-US"; every other culture string gives
                // "0".
                dt.IsEng = culture.Equals("en-US") ? "1" : "0";

                // The row is added only after every column is set, so the table holds exactly one
                // cover row.
                ds.dtPortadaIntegral.AdddtPortadaIntegralRow(dt);

                // Each section column takes the negation of the matching flag in g.Sections, so a
                // flag set in the general info yields false here.
                dsPortada.SeccionesRow rowSec = ds.Secciones.NewSeccionesRow();
                rowSec.portada = !g.Sections.POR;
                rowSec.grafica = !g.Sections.GRA;
                rowSec.interpretacionPerfil = !g.Sections.IDP;
                rowSec.interpretacionPersona = !g.Sections.IDLP;
                rowSec.acciones = !g.Sections.ACC;
                rowSec.cursos = !g.Sections.CUR;
                rowSec.cursosTecnicos = !g.Sections.CURT;
                ds.Secciones.AddSeccionesRow(rowSec);

                return ds;
            }
        }

        /// <summary>
        /// Gets the Fronts Evaluation Report
        /// </summary>
        /// <param name="g">General info of the massive report</param>
        /// <param name="mr">Massive report of the person</param>
        /// <param name="culture">Culture of the report</param>
        /// <returns>dataset with information</returns>
        private static dsPortada GetEvaluateFront(MassiveReportGeneralInfo g, MassiveReport mr, string culture)
        {
            ReportPersonInfo person = mr.PersonInfo;
            ReportFrontInfo frontInfo = mr.FrontInfo;

            using (dsPortada ds = new dsPortada())
            {
                dsPortada.dtPortadaEvaluateRow dt = ds.dtPortadaEvaluate.NewdtPortadaEvaluateRow();

                dt.IsEng = culture.Equals("en-US") ? "1" : "0";
                dt.persona_nombre = person.pfn;
                dt.persona_profesion = frontInfo.Car;
                dt.puesto_nombre = person.jpn;
                dt.puesto_Id = person.jpi;
                // Value throws when the person has no organizational level, so this cover needs
                // loi to be set.
                dt.nivel_organizacional_id = person.loi.Value;
                // Fec must match "dd/MM/yyyy" exactly under the invariant culture, or ParseExact
                // throws a FormatException. Unlike the company cover, the date is stored as a
                // DateTime and not as text.
                dt.fecha_aplicacion = DateTime.ParseExact(frontInfo.Fec, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                dt.empresa_logo = g.CompanyLogo;
                dt.empresa_paginaWeb = g.UrlSite;
                // The raw gender code is stored here, unlike the company cover, which stores a
                // localized Female or Male label.
                dt.persona_sexo = person.gen;
                dt.persona_edad = frontInfo.Ano;
                // The label columns carry the localized texts, so the report layout takes its
                // wording from the dataset for the current language.
                dt.CompEvalTitle = LngPyxoomHelper.CompEvalTitle;
                dt.AppDate = LngPyxoomHelper.AppDate;
                dt.ConfidentialInfo = LngPyxoomHelper.ConfidentialInfo;
                dt.Introduction = LngPyxoomHelper.Introduction;
                dt.EvaluateReportInstructions = LngPyxoomHelper.EvaluateReportIntroduction;
                dt.GreetingEvaluation = LngPyxoomHelper.GreetEvaluationReport;
                dt.Profession = LngPyxoomHelper.Profesion;
                dt.GraphResults = LngPyxoomHelper.GraphResults;
                dt.Name = LngPyxoomHelper.Name;
                dt.Profile = LngPyxoomHelper.Profile;
                dt.Position = LngPyxoomHelper.Position;
                    //Months Application Date
                dt.Jan = LngPyxoomHelper.Jan;
                dt.Feb = LngPyxoomHelper.Feb;
                dt.Mar = LngPyxoomHelper.Mar;
                dt.Apr = LngPyxoomHelper.Apr;
                dt.May = LngPyxoomHelper.May;
                dt.Jun = LngPyxoomHelper.Jun;
                dt.Jul = LngPyxoomHelper.Jul;
                dt.Aug = LngPyxoomHelper.Aug;
                dt.Sep = LngPyxoomHelper.Sep;
                dt.Oct = LngPyxoomHelper.Oct;
                dt.Nov = LngPyxoomHelper.Nov;
                dt.Dec = LngPyxoomHelper.Dec;
                    // End Months
                dt.Sincerely = LngPyxoomHelper.Sincerely;

                ds.dtPortadaEvaluate.AdddtPortadaEvaluateRow(dt);

                // Same negated section mapping as the company cover, so both cover forms read the
                // section settings the same way.
                dsPortada.SeccionesRow rowSec = ds.Secciones.NewSeccionesRow();
                rowSec.portada = !g.Sections.POR;
                rowSec.grafica = !g.Sections.GRA;
                rowSec.interpretacionPerfil = !g.Sections.IDP;
                rowSec.interpretacionPersona = !g.Sections.IDLP;
                rowSec.acciones = !g.Sections.ACC;
                rowSec.cursos = !g.Sections.CUR;
                rowSec.cursosTecnicos = !g.Sections.CURT;
                ds.Secciones.AddSeccionesRow(rowSec);

                return ds;
            }
        }

        /// <summary>
        /// Gets the datatable images of the graph
        /// </summary>
        /// <param name="lRanges">ranges</param>
        /// <param name="graphInfo">Data of graph</param>
        /// <param name="lComp">Competences</param>
        /// <param name="WithBasic">Include basic yield</param>
        /// <returns>Datasets with Images</returns>
        private static dsGraficas GetGraphResult(List<string> lRanges, ReportGraphInfo[] graphInfo, List<CompetenceDecript> lComp, bool WithBasic)
        {
            using (dsGraficas ds = new dsGraficas())
            {
                GraphicDesign g = new GraphicDesign();
                // The chart image comes back as bytes from GraphicDesign, built from the ranges,
                // graph data and competences, and includes the basic yield only when WithBasic is
                // true.
                byte[] i = g.GetChartCompReportCompany(lRanges, graphInfo, lComp, WithBasic);
                dsGraficas.dtGraficasRow dtGrafica = ds.dtGraficas.NewdtGraficasRow();
                dtGrafica.grafica1 = i;
                // The second and third image columns get empty arrays instead of staying unset, so
                // the single row has a value in every image column.
                dtGrafica.grafica2 = new byte[0];
                dtGrafica.grafica3 = new byte[0];
                // Axis or factor labels for the chart are taken from the localized strings.
                dtGrafica.Compliance = LngPyxoomHelper.Compliance;
                dtGrafica.Domain = LngPyxoomHelper.Domain;
                dtGrafica.Influence = LngPyxoomHelper.Influence;
                dtGrafica.Stability = LngPyxoomHelper.Stability;
                ds.dtGraficas.AdddtGraficasRow(dtGrafica);

                return ds;
            }
        }


        /// <summary>
        /// Gets the datatable images of the graph
        /// </summary>
        /// <param name="graphInfo">Data of graph</param>
        /// <param name="lComp">Competences</param>
        /// <returns>Datasets with Images</returns>
        private static dsGraficas GetEvaluateGraph(ReportGraphInfo[] graphInfo, List<CompetenceDecript> lComp)
        {
            using (dsGraficas ds = new dsGraficas())
            {
                GraphicDesign g = new GraphicDesign();
                // Unlike the company graph, this chart may come back null.
                byte[] i = g.GetChartCompReportEvaluate(graphInfo, lComp);
                // With no image, no row is added and the dataset is returned with an empty table.
                // With an image, only the first image column is filled and the other two are left
                // unset.
                if (i != null)
                {
                    dsGraficas.dtGraficasRow dtGrafica = ds.dtGraficas.NewdtGraficasRow();
                    dtGrafica.grafica1 = i;
                    dtGrafica.Compliance = LngPyxoomHelper.Compliance;
                    dtGrafica.Domain = LngPyxoomHelper.Domain;
                    dtGrafica.Influence = LngPyxoomHelper.Influence;
                    dtGrafica.Stability = LngPyxoomHelper.Stability;
                    ds.dtGraficas.AdddtGraficasRow(dtGrafica);
                }

                return ds;

            }
        }

        /// <summary>
        /// Gets the agregate interpretations
        /// </summary>
        /// <param name="g">General info of the massive report</param>
        /// <param name="interpr">interpretations</param>
        /// <param name="personProcessId">person process id</param>
        /// <returns>dataset with info</returns>
        private static dsInterpretaciones GetCompanyInterpretations(MassiveReportGeneralInfo g, ReportInterprInfo[] interpr, long personProcessId)
        {
            // Unlike the other builders, this dataset is not created inside a using block.
            dsInterpretaciones ds = new dsInterpretaciones();

            // One row per interpretation, in input order. An empty array gives an empty table.
            foreach (ReportInterprInfo i in interpr)
            {
                // Category 0 is skipped only when ShowStructureCompetences is on; otherwise every
                // category is kept.
                if (!(g.ShowStructureCompetences && i.cat == 0))
                {
                    dsInterpretaciones.dtInterpretacionesRow dtInt = ds.dtInterpretaciones.NewdtInterpretacionesRow();
                    dtInt.categoria = i.cat;
                    dtInt.texto = i.tex;
                    // Every row is tagged as part of the integral report, the same type the
                    // company cover uses.
                    dtInt.codigoReporte = ReportsType.IntegralReport.ToString();
                    dtInt.AllportValues = LngPyxoomHelper.AllportVal;
                    dtInt.Behavior = LngPyxoomHelper.Behavior;
                    dtInt.Intelligence = LngPyxoomHelper.Intelligence;
                    dtInt.Personality = LngPyxoomHelper.Personality;
                    dtInt.Values = LngPyxoomHelper.Values;
                    dtInt.WonIntelligence = LngPyxoomHelper.WonIntelligence;
                    dtInt.IntellectualCapacity = LngPyxoomHelper.IntellectualCapacity;
                    // The upper-case variants are derived from the same localized labels with the
                    // current culture's casing rules, so they always match their normal-case
                    // versions.
                    dtInt.IntellectualCapacityUpper = LngPyxoomHelper.IntellectualCapacity.ToUpper();
                    dtInt.IntellectualHability = LngPyxoomHelper.IntellectualHability;
                    dtInt.IntellectualHabilityUpper = LngPyxoomHelper.IntellectualHability.ToUpper();
                    dtInt.GreaterAreas = LngPyxoomHelper.GreaterAreas;
                    dtInt.LessAreas = LngPyxoomHelper.LessAreas;
                    dtInt.SalesDisposition = LngPyxoomHelper.SalesDisposition;
                    dtInt.ProfileRequirements = LngPyxoomHelper.ProfileRequirement;
                    dtInt.OutstandingSkills = LngPyxoomHelper.OutstandingSkills;
                    dtInt.SuitableSkills = LngPyxoomHelper.SuitableSkills;
                    dtInt.DevelopSkills = LngPyxoomHelper.DevelopSkills;
                    dtInt.PrevailValues = LngPyxoomHelper.PrevailValues;
                    dtInt.AverageValues = LngPyxoomHelper.AverageValues;
                    dtInt.AverageAreas = LngPyxoomHelper.AverageAreas;
                    dtInt.Discrepancy = LngPyxoomHelper.Discrepancy;
                    dtInt.LessPredominantValues = LngPyxoomHelper.LessPredominantValues;
                    dtInt.ResultsUpper = LngPyxoomHelper.ResultsUpper;
                    dtInt.ProfileRequisits = LngPyxoomHelper.ProfileRequisits;
                    dtInt.UnderPressAreas = LngPyxoomHelper.UnderPressAreas;
                    dtInt.InternalMotivation = LngPyxoomHelper.InternalMotivation;
                    dtInt.Recommendations = LngPyxoomHelper.Recommendations;
                    dtInt.StrengthLessUsed = LngPyxoomHelper.StrengthLessUsed;
                    dtInt.OutstandingFeature = LngPyxoomHelper.OutstandingFeature;
                    // Every label column is repeated on each row, so the report can read any of
                    // them from whichever interpretation row it is printing.
                    ds.dtInterpretaciones.AdddtInterpretacionesRow(dtInt);
                }
            }

            // The caller gets every kept row; when all were skipped or none were given, the table
            // is empty and not null.
            return ds;
        }
        #endregion

    }
}
