/*
 * Builds psychological-test interpretation tables from scale rows that carry a "Row" order and a
 * "usado" flag. Each pass pairs a row with the next, or takes a final row alone, calls
 * FuncGet_Interpretacion_MMPI, and copies eight columns of each result row into a collecting
 * table. The input tables are shared state: "usado" is set to 1 on rows once they are consumed, so
 * later steps skip them. CombinacionesAltasBajas and LogicRepeatElements add their rows to the
 * caller's TempInt and return only an empty copy of its columns, while Combinaciones_MMPI_Get
 * builds and returns its own table. The rest computes a rounded efficiency percentage, picks a
 * report date for a vacancy, or forwards calls to other components.
 */
using System;
using System.Linq;
using System.Linq.Expressions ;
using System.Data;
using System.Data.Linq;
using Microsoft.WindowsAzure.MediaServices.Client;
using ModelIntermediateClasses;
using DORBETRA.Olympus.Model.BusinessLogic;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelReports : ModelBase
    {
        /// <summary>
        /// Walks the unused rows of var in table order and asks FuncGet_Interpretacion_MMPI for an
        /// interpretation of each adjacent pair, labelling both ranges "Alto" when Alto is true and
        /// "Bajo" otherwise. Results are appended to the caller's TempInt, and "usado" is set to 1
        /// on the consumed rows of var.
        /// </summary>
        public DataTable CombinacionesAltasBajas(DataTable var, int personprocessID, bool Alto, DataTable TempInt)
        {
            // Counts every row, used or not, so the pairing and last-row tests rely on "Row"
            // values running 1..cantrow.
            int cantrow = var.Rows.Count;
            int idvaridpsc;
            int? rango;
            int usado;

            DataTable t1 = new DataTable();

            if (Alto)
            {
                // Where streams rows one at a time, so a row flagged "usado" while the loop runs
                // is filtered out when the enumeration reaches it, and is not visited again.
                var VarsAlta = var.AsEnumerable()
                .Where(r => r.Field<Int32>("usado") == 0).Select(r => new { idvp = r.Field<Int32>("id_var_psicometrica"), rango = r.Field<Int32?>("rango_persona"),
                    usado = r.Field<Int32>("usado"), Row = r.Field<Int32>("Row") });

                foreach (var item in VarsAlta)
                {
                    //revisar si esta usado
                    if (item.usado == 0)
                    {
                        // Pairing assumes "Row" numbers run 1..cantrow with no gaps. Row k pairs
                        // with row k+1, and nextRows[0] throws if no row k+1 exists.
                        if (item.Row < cantrow)
                        {
                            var nextRows = var.AsEnumerable().Where(tmp => tmp.Field<Int32>("Row") == item.Row + 1).Select(tmp => new { idvp2 = tmp.Field<Int32>("id_var_psicometrica"), rango2 = tmp.Field<Int32?>("rango_persona"),
                                usado2 = tmp.Field<Int32>("usado"), Row2 = tmp.Field<Int32>("Row") }).ToList();
                            idvaridpsc = nextRows[0].idvp2;
                            rango = nextRows[0].rango2;
                            usado = nextRows[0].usado2;
                            // If the partner row was already used, nothing is emitted for this row
                            // and it stays unused. For example, with row 2 flagged beforehand, row
                            // 1 produces no output, and rows 3 and 4 still pair with each other.
                            if (usado == 0)
                            {
                                // Both range labels are "Alto", and the method's TempInt table
                                // collects whatever rows come back.
                                t1 = FuncGet_Interpretacion_MMPI(item.idvp, item.rango, idvaridpsc, rango, personprocessID, "Alto", "Alto");
                                foreach (DataRow t in t1.Rows)
                                {
                                    DataRow itemArr = TempInt.NewRow();
                                    // Values are assigned by position, so TempInt's first eight
                                    // columns must accept var1, rango1, textorango1, var2, rango2,
                                    // textorango2, interpretacion and tipo in this order.
                                    object[] obj = new object[] { t["var1"], t["rango1"], t["textorango1"], t["var2"], t["rango2"], t["textorango2"], t["interpretacion"], t["tipo"] };
                                    itemArr.ItemArray = obj;
                                    TempInt.Rows.Add(itemArr);
                                }

                                // Commits the new rows so they sit in the Unchanged state.
                                TempInt.AcceptChanges();

                                // Flags both members of the pair. Because the outer query streams,
                                // row item.Row + 1 is then skipped, giving pairs (1,2), (3,4) for
                                // four unused rows.
                                foreach (DataRow rw1 in var.AsEnumerable())
                                {
                                    if (rw1.Field<Int32>("Row") == item.Row || rw1.Field<Int32>("Row") == item.Row + 1)
                                    {
                                        rw1.SetField<Int32>("usado", 1);
                                    }
                                }
                                var.AcceptChanges();
                            }
                        }
                        // An odd last row is interpreted alone with null second values. It is
                        // reached only if it was not consumed by pairing with row cantrow - 1; for
                        // five unused rows, row 5 comes here.
                        if (item.Row == cantrow)
                        {
                            t1 = FuncGet_Interpretacion_MMPI(item.idvp, item.rango, null, null, personprocessID, "Alto", null);
                            foreach (DataRow t in t1.Rows)
                            {
                                DataRow itemArr = TempInt.NewRow();
                                object[] obj = new object[] { t["var1"], t["rango1"], t["textorango1"], t["var2"], t["rango2"], t["textorango2"], t["interpretacion"], t["tipo"] };
                                itemArr.ItemArray = obj;
                                TempInt.Rows.Add(itemArr);
                            }
                            TempInt.AcceptChanges();
                        }
                    }
                }
            }
            else
            {
                // Mirrors the branch above with the "Bajo" label.
                var VarsAlta = var.AsEnumerable()
                    .Where(r => r.Field<Int32>("usado") == 0).Select(r => new { idvp = r.Field<Int32>("id_var_psicometrica"), rango = r.Field<Int32?>("rango_persona"),
                        usado = r.Field<Int32>("usado"), Row = r.Field<Int32>("Row") });

                foreach (var item in VarsAlta)
                {
                    //revisar si esta usado
                    if (item.usado == 0)
                    {
                        if (item.Row < cantrow)
                        {
                            var nextRows = var.AsEnumerable().Where(tmp => tmp.Field<Int32>("Row") == item.Row + 1).Select(tmp => new { idvp2 = tmp.Field<Int32>("id_var_psicometrica"),
                                rango2 = tmp.Field<Int32?>("rango_persona"), usado2 = tmp.Field<Int32>("usado"), Row2 = tmp.Field<Int32>("Row") }).ToList();
                            idvaridpsc = nextRows[0].idvp2;
                            rango = nextRows[0].rango2;
                            usado = nextRows[0].usado2;
                            if (usado == 0)
                            {
                                t1 = FuncGet_Interpretacion_MMPI(item.idvp, item.rango, idvaridpsc, rango, personprocessID, "Bajo", "Bajo");
                                foreach (DataRow t in t1.Rows)
                                {
                                    DataRow itemArr = TempInt.NewRow();
                                    object[] obj = new object[] { t["var1"], t["rango1"], t["textorango1"], t["var2"], t["rango2"], t["textorango2"], t["interpretacion"], t["tipo"] };
                                    itemArr.ItemArray = obj;
                                    TempInt.Rows.Add(itemArr);
                                }

                                TempInt.AcceptChanges();

                                foreach (DataRow rw1 in var.AsEnumerable())
                                {
                                    if (rw1.Field<Int32>("Row") == item.Row || rw1.Field<Int32>("Row") == item.Row + 1)
                                    {
                                        rw1.SetField<Int32>("usado", 1);
                                    }
                                }
                                var.AcceptChanges();
                            }
                        }
                        if (item.Row == cantrow)
                        {
                            // Last unpaired row in the "Bajo" case, interpreted alone with a null
                            // second range label.
                            t1 = FuncGet_Interpretacion_MMPI(item.idvp, item.rango, null, null, personprocessID, "Bajo", null);
                            foreach (DataRow t in t1.Rows)
                            {
                                DataRow itemArr = TempInt.NewRow();
                                object[] obj = new object[] { t["var1"], t["rango1"], t["textorango1"], t["var2"], t["rango2"], t["textorango2"], t["interpretacion"], t["tipo"] };
                                itemArr.ItemArray = obj;
                                TempInt.Rows.Add(itemArr);
                            }
                            TempInt.AcceptChanges();
                        }
                    }
                }
            }

            //limpiar estructura
            return TempInt.Clone();
        }

        /// <summary>
        /// Pairs every still-unused row of Temp1 with the other unused rows that have a different
        /// id_var_psicometrica, and interprets each pair with both labels set to "Muy Alto". Rows
        /// sharing the current item's id or codigo are flagged as used before its pairs are built.
        /// For example, take A(id 1, codigo X), B(id 2, codigo Y) and C(id 3, codigo Y). For A,
        /// only A is flagged, and then pairs (A,B) and (A,C) are interpreted. For B, both B and C
        /// are flagged, so its inner pass finds nothing, and C is then skipped.
        /// </summary>
        public DataTable LogicRepeatElements(DataTable Temp1, int personprocessID, DataTable TempInt)
        {
            // Holds only the latest interpretation result and stays null when no pair is found.
            DataTable dtResult = null;

            // Deferred query: every enumeration re-reads the live "usado" flags of Temp1.
            var repetElements = Temp1.AsEnumerable().Where(t1 => t1.Field<Int32>("usado") == 0).Select(t1 =>
                new { idvp = t1.Field<Int32>("id_var_psicometrica"),
                    rango = t1.Field<Int32?>("rango_persona"), codigo = t1.Field<String>("codigo"), tipo = t1.Field<String>("tipo"), texto = t1.Field<String>("texto"), usado = t1.Field<Int32>("usado"), tipo_var = t1.Field<String>("tipo_var") });

            foreach (var item in repetElements)
            {
                // ToList re-runs the query, so this counts the rows unused right now. When only
                // one remains, nothing is flagged and its inner pass finds no other row to pair
                // with.
                if (repetElements.ToList().Count > 1)
                {
                    foreach (DataRow d1 in Temp1.AsEnumerable())
                    {
                        // Matches on either key, so rows repeating the item's id or its codigo are
                        // consumed together with it.
                        if (d1.Field<Int32>("id_var_psicometrica") == item.idvp || d1.Field<String>("codigo") == item.codigo)
                        {
                            d1.SetField<Int32>("usado", 1);
                        }
                    }
                }

                // repetElements is a deferred query, so this inner pass sees only the rows still
                // unused at that moment.
                foreach (var r1 in repetElements)
                {
                    // r1.usado comes from the projection of a row the filter passed, so this
                    // mainly excludes pairing an item with rows of its own id.
                    if (r1.idvp != item.idvp && r1.usado == 0)
                    {

                        dtResult = FuncGet_Interpretacion_MMPI(item.idvp, item.rango, r1.idvp, r1.rango, personprocessID, "Muy Alto", "Muy Alto");

                        foreach (DataRow t in dtResult.Rows)
                        {
                            DataRow itemArr = TempInt.NewRow();
                            // The first value is taken from the result's "codigo" column, not
                            // "var1".
                            object[] obj = new object[] { t["codigo"], t["rango1"], t["textorango1"], t["var2"], t["rango2"], t["textorango2"], t["interpretacion"], t["tipo"] };
                            itemArr.ItemArray = obj;
                            TempInt.Rows.Add(itemArr);
                        }
                        TempInt.AcceptChanges();
                    }
                }
            }

            // Returns only the column layout; the rows were added to the caller's TempInt.
            return TempInt.Clone();
        }

        /// <summary>
        /// Pairs adjacent unused scale rows in "Row" order and collects the interpretation rows for
        /// each pair. A final unpaired row is interpreted alone. The rows of healthRows are flagged
        /// "usado" as they are consumed.
        /// </summary>
        public DataTable Combinaciones_MMPI_Get(long examID, int personprocessID, string filtro, string filtro2)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Source rows must have "Row", "usado", "id_var_psicometrica", "rango_persona" and
                // "texto" columns.
                System.Data.DataTable healthRows = GetTempInterpretSalud(examID, filtro, filtro2);
                // Starts with no columns and takes its schema from the first interpretation result
                // that has rows.
                System.Data.DataTable TempInt = new DataTable();
                System.Data.DataTable t1 = new DataTable();
                // Counts all rows, including those already flagged, so "Row" is expected to run
                // 1..cantrow.
                int cantrow = healthRows.Rows.Count;
                // OrderBy reads the whole filtered input before yielding the first element, so the
                // "usado" filter and each item's usado value are fixed before any row is flagged
                // inside the loop.
                var listvar1 =
                    healthRows.AsEnumerable().Where(Temp => Temp.Field<Int32>("usado") == 0)
                    .OrderBy(Temp => Temp.Field<Int32>("Row"))
                    .Select(Temp => new { id_var_psicometrica = Temp.Field<int?>("id_var_psicometrica"), rango_persona = Temp.Field<Int32?>("rango_persona"),
                        usado = Temp.Field<Int32>("usado"), Row = Temp.Field<Int32>("Row"), texto = Temp.Field<string>("texto") });

                string texto = string.Empty;
                foreach (var item in listvar1)
                {
                    if (item.usado == 0) //revisar si esta usado
                    {
                        // Each row before the last looks up row item.Row + 1. The lookup reads
                        // that row's live "usado" flag and its "texto", and nextRows[0] throws if
                        // no such row exists.
                        if (item.Row < cantrow)
                        {
                            var nextRows = healthRows.AsEnumerable().Where(tmp => tmp.Field<Int32>("Row") == item.Row + 1)
                               .OrderBy(tmp => tmp.Field<Int32>("Row")).Select(tmp => new { id_var_psicometrica = tmp.Field<int?>("id_var_psicometrica"), rango2 = tmp.Field<Int32?>("rango_persona"),
                                  usado2 = tmp.Field<Int32>("usado"), TRango2 = tmp.Field<String>("texto") }).ToList();
                            var idvaridpsc = nextRows[0].id_var_psicometrica;
                            var rango = nextRows[0].rango2;
                            var usado = nextRows[0].usado2;
                            texto = nextRows[0].TRango2;

                            if (usado == 0)
                            {
                                // Range labels are taken from each row's own "texto" column rather
                                // than fixed words.
                                t1 = FuncGet_Interpretacion_MMPI(item.id_var_psicometrica, item.rango_persona, idvaridpsc, rango, personprocessID, item.texto, texto);
                                foreach (DataRow t in t1.Rows)
                                {
                                    DataRow itemArr;
                                    // On the first result row, TempInt becomes an empty copy of
                                    // the result's columns, and later rows reuse it.
                                    if (TempInt.Columns.Count > 0)
                                    {
                                        itemArr = TempInt.NewRow();
                                    }
                                    else
                                    {
                                        TempInt = t1.Clone();
                                        TempInt.Rows.Clear();
                                        itemArr = TempInt.NewRow();
                                    }
                                    object[] obj = new object[] { t["var1"], t["rango1"], t["textorango1"], t["var2"], t["rango2"], t["textorango2"], t["interpretacion"], t["tipo"] };
                                    itemArr.ItemArray = obj;
                                    TempInt.Rows.Add(itemArr);
                                }

                                TempInt.AcceptChanges();

                                // Sets "usado" on both rows of the pair in healthRows. The items
                                // in listvar1 keep the values they were read with.
                                foreach (DataRow rw1 in healthRows.AsEnumerable())
                                {
                                    if (rw1.Field<Int32>("Row") == item.Row || rw1.Field<Int32>("Row") == item.Row + 1)
                                    {
                                        rw1.SetField<Int32>("usado", 1);
                                    }
                                }
                                healthRows.AcceptChanges();
                            }
                        }

                        if (item.Row == cantrow)
                        {
                            // Re-reads the live "usado" flag of the last row, so a final row
                            // already consumed as a partner is not interpreted again.
                            var currentFlags = healthRows.AsEnumerable().Where(tmp => tmp.Field<Int32>("Row") == item.Row)
                                .OrderBy(tmp => tmp.Field<Int32>("Row")).Select(tmp => tmp.Field<Int32>("usado")).ToList();
                            int usado = currentFlags[0];

                            if (usado == 0)
                            {
                                // A single-row interpretation, with null second id, range and
                                // label.
                                t1 = FuncGet_Interpretacion_MMPI(item.id_var_psicometrica, item.rango_persona, null, null, personprocessID, item.texto, null);
                                foreach (DataRow t in t1.Rows)
                                {
                                    DataRow itemArr;
                                    if (TempInt.Columns.Count > 0)
                                    {
                                        itemArr = TempInt.NewRow();
                                    }
                                    else
                                    {
                                        TempInt = t1.Clone();
                                        TempInt.Rows.Clear();
                                        itemArr = TempInt.NewRow();
                                    }
                                    object[] obj = new object[] { t["var1"], t["rango1"], t["textorango1"], t["var2"], t["rango2"], t["textorango2"], t["interpretacion"], t["tipo"] };
                                    itemArr.ItemArray = obj;
                                    TempInt.Rows.Add(itemArr);
                                }
                                TempInt.AcceptChanges();
                            }
                        }
                    }
                }

                // If no interpretation ever returned rows, this is an empty table with no columns.
                return TempInt;
            }



        }

        /// <summary>
        /// Delegates to a new ModelPsychometric for the given section and person test.
        /// </summary>
        public int GetSectionRegisteredTime(int sectionQuestionnaireID, long personTestId)
        {
            return new ModelPsychometric().GetSectionAnswered(sectionQuestionnaireID, personTestId);
        }

        /// <summary>
        /// Converts the culture string with getIdioma and passes the result on to
        /// InteractiveBusinessComponent.
        /// </summary>
        public DataTable GetInterpretacionesLFO(int processID, long examID, string culture)
        {
            return new InteractiveBusinessComponent().GetInterpretacionesLifo(processID, examID, getIdioma(culture));
        }

        /// <summary>
        /// Same culture conversion as above, for the PPV interpretations.
        /// </summary>
        public DataTable GetInterpretacionesPPV(int processID, long examID, string culture)
        {
            return new InteractiveBusinessComponent().GetInterpretacionesPPV(processID, examID, getIdioma(culture));
        }

        /// <summary>
        /// Delegates to ModelPsychometric's per-test variant, which takes no section.
        /// </summary>
        public int GetsectionRegisteredTimeWon(long personTestId)
        {
            return new ModelPsychometric().GetSectionAnsweredWon(personTestId);
        }

        /// <summary>
        /// Returns a percentage rounded to two decimals. It is 0 when the overall task count is
        /// zero or testId is neither 3 nor 6.
        /// </summary>
        private double GetEficiencia(int personProcessID, int personTestID, int testId)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                double efficiency = 0.0;
                // An empty id set with false gives the overall count that gates every calculation
                // below.
                int tasks = this.GetCountForTask(personTestID, new int[] { }, false);

                if (tasks > 0)
                {
                    // Each task n is counted over ids n, n+10 and n+20; only test 3 uses these ten
                    // counts.
                    int task1Count = this.GetCountForTask(personTestID, new int[] { 1, 11, 21 }, true);
                    int task2Count = this.GetCountForTask(personTestID, new int[] { 2, 12, 22 }, true);
                    int task3Count = this.GetCountForTask(personTestID, new int[] { 3, 13, 23 }, true);
                    int task4Count = this.GetCountForTask(personTestID, new int[] { 4, 14, 24 }, true);
                    int task5Count = this.GetCountForTask(personTestID, new int[] { 5, 15, 25 }, true);
                    int task6Count = this.GetCountForTask(personTestID, new int[] { 6, 16, 26 }, true);
                    int task7Count = this.GetCountForTask(personTestID, new int[] { 7, 17, 27 }, true);
                    int task8Count = this.GetCountForTask(personTestID, new int[] { 8, 18, 28 }, true);
                    int task9Count = this.GetCountForTask(personTestID, new int[] { 9, 19, 29 }, true);
                    int task10Count = this.GetCountForTask(personTestID, new int[] { 10, 20, 30 }, true);

                    if (testId == 3)
                    {
                        // Sums the aciertos values of this person's results for the test.
                        var corrects = (from correct in context.Resultado_Examen_Persona_Proceso
                                      where
                                          (
                                           (correct.id_examen_persona == personTestID)
                                          && (correct.id_persona_proceso == personProcessID))
                                      select correct.aciertos).ToList().Sum();

                        // For test 3: summed hits divided by the total of the ten task counts, as a
                        // percentage. For example, 45 hits over 60 gives 75.0. A zero total leaves
                        // the efficiency at 0.
                        int total_truefalse = task1Count + task2Count + task3Count + task4Count + task5Count + task6Count + task7Count + task8Count + task9Count + task10Count;
                        if (total_truefalse > 0)
                            efficiency = Convert.ToDouble(corrects != null ? corrects.Value : 0) / Convert.ToDouble(total_truefalse) * 100.0;
                    }
                    else if (testId == 6)
                    {
                        // aciertos / preguntas contestadas * 100

                        var specific = from repp in context.Resultado_Examen_Persona_Proceso
                                           where
                                               (
                                                   repp.id_examen_persona == personTestID &&
                                                   repp.id_persona_proceso == personProcessID &&
                                                   repp.preguntas_contestadas != null
                                               )
                                           select new
                                           {
                                               aciertos = Convert.ToDouble(repp.aciertos),
                                               preguntas_contestadas = Convert.ToDouble(repp.preguntas_contestadas.Value)
                                           };

                        var result = specific.ToList();

                        // Adds aciertos / preguntas_contestadas * 100 for each row with answered
                        // questions, then divides by a fixed 10, not by the row count. For
                        // example, rows 8/10 and 5/10 give (80 + 50) / 10 = 13.0.
                        efficiency = result.Sum(f => (f.aciertos / f.preguntas_contestadas * 100.0)) / 10.0;

                    }
                }

                // Rounds to two decimals for every branch, including the zero default.
                efficiency = Math.Round(efficiency, 2);

                return efficiency;
            }
        }

        /// <summary>
        /// Looks up the vacancy by id and applies the same date rule as the overload taking a
        /// Vacante, using one data context for both queries.
        /// </summary>
        private DateTime? GetReportDate(int vacancyID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                var vacancy = context.Vacante.SingleOrDefault(f => f.id_vacante == vacancyID);

                // While the vacancy is active or pending, the report is dated now.
                if (vacancy.id_estatus == (int)VacancyStatusCode.ACT || vacancy.id_estatus == (int)VacancyStatusCode.PEN)
                    return DateTime.Now;
                else
                {
                    // Otherwise the date is the latest fin_historico among history entries in
                    // which the vacancy was active or pending.
                    return context.Historia_Vacante.Where(f => (f.id_vacante == vacancyID)
                        && ((f.id_estatus == (int)VacancyStatusCode.ACT) || (f.id_estatus == (int)VacancyStatusCode.PEN)))
                        .Max(f => f.fin_historico);
                }
            }

        }


        /// <summary>
        /// Same rule as the id overload, but a data context is opened only when the history must be
        /// queried.
        /// </summary>
        private DateTime? GetReportDate(Vacante vacancy)
        {
            if (vacancy.id_estatus == (int)VacancyStatusCode.ACT || vacancy.id_estatus == (int)VacancyStatusCode.PEN)
                return DateTime.Now;
            else
            {
                using (ElrerioDataContext context = new ElrerioDataContext())
                {
                    return context.Historia_Vacante.Where(f => (f.id_vacante == vacancy.id_vacante)
                        && ((f.id_estatus == (int)VacancyStatusCode.ACT) || (f.id_estatus == (int)VacancyStatusCode.PEN)))
                        .Max(f => f.fin_historico);
                }
            }

        }
    }
}
