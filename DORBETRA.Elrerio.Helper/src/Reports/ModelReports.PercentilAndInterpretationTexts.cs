/*
 * Query and formatting helpers for the report model. Each query method opens its own Entities
 * context, reads result, vacancy, questionnaire or language rows, and returns one scalar, usually
 * taking the last row in the list. GetEficiencia turns answer counts and hit counts into a
 * percentage for tests 3 and 6. The interpretation builders join localized phrases, a gender
 * title, a trimmed name, a percentile and texts capped at 5000 characters into one sentence.
 */
using DORBETRA.Elrerio.Helper.Classes;
using DORBETRA.Elrerio.Helper.Classes.Entitys.Reports;
using DORBETRA.Elrerio.Helper.CrystalReports;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;

namespace DORBETRA.Elrerio.Helper.Models.Reports
{
    public partial class ModelReports : BaseModel
    {
        /// <summary>
        /// Joins result rows to the psychometric variables of the given test; a null positioning
        /// matches every positioning. Rows are ordered by result id, so the row with the highest id
        /// wins.
        /// </summary>
        private int? GetPercentil(int personTestID, int vacancyID, int testID, int? positioning)
        {
            List<int?> percentil;
            using (Entities DB = new Entities())
            {
                percentil = (from repp in DB.Resultado_Examen_Persona_Proceso
                                    join vp in DB.Var_Psicometricas on repp.id_var_psicometrica equals vp.id_var_psicometrica
                                    where repp.id_examen_persona == personTestID &&
                                    repp.id_vacante == vacancyID &&
                                    vp.id_prueba == testID &&
                                    (positioning == null || vp.posicionamiento == positioning)
                             orderby repp.id_resultado_examen_persona
                                    select repp.percentil).ToList();
            }

            // Returns null when nothing matches or when the winning row has no percentile; for
            // rows with ids 5 and 9 and percentiles 40 and 60 the result is 60.
            return percentil.Count > 0 ? percentil[percentil.Count - 1] : null;
        }

        private DateTime? GetReportDate(int vacancyID)
        {
            using (Entities db = new Entities())
            {
                var vacante = db.Vacante.SingleOrDefault(v => v.id_vacante == vacancyID);

                // For statuses 1 and 2 the report is dated now; any other status takes the latest
                // fin_historico among the vacancy's history rows with status 1 or 2.
                if (vacante.id_estatus == 1 || vacante.id_estatus == 2)
                {
                    return DateTime.Now;
                }
                else
                {
                    //Se debe tomar de la fecha del último cambio de estatus a Activo - 
                    return db.Historia_Vacante.Where(hv => hv.id_vacante == vacancyID && (hv.id_estatus == 1 || hv.id_estatus == 2)).Max(hv => hv.fin_historico);
                }
            }
            
        }

        /// <summary>
        /// Gives 0 unless the first count is positive and the test id is 3 or 6; any other test id
        /// also gives 0. The result is rounded to two decimals.
        /// </summary>
        private double GetEficiencia(int personProcessID, int personTestID, int testId)
        {
            using (Entities db = new Entities())
            {
                double eficiencia = 0;

                // An empty array with false is the count of every answered item, and it gates all
                // further work.
                int countAllAnsweredTask = GetCountForTask(personTestID, new int[] { }, false);

                if (countAllAnsweredTask > 0)
                {
                    // Each series passes three values ten apart, so the ten series together cover
                    // 1 to 30.
                    int countContestadasSerie1 = GetCountForTask(personTestID, new[] { 1, 11, 21 }, true);

                    int countContestadasSerie2 = GetCountForTask(personTestID, new[] { 2, 12, 22 }, true);

                    int countContestadasSerie3 = GetCountForTask(personTestID, new[] { 3, 13, 23 }, true);

                    int countContestadasSerie4 = GetCountForTask(personTestID, new[] { 4, 14, 24 }, true);

                    int countContestadasSerie5 = GetCountForTask(personTestID, new[] { 5, 15, 25 }, true);

                    int countContestadasSerie6 = GetCountForTask(personTestID, new[] { 6, 16, 26 }, true);

                    int countContestadasSerie7 = GetCountForTask(personTestID, new[] { 7, 17, 27 }, true);

                    int countContestadasSerie8 = GetCountForTask(personTestID, new[] { 8, 18, 28 }, true);

                    int countContestadasSerie9 = GetCountForTask(personTestID, new[] { 9, 19, 29 }, true);

                    int countContestadasSerie10 = GetCountForTask(personTestID, new[] { 10, 20, 30 }, true);
                    if (testId == 3)
                    {

                        // Adds aciertos over every result row of this person test and process; Sum
                        // over nullable ints skips nulls and gives 0 for no rows.
                        int? total = (from repp in db.Resultado_Examen_Persona_Proceso
                                      where repp.id_examen_persona == personTestID &&
                                      repp.id_persona_proceso == personProcessID
                                      select repp.aciertos).ToList().Sum();

                        int totalSeries =
                            (countContestadasSerie1
                            + countContestadasSerie2
                            + countContestadasSerie3
                            + countContestadasSerie4
                            + countContestadasSerie5
                            + countContestadasSerie6
                            + countContestadasSerie7
                            + countContestadasSerie8
                            + countContestadasSerie9
                            + countContestadasSerie10);

                        if (totalSeries > 0)
                        {
                            // Hits as a percentage of the ten series totals, for example 18 hits
                            // over 24 gives 75.
                            eficiencia = ((Convert.ToDouble(total.HasValue ? total : 0) / Convert.ToDouble(totalSeries))) * 100;
                        }
                    }
                    else if (testId == 6)
                    {
                        // Only rows with preguntas_contestadas set are read. The list is built
                        // before Convert runs, so the conversion happens in memory and not in the
                        // query. Each row becomes hits divided by answered times 100, and the
                        // percentages are summed.
                        var valoresClaridad = db.Resultado_Examen_Persona_Proceso.Where(repp => repp.id_examen_persona == personTestID && repp.id_persona_proceso == personProcessID && (repp.preguntas_contestadas != null))
                        .Select(repp => new { repp.aciertos, repp.preguntas_contestadas }).ToList()
                        .Select(p => new
                        {
                            aciertos = Convert.ToDouble(p.aciertos.Value),
                            preguntas_contestadas = Convert.ToDouble(p.preguntas_contestadas.Value),
                        }).ToList().Select(f => (f.aciertos / f.preguntas_contestadas) * 100).Sum();

                        // The sum is divided by a fixed 10, not by the row count; rows of 8/10 and
                        // 5/10 give (80 + 50) / 10 = 13.
                        eficiencia = valoresClaridad / 10;
                    }
                }
                // Math.Round without a mode rounds midpoints to the even digit.
                eficiencia = Math.Round(eficiencia, 2);

                return eficiencia;
            }
        }

        private int? GetTestIdFromPersonTestId(int personTestID)
        {
            using (Entities context = new Entities())
            {
                // Left join from the person test to its questionnaire, so a person test without a
                // questionnaire still gives a null id_prueba.
                var testID = (from ep in context.Examen_persona
                              from f in context.Cuestionario.Where(f => f.id_cuestionario == ep.id_cuestionario).DefaultIfEmpty()
                              where ep.id_examen_persona == personTestID
                              select f.id_prueba).ToList();

                // There is no orderby, so the last element is whatever the query returns last; no
                // person test row gives null.
                return (testID.Count > 0 ? testID[testID.Count - 1] : (int?)null);
            }
        }

        int cInt(int? valIntNullable)
        {
            // Maps a missing value to 0 so callers can do arithmetic on it.
            if (!valIntNullable.HasValue)
            {
                return 0;
            }
            return valIntNullable.Value;
        }

        protected string GetFullName(string firstName, string middleName, string firstLastName, string secondLastName)
        {
            // A null first name gives an empty string, even when the other parts are set.
            if (firstName == null) return string.Empty;

            // Middle and second last name are added only when non-empty, while the first last name
            // always follows a space; "A", "", "B", "C" gives "A B C".
            return firstName +
            (middleName == null || middleName.Length == 0 ? string.Empty : " " + middleName) + " " +
            firstLastName +
            (secondLastName == null || secondLastName.Length == 0 ? string.Empty : " " + secondLastName);
        }

        public string SubstrText(string text)
        {
            // Uses the same 5000 character limit as the interpretation builders.
            if (text.Length > 5000)
            {
                return text.Substring(0, 5000);
            }
            else
            {
                return text;
            }
        }

        private string GetInterpretationDescriptionIA(string gender , string fullName, int? percentil, string texto)
        {
            // Null inputs become empty strings, so the builder never appends null and the later
            // Equals calls cannot throw.
            gender = (gender == null) ? string.Empty : gender;
            fullName = (fullName == null) ? string.Empty : fullName.Trim();
            texto = (texto == null) ? string.Empty : (texto.Length > 5000) ? texto.Substring(0, 5000) : texto;
            var percentilStr = !percentil.HasValue ? string.Empty : percentil.ToString();

            var sb = new StringBuilder();
            // The match is exact and case-sensitive; any other value, including "f", adds no
            // title.
            if (gender.Equals("F"))
            {
                sb.Append(Language.LngElrerioHelper.Miss + " ");
            }
            else if (gender.Equals("M"))
            {
                sb.Append(Language.LngElrerioHelper.Mister + " ");
            }

            sb.Append(fullName);
            sb.Append(" "+Language.LngElrerioHelper.HaveIQ+" ");
            // A null percentile leaves two spaces between the HaveIQ and What phrases.
            sb.Append(percentilStr);
            sb.Append(" " + Language.LngElrerioHelper.What + " ");
            sb.Append(texto);

            return sb.ToString();
        }

        private string GetInterpretationDescriptionBeta(string gender, string fullName, int? percentil, string texto, string texto2)
        {
            gender = (gender == null) ? string.Empty : gender;
            fullName = (fullName == null) ? string.Empty : fullName.Trim();
            texto = (texto == null) ? string.Empty : (texto.Length > 5000) ? texto.Substring(0, 5000) : texto;
            texto2 = (texto2 == null) ? string.Empty : (texto2.Length > 5000) ? texto2.Substring(0, 5000) : texto2;
            var percentilStr = !percentil.HasValue ? string.Empty : percentil.ToString();

            var sb = new StringBuilder();
            if (gender.Equals("F"))
            {
                sb.Append(Language.LngElrerioHelper.Miss + " ");
            }
            else if (gender.Equals("M"))
            {
                sb.Append(Language.LngElrerioHelper.Mister + " ");
            }

            sb.Append(fullName);
            sb.Append(" " + Language.LngElrerioHelper.HaveIQ + " ");
            sb.Append(percentilStr);
            // RangePosition and IndicatesThat get a leading space but no trailing one, so texto
            // and texto2 follow them directly.
            sb.Append(" " + Language.LngElrerioHelper.RangePosition);
            sb.Append(texto);
            sb.Append(" " + Language.LngElrerioHelper.IndicatesThat);
            sb.Append(texto2);
            
            return sb.ToString();
        }

        public List<DORBETRA.Elrerio.Helper.Classes.Entitys.Reports.Interpretations> GetInterpretacionesClever(int personProcessID, int personTestID, string culture)
        {
            // Turns the culture code into a language id before asking the component for the
            // interpretations.
            return new InteractiveBusinessComponent().GetIntepretacionesClever(personProcessID, personTestID, getIdioma(culture));
        }


        public int getIdioma(string culture)
        {
            int id_Idioma = 0;
            using (Entities db = new Entities())
            {

                // Returns 0 when no catalog row has this code; SingleOrDefault throws if more than
                // one row does.
                id_Idioma = (from ic in db.Idioma_Catalogo
                             where ic.codigo.Equals(culture)
                             select ic.id_idioma).SingleOrDefault();
            }
            return id_Idioma;
        }

        private int? GetValues_IdVarPsichometric(List<ResultExamPersonState> dtTemp, int? varPsyc = null) {
            // Walks the list in order and returns the first unused item's variable id; when
            // varPsyc is given, unused items with that same id are skipped. With (7 used), (7
            // unused), (9 unused) and varPsyc 7 the result is 9.
            foreach (var item in dtTemp) {
                if (!item.usado) {
                    if (!varPsyc.HasValue) {
                        return item.id_var_psicometrica;
                    } else if (item.id_var_psicometrica != varPsyc.Value) {
                        return item.id_var_psicometrica;
                    }
                }
            }
            // Null means every item is used or carries the excluded id.
            return null;
        }
    }
}
