using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;
using DORBETRA.Olympus.Model.BusinessLogic;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelReports : ModelBase
    {
        /// <summary>
        /// Number of questions answered in a test; with byPosition, only those whose position is
        /// one of positions.
        /// </summary>
        private int GetCountForTask(int personTestID, int[] positions, bool byPosition)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return (from r in context.Respuestas_examen_persona
                        join p in context.Preguntas_prueba on r.id_preguntas_prueba equals p.id_preguntas_prueba
                        where r.id_examen_persona == personTestID && (!byPosition || positions.Contains(p.posicionamiento ?? 0))
                        select r.id_preguntas_prueba).Distinct().Count();
            }
        }

        /// <summary>
        /// Interpretations of an MMPI scale, or of a pair of scales, at the given ranges (columns
        /// var1, rango1, textorango1, var2, rango2, textorango2, interpretacion, tipo).
        /// </summary>
        private DataTable FuncGet_Interpretacion_MMPI(int? varId1, int? range1, int? varId2, int? range2, int personProcessID, string rangeText1, string rangeText2)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return context.ExecuteProcedure("ElrerioUser.FuncGet_Interpretacion_MMPI", "id_var_psicometrica1", varId1, "rango1", range1,
                    "id_var_psicometrica2", varId2, "rango2", range2, "id_persona_proceso", personProcessID, "texto_rango1", rangeText1, "texto_rango2", rangeText2);
            }
        }

        /// <summary>
        /// The health scales of an MMPI exam that fall in the filtered ranges, numbered in "Row"
        /// order (columns id_var_psicometrica, rango_persona, texto, usado = 0, Row).
        /// </summary>
        private DataTable GetTempInterpretSalud(long examID, string filter, string filter2)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return context.ExecuteProcedure("ElrerioUser.GetTempInterpretSalud", "id_examen_persona", examID, "filtro", filter, "filtro2", filter2);
            }
        }

        /// <summary>
        /// The domain range chosen for the professional interview section with this code (the
        /// latest active one, as for its text).
        /// </summary>
        private Resumen_Profesional_Rangos_Dominio GetProfessionalInterviewDomain(string codigo, int personProcessID, int personID)
        {
            using (ElrerioDataContext pdc = new ElrerioDataContext())
            {
                return (from a in pdc.Resumen_Profesional_Seccion_Caracteristica
                        join b in pdc.Resumen_Profesional_Secciones_Areas on a.id_seccion equals b.id_seccion
                        join r in pdc.Resumen_Profesional_Resultado_Candidato on a.id_caracteristica equals r.id_caracteristica
                        join d in pdc.Resumen_Profesional_Rangos_Dominio on r.id_dominio equals d.id_rango_dominio
                        where a.id_persona_proceso == personProcessID && a.id_persona == personID && a.bit_activo == true && b.codigo == codigo
                        orderby a.orden, a.id_seccion
                        select d).ToList().LastOrDefault();
            }
        }

        public string GET_ProfesionalInterview_NombreRangoDominio(string codigo, int personProcessID, int personID)
        {
            var domain = GetProfessionalInterviewDomain(codigo, personProcessID, personID);
            return domain != null ? domain.nombre : "";
        }

        public int GET_ProfesionalInter_ValorRangoDominio(string codigo, int personProcessID, int personID)
        {
            var domain = GetProfessionalInterviewDomain(codigo, personProcessID, personID);
            return domain != null ? domain.valor : 0;
        }

        /// <summary>
        /// The interview observations of a process in one category: 1 strengths, 2 opportunities,
        /// 3 conclusions (columns categoria, nombre_entrevistador, texto).
        /// </summary>
        private DataTable ObservacionesCategor(bool strengths, bool opportunities, bool conclusions, int personProcessID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                int category = strengths ? 1 : opportunities ? 2 : 3;
                var rows = (from ppe in context.Persona_Proceso_Entrevista
                            join e in context.Entrevista on ppe.id_entrevista equals e.id_entrevista
                            join o in context.Observaciones_Entrevista on e.id_entrevista equals o.Id_entrevista
                            where ppe.id_persona_proceso == personProcessID
                            select new { e.id_persona, texto = strengths ? o.fortalezas : opportunities ? o.oportunidades : o.conclusiones }).ToList();
                return rows.Where(r => !string.IsNullOrEmpty(r.texto))
                           .Select(r => new { categoria = category, nombre_entrevistador = GetFullNameByPersonID(r.id_persona), r.texto }).AsDataTable();
            }
        }

        /// <summary>
        /// Average of each competence over the people that the statistical report filters select.
        /// </summary>
        private DataTable GetStadisticalAverage(int? vacancyID, int? vacancyStatusID, int? personProcessStatusID, int? elementID, int? levelID,
            string beginEvaluationDate, string endEvaluationDate, float? beginRange, float? endRange, int? companyID, int? personID, int? eventID, int? jobPositionID, string personName)
        {
            DateTime date;
            DateTime? beginDate = DateTime.TryParse(beginEvaluationDate, out date) ? date : (DateTime?)null;
            DateTime? endDate = DateTime.TryParse(endEvaluationDate, out date) ? date : (DateTime?)null;
            return new ReportsBusinessComponent().GetEstaditicoPromedios(vacancyID, vacancyStatusID, personProcessStatusID, elementID, levelID, beginDate, endDate,
                beginRange, endRange, companyID, personID, EncryptionKeyCode, eventID, jobPositionID, personName, null, null, 1);
        }

        private DataTable GetInterviewReportFront(int personProcessID)
        {
            return new ReportsBusinessComponent().GetPortada(0, personProcessID, "ENTC", EncryptionKeyCode);
        }

        private DataTable GetCompetencesReportFront(int personProcessID, string culture)
        {
            return new ReportsBusinessComponent().GetPortada(0, personProcessID, "COMPI", EncryptionKeyCode);
        }

        /// <summary>
        /// Interpretation of each competence result of the process, from its interview (ENTC) or
        /// from its evaluation (COMPI).
        /// </summary>
        private DataTable GetCompetencesInterpretationsByType(int personProcessID, string reportType, string culture)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                return context.ExecuteProcedure("ElrerioUser.Reporte_Interpretaciones_Competencias_Get_SP", "PERSONA_PROCESO_ID", personProcessID,
                    "REPORT_TYPE", reportType, "CULTURE", culture);
            }
        }

        private DataTable GetInterviewCompetencesInterpretations(int personProcessID)
        {
            return GetCompetencesInterpretationsByType(personProcessID, "ENTC", null);
        }

        private DataTable GetIndividualCompetencesInterpretations(int personProcessID, string culture)
        {
            return GetCompetencesInterpretationsByType(personProcessID, "COMPI", culture);
        }
    }
}
