/*
 * Query and text helpers for the report model. The query methods each open their own
 * PyxoomDataContext, run one LINQ to SQL query over person-process, vacancy,
 * psychometric-variable, exam-result, Cleaver and questionnaire tables, and dispose the context
 * before returning. None of them keeps state between calls, so they can be called in any order.
 * Where nothing matches, most return a fallback such as null, 0 or localized text. The
 * interpretation builders turn a gender, name, percentile and capped texts into one localized
 * sentence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.Linq;
using System.Data.Linq.SqlClient;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// Modelo para Reportes
    /// </summary>
    public partial class ModelReports : ModelBase
    {
        #region Private methods
        private Vacante GetVacancyByPersonProcess(int personProcessID)
        {
            using (var context = new PyxoomDataContext())
            {
                // Indexing the materialized list with [0] throws ArgumentOutOfRangeException when
                // the person process has no matching vacancy row. With several matches it takes
                // the first row, in whatever order the database returns them.
                return
                    (from pp in context.Persona_Proceso
                     join v in context.Vacante on pp.id_vacante equals v.id_vacante
                     where pp.id_persona_proceso == personProcessID
                     select v).ToList()[0];
            }
        }

        private string GetDescriptAge(DateTime? birthday)
        {
            //Si no existe la fecha
            if (birthday == null)
            {
                // A missing birth date yields the localized no-data text instead of an age.
                return MultiLanguageControls.CrystalReports.NoData;
            }
            // The result is the age text, a space, then the localized word for years. GetAge
            // receives the date as formatted by ToString in the current culture.
            return GetAge(birthday.ToString()) + " " + MultiLanguageControls.CrystalReports.Years;
        }

        /// <summary>
        /// Funcion que devuelve el percentil en caso de no exisitr devuelve null
        /// </summary>
        /// <returns></returns>
        private int? GetPercentil(int personTestID, int vacancyID, int testID, int? positioning)
        {
            using (var context = new PyxoomDataContext())
            {
                // A null positioning turns its filter off, so every psychometric variable of the
                // test counts. Otherwise only variables with that exact positioning are kept.
                var personTests = (from p in context.Resultado_Examen_Persona_Proceso
                                   join vp in context.Var_Psicometricas on p.id_var_psicometrica equals vp.id_var_psicometrica
                                   where p.id_examen_persona == personTestID && p.id_vacante == vacancyID &&
                                   vp.id_prueba == testID && (positioning == null || vp.posicionamiento == positioning)
                                   orderby p.id_resultado_examen_persona
                                   select p.percentil).ToList();
                if (personTests.Count > 0)
                {
                    // Because rows are ordered by result id, this returns the percentile of the
                    // matching row with the highest id.
                    return personTests[personTests.Count - 1];
                }
                return null;
            }
        }

        /// <summary>
        /// Funcion que nos da la lista de indicadores de una persona
        /// </summary>
        /// <param name="personProcessID">Id Persona_Proceso</param>
        /// <param name="personTestID">Id Examen_Persona</param>
        /// <returns>Lista de indicadores de examen</returns>
        private List<Indicadores> GetIndicators(int personProcessID, int personTestID)
        {
            using (var context = new PyxoomDataContext())
            {
                // ToList runs the query while the context is still open, so the returned list can
                // be used after disposal.
                return context.Indicadores.Where(ind => ind.id_persona_proceso == personProcessID && ind.id_examen_persona == personTestID).ToList();
            }
        }

        private int GetMayoresMenoresCleaver(int personProcessID, int personTestID, int typeCalculateCle, bool mayores, int percentilValue)
        {
            using (var context = new PyxoomDataContext())
            {
                // The flag chooses one side of the threshold: true counts rows whose
                // percentil_valor is above percentilValue, false counts rows at or below it. For
                // example, with threshold 50 and values 40, 50 and 70, true gives 1 and false
                // gives 2. The count covers joined rows, not distinct persons.
                var mayoresIds = (from p in context.Resultado_Examen_Persona_Proceso
                                  join c in context.Cleaver_Resultados_Examen on p.id_resultado_examen_persona equals c.id_resultado_examen_persona
                                  where p.id_persona_proceso == personProcessID && p.id_examen_persona == personTestID && p.id_tipo_calculo_cleaver == typeCalculateCle &&
                                  (mayores && c.percentil_valor > percentilValue || mayores == false && c.percentil_valor <= percentilValue)
                                  select c.id_persona_proceso).ToList().Count();
                return mayoresIds;
            }
        }

        /// <summary>
        /// Funcion devuelve id prueba necesitado por el reporte IntelligenceQuotient
        /// </summary>
        /// <param name="personTestID">Id examen persona</param>
        /// <returns></returns>
        private int? GetTestIdFromPersonTestId(int personTestID)
        {
            using (var context = new PyxoomDataContext())
            {
                // DefaultIfEmpty makes this a left join, so an exam with no matching questionnaire
                // still yields a row.
                var idTest = (from ep in context.Examen_persona
                              from c in context.Cuestionario.Where(f => f.id_cuestionario == ep.id_cuestionario).DefaultIfEmpty()
                              where ep.id_examen_persona == personTestID
                              select c.id_prueba).ToList();
                if (idTest.Count > 0)
                {
                    // No ordering is applied, so with several rows the last one is whichever the
                    // database returned last.
                    return idTest[idTest.Count - 1];
                }
                return null;
            }
        }

        /// <summary>
        /// Funcion que devuelve la salida de la regla de interpretación en base al idioma pasado.
        /// </summary>
        /// <param name="gender"></param>
        /// <param name="fullName"></param>
        /// <param name="percentil"></param>
        /// <param name="texto"></param>
        /// <returns></returns>
        private string GetInterpretationDescriptionIA(string gender, string fullName, int? percentil, string texto)
        {
            // Each null input becomes an empty string, so the builder never fails on null and just
            // leaves that part blank.
            gender = gender == null ? string.Empty : gender;
            fullName = fullName == null ? string.Empty : fullName.Trim();
            // Texts longer than 5000 characters are cut to their first 5000.
            texto = texto == null ? string.Empty : texto.Length > 5000 ? texto.Substring(0, 5000) : texto;
            string strpercentil = percentil == null ? string.Empty : percentil.ToString();
            StringBuilder sb = new StringBuilder();

            // The match is exact and case-sensitive: only "F" or "M" adds a title. Any other
            // value, including "f", starts the sentence with the name.
            if (gender.Equals("F")) sb.Append(MultiLanguageControls.CrystalReports.Miss + " ");
            else if (gender.Equals("M")) sb.Append(MultiLanguageControls.CrystalReports.Mister + " ");

            // With "M", name "Ana" and percentile 110, the result reads Mister, Ana, HaveIQ, 110,
            // What, then the text, each part separated by single spaces.
            sb.Append(fullName);
            sb.Append(" " + MultiLanguageControls.CrystalReports.HaveIQ + " ");
            sb.Append(strpercentil);
            sb.Append(" " + MultiLanguageControls.CrystalReports.What + " ");
            sb.Append(texto);

            return sb.ToString();
        }

        private string GetInterpretationDescriptionBeta(string gender, string fullName, int? percentil, string texto, string texto2)
        {
            gender = gender == null ? string.Empty : gender;
            fullName = fullName == null ? string.Empty : fullName.Trim();
            texto = texto == null ? string.Empty : texto.Length > 5000 ? texto.Substring(0, 5000) : texto;
            texto2 = texto2 == null ? string.Empty : texto2.Length > 5000 ? texto2.Substring(0, 5000) : texto2;
            string strpercentil = percentil == null ? string.Empty : percentil.ToString();

            StringBuilder sb = new StringBuilder();

            if (gender.Equals("F")) sb.Append(MultiLanguageControls.CrystalReports.Miss + " ");
            else if (gender.Equals("M")) sb.Append(MultiLanguageControls.CrystalReports.Mister + " ");

            sb.Append(fullName);
            sb.Append(" " + MultiLanguageControls.CrystalReports.HaveIQ + " ");
            sb.Append(strpercentil);
            // RangePosition and IndicatesThat get a leading space but no trailing one, so texto
            // and texto2 follow them directly unless the localized strings end in a space.
            sb.Append(" " + MultiLanguageControls.CrystalReports.RangePosition);
            sb.Append(texto);
            sb.Append(" " + MultiLanguageControls.CrystalReports.IndicatesThat);
            sb.Append(texto2);
            return sb.ToString();
        }

        private int cInt(int? valIntNullable)
        {
            // Turns null into 0, so an absent value and a real zero look the same to the caller.
            return (valIntNullable == null) ? 0 : (int)valIntNullable;
        }

        #endregion

        #region PSICOENGINE

        /// <summary>
        /// GetIdVarPsicometrica 291 para obtener esta variable PsicometricaID y le pasa el examenid y personproceso id más el idvarpsico y si esta vacio el campo rango_persona en resultado_examen_persona proceso devuelve cero de lo contratrio devuelve el valor
        /// </summary>
        /// <param name="Codigo"></param>
        /// <returns></returns>
        #region GetIdVarPsicometrica
        public int GetIdVarPsicometrica(int? id_prueba, string codigo)
        {
            using (var context = new PyxoomDataContext())
            {
                // Both the code and the test id must match. When several variables match, the
                // first id returned is used.
                var test = context.Var_Psicometricas.Where(VP => VP.codigo == codigo && VP.id_prueba == id_prueba).Select(VP => VP.id_var_psicometrica).ToList();
                if (test.ToList().Count > 0)
                {
                    return test[0];
                }
                // Zero signals that no variable matched, so callers must not treat 0 as a real id.
                return 0;
            }
        }
        #endregion

        /// <summary>
        /// GetRangoPersona
        /// </summary>
        /// <param name="examID"></param>
        /// <param name="personprocessID"></param>
        /// <param name="idvarpsi"></param>
        /// <returns></returns>
        #region GetRangoPersona
        public int GetRangoPersona(long examID,int personprocessID,int idvarpsi)
        {
            using (var context = new PyxoomDataContext())
            {
                // Only the first matching result row is read, and rows are not ordered.
                var valrango = context.Resultado_Examen_Persona_Proceso.Where(REPP => REPP.id_var_psicometrica == idvarpsi && REPP.id_examen_persona == examID && REPP.id_persona_proceso == personprocessID).Select(REPP => REPP.rango_persona).ToList();                
                // Both a missing row and a null rango_persona return 0, so the caller cannot tell
                // them apart from a stored zero.
                if (valrango.Count == 0 || valrango[0] == null)
                {
                    return 0;
                }
                return valrango[0].Value;             
            }
        }
        #endregion

        #endregion
    }
}
