/*
 * Builds the data behind two kinds of report pages for one person. GetEvaluateTalentManagement
 * copies a MassiveReport's talent-management lists into six typed datasets. Those datasets hold
 * requirements, recommendations by development level, per-competence interpretations, courses and
 * technical courses. It resolves competence ids and development-level ids to names through the
 * lookups in MassiveReportGeneralInfo. GetReportInt deserializes four JSON payloads from a stored
 * result. It binds them to a Crystal Reports document loaded from g.ReportPath, one chart and one
 * interpretation subreport per indicator, and returns the document exported as PDF bytes.
 */
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Classes.Entitys.Reports;
using DORBETRA.Elrerio.Helper.CrystalReports.DataSets;
using DORBETRA.Elrerio.Helper.Models.Reports;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class MassiveReportModel : BaseModel
    {
        /// <summary>
        /// Fills each dataset of a new TalentManagementInfo in turn and returns it. The datasets
        /// share no state except the lookups g.LevelsDes and g.Competences and the person's names.
        /// A competence id (vci) with no match in g.Competences makes the .Name or .Descr access
        /// throw wherever it is resolved below.
        /// </summary>
        private static TalentManagementInfo GetEvaluateTalentManagement(MassiveReportGeneralInfo g, MassiveReport mr, string culture)
        {
            var personInfo = mr.PersonInfo;
            var lDesDecript = g.LevelsDes;
            var lDescomp = g.Competences;
            var evaluateTalentManagement = new TalentManagementInfo();
            {
                evaluateTalentManagement.Requeriments = new dsEvaluateInterpretations();
                evaluateTalentManagement.Interpretations = new dsEvaluateInterpretations();
                evaluateTalentManagement.Recomendations = new dsEvaluateInterpretations();
                evaluateTalentManagement.Courses = new dsCourses();
                evaluateTalentManagement.Programs = new dsCourses();
                evaluateTalentManagement.TechnicalCources = new dsCourses();
                // Adds one requirement row per AdmTalReqInfo entry, holding only its text; an
                // empty list leaves the table with no rows.
                foreach (var tmp in mr.AdmTalReqInfo)
                {
                    var tmpDr = evaluateTalentManagement.Requeriments.dtJobPositionRequeriment.NewdtJobPositionRequerimentRow();
                    tmpDr.requeriment = tmp.tex;
                    evaluateTalentManagement.Requeriments.dtJobPositionRequeriment.AdddtJobPositionRequerimentRow(tmpDr);
                }
                // Adds the single general-info row for the requirements page: the profile name,
                // the person's name and localized captions.
                var drGen = evaluateTalentManagement.Requeriments.dtGeneralInfo.NewdtGeneralInfoRow();
                drGen.perfilName = personInfo.jpn;
                drGen.personaName = personInfo.pfn;
                drGen.PositionRequirements = Language.LngElrerioHelper.PositionRequirements;
                drGen.ProfileRequirements = Language.LngElrerioHelper.ProfileRequirement;
                drGen.PositionRequires = Language.LngElrerioHelper.PositionRequires;
                drGen.ProfilePositionOf = Language.LngElrerioHelper.ProfilePositionOf;
                drGen.MustHaveQualities = Language.LngElrerioHelper.MustHaveQualities;
                evaluateTalentManagement.Requeriments.dtGeneralInfo.AdddtGeneralInfoRow(drGen);
                // Finds the development-level id whose label is "Capitalizar" and then keeps the
                // competence entries at that level. SingleOrDefault throws if more than one level
                // carries the same label. The same lookup is repeated for "Reforzar" and
                // "Desarrollar".
                var capDid = lDesDecript.SingleOrDefault(f => f.Value == "Capitalizar").Key;
                var drCapitalizar = mr.AdmTalCompByLevelDes.Where(f => f.ndi == capDid).ToList();
                var reforzarDid = lDesDecript.SingleOrDefault(f => f.Value == "Reforzar").Key;
                var drReforzar = mr.AdmTalCompByLevelDes.Where(f => f.ndi == reforzarDid).ToList();
                var desarrollarDid = lDesDecript.SingleOrDefault(f => f.Value == "Desarrollar").Key;
                var drDesarrollar = mr.AdmTalCompByLevelDes.Where(f => f.ndi == desarrollarDid).ToList();
                // The three level lists are laid side by side, so the row count is the longest
                // list. For example, with 3 to capitalize, 1 to reinforce and 0 to develop, 3 rows
                // are added. Row 0 gets two names and rows 1 and 2 only the capitalize name,
                // leaving the other columns unset.
                var maxDr = new int[] { drCapitalizar.Count, drReforzar.Count, drDesarrollar.Count }.Max();
                for (int i = 0; i < maxDr; i++)
                {
                    var tmpDr = evaluateTalentManagement.Recomendations.dtCompetenceToLevelDes.NewdtCompetenceToLevelDesRow();
                    if (drCapitalizar.Count > i)
                        tmpDr.competenceCapitalizar = lDescomp.SingleOrDefault(f => f.Id == drCapitalizar[i].vci).Name;

                    if (drReforzar.Count > i)
                        tmpDr.competenceReforzar = lDescomp.SingleOrDefault(f => f.Id == drReforzar[i].vci).Name;

                    if (drDesarrollar.Count > i)
                        tmpDr.competenceDesarrollar = lDescomp.SingleOrDefault(f => f.Id == drDesarrollar[i].vci).Name;

                    evaluateTalentManagement.Recomendations.dtCompetenceToLevelDes.AdddtCompetenceToLevelDesRow(tmpDr);
                }

                // Adds the single general-info row for the recommendations page, with the names
                // and localized captions for the three levels and the feedback texts.
                var drRec = evaluateTalentManagement.Recomendations.dtGeneralInfo.NewdtGeneralInfoRow();
                drRec.personaName = personInfo.pfn;
                drRec.perfilName = personInfo.jpn;
                drRec.ToCapitalize = Language.LngElrerioHelper.ToCapitalize;
                drRec.ToDevelop = Language.LngElrerioHelper.ToDevelop;
                drRec.ToIntensify = Language.LngElrerioHelper.ToIntensify;
                drRec.FeedbackResults = Language.LngElrerioHelper.FeedbackResults;
                drRec.FeedbackResultsInfo = Language.LngElrerioHelper.FeedbackResultsInfo;
                drRec.FeedbackResultsTitle = Language.LngElrerioHelper.FeedbackResultsTitle;
                drRec.Appreciable = Language.LngElrerioHelper.Appreciable;
                evaluateTalentManagement.Recomendations.dtGeneralInfo.AdddtGeneralInfoRow(drRec);

                // The interpretations page's general-info row carries only the profile and person
                // names, with no captions.
                var drInt = evaluateTalentManagement.Interpretations.dtGeneralInfo.NewdtGeneralInfoRow();
                drInt.perfilName = personInfo.jpn;
                drInt.personaName = personInfo.pfn;

                evaluateTalentManagement.Interpretations.dtGeneralInfo.AdddtGeneralInfoRow(drInt);
                // Adds one row per competence/level entry with the competence name and definition,
                // the level name, the value and range. The same localized captions are copied onto
                // every row.
                foreach (var dr in mr.AdmTalCompByLevelDes)
                {
                    var byDr = evaluateTalentManagement.Interpretations.dtCompetenceByLevel.NewdtCompetenceByLevelRow();
                    byDr.competenceID = dr.vci;
                    byDr.competenceName = lDescomp.SingleOrDefault(f => f.Id == dr.vci).Name;
                    byDr.levelDesID = dr.ndi;
                    byDr.levelDesName = GetDictionaryValue(lDesDecript, dr.ndi);
                    byDr.definition = lDescomp.SingleOrDefault(f => f.Id == dr.vci).Descr;
                    // ran is nullable. A row with no range leaves rango unset.
                    if (dr.ran.HasValue)
                        byDr.rango = dr.ran.Value;
                    byDr.valor = dr.val;
                    byDr.ActionsTip = Language.LngElrerioHelper.ActionsTip;
                    byDr.Actions = Language.LngElrerioHelper.Actions;
                    byDr.CompetencesTo = Language.LngElrerioHelper.CompetencesTo;
                    byDr.CompetenceCapitalize = Language.LngElrerioHelper.CompetenceCapitalize;
                    byDr.CompetenceDevelop = Language.LngElrerioHelper.CompetenceDevelop;
                    byDr.CompetenceStrength = Language.LngElrerioHelper.CompetenceStrength;
                    byDr.CompetenceTip = Language.LngElrerioHelper.CompetenceTip;
                    byDr.Definitions = Language.LngElrerioHelper.Definition;
                    byDr.ResultsInterpretation = Language.LngElrerioHelper.ResultsInterpretation;
                    byDr.DevelopRecommendation = Language.LngElrerioHelper.DevelopRecommendation;
                    evaluateTalentManagement.Interpretations.dtCompetenceByLevel.AdddtCompetenceByLevelRow(byDr);
                }

                // Interpretation texts are stored with the same competenceID/levelDesID pair used
                // in dtCompetenceByLevel.
                foreach (var dr in mr.AdmTalIntInfo)
                {
                    var byDr = evaluateTalentManagement.Interpretations.dtInterpretationCompetence.NewdtInterpretationCompetenceRow();
                    byDr.competenceID = dr.vci;
                    byDr.levelDesID = dr.ndi;
                    byDr.Interpretation = dr.tex;
                    evaluateTalentManagement.Interpretations.dtInterpretationCompetence.AdddtInterpretationCompetenceRow(byDr);
                }

                // Recommendation texts carry the same competenceID/levelDesID pair as the
                // interpretation rows above.
                foreach (var dr in mr.AdmTalRecInfo)
                {
                    var drrec = evaluateTalentManagement.Interpretations.dtRecomendationCompetence.NewdtRecomendationCompetenceRow();
                    drrec.competenceID = dr.vci;
                    drrec.levelDesID = dr.ndi;
                    drrec.recomendation = dr.tex;
                    evaluateTalentManagement.Interpretations.dtRecomendationCompetence.AdddtRecomendationCompetenceRow(drrec);
                }
                // Three flags track the course loop. conCursos collects, each followed by a comma,
                // the names of competences whose entry has no course. tieneCursos turns false once
                // any entry lacks a course. entroCurso records that at least one course row was
                // written.
                var conCursos = string.Empty;
                var tieneCursos = true;
                var entroCurso = false;
                foreach (var dr in mr.AdmTalCurInfo)
                {
                    // Only entries flagged conCurso become course rows; the course name is looked
                    // up in g.Courses by cid.
                    if (dr.conCurso)
                    {
                        var cdr = evaluateTalentManagement.Courses.dtCourses.NewdtCoursesRow();
                        cdr.nivelDesarrolloNombre = dr.nnd;
                        cdr.competenciaNombre = lDescomp.SingleOrDefault(f => f.Id == dr.vci).Name;
                        cdr.cursoNombre = GetDictionaryValue(g.Courses, dr.cid);
                        cdr.proveedor = dr.prov;
                        cdr.sede = dr.sede;
                        cdr.liga = dr.lnk;
                        cdr.valor = dr.val;
                        cdr.language = reportLang(culture);

                        evaluateTalentManagement.Courses.dtCourses.AdddtCoursesRow(cdr);
                        entroCurso = true;
                    }
                    else
                    {
                        conCursos += lDescomp.SingleOrDefault(f => f.Id == dr.vci).Name + ",";
                        tieneCursos = false;
                    }
                }

                // When no course row was written, a single blank row is added with only the
                // language set and valor left unset. This happens when AdmTalCurInfo is empty or
                // every entry lacked a course.
                if (entroCurso == false)
                {
                    var cdr = evaluateTalentManagement.Courses.dtCourses.NewdtCoursesRow();
                    cdr.nivelDesarrolloNombre = string.Empty;
                    cdr.competenciaNombre = string.Empty;
                    cdr.cursoNombre = string.Empty;
                    cdr.proveedor = string.Empty;
                    cdr.sede = string.Empty;
                    cdr.liga = string.Empty;
                    cdr.language = reportLang(culture);

                    evaluateTalentManagement.Courses.dtCourses.AdddtCoursesRow(cdr);
                }
                var cargo = evaluateTalentManagement.Courses.dtConCursos.NewdtConCursosRow();
                cargo.tieneCursos = tieneCursos;
                // Drops the trailing comma left by the loop, so "A,B," becomes "A,B". An empty
                // string is kept as it is.
                cargo.competencia = conCursos.Length > 0 ? conCursos.Substring(0, conCursos.Length - 1) : conCursos;

                evaluateTalentManagement.Courses.dtConCursos.AdddtConCursosRow(cargo);

                // The validation row is constant for this report: course and company both true,
                // not multiple, and one person.
                var drValidate = evaluateTalentManagement.Courses.dtValidate.NewdtValidateRow();
                drValidate.esCurso = true;
                drValidate.esEmpresa = true;
                drValidate.esMultiple = false;
                drValidate.cantidadPersonas = 1;

                evaluateTalentManagement.Courses.dtValidate.AdddtValidateRow(drValidate);

                // Adds one technical-course row per AdmTalTecInfo entry. The course name comes
                // from g.TechnicalCourses by cid, and each row is marked as technical and company.
                foreach (var dr in mr.AdmTalTecInfo)
                {
                    var cdr = evaluateTalentManagement.TechnicalCources.dtCoursesComplement.NewdtCoursesComplementRow();
                    cdr.curso = GetDictionaryValue(g.TechnicalCourses, dr.cid);
                    cdr.esTecnico = true;
                    cdr.esEmpresa = true;
                    cdr.proveedor = dr.prov;
                    cdr.sede = dr.sede;
                    cdr.liga = dr.lnk;
                    evaluateTalentManagement.TechnicalCources.dtCoursesComplement.AdddtCoursesComplementRow(cdr);
                }
                return evaluateTalentManagement;
            }
        }

        /// <summary>
        /// Builds the integral report's PDF and returns it as a byte array. The cover, indicators,
        /// interpretations and graph data come from JSON strings in r, deserialized with
        /// Newtonsoft.Json.
        /// </summary>
        private static byte[] GetReportInt(GetJsonReportPsiInfo_Result r, MassiveReportGeneralInfo g, ReportPersonInfo personInfo, VarPsiDecript[] lPsi, List<RangesPsiList> ranges)
        {
            var frontInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<ReportPsiFrontInfo>(r.frontInfo);
            var allInt = Newtonsoft.Json.JsonConvert.DeserializeObject<ReportPsiIndicadores[]>(r.indicadoresInfo);
            var allInterpretations = Newtonsoft.Json.JsonConvert.DeserializeObject<ReportPsiInterp[]>(r.interprInfo);
            var allGraphs = Newtonsoft.Json.JsonConvert.DeserializeObject<ReportPsiGraphInfo[]>(r.graphInfo);

            var gd = new GraphicDesign();
            var currentI = 1;
            // The cover dataset is also given the number of indicators deserialized, even though
            // at most ten of them get subreport slots below.
            var frontP = GetPortadaInt(frontInfo, g, personInfo, allInt.Count());
            // The using block disposes the report document after export, including when loading or
            // binding throws.
            using (var rep = new CrystalDecisions.CrystalReports.Engine.ReportDocument())
            {
                rep.Load(g.ReportPath);
                rep.SetDataSource(frontP);
                // The main report and its cover subreport are bound to the same dataset instance.
                rep.Subreports["crPortadaIntegral"].SetDataSource(frontP);
                foreach (var i in allInt)
                {
                    // Each indicator's chart image is drawn from its own iep and abv, the person's
                    // ppi cast to int, all graph records, lPsi and ranges. The interpretations are
                    // then filtered by the same abv.
                    var img = gd.GetChart((int)personInfo.ppi, i.iep, i.abv, allGraphs, lPsi, ranges);
                    var graphP = GetGraficasInt(i, img, i.abv);
                    var intP = GetInterpretationsInt(allInterpretations, i.abv);
                    // Subreport names are numbered from 1, so the nth indicator fills
                    // "crGraficaIntegral" n and "crInterpretacionesIntegral" n.
                    rep.Subreports["crGraficaIntegral" + currentI.ToString()].SetDataSource(graphP);
                    rep.Subreports["crInterpretacionesIntegral" + currentI.ToString()].SetDataSource(intP);
                    currentI++;
                    // Stops after the tenth slot. With 12 indicators, slots 1–10 are filled,
                    // currentI ends at 11 and slots 11–14 are blanked below. With 3 indicators,
                    // blanking starts at 4. With none, all 14 slots are blanked.
                    if (currentI > 10)
                        break;
                }


                // Unused slots from currentI through 14, the loaded report's last slot, get empty datasets.
                for (int i = currentI; i <= 14; i++)
                {
                    rep.Subreports["crGraficaIntegral" + i.ToString()].SetDataSource(new dsGraficas());
                    rep.Subreports["crInterpretacionesIntegral" + i.ToString()].SetDataSource(new dsInterpretaciones());
                }
                // Exports the bound report as PDF into a stream that is disposed after its bytes
                // are copied out.
                using (var s = rep.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat))
                {
                    var b = new byte[s.Length];
                    // Rewinds the stream so the copy starts at its first byte, whatever position
                    // the export left it at.
                    s.Position = 0;
                    // The length is converted with Convert.ToInt32, which throws an
                    // OverflowException for a stream longer than int.MaxValue bytes.
                    s.Read(b, 0, Convert.ToInt32(s.Length));
                    return b.ToArray();
                }
            }
        }
    }



}
