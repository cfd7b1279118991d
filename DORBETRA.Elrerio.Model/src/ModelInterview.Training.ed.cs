using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// Captura de la entrevista por competencias: datos de la entrevista, sus competencias, elementos
    /// clave y preguntas.
    /// </summary>
    public partial class ModelInterview
    {
        /// <summary>
        /// Modelo de la empresa, entrevistador, proceso, vacante y persona (candidato) de la entrevista.
        /// </summary>
        public DataTable GetInterviewInformation(int interviewID, int companyID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                int? modelID = context.Modelo.Where(m => m.id_empresa == companyID).Select(m => (int?)m.id_modelo).FirstOrDefault();
                return (from E in context.Entrevista
                        join PPE in context.Persona_Proceso_Entrevista on E.id_entrevista equals PPE.id_entrevista
                        join PP in context.Persona_Proceso on PPE.id_persona_proceso equals PP.id_persona_proceso
                        where E.id_entrevista == interviewID
                        select new { id_modelo = modelID ?? 0, id_entrevistador = E.id_persona, PP.id_persona_proceso, PP.id_vacante, PP.id_persona, E.bit_activo }).AsDataTable();
            }
        }

        /// <summary>
        /// Competencias asignadas a la entrevista.
        /// </summary>
        public DataTable GetCompetencesForInterview(int interviewID, int companyID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
                return (from EVC in context.Entrevista_VarCompetencias
                        join VC in context.Var_Competencias on EVC.id_var_competencia equals VC.id_var_competencia
                        where EVC.id_entrevista == interviewID
                        orderby VC.id_var_competencia
                        select new { EVC.id_entrevista_competencia, EVC.id_var_competencia, VC.nombre, bit_evaluada = EVC.bit_evaluada ?? false }).AsDataTable();
        }

        /// <summary>
        /// Elementos clave activos de la empresa para cada competencia de la entrevista, agrupados por
        /// competencia (hdfVarCompetenceID lleva el id de la competencia de la entrevista).
        /// </summary>
        public DataTable GetKeyElements(int interviewID, int companyID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
                return (from EVC in context.Entrevista_VarCompetencias
                        join VC in context.Var_Competencias on EVC.id_var_competencia equals VC.id_var_competencia
                        join EC in context.Elemento_Clave on EVC.id_var_competencia equals EC.id_var_competencia
                        where EVC.id_entrevista == interviewID && EC.id_empresa == companyID && EC.bit_activo
                        orderby EVC.id_var_competencia, EC.id_elemento_clave
                        select new { EVC.id_entrevista_competencia, EVC.id_var_competencia, competencia = VC.nombre, EC.id_elemento_clave, EC.descripcion }).AsDataTable();
        }

        /// <summary>
        /// Grados de evidencia ya guardados en la entrevista: competencia de la entrevista, competencia,
        /// elemento clave y grado, en ese orden de columnas.
        /// </summary>
        public DataTable GetElementsBoundByCompetence(int interviewID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
                return (from ECE in context.Entrevista_Competencia_ElementoClave
                        join EVC in context.Entrevista_VarCompetencias on ECE.id_entrevista_competencia equals EVC.id_entrevista_competencia
                        where EVC.id_entrevista == interviewID
                        select new { ECE.id_entrevista_competencia, EVC.id_var_competencia, ECE.id_elemento_clave, ECE.valor_grado_evidencia }).AsDataTable();
        }

        /// <summary>
        /// Preguntas centrales activas de los elementos clave de la competencia.
        /// </summary>
        public DataTable GetCentralQuestionByCompetence(int competenceID, int companyID, int interviewID)
        {
            DataTable dt = GetCentralQuestionsList(companyID, competenceID);
            foreach (DataRow row in dt.Select("bit_activo = false"))
                dt.Rows.Remove(row);
            return dt;
        }

        public DataTable GetComplementaryQuestions(int centralQuestionID)
        {
            return GetComplementaryQuestionList(centralQuestionID);
        }

        public DataTable GetAdditionalQuestions(int keyElementID)
        {
            return GetAdditionalQuestionList(keyElementID);
        }

        /// <summary>
        /// Preguntas centrales activas de la competencia, en su forma larga o corta.
        /// </summary>
        public DataTable GetQuestionByCompetence(int competenceID, bool isLarge)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
                return (from PC in context.Pregunta_Central
                        join EC in context.Elemento_Clave on PC.id_elemento_clave equals EC.id_elemento_clave
                        where EC.id_var_competencia == competenceID && EC.bit_activo && PC.bit_activo
                        select new { PC.id_pregunta_central, EC.id_elemento_clave, pregunta = isLarge ? PC.pregunta_larga : PC.pregunta_corta }).AsDataTable();
        }

        /// <summary>
        /// Preguntas adicionales de los elementos clave activos de la competencia.
        /// </summary>
        public DataTable GetAdditionalQuestionByCompetence(int competenceID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
                return (from PA in context.Pregunta_Adicional
                        join EC in context.Elemento_Clave on PA.id_elemento_clave equals EC.id_elemento_clave
                        where EC.id_var_competencia == competenceID && EC.bit_activo
                        select new { PA.id_pregunta_adicional, EC.id_elemento_clave, pregunta_adicional = PA.pregunta_adicional1 }).AsDataTable();
        }
    }
}
