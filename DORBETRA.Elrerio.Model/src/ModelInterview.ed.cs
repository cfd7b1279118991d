/*
 * Reads back the professional summary an interviewer recorded for a person process. Every query
 * starts from that interviewer's active section characteristics for the process, so other
 * interviewers' rows and inactive ones never appear. Four methods list the active sub-rows of one
 * kind, joined to those characteristics and ordered by subsection. GetRPValues returns the latest
 * result and text of one section, chosen by its area code, and each GetRP…Values wrapper binds one
 * code to the column name its text should carry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// Resumen profesional de la entrevista: lo que un entrevistador registro para un proceso.
    /// </summary>
    public partial class ModelInterview
    {
        /// <summary>
        /// Returns a query that has not yet run and is bound to the given context, so it must be
        /// enumerated inside that context's using block. Composed into the joins below, its filter
        /// becomes part of a single database query.
        /// </summary>
        private IQueryable<Resumen_Profesional_Seccion_Caracteristica> SeccionesEntrevistador(ElrerioDataContext context, int personProcessID, int interviewer)
        {
            return context.Resumen_Profesional_Seccion_Caracteristica.Where(c => c.id_persona_proceso == personProcessID && c.id_persona == interviewer && c.bit_activo);
        }

        /// <summary>
        /// Both the characteristic and the sub-row must be active. Rows come ordered by
        /// id_subseccion.
        /// </summary>
        public DataTable Get_ExperienceProfessional(int personProcessID, int interviewer)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
                return (from c in SeccionesEntrevistador(context, personProcessID, interviewer)
                        join s in context.Resumen_Profesional_Sub_Experiencia on c.id_caracteristica equals s.id_caracteristica
                        where s.bit_activo
                        orderby s.id_subseccion
                        select new { s.id_subseccion, s.id_caracteristica, s.area, s.posicion, s.años, s.responsabilidades }).AsDataTable();
        }

        /// <summary>
        /// Same filtering and order as the experience list; only the sub-table and its columns
        /// differ, and the next two methods follow the same pattern.
        /// </summary>
        public DataTable Get_LogrosAlcanzados(int personProcessID, int interviewer)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
                return (from c in SeccionesEntrevistador(context, personProcessID, interviewer)
                        join s in context.Resumen_Profesional_Sub_Logros on c.id_caracteristica equals s.id_caracteristica
                        where s.bit_activo
                        orderby s.id_subseccion
                        select new { s.id_subseccion, s.id_caracteristica, s.descripcion_logro, s.indicador, s.periodo, s.lugar }).AsDataTable();
        }

        public DataTable Get_FormacionAcademica(int personProcessID, int interviewer)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
                return (from c in SeccionesEntrevistador(context, personProcessID, interviewer)
                        join s in context.Resumen_Profesional_Sub_Formacion on c.id_caracteristica equals s.id_caracteristica
                        where s.bit_activo
                        orderby s.id_subseccion
                        select new { s.id_subseccion, s.id_caracteristica, s.especialidad, s.institucion, s.periodo, s.titulo }).AsDataTable();
        }

        public DataTable Get_Conocimientos(int personProcessID, int interviewer)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
                return (from c in SeccionesEntrevistador(context, personProcessID, interviewer)
                        join s in context.Resumen_Profesional_Sub_Conocimientos on c.id_caracteristica equals s.id_caracteristica
                        where s.bit_activo
                        orderby s.id_subseccion
                        select new { s.id_subseccion, s.id_caracteristica, s.tema, s.institucion, s.grado_dominio }).AsDataTable();
        }

        /// <summary>
        /// El ultimo resultado (rango de dominio) y texto que el entrevistador guardo en la seccion de
        /// codigo dado; el texto va en la columna textColumn. Sin resultado, la tabla no tiene filas.
        /// </summary>
        private DataTable GetRPValues(string code, string textColumn, int personProcessID, int interviewer)
        {
            // The schema is built before querying, so a section without results still returns both
            // columns with no rows, and callers can test Rows.Count.
            DataTable dt = new DataTable();
            dt.Columns.Add("id_rango_dominio", typeof(int));
            // The caller names the text column; for example, code "HOR" returns its text under
            // "horario".
            dt.Columns.Add(textColumn, typeof(string));
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // The area join matches the section code, and the result join ties results to the
                // characteristic. Descending result id picks the most recent result across all
                // matching characteristics.
                var row = (from c in SeccionesEntrevistador(context, personProcessID, interviewer)
                           join sa in context.Resumen_Profesional_Secciones_Areas on c.id_seccion equals sa.id_seccion
                           join r in context.Resumen_Profesional_Resultado_Candidato on c.id_caracteristica equals r.id_caracteristica
                           where sa.codigo == code
                           orderby r.id_resultado descending
                           select new { r.id_dominio, c.texto }).FirstOrDefault();
                // A characteristic that has text but no result yields no row, because the join to
                // results is inner.
                if (row != null)
                    dt.Rows.Add(row.id_dominio.HasValue ? (object)row.id_dominio.Value : DBNull.Value, row.texto);
            }
            return dt;
        }

        /// <summary>
        /// These four codes return their text under the common name "texto".
        /// </summary>
        public DataTable GetRPExpValues(int personProcessID, int interviewer) { return GetRPValues("EXP", "texto", personProcessID, interviewer); }
        public DataTable GetRPLogValues(int personProcessID, int interviewer) { return GetRPValues("LOG", "texto", personProcessID, interviewer); }
        public DataTable GetRPFormValues(int personProcessID, int interviewer) { return GetRPValues("FAC", "texto", personProcessID, interviewer); }
        public DataTable GetRPConValues(int personProcessID, int interviewer) { return GetRPValues("CON", "texto", personProcessID, interviewer); }
        /// <summary>
        /// From here on, each code returns its text under a column name of its own.
        /// </summary>
        public DataTable GetRPSitValues(int personProcessID, int interviewer) { return GetRPValues("SIT", "situacion_personal", personProcessID, interviewer); }
        public DataTable GetRPMetCValues(int personProcessID, int interviewer) { return GetRPValues("CPL", "corto_plazo", personProcessID, interviewer); }
        public DataTable GetRPMetMValues(int personProcessID, int interviewer) { return GetRPValues("MPL", "mediano_plazo", personProcessID, interviewer); }
        public DataTable GetRPMetLValues(int personProcessID, int interviewer) { return GetRPValues("LPL", "largo_plazo", personProcessID, interviewer); }
        public DataTable GetRPExpPValues(int personProcessID, int interviewer) { return GetRPValues("PRO", "expectativas_profesionales", personProcessID, interviewer); }
        public DataTable GetRPExpEValues(int personProcessID, int interviewer) { return GetRPValues("ECO", "expectativas_economicas", personProcessID, interviewer); }
        public DataTable GetRPMotAPValues(int personProcessID, int interviewer) { return GetRPValues("PTO", "motivacion_alpuesto", personProcessID, interviewer); }
        public DataTable GetRPMotEValues(int personProcessID, int interviewer) { return GetRPValues("EMP", "motivacion_alaempresa", personProcessID, interviewer); }
        public DataTable GetRPAdapValues(int personProcessID, int interviewer) { return GetRPValues("CUL", "adaptacion_cultura", personProcessID, interviewer); }
        public DataTable GetRPDispRValues(int personProcessID, int interviewer) { return GetRPValues("RES", "cambio_residencia", personProcessID, interviewer); }
        public DataTable GetRPDispVValues(int personProcessID, int interviewer) { return GetRPValues("VIA", "viajar", personProcessID, interviewer); }
        public DataTable GetRPDispHValues(int personProcessID, int interviewer) { return GetRPValues("HOR", "horario", personProcessID, interviewer); }
        public DataTable GetRPIngSValues(int personProcessID, int interviewer) { return GetRPValues("SUE", "sueldo_base", personProcessID, interviewer); }
        public DataTable GetRPIngCValues(int personProcessID, int interviewer) { return GetRPValues("COM", "comisiones", personProcessID, interviewer); }
        public DataTable GetRPIngPValues(int personProcessID, int interviewer) { return GetRPValues("PRE", "prestaciones", personProcessID, interviewer); }
    }
}
