/*
 * Builds the typed report datasets for one person's company talent-management section from a
 * MassiveReport and the shared general info that resolves its ids to names.
 * GetCompanyTalentManagement starts from six empty datasets. It adds the requirement rows when
 * either ShowTalentManagement or ShowStructureCompetences is set, and adds the interpretation,
 * recommendation, course, program and technical-course rows only when ShowTalentManagement is set.
 * Ids in the input entries are turned into names through g.Competences and GetDictionaryValue, and
 * every label column is filled from LngElrerioHelper. reportLang turns the culture into the
 * language value written on each course row, and no state is kept between calls.
 */
using System;
using System.Linq;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Classes.Entitys.Reports;
using DORBETRA.Elrerio.Helper.CrystalReports;
using System.Web;
using DORBETRA.Elrerio.Helper.CrystalReports.DataSets;
using DORBETRA.Elrerio.Utility;
using System.Runtime.Serialization.Json;
using JaltaNor;
using System.Drawing.Imaging;
using System.Linq.Expressions;
using System.Data.SqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web.Services;
using DORBETRA.Elrerio.Language;
using System.Security.Cryptography.X509Certificates;
using System.Web.UI.WebControls.Expressions;
using System.Resources;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class MassiveReportModel : BaseModel
    {

        #region Create reports

        /// <summary>
        /// Get Talent Management dataSet.
        /// </summary>
        private static TalentManagementInfo GetCompanyTalentManagement(MassiveReportGeneralInfo g, MassiveReport mr, string culture)
        {
            // The person info gives the profile name (jpn) and person name (pfn) copied into every
            // general-info row built below.
            var pInfo = mr.PersonInfo;

            // All six datasets exist before any flag is checked, so when both flags are false the
            // caller gets six empty but non-null datasets back.
            var result = new TalentManagementInfo();
            {
                result.Requeriments = new dsEvaluateInterpretations();
                result.Interpretations = new dsEvaluateInterpretations();
                result.Recomendations = new dsEvaluateInterpretations();
                result.Courses = new dsCourses();
                result.Programs = new dsCourses();
                result.TechnicalCources = new dsCourses();

                // The requirements section is shared: either flag alone is enough to fill it.
                if (g.ShowTalentManagement || g.ShowStructureCompetences)
                {

                    foreach (var aTR in mr.AdmTalReqInfo)
                    {
                        dsEvaluateInterpretations.dtJobPositionRequerimentRow rr = result.Requeriments.dtJobPositionRequeriment.NewdtJobPositionRequerimentRow();
                        rr.requeriment = aTR.tex;
                        // Each vci must match exactly one competence. With no match
                        // SingleOrDefault returns null and reading Name throws
                        // NullReferenceException; with two matches SingleOrDefault throws
                        // InvalidOperationException. The same holds for every competence lookup
                        // below.
                        rr.competenceName = g.Competences.SingleOrDefault(f => f.Id == aTR.vci).Name;
                        rr.rango = aTR.val;
                        result.Requeriments.dtJobPositionRequeriment.AdddtJobPositionRequerimentRow(rr);
                    }

                    // One general-info row per dataset carries the profile name, the person name,
                    // the company flag and the localized section captions the report prints.
                    dsEvaluateInterpretations.dtGeneralInfoRow ewe = result.Requeriments.dtGeneralInfo.NewdtGeneralInfoRow();
                    ewe.perfilName = pInfo.jpn;
                    ewe.personaName = pInfo.pfn;
                    ewe.esEmpresa = true;

                    ewe.Appreciable = LngElrerioHelper.Appreciable;
                    ewe.FeedbackResults = LngElrerioHelper.FeedbackResults;
                    ewe.FeedbackResultsInfo = LngElrerioHelper.FeedbackResultsInfo;
                    ewe.FeedbackResultsTitle = LngElrerioHelper.FeedbackResultsTitle;
                    ewe.MustHaveQualities = LngElrerioHelper.MustHaveQualities;
                    ewe.PositionRequirements = LngElrerioHelper.PositionRequirements;
                    ewe.PositionRequires = LngElrerioHelper.PositionRequires;
                    ewe.ProfilePositionOf = LngElrerioHelper.ProfilePositionOf;
                    ewe.ProfileRequirements = LngElrerioHelper.ProfileRequirement;
                    ewe.ToCapitalize = LngElrerioHelper.ToCapitalize;
                    ewe.ToDevelop = LngElrerioHelper.ToDevelop;
                    ewe.ToIntensify = LngElrerioHelper.ToIntensify;

                    result.Requeriments.dtGeneralInfo.AdddtGeneralInfoRow(ewe);
                }

                // Everything from here to the end of the block depends only on
                // ShowTalentManagement; with just ShowStructureCompetences set, the requirement
                // rows above are the only content.
                if (g.ShowTalentManagement)
                {
                    // This row must be complete before the recommendations general-info row is
                    // built, because that row copies its values from edr through ItemArray.
                    dsEvaluateInterpretations.dtGeneralInfoRow edr = result.Interpretations.dtGeneralInfo.NewdtGeneralInfoRow();
                    edr.perfilName = pInfo.jpn;
                    edr.personaName = pInfo.pfn;
                    edr.esEmpresa = true;
                    edr.Appreciable = LngElrerioHelper.Appreciable;
                    edr.FeedbackResults = LngElrerioHelper.FeedbackResults;
                    edr.FeedbackResultsInfo = LngElrerioHelper.FeedbackResultsInfo;
                    edr.FeedbackResultsTitle = LngElrerioHelper.FeedbackResultsTitle;
                    edr.MustHaveQualities = LngElrerioHelper.MustHaveQualities;
                    edr.PositionRequirements = LngElrerioHelper.PositionRequirements;
                    edr.PositionRequires = LngElrerioHelper.PositionRequires;
                    edr.ProfilePositionOf = LngElrerioHelper.ProfilePositionOf;
                    edr.ProfileRequirements = LngElrerioHelper.ProfileRequirement;
                    edr.ToCapitalize = LngElrerioHelper.ToCapitalize;
                    edr.ToDevelop = LngElrerioHelper.ToDevelop;
                    edr.ToIntensify = LngElrerioHelper.ToIntensify;

                    result.Interpretations.dtGeneralInfo.AdddtGeneralInfoRow(edr);

                    // Each competence-by-level entry yields two rows, one in Interpretations and a
                    // copy in Recomendations, so both datasets list the same competences and
                    // levels in the same order.
                    foreach (var atCL in mr.AdmTalCompByLevelDes)
                    {
                        dsEvaluateInterpretations.dtCompetenceByLevelRow cr = result.Interpretations.dtCompetenceByLevel.NewdtCompetenceByLevelRow();
                        cr.competenceID = atCL.vci;
                        cr.competenceName = g.Competences.SingleOrDefault(f => f.Id == atCL.vci).Name;
                        // levelDesID keeps the raw level id next to its resolved name so the
                        // interpretation and recommendation rows added later can be matched by the
                        // same competence and level ids.
                        cr.levelDesID = atCL.ndi;
                        cr.levelDesName = GetDictionaryValue(g.LevelsDes, atCL.ndi);
                        // The competence is looked up a second time here for its description, with
                        // the same single-match rule as the name lookup.
                        cr.definition = g.Competences.SingleOrDefault(f => f.Id == atCL.vci).Descr;
                        cr.Actions = LngElrerioHelper.Actions;
                        cr.ActionsTip = LngElrerioHelper.ActionsTip;
                        cr.CompetenceCapitalize = LngElrerioHelper.CompetenceCapitalize;
                        cr.CompetenceDevelop = LngElrerioHelper.CompetenceDevelop;
                        cr.CompetenceDevelopRecommendation = LngElrerioHelper.CompetenceDevelopRecommendation;
                        cr.CompetencesTo = LngElrerioHelper.CompetencesTo;
                        cr.CompetenceStrength = LngElrerioHelper.CompetenceStrength;
                        cr.CompetenceTip = LngElrerioHelper.CompetenceTip;
                        cr.Definitions = LngElrerioHelper.Definition;
                        cr.DevelopRecommendation = LngElrerioHelper.DevelopRecommendation;
                        cr.OutstandingSkills = LngElrerioHelper.OutstandingSkills;
                        cr.Results = LngElrerioHelper.ResultsUpper;
                        cr.ResultsInterpretation = LngElrerioHelper.ResultsInterpretation;
                        cr.SkillAverage = LngElrerioHelper.SkillAverage;
                        cr.SkillCapitalize = LngElrerioHelper.SkillCapitalize;
                        cr.SkillIncrement = LngElrerioHelper.SkillIncrement;
                        // These two columns are fixed literal strings rather than LngElrerioHelper
                        // values, and they are the only columns where the interpretation row
                        // differs from its recommendation copy.
                        cr.SkillRecomendation = "SKILL RECOMENDATION_DSI";
                        cr.SkillSectionRecommendation = "SKILL SECTION RECOMMENDATION_DSI";
                        cr.SkillsTo = LngElrerioHelper.SkillsTo;
                        cr.To = LngElrerioHelper.To;

                        result.Interpretations.dtCompetenceByLevel.AdddtCompetenceByLevelRow(cr);

                        // A DataRow already added to one table cannot be added to another, so a
                        // new row is created in the recommendations table and filled from cr's
                        // values.
                        var res = result.Recomendations.dtCompetenceByLevel.NewdtCompetenceByLevelRow();
                        // ItemArray copies every column value of cr at once, so this must run
                        // after cr is fully filled; both tables come from the same typed dataset
                        // class, so the columns line up.
                        res.ItemArray = cr.ItemArray;
                        res.Actions = LngElrerioHelper.Actions;
                        res.ActionsTip = LngElrerioHelper.ActionsTip;
                        res.CompetenceCapitalize = LngElrerioHelper.CompetenceCapitalize;
                        res.CompetenceDevelop = LngElrerioHelper.CompetenceDevelop;
                        res.CompetenceDevelopRecommendation = LngElrerioHelper.CompetenceDevelopRecommendation;
                        res.CompetencesTo = LngElrerioHelper.CompetencesTo;
                        res.CompetenceStrength = LngElrerioHelper.CompetenceStrength;
                        res.CompetenceTip = LngElrerioHelper.CompetenceTip;
                        res.Definitions = LngElrerioHelper.Definition;
                        res.DevelopRecommendation = LngElrerioHelper.DevelopRecommendation;
                        res.OutstandingSkills = LngElrerioHelper.OutstandingSkills;
                        res.Results = LngElrerioHelper.ResultsUpper;
                        res.ResultsInterpretation = LngElrerioHelper.ResultsInterpretation;
                        res.SkillAverage = LngElrerioHelper.SkillAverage;
                        res.SkillCapitalize = LngElrerioHelper.SkillCapitalize;
                        res.SkillIncrement = LngElrerioHelper.SkillIncrement;
                        // Only these two literals differ from cr; the label assignments around
                        // them repeat the values already copied through ItemArray.
                        res.SkillRecomendation = "SKILL RECOMENDATION _NREC";
                        res.SkillSectionRecommendation = "SKILL SECTION RECOMMENDATION _NREC";
                        res.SkillsTo = LngElrerioHelper.SkillsTo;
                        res.To = LngElrerioHelper.To;

                        result.Recomendations.dtCompetenceByLevel.AdddtCompetenceByLevelRow(res);
                    }

                    // Interpretation text rows carry no names, only the competence and level ids.
                    foreach (var atIC in mr.AdmTalIntInfo)
                    {
                        dsEvaluateInterpretations.dtInterpretationCompetenceRow cr = result.Interpretations.dtInterpretationCompetence.NewdtInterpretationCompetenceRow();
                        cr.competenceID = atIC.vci;
                        cr.levelDesID = atIC.ndi;
                        cr.Interpretation = atIC.tex;

                        result.Interpretations.dtInterpretationCompetence.AdddtInterpretationCompetenceRow(cr);
                    }

                    dsEvaluateInterpretations.dtGeneralInfoRow rec = result.Recomendations.dtGeneralInfo.NewdtGeneralInfoRow();
                    // Copies the profile name, person name and company flag from the
                    // interpretations general-info row built above; the captions are then set
                    // again from LngElrerioHelper.
                    rec.ItemArray = edr.ItemArray;

                    rec.Appreciable = LngElrerioHelper.Appreciable;
                    rec.FeedbackResults = LngElrerioHelper.FeedbackResults;
                    rec.FeedbackResultsInfo = LngElrerioHelper.FeedbackResultsInfo;
                    rec.FeedbackResultsTitle = LngElrerioHelper.FeedbackResultsTitle;
                    rec.MustHaveQualities = LngElrerioHelper.MustHaveQualities;
                    rec.PositionRequirements = LngElrerioHelper.PositionRequirements;
                    rec.PositionRequires = LngElrerioHelper.PositionRequires;
                    rec.ProfilePositionOf = LngElrerioHelper.ProfilePositionOf;
                    rec.ProfileRequirements = LngElrerioHelper.ProfileRequirement;
                    rec.ToCapitalize = LngElrerioHelper.ToCapitalize;
                    rec.ToDevelop = LngElrerioHelper.ToDevelop;
                    rec.ToIntensify = LngElrerioHelper.ToIntensify;

                    result.Recomendations.dtGeneralInfo.AdddtGeneralInfoRow(rec);


                    foreach (var atRC in mr.AdmTalRecInfo)
                    {
                        dsEvaluateInterpretations.dtRecomendationCompetenceRow cr = result.Recomendations.dtRecomendationCompetence.NewdtRecomendationCompetenceRow();
                        cr.competenceID = atRC.vci;
                        cr.levelDesID = atRC.ndi;
                        // Stored recommendation text marks double quotes with the ¬ character, so
                        // ¬Líder¬ becomes "Líder" before the text reaches the report.
                        cr.recomendation = atRC.tex.Replace("¬", "\"");

                        result.Recomendations.dtRecomendationCompetence.AdddtRecomendationCompetenceRow(cr);
                    }
                    // competencesWithoutCourse collects, comma-separated, the names of competences whose entry has no
                    // course. allHaveCourses stays true only while every entry has a course. anyCourseAdded turns true
                    // once at least one course row is added.
                    string competencesWithoutCourse = string.Empty;
                    bool allHaveCourses = true;
                    bool anyCourseAdded = false;

                    // Each course entry either adds a course row or, when it has no course, adds
                    // its competence name to the list reported in dtConCursos.
                    foreach (var aCC in mr.AdmTalCurInfo)
                    {
                        // conCurso decides the branch: true adds a course row, false records the
                        // competence as lacking a course.
                        if (aCC.conCurso)
                        {
                            dsCourses.dtCoursesRow cr = result.Courses.dtCourses.NewdtCoursesRow();

                            cr.nivelDesarrolloNombre = aCC.nnd;
                            cr.competenciaNombre = g.Competences.SingleOrDefault(f => f.Id == aCC.vci).Name;
                            cr.cursoNombre = GetDictionaryValue(g.Courses, aCC.cid);
                            cr.proveedor = aCC.prov;
                            cr.sede = aCC.sede;
                            cr.liga = aCC.lnk;
                            cr.valor = aCC.val;
                            // The language value comes from reportLang, so es-MX is stored as E
                            // and other cultures are stored unchanged.
                            cr.language = reportLang(culture);

                            result.Courses.dtCourses.AdddtCoursesRow(cr);
                            anyCourseAdded = true;
                        }
                        else
                        {
                            // Names are added in entry order with no duplicate check, so a
                            // competence with two entries lacking a course appears twice, e.g.
                            // Liderazgo,Liderazgo,.
                            competencesWithoutCourse = competencesWithoutCourse + g.Competences.SingleOrDefault(f => f.Id == aCC.vci).Name + ",";
                            allHaveCourses = false;
                        }
                    }

                    // When AdmTalCurInfo is empty or none of its entries has a course, one blank
                    // row is added so dtCourses is never empty; valor is not set on this row.
                    if (!anyCourseAdded)
                    {
                        dsCourses.dtCoursesRow cr = result.Courses.dtCourses.NewdtCoursesRow();

                        cr.nivelDesarrolloNombre = string.Empty;
                        cr.competenciaNombre = string.Empty;
                        cr.cursoNombre = string.Empty;
                        cr.proveedor = string.Empty;
                        cr.sede = string.Empty;
                        cr.liga = string.Empty;
                        cr.language = reportLang(culture);

                        result.Courses.dtCourses.AdddtCoursesRow(cr);
                    }

                    dsCourses.dtConCursosRow con = result.Courses.dtConCursos.NewdtConCursosRow();
                    // tieneCursos is true both when every entry has a course and when
                    // AdmTalCurInfo has no entries at all.
                    con.tieneCursos = allHaveCourses;
                    // Drops the trailing comma left by the loop, e.g. "Liderazgo,Negociación,"
                    // becomes "Liderazgo,Negociación". An empty competencesWithoutCourse is passed through as is.
                    con.competencia = competencesWithoutCourse.Length > 0 ? competencesWithoutCourse.Substring(0, (competencesWithoutCourse.Length - 1)) : competencesWithoutCourse;
                    result.Courses.dtConCursos.AdddtConCursosRow(con);

                    // The courses and programs datasets each get one validation row. They differ
                    // only in esCurso, true for courses and false for programs, and both describe
                    // a single company-side person.
                    dsCourses.dtValidateRow val = result.Courses.dtValidate.NewdtValidateRow();
                    val.esCurso = true;
                    val.esEmpresa = true;
                    val.esMultiple = false;
                    val.cantidadPersonas = 1;

                    result.Courses.dtValidate.AdddtValidateRow(val);

                    // The programs dataset receives only this validation row; no program rows are
                    // added anywhere in this method.
                    dsCourses.dtValidateRow valD = result.Programs.dtValidate.NewdtValidateRow();
                    valD.esCurso = false;
                    valD.esEmpresa = true;
                    valD.esMultiple = false;
                    valD.cantidadPersonas = 1;

                    result.Programs.dtValidate.AdddtValidateRow(valD);

                    // Technical courses come from a separate list and are resolved through
                    // g.TechnicalCourses rather than g.Courses; an empty list leaves
                    // dtCoursesComplement empty, with no placeholder row.
                    foreach (var te in mr.AdmTalTecInfo)
                    {
                        dsCourses.dtCoursesComplementRow cr = result.TechnicalCources.dtCoursesComplement.NewdtCoursesComplementRow();
                        cr.curso = GetDictionaryValue(g.TechnicalCourses, te.cid);
                        cr.esTecnico = true;
                        cr.esEmpresa = true;
                        cr.proveedor = te.prov;
                        cr.sede = te.sede;
                        cr.liga = te.lnk;
                        cr.language = reportLang(culture);

                        result.TechnicalCources.dtCoursesComplement.AdddtCoursesComplementRow(cr);
                    }
                }

                return result;
            }
        }

        #endregion

        /// <summary>
        /// Maps a culture name to the language value stored on course rows: es-MX gives E, and any
        /// other value, e.g. en-US, is returned unchanged. A null culture falls through to the
        /// default case and comes back as null.
        /// </summary>
        private static string reportLang(string culture)
        {
            string ls = string.Empty;
            switch (culture)
            {
                case "es-MX":
                    ls = "E";

                    break;
                default:
                    ls = culture;
                    break;
            }

            return ls;
        }
    }

}
