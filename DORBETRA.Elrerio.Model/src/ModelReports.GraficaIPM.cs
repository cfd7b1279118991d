/*
 * Reads a person's psychometric exam results through a LINQ to SQL data context and shapes them
 * for an IPM chart and its interpretation text. GetGraficaIPM returns the chart rows. The private
 * helpers work on a DataTable that flags each psychometric variable with a "usado" column: they
 * pick the next unused variable and mark it used. Others look up interpretation text for up to
 * three variable ids and count results of one type. Each query method opens its own data context
 * and disposes it before returning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using ModelIntermediateClasses;
using DORBETRA.Elrerio.Model.LINQExtensions;
using System.Data.Linq.SqlClient;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelReports : ModelBase
    {
        #region Methods

        /// <summary>
        /// Returns the id of the first row not yet marked used, skipping a row whose id equals
        /// varPsyc when one is given. For rows 4 (used), 7 and 9 with varPsyc 7 it returns 9; it
        /// returns null when no row qualifies.
        /// </summary>
        private int? GetValues_IdVarPsichometric(DataTable dtTemp, int? varPsyc)
        {
            foreach (DataRow drtemp in dtTemp.Rows)
            {
                bool bUsado = drtemp.Field<bool>("usado");
                if (!bUsado)
                {
                    if (!varPsyc.HasValue)
                        return drtemp.Field<int>("id_var_psicometrica");
                    else
                    {
                        int id_var_psicometrica = drtemp.Field<int>("id_var_psicometrica");

                        if (id_var_psicometrica != varPsyc.Value)
                        {
                            return id_var_psicometrica;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Sets "usado" on every row with the given id, so GetValues_IdVarPsichometric skips those
        /// rows afterwards; the table is changed in place and also returned.
        /// </summary>
        private DataTable UpdateValues_IdVarPsichometric(DataTable dtTemp, int varPsyc)
        {
            foreach (DataRow drtemp in dtTemp.Rows)
            {
                int id_var_psicometrica = drtemp.Field<int>("id_var_psicometrica");

                if (id_var_psicometrica == varPsyc)
                {
                    drtemp["usado"] = true;
                }
            }
            // Commits the edits so the rows no longer show as modified.
            dtTemp.AcceptChanges();
            return dtTemp;
        }
        private string GetValuesText(DataRow dr)
        {
            string result = null;
            using (ElrerioDataContext data = new ElrerioDataContext())
            {
                int? iVar1 = dr.Field<int?>("id_var1");
                int? iVar2 = dr.Field<int?>("id_var2");
                int? iVar3 = dr.Field<int?>("id_var3");

                // The row's ids form one set. An interpretation's id_var1 must be in it, and so
                // must its id_var2 and id_var3, except that each of those conditions is dropped
                // when the row's matching field is null.
                int?[] iVars = { iVar1, iVar2, iVar3 };

                var valueTexts = from iv in data.Interpretaciones_Valores
                           join ti in data.Texto_idioma
                            on iv.id_texto equals ti.id_texto
                           where (iVars.Contains(iv.id_var1) && (iVar2 == null || iVars.Contains((iv.id_var2))) && (iVar3 == null || iVars.Contains(iv.id_var3)))
                           select ti.texto;

                List<string> valueTextList = valueTexts.ToList();
                // With several matches the last one in result order is kept; with none the method
                // returns null.
                if (valueTextList.Count > 0)
                    result = valueTextList[valueTextList.Count - 1];
            }
            return result;
        }
        /// <summary>
        /// Counts result rows for the given exam-person and person-process ids whose psychometric
        /// variable has the given tipo; the rows are fetched first and counted in memory.
        /// </summary>
        private int GetCountC_I_N(int personProcessID, int personTestID, string type)
        {
            ElrerioDataContext data = new ElrerioDataContext();
            
            int result;
            try
            {
                var vars = from repp in data.Resultado_Examen_Persona_Proceso
                           join vp in data.Var_Psicometricas
                               on repp.id_var_psicometrica equals vp.id_var_psicometrica
                           where (repp.id_examen_persona == personTestID && repp.id_persona_proceso == personProcessID && vp.tipo == type)
                           select vp.tipo;

                var varsList = vars.ToList();
                result = varsList.Count();
            }
            finally
            {
                if (data != null)
                    data.Dispose();
            }
            return result;
        }
        #endregion

        #region Grafica IPM
        public DataTable GetGraficaIPM(long examID, int personProcessID, int Posicion1, int Posicion2)
        {
            ElrerioDataContext data = new ElrerioDataContext();
            
            DataTable dt;
            try
            {
                // Keeps variables whose posicionamiento lies in the inclusive range
                // Posicion1..Posicion2, so bounds 3 and 5 return positions 3, 4 and 5, sorted by
                // position.
                var vars = from REP in data.Resultado_Examen_Persona_Proceso
                           join VP in data.Var_Psicometricas
                            on REP.id_var_psicometrica equals VP.id_var_psicometrica
                           where ((REP.id_examen_persona == examID && REP.id_persona_proceso == personProcessID && (VP.posicionamiento >= Posicion1 && VP.posicionamiento <= Posicion2)))
                                orderby VP.posicionamiento
                           select new
                           {
                               REP.id_var_psicometrica,
                               VP.codigo,
                               REP.rango_persona,
                               VP.tipo,
                               VP.posicionamiento,
                               Linea1 = 50,
                               Linea2 = 65,
                               Disfuncional = GetDisfuncional(REP.rango_persona, REP.id_var_psicometrica, VP.tipo)
                           };

                // The query is deferred, so it must be turned into the table here, before the
                // context is disposed in the finally block.
                dt = vars.AsDataTable();
            }
            finally
            {
                if (data != null)
                    data.Dispose();
            }

            return dt;
            
        }
        #endregion
    }
}
