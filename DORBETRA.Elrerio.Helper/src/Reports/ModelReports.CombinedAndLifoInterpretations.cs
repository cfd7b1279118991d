/*
 * Turns one person's psychometric test results into text interpretations, and pairs unused scales
 * for further interpretation. GetValuesCombinedInterpretations reads results ranked above 6
 * through the Entities context and decides which type family leads. It then groups variable ids
 * into rows of a temporary DataTable, asks GetValuesText for each row's text, and returns the
 * texts as category-2 Interpretations. GetInterpretacionesLFO passes its request to
 * InteractiveBusinessComponent after converting the culture with getIdioma. LogicRepeatElements
 * walks the unused entries of a range list, marks entries that share an id or codigo as used, and
 * appends the interpretation of each remaining pair to the caller's list.
 */
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Helper.Classes.Entitys.Reports;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DORBETRA.Elrerio.Helper.Models.Reports
{
    public partial class ModelReports : BaseModel
    {
        /// <summary>
        /// Works on the results for one exam of one person in one process. Only results whose
        /// rango_persona is above 6 take part anywhere in this method.
        /// </summary>
        private List<Interpretations> GetValuesCombinedInterpretations(int personProcessID, int personTestID, string culture)

        {
            using (var modelEntitys = new Entities())
            {
                // These are the four type codes chosen below. The first two select the primary
                // variables and the last two select the secondary ones.
                string TempTipoSql1, TempTipoSql2, TempTipoSql3, TempTipoSql4;
                // In this in-memory table, id_int numbers the rows from 1 in insertion order.
                // id_var1 to id_var3 hold the variable ids grouped into one interpretation, and
                // texto is filled only after grouping.
                var temp = new DataTable("tempInt");
                var id_int = new DataColumn("id_int", typeof(int));
                var id_var1 = new DataColumn("id_var1", typeof(int));
                var id_var2 = new DataColumn("id_var2", typeof(int));
                var id_var3 = new DataColumn("id_var3", typeof(int));
                var texto = new DataColumn("texto", typeof(string));
                temp.Columns.AddRange(new DataColumn[] { id_int, id_var1, id_var2, id_var3, texto });
                // Counts the high results of type C or N, which are compared below with the count
                // of type I. Results of type X are not counted on either side.
                var highCNTypeCount = (from repp in modelEntitys.Resultado_Examen_Persona_Proceso
                               join vp in modelEntitys.Var_Psicometricas
                               on repp.id_var_psicometrica equals vp.id_var_psicometrica
                               where repp.id_examen_persona == personTestID &&
                                   repp.id_persona_proceso == personProcessID &&
                                   repp.rango_persona > 6 && (vp.tipo == "C" || vp.tipo == "N")
                               select vp.tipo).ToList().Count;
                var highITypeCount = (from repp in modelEntitys.Resultado_Examen_Persona_Proceso
                                join vp in modelEntitys.Var_Psicometricas
                                on repp.id_var_psicometrica equals vp.id_var_psicometrica
                                where repp.id_examen_persona == personTestID &&
                                repp.id_persona_proceso == personProcessID &&
                                repp.rango_persona > 6 && vp.tipo == "I"
                                select vp.tipo).ToList().Count;
                if (highCNTypeCount > highITypeCount - 1)
                {
                    TempTipoSql1 = "C";
                    TempTipoSql2 = "N";
                    TempTipoSql3 = "I";
                    TempTipoSql4 = "X";
                }
                else
                {
                    TempTipoSql1 = "I";
                    TempTipoSql2 = "X";
                    TempTipoSql3 = "C";
                    TempTipoSql4 = "N";
                }


                // Ids are sorted in descending order, so every grouping below takes the largest
                // ids first.
                var primaryVars = (from repp in modelEntitys.Resultado_Examen_Persona_Proceso
                            join vp in modelEntitys.Var_Psicometricas
                            on repp.id_var_psicometrica equals vp.id_var_psicometrica
                            where repp.id_examen_persona == personTestID &&
                                repp.id_persona_proceso == personProcessID &&
                                repp.rango_persona > 6 && (vp.tipo == TempTipoSql1 || vp.tipo == TempTipoSql2)
                            select new ResultExamPersonState()
                            {
                                id_var_psicometrica = repp.id_var_psicometrica,
                                usado = false
                            })
                            .OrderByDescending(p => p.id_var_psicometrica).ToList().ToList();


                var secondaryVars = (from repp in modelEntitys.Resultado_Examen_Persona_Proceso
                             join vp in modelEntitys.Var_Psicometricas
                             on repp.id_var_psicometrica equals vp.id_var_psicometrica
                             where repp.id_examen_persona == personTestID &&
                                 repp.id_persona_proceso == personProcessID &&
                                 repp.rango_persona > 6 && (vp.tipo == TempTipoSql3 || vp.tipo == TempTipoSql4)
                             select new ResultExamPersonState()
                             {
                                 id_var_psicometrica = repp.id_var_psicometrica,
                                 usado = false
                             })
                            .OrderByDescending(p => p.id_var_psicometrica).ToList().ToList();


                int primaryCount = primaryVars.Count();
                int secondaryCount = secondaryVars.Count();
                int Contador = 0;
                // With five primary and no secondary variables, ids are packed three to a row. For
                // ids 50,40,30,20,10, row 1 holds 50,40,30 and row 2 holds 20,10 with id_var3 left
                // empty.
                if ((primaryCount == 5) && (secondaryCount == 0))
                {
                    DataRow dr = null;
                    for (int i = 0; i < primaryCount; i++)
                    {
                        Contador++;
                        // Contador runs from 1 to 3. Step 1 creates a new row, and step 3 adds the
                        // row to the table and resets the counter.
                        switch (Contador)
                        {
                            case 1:
                                dr = temp.NewRow();
                                dr["id_int"] = temp.Rows.Count + 1;
                                dr["id_var1"] = primaryVars[i].id_var_psicometrica;
                                break;
                            case 2:
                                dr["id_var2"] = primaryVars[i].id_var_psicometrica;
                                break;
                            case 3:
                                dr["id_var3"] = primaryVars[i].id_var_psicometrica;
                                temp.Rows.Add(dr);
                                Contador = 0;
                                break;
                        }
                    }

                    // A partly filled row (here the last two ids) is still pending, so it is added
                    // after the loop.
                    if (Contador > 0)
                    {
                        temp.Rows.Add(dr);
                    }
                }
                else if (primaryCount == secondaryCount)
                {
                    // Equal counts pair the i-th primary id with the i-th secondary id, one row
                    // per pair with id_var3 empty. When both counts are zero, no row is written.
                    for (int i = 0; i < primaryCount; i++)
                    {
                        var dr = temp.NewRow();
                        dr["id_int"] = temp.Rows.Count + 1;
                        dr["id_var1"] = primaryVars[i].id_var_psicometrica;
                        dr["id_var2"] = secondaryVars[i].id_var_psicometrica;
                        temp.Rows.Add(dr);
                    }
                }
                else
                {
                    // Each pass takes up to two unused primary variables (area1, area2) and one
                    // secondary variable (secondaryVar). It writes one row and marks the primary
                    // variables as used. The loop ends only when every primary variable is used,
                    // so each pass must mark at least one of them.
                    while (true)
                    {
                        var area1 = GetValues_IdVarPsichometric(primaryVars);
                        var area2 = GetValues_IdVarPsichometric(primaryVars, area1);
                        var secondaryVar = GetValues_IdVarPsichometric(secondaryVars);

                        // These counts are taken after the three lookups. They decide how many
                        // primary ids this pass writes and marks.
                        var unusedPrimaryCount = primaryVars.Where(p => p.usado == false).Count();
                        var unusedSecondaryCount = secondaryVars.Where(p => p.usado == false).Count();


                        if (unusedPrimaryCount >= 2)
                        {
                            var dr = temp.NewRow();
                            // ItemArray follows the column order: id_int, then area1 as id_var1,
                            // area2 as id_var2 and secondaryVar as id_var3, with texto left empty
                            // for now.
                            dr.ItemArray = new object[] { (temp.Rows.Count + 1), area1, area2, secondaryVar, null };
                            temp.Rows.Add(dr);

                            // area1 and area2 are nullable. Their .Value is read only in this
                            // branch, which is reached only when at least two primary variables
                            // were unused.
                            primaryVars = UpdateValues_IdVarPsichometric(primaryVars, area1.Value);
                            primaryVars = UpdateValues_IdVarPsichometric(primaryVars, area2.Value);

                        }
                        else if (unusedPrimaryCount == 1)
                        {
                            var dr = temp.NewRow();
                            // With one primary variable left, the row gets no secondary id and
                            // only area1 is marked. That leaves no unused primary variable for the
                            // break check below.
                            dr.ItemArray = new object[] { (temp.Rows.Count + 1), area1, area2, null, null };
                            temp.Rows.Add(dr);

                            primaryVars = UpdateValues_IdVarPsichometric(primaryVars, area1.Value);
                        }

                        unusedPrimaryCount = primaryVars.Where(p => p.usado == false).Count();
                        if (unusedPrimaryCount == 0) break;

                        // The secondary variable is marked only when the loop goes on and an
                        // unused one existed at the count above. The secondary id written into the
                        // last row is never marked.
                        if (unusedSecondaryCount > 0)
                        {
                            secondaryVars = UpdateValues_IdVarPsichometric(secondaryVars, secondaryVar.Value);
                        }
                    }
                }

                // Commits the added rows before texto is written into each of them.
                temp.AcceptChanges();

                foreach (DataRow item in temp.Rows)
                {
                    // GetValuesText receives the whole row and the culture, and its result becomes
                    // the row's texto.
                    item["texto"] = GetValuesText(item, culture);
                }

                temp.AcceptChanges();

                var ArrayInt = new List<Interpretations>();
                foreach (DataRow item in temp.Rows)
                {
                    var tempObj = new Interpretations();
                    tempObj.texto = Convert.ToString(item.Field<string>("texto"));
                    // Every combined interpretation gets categoria 2. Only texto is carried over,
                    // and the grouped ids stay in the table.
                    tempObj.categoria = 2;

                    ArrayInt.Add(tempObj);
                }

                return ArrayInt;
            }
        }

        #region interpretations_lifo

        /// <summary>
        /// The exam id is a long here. The culture is converted with getIdioma before the call, and
        /// the component's list is returned as it comes.
        /// </summary>
        public List<Interpretations> GetInterpretacionesLFO(int processID, long examID, string culture)
        {

            return new InteractiveBusinessComponent().GetInterpretacionesLifo(processID, examID, getIdioma(culture));

        }

        #endregion

        #region REPEAT ELEMENTS

        /// <summary>
        /// Appends to TempInt, so the caller's list changes, and returns a new list copy of it. It
        /// also sets usado to 1 on entries of Temp1.
        /// </summary>
        public List<IntMMPI> LogicRepeatElements(List<RangeVarPs> Temp1, int personprocessID,
            List<IntMMPI> TempInt)
        {
            // Holds only the latest FuncGet_Interpretacion_MMPI result, whose items are then
            // copied into TempInt.
            var TempArrayList = new List<IntMMPI>();
            //Eliminar los elementos que comparten la misma escala
            var TempQuery = from t1 in Temp1.AsEnumerable()
                            where t1.usado == 0
                            select new
                            {
                                idvp = t1.id_var_psicometrica,
                                rango = t1.rango_persona,
                                codigo = t1.codigo,
                                tipo = t1.tipo,
                                texto = t1.texto,
                                usado = t1.usado,
                                tipo_var = t1.tipo_var
                            };

            // Temp2 is the same deferred query, not a snapshot. Each enumeration of TempQuery or
            // Temp2 re-reads Temp1 and keeps only entries whose usado is still 0 at that moment.
            // As a result, entries marked inside the loop drop out of later passes.
            var Temp2 = TempQuery;
            // For example, take A (codigo x), B (codigo y) and C (codigo x), all unused. The pass
            // for A sees three unused entries, marks A and C, and the inner loop pairs A with B.
            // The outer loop then yields B but skips C, which is now marked. B is alone, so
            // nothing is marked or paired for it, and the result is one call for A with B.
            foreach (var item1 in TempQuery)
            {
                if (TempQuery.ToList().Count > 1)
                {
                    foreach (RangeVarPs item2 in Temp1.AsEnumerable())
                    {
                        // Marks item1 itself and every entry with the same codigo, so those
                        // entries are not paired with item1 or visited later.
                        if (item2.id_var_psicometrica == item1.idvp || item2.codigo == item1.codigo)
                        {
                            item2.usado = 1;
                        }
                    }
                }

                foreach (var item2 in Temp2)
                {
                    // Because Temp2 keeps only entries with usado 0, the usado test always holds
                    // here. The id test stops item1 from being paired with itself.
                    if (item2.idvp != item1.idvp && item2.usado == 0)
                    {
                        // Both level labels are passed as the same fixed text, along with the
                        // ranks and ids of the two entries.
                        TempArrayList = FuncGet_Interpretacion_MMPI(item1.idvp, item1.rango, item2.idvp, item2.rango, personprocessID, "Muy Alto", "Muy Alto");
                        foreach (var item3 in TempArrayList)
                        {
                            // Each result is copied field by field into a new IntMMPI before it is
                            // added.
                            var objint = new IntMMPI
                            {
                                var1 = item3.var1,
                                var2 = item3.var2,
                                rango1 = item3.rango1,
                                textorango1 = item3.textorango1,
                                rango2 = item3.rango2,
                                textorango2 = item3.textorango2,
                                interpretacion = item3.interpretacion,
                                tipo = item3.tipo
                            };
                            TempInt.Add(objint);
                        }
                    }
                }
            }

            // ToList returns a new list holding the same elements as TempInt after all the
            // additions.
            return TempInt.ToList();
        }


        #endregion

    }
}
