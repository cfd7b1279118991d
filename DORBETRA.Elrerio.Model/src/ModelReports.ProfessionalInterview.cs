/*
 * Builds the data tables behind a professional-interview report for one process record.
 * GetObservacionesEntrevista concatenates the rows of three ObservacionesCategor calls, each with
 * a different flag triple, into one three-column table. GetEntrevistaProfesionalResto fills one
 * wide row by asking three per-code lookups (text, range-domain name, range-domain value) about a
 * process and a person. GET_ProfesionalInter_texto is the text lookup, and GetCandidato resolves
 * the full name for a process record. The methods keep no state of their own, so they can be
 * called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Web;
using System.Resources;
using System.Web.UI;
using System.Data.SqlClient;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelReports : ModelBase
    {
        #region Entrevista Profesional

        /// <summary>
        /// Returns one table with the columns categoria, nombre_entrevistador and texto for the
        /// given process ID. It holds every row from ObservacionesCategor with the flag triple
        /// (true,false,false), then (false,true,false), then (false,false,true), each block kept in
        /// its source order.
        /// </summary>
        public DataTable GetObservacionesEntrevista(Int32 personaProcesoID)
        {
            using (ElrerioDataContext pdc = new ElrerioDataContext())
            {
                // The column names here must match the names read from the source rows below,
                // because values are copied by name into this schema.
                DataTable tablaResultado = new System.Data.DataTable();
                DataColumn categoria = new DataColumn("categoria", typeof(int));
                DataColumn nombre_entrevistador = new DataColumn("nombre_entrevistador", typeof(string));
                DataColumn texto = new DataColumn("texto", typeof(string));
                tablaResultado.Columns.AddRange(new DataColumn[] { categoria, nombre_entrevistador, texto });

                // Output order follows call order, so moving or reordering these three blocks
                // changes the order of rows the report sees.
                DataTable strengthRows = ObservacionesCategor(true, false, false, personaProcesoID);
                foreach (DataRow row in strengthRows.Rows)
                {
                    DataRow reg = tablaResultado.NewRow();
                    // Reading by column name throws ArgumentException if a source table lacks one
                    // of the three columns; ItemArray then fills the new row in this table's
                    // column order.
                    object[] lista = { row["categoria"], row["nombre_entrevistador"], row["texto"] };
                    reg.ItemArray = lista;
                    tablaResultado.Rows.Add(reg);
                }
                // AcceptChanges marks the rows added so far as Unchanged, so the returned table
                // carries no pending Added state.
                tablaResultado.AcceptChanges();

                DataTable opportunityRows = ObservacionesCategor(false, true, false, personaProcesoID);
                foreach (DataRow row in opportunityRows.Rows)
                {
                    DataRow reg = tablaResultado.NewRow();
                    object[] lista = { row["categoria"], row["nombre_entrevistador"], row["texto"] };
                    reg.ItemArray = lista;
                    tablaResultado.Rows.Add(reg);
                }
                tablaResultado.AcceptChanges();


                DataTable conclusionRows = ObservacionesCategor(false, false, true, personaProcesoID);
                foreach (DataRow row in conclusionRows.Rows)
                {
                    DataRow reg = tablaResultado.NewRow();
                    object[] lista = { row["categoria"], row["nombre_entrevistador"], row["texto"] };
                    reg.ItemArray = lista;
                    tablaResultado.Rows.Add(reg);
                }
                tablaResultado.AcceptChanges();


                return tablaResultado;
            }
        }

        /// <summary>
        /// Returns the composed full name of the person linked to the given process record.
        /// </summary>
        public string GetCandidato(Int32 IdPersonaProceso)
        {
            using (ElrerioDataContext pdc = new ElrerioDataContext())
            {
                // The join matches the process row to its person by id_persona; GetFullName sits
                // in the final projection, so it runs on the fetched values rather than being
                // translated to SQL.
                var query = (from pp in pdc.Persona_Proceso
                             join per in pdc.Persona
                             on pp.id_persona equals per.id_persona
                             orderby per.primer_nombre, per.apellido_paterno
                             where pp.id_persona_proceso == IdPersonaProceso
                             select new { nombre = GetFullName(per.primer_nombre, per.segundo_nombre, per.apellido_paterno, per.apellido_materno) }).SingleOrDefault();
                // SingleOrDefault yields null when no row matches, so the ID must exist or
                // dereferencing nombre fails; more than one match makes SingleOrDefault throw.
                return query.nombre;
            }
        }

        /// <summary>
        /// Returns a table with exactly one row of 28 columns describing one interviewer's answers
        /// for one process. Each value comes from a separate per-code lookup: 15 text, 6
        /// range-domain name, 6 range-domain value, plus the interviewer's name.
        /// </summary>
        public DataTable GetEntrevistaProfesionalResto(Int32 personProcesID, Int32 personID)
        {
            DataTable tabla = new DataTable();
            DataColumn nombre_entrevistador = new DataColumn("nombre_entrevistador", typeof(string));
            DataColumn texto_situacion_personal = new DataColumn("texto_situacion_personal", typeof(string));
            DataColumn rd_situacion_personal = new DataColumn("rd_situacion_personal", typeof(string));
            DataColumn valor_rd_situacion_personal = new DataColumn("valor_rd_situacion_personal", typeof(int));
            DataColumn metas_profesionales_rd = new DataColumn("metas_profesionales_rd", typeof(string));
            DataColumn metas_profesionales_valor = new DataColumn("metas_profesionales_valor", typeof(int));
            DataColumn texto_corto_plazo = new DataColumn("texto_corto_plazo", typeof(string));
            DataColumn texto_med_plazo = new DataColumn("texto_med_plazo", typeof(string));
            DataColumn texto_largo_plazo = new DataColumn("texto_largo_plazo", typeof(string));
            DataColumn rd_expectativas = new DataColumn("rd_expectativas", typeof(string));
            DataColumn valor_rd_expectativas = new DataColumn("valor_rd_expectativas", typeof(int));
            DataColumn texto_exp_prof = new DataColumn("texto_exp_prof", typeof(string));
            DataColumn texto_exp_eco = new DataColumn("texto_exp_eco", typeof(string));
            DataColumn rd_motivaciones = new DataColumn("rd_motivaciones", typeof(string));
            DataColumn valor_rd_motivaciones = new DataColumn("valor_rd_motivaciones", typeof(int));
            DataColumn texto_motiv_pto = new DataColumn("texto_motiv_pto", typeof(string));
            DataColumn texto_motiv_emp = new DataColumn("texto_motiv_emp", typeof(string));
            DataColumn rd_adap_cult = new DataColumn("rd_adap_cult", typeof(string));
            DataColumn valor_rd_adap_cult = new DataColumn("valor_rd_adap_cult", typeof(int));
            DataColumn texto_adap_cult = new DataColumn("texto_adap_cult", typeof(string));
            DataColumn texto_disp_resid = new DataColumn("texto_disp_resid", typeof(string));
            DataColumn texto_disp_viajar = new DataColumn("texto_disp_viajar", typeof(string));
            DataColumn texto_disp_hor = new DataColumn("texto_disp_hor", typeof(string));
            DataColumn rd_ingresos = new DataColumn("rd_ingresos", typeof(string));
            DataColumn valor_rd_ingresos = new DataColumn("valor_rd_ingresos", typeof(int));
            DataColumn texto_sueldo_base = new DataColumn("texto_sueldo_base", typeof(string));
            DataColumn texto_comisiones = new DataColumn("texto_comisiones", typeof(string));
            DataColumn texto_prestaciones = new DataColumn("texto_prestaciones", typeof(string));
            // AddRange fixes the column ordinals in this order. A new field needs both a column
            // here and an assignment below, otherwise it stays DBNull.
            tabla.Columns.AddRange(new DataColumn[] {
                nombre_entrevistador, texto_situacion_personal, rd_situacion_personal,  valor_rd_situacion_personal, metas_profesionales_rd,
                metas_profesionales_valor, texto_corto_plazo, texto_med_plazo, texto_largo_plazo, rd_expectativas, valor_rd_expectativas,
                texto_exp_prof, texto_exp_eco, rd_motivaciones, valor_rd_motivaciones, texto_motiv_pto, texto_motiv_emp, rd_adap_cult,
                valor_rd_adap_cult, texto_adap_cult, texto_disp_resid, texto_disp_viajar, texto_disp_hor, rd_ingresos, valor_rd_ingresos,
                texto_sueldo_base, texto_comisiones, texto_prestaciones });
            // Only one row is ever built, so consumers can read row 0 directly.
            DataRow reg = tabla.NewRow();
            reg["nombre_entrevistador"] = GetFullNameByPersonID(personID);

            // The codes SIT, CPL, PRO, PTO, CUL and SUE are each queried three ways: text,
            // range-domain name and range-domain value. The other codes are queried for text only.
            reg["texto_situacion_personal"] = GET_ProfesionalInter_texto("SIT", personProcesID, personID);
            reg["rd_situacion_personal"] = GET_ProfesionalInterview_NombreRangoDominio("SIT", personProcesID, personID);
            reg["valor_rd_situacion_personal"] = GET_ProfesionalInter_ValorRangoDominio("SIT", personProcesID, personID);

            // The metas_profesionales columns read the range domain of CPL, the same code used for
            // texto_corto_plazo below, and no other.
            reg["metas_profesionales_rd"] = GET_ProfesionalInterview_NombreRangoDominio("CPL", personProcesID, personID);
            reg["metas_profesionales_valor"] = GET_ProfesionalInter_ValorRangoDominio("CPL", personProcesID, personID);

            reg["texto_corto_plazo"] = GET_ProfesionalInter_texto("CPL", personProcesID, personID);
            reg["texto_med_plazo"] = GET_ProfesionalInter_texto("MPL", personProcesID, personID);
            reg["texto_largo_plazo"] = GET_ProfesionalInter_texto("LPL", personProcesID, personID);

            reg["rd_expectativas"] = GET_ProfesionalInterview_NombreRangoDominio("PRO", personProcesID, personID);
            reg["valor_rd_expectativas"] = GET_ProfesionalInter_ValorRangoDominio("PRO", personProcesID, personID);

            reg["texto_exp_prof"] = GET_ProfesionalInter_texto("PRO", personProcesID, personID);
            reg["texto_exp_eco"] = GET_ProfesionalInter_texto("ECO", personProcesID, personID);


            reg["rd_motivaciones"] = GET_ProfesionalInterview_NombreRangoDominio("PTO", personProcesID, personID);
            reg["valor_rd_motivaciones"] = GET_ProfesionalInter_ValorRangoDominio("PTO", personProcesID, personID);

            reg["texto_motiv_pto"] = GET_ProfesionalInter_texto("PTO", personProcesID, personID);
            reg["texto_motiv_emp"] = GET_ProfesionalInter_texto("EMP", personProcesID, personID);

            reg["rd_adap_cult"] = GET_ProfesionalInterview_NombreRangoDominio("CUL", personProcesID, personID);
            reg["valor_rd_adap_cult"] = GET_ProfesionalInter_ValorRangoDominio("CUL", personProcesID, personID);

            reg["texto_adap_cult"] = GET_ProfesionalInter_texto("CUL", personProcesID, personID);

            // RES, VIA and HOR supply text only. Each call opens its own data context, so every
            // field costs a separate query.
            reg["texto_disp_resid"] = GET_ProfesionalInter_texto("RES", personProcesID, personID);
            reg["texto_disp_viajar"] = GET_ProfesionalInter_texto("VIA", personProcesID, personID);
            reg["texto_disp_hor"] = GET_ProfesionalInter_texto("HOR", personProcesID, personID);

            reg["rd_ingresos"] = GET_ProfesionalInterview_NombreRangoDominio("SUE", personProcesID, personID);
            reg["valor_rd_ingresos"] = GET_ProfesionalInter_ValorRangoDominio("SUE", personProcesID, personID);

            reg["texto_sueldo_base"] = GET_ProfesionalInter_texto("SUE", personProcesID, personID);
            reg["texto_comisiones"] = GET_ProfesionalInter_texto("COM", personProcesID, personID);
            reg["texto_prestaciones"] = GET_ProfesionalInter_texto("PRE", personProcesID, personID);

            // The row is added and accepted last, so a failing lookup above leaves the table
            // without any row, since the method throws before reaching this point.
            tabla.Rows.Add(reg);
            tabla.AcceptChanges();

            return tabla;
        }

        #endregion

        /// <summary>
        /// Returns the active characteristic text for a section code, process and person, or an
        /// empty string when nothing matches.
        /// </summary>
        public string GET_ProfesionalInter_texto(string codigo, Int32 personProcessID, Int32 personID)
        {
            using (ElrerioDataContext pdc = new ElrerioDataContext())
            {
                // The join ties each characteristic to its section through id_seccion so that the
                // filter can apply the section's codigo. Ordering by orden and then id_seccion
                // decides which match wins.
                var query = (from a in pdc.Resumen_Profesional_Seccion_Caracteristica
                             join b in pdc.Resumen_Profesional_Secciones_Areas
                             on a.id_seccion equals b.id_seccion
                             orderby a.orden, a.id_seccion
                             where a.id_persona_proceso == personProcessID &&
                             a.id_persona == personID &&
                             a.bit_activo == true &&
                             b.codigo == codigo
                             select new { texto = a.texto }).ToList();

                // With several matches, the last row after ordering wins. For example, rows with
                // orden 1 and 3 return the text of orden 3, and a tie on orden goes to the higher
                // id_seccion.
                return query.Count > 0 ? query.LastOrDefault().texto : "";

            }
        }

    }
}
