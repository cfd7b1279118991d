/*
 * Builds combined-interpretation texts for one person's test within a process, using only the
 * psychometric results ranked above 6. Those results are split into a primary and a secondary type
 * pair: C/N or I/X, whichever has at least as many hits goes first. Their variable ids are grouped
 * into rows of up to three in tempInt, and GetValuesText then writes each row's text. The grouping
 * depends on GetValues_IdVarPsichometric to pick ids and on UpdateValues_IdVarPsichometric to mark
 * them in the usado column. The returned table has only categoria, set to 2 on every row, and
 * texto.
 */
#region Libraries

using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq.SqlClient;
using System.Security.Cryptography;
using System.Data.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;
using System.Data;
using System.Xml.Linq;
using System.Web;

#endregion

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelReports : ModelBase
    {
        /// <summary>
        /// Both ids filter Resultado_Examen_Persona_Proceso. If neither type pair has a result
        /// above rank 6, both counts are zero, the equal-count branch adds no rows, and an empty
        /// table is returned.
        /// </summary>
        private DataTable GetValuesCombinedInterpretations(int personProcessID, int personTestID)
        {
            using (ElrerioDataContext dataContext = new ElrerioDataContext())
            {
                // Working table: id_int numbers the groups from 1, id_var1 to id_var3 hold up to
                // three variable ids, and texto is filled after grouping.
                DataTable tempInt = new DataTable("tempInt");
                DataColumn idInt = new DataColumn("id_int", typeof(int));
                DataColumn idVar1 = new DataColumn("id_var1", typeof(int));
                DataColumn idVar2 = new DataColumn("id_var2", typeof(int));
                DataColumn idVar3 = new DataColumn("id_var3", typeof(int));
                DataColumn text = new DataColumn("texto", typeof(string));
                tempInt.Columns.AddRange(new DataColumn[] { idInt, idVar1, idVar2, idVar3, text });

                /* Check if question check-marks type is C and N (Competencia-Necesidad) or I and X (Interes-Disgusto)
                 * First count results type C and N / I and X
                 * Whatever is more the first
                 */
                int countCyN = (from repp in dataContext.Resultado_Examen_Persona_Proceso
                                join vp in dataContext.Var_Psicometricas
                                    on repp.id_var_psicometrica equals vp.id_var_psicometrica
                                where repp.id_examen_persona == personTestID && repp.id_persona_proceso == personProcessID
                                && repp.rango_persona > 6 && (vp.tipo == "C" || vp.tipo == "N")
                                select vp.tipo).ToList().Count();
                // Uses the same filter as countCyN but for the I/X pair. ToList pulls the rows
                // into memory before counting.
                int countIandX = (from repp in dataContext.Resultado_Examen_Persona_Proceso
                                  join vp in dataContext.Var_Psicometricas
                                      on repp.id_var_psicometrica equals vp.id_var_psicometrica
                                  where repp.id_examen_persona == personTestID && repp.id_persona_proceso == personProcessID
                                  && repp.rango_persona > 6 && (vp.tipo == "I" || vp.tipo == "X")
                                  select vp.tipo).ToList().Count();
                string type1;
                string type2;
                string type3;
                string type4;
                // Ties go to C/N. For example, 3 C/N and 3 I/X hits give 3 > 2, so C/N is primary;
                // 2 against 3 gives 2 > 2, false, so I/X is primary.
                if (countCyN > countIandX - 1)
                {
                    type1 = "C";
                    type2 = "N";
                    type3 = "I";
                    type4 = "X";
                }
                else
                {
                    type1 = "I";
                    type2 = "X";
                    type3 = "C";
                    type4 = "N";
                }
                // First, all values type C|I
                DataTable test = (from repp in dataContext.Resultado_Examen_Persona_Proceso
                                  join vp in dataContext.Var_Psicometricas
                                      on repp.id_var_psicometrica equals vp.id_var_psicometrica
                                  where repp.id_examen_persona == personTestID && repp.id_persona_proceso == personProcessID
                                  && repp.rango_persona > 6 && (vp.tipo == type1 || vp.tipo == type2)
                                  select new
                                  {
                                      // Every id starts with usado false; the grouping below marks
                                      // ids as used and counts the remaining ones with
                                      // Select("usado = 0").
                                      id_var_psicometrica = repp.id_var_psicometrica,
                                      usado = false
                                  }).AsDataTable();
                DataTable testSec = (from repp in dataContext.Resultado_Examen_Persona_Proceso
                                     join vp in dataContext.Var_Psicometricas
                                         on repp.id_var_psicometrica equals vp.id_var_psicometrica
                                     where repp.id_examen_persona == personTestID && repp.id_persona_proceso == personProcessID
                                     && repp.rango_persona > 6 && (vp.tipo == type3 || vp.tipo == type4)
                                     select new
                                     {
                                         id_var_psicometrica = repp.id_var_psicometrica,
                                         usado = false
                                     }).AsDataTable();

                int count1 = test.Rows.Count;
                int count2 = testSec.Rows.Count;
                int countMod = 0;
                // Five primary ids with no secondary ones are grouped in threes by position; any
                // other mix goes to the branches below.
                if (count1 == 5 && count2 == 0)
                {
                    DataRow combinedInt = null;
                    for (int n = 0; n < count1; n++)
                    {
                        ++countMod;
                        switch (countMod)
                        {
                            case 1:
                                // The row is added to tempInt only on the third id or after the
                                // loop, so Rows.Count + 1 is still the next group number here.
                                combinedInt = tempInt.NewRow();
                                combinedInt["id_int"] = tempInt.Rows.Count + 1;
                                combinedInt["id_var1"] = test.Rows[n].Field<int>("id_var_psicometrica");
                                break;

                            case 2:
                                combinedInt["id_var2"] = test.Rows[n].Field<int>("id_var_psicometrica");
                                break;

                            case 3:
                                combinedInt["id_var3"] = test.Rows[n].Field<int>("id_var_psicometrica");
                                tempInt.Rows.Add(combinedInt);
                                countMod = 0;
                                break;
                        }
                    }
                    // Adds a trailing partial group. With five ids, countMod is 2 after the loop,
                    // so the second row holds the fourth and fifth ids and id_var3 stays null.
                    if (countMod > 0)
                        tempInt.Rows.Add(combinedInt);
                }
                else
                {
                    // With equal counts, each primary id is paired with the secondary id at the
                    // same position, and id_var3 is left null.
                    if (count1 == count2)
                    {
                        for (int n = 0; n < count1; n++)
                        {
                            DataRow rowFilter = tempInt.NewRow();
                            rowFilter["id_int"] = tempInt.Rows.Count + 1;
                            rowFilter["id_var1"] = test.Rows[n].Field<int>("id_var_psicometrica");
                            rowFilter["id_var2"] = testSec.Rows[n].Field<int>("id_var_psicometrica");
                            tempInt.Rows.Add(rowFilter);
                        }
                    }
                    else
                    {
                        int? countMatch;

                        // Each pass takes two primary ids and one secondary id and records them as
                        // one group until no primary id is left unused.
                        do
                        {
                            int? varID1 = GetValues_IdVarPsichometric(test, null);
                            int? varID2 = GetValues_IdVarPsichometric(test, varID1);
                            int? idvar3 = GetValues_IdVarPsichometric(testSec, null);

                            // Count not used
                            int? countNotUsedC = test.Select("usado = 0").Length;
                            // Both counts are taken before any marking in this pass, so they
                            // reflect the state at the start of the pass.
                            int? countNotUsedIorX = testSec.Select("usado = 0").Length;
                            // With two or more primary ids left, the row holds both primary ids
                            // plus the secondary one, and both primary ids are marked used.
                            if (countNotUsedC > 1)
                            {
                                DataRow rowFilter = tempInt.NewRow();
                                rowFilter.ItemArray = new object[] { tempInt.Rows.Count + 1, varID1, varID2, idvar3, null };
                                tempInt.Rows.Add(rowFilter);
                                test = UpdateValues_IdVarPsichometric(test, (int)varID1);
                                test = UpdateValues_IdVarPsichometric(test, (int)varID2);
                            }
                            else
                                if (countNotUsedC == 1)
                                {
                                    // With exactly one primary id left, the row holds varID1 and
                                    // varID2 with no third id, and only varID1 is marked used.
                                    DataRow rowFilter = tempInt.NewRow();
                                    rowFilter.ItemArray = new object[] { tempInt.Rows.Count + 1, varID1, varID2, null, null };
                                    tempInt.Rows.Add(rowFilter);
                                    test = UpdateValues_IdVarPsichometric(test, (int)varID1);
                                }

                            // The loop ends only when no primary row is unused. If test was empty
                            // from the start, the first pass adds no row and exits here.
                            countMatch = test.Select("usado = 0").Length;
                            if (countMatch == 0)
                                break;

                            // The secondary id is marked whenever one was unused at the start of
                            // the pass, including passes where it was not written into the row.
                            if (countNotUsedIorX > 0)
                                testSec = UpdateValues_IdVarPsichometric(testSec, (int)idvar3);

                        } while (true);
                    }
                }
                // Commits the added group rows before their texto values are set.
                tempInt.AcceptChanges();
                // GET TEXT
                foreach (DataRow row in tempInt.Rows)
                {
                    // GetValuesText builds each text from that row's grouped ids.
                    row["texto"] = GetValuesText(row);
                }
                tempInt.AcceptChanges();
                DataTable dtInterpret = new DataTable("ConbinedInterpretations");
                DataColumn category = new DataColumn("categoria", typeof(int));
                DataColumn txt = new DataColumn("texto", typeof(string));
                dtInterpret.Columns.AddRange(new DataColumn[] { category, txt });
                foreach (DataRow temprow in tempInt.Rows)
                {
                    DataRow newRow = dtInterpret.NewRow();
                    // Category 2 is applied to every combined interpretation, and only the text is
                    // carried over from tempInt.
                    newRow.ItemArray = new object[2] { 2, temprow.Field<string>("texto") };
                    dtInterpret.Rows.Add(newRow);
                }
                dtInterpret.AcceptChanges();
                return dtInterpret;
            }
        }
    }
}
