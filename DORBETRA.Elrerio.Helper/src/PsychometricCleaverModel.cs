/*
 * Scores an exam's answers against normalization tables stored in the database and manages
 * retaking an exam. CalculateResults fetches per-variable values from a stored procedure. For each
 * value it turns the value into a raw rating, then turns the raw rating into a percentile, using
 * piecewise straight lines built from those tables. It saves both numbers per result row and
 * decides from the four Total percentiles whether a retake is needed. The line segments are loaded
 * once into _valueKeys on the first lookup and reused by every later lookup on the same instance.
 */
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DORBETRA.Elrerio.Helper.Models
{
    partial class PsychometricCleaverModel
    {
        private const double CLEAVER_FLAT_RESULT = 20;
        private const double CLEAVER_MEDIA = 50;

        /// <summary>
        /// Cache keyed "calcType.psychoVar", for example "3.1" for Total and Drive; each value is
        /// an N×2 array whose rows hold a range and the LineFunction for that segment.
        /// </summary>
        private Dictionary<string, object[,]> _valueKeys;

        /// <summary>
        /// Returns true when a retake is needed and false otherwise; the indicators procedure runs
        /// only on paths that reach the end.
        /// </summary>
        internal bool CalculateResults(Entities context, int companyId, int personProcessId, long examId, int languageId)
        {
            var lstExamResults = new List<Resultado_Examen_Persona_SaveP1_SP_Result>();
            using (Entities PyxoomEntities = new Entities())
            {
                // The stored procedure's rows are materialized into a list before the temporary
                // context is disposed.
                lstExamResults = PyxoomEntities.Resultado_Examen_Persona_SaveP1_SP(examId, personProcessId).ToList();
            }

            double rawRating, percentil;
            // Holds the percentiles of Total rows in the order they arrive; fewer than four leaves
            // zeros, and a fifth would throw IndexOutOfRangeException.
            double[] results = new double[4];
            int cleaverTypeOp;
            int psychoVar;
            long resultadoExamenPersona;
            double valor;
            int resultIndex = 0;

            foreach (Resultado_Examen_Persona_SaveP1_SP_Result r in lstExamResults)
            {
                cleaverTypeOp = r.id_tipo_calculo_cleaver.Value;
                psychoVar = r.id_var_psicometrica;
                resultadoExamenPersona = r.id_resultado_examen_persona;
                valor = r.valor.Value;

                // Interpolates on the segment whose X range holds the value: for a segment from
                // (10, 40) to (20, 60), m = 2 and b = 20, so a value of 15 gives 50.
                rawRating = Math.Round(getFunctionByX(context, cleaverTypeOp, psychoVar, valor).GetY(valor), 2);
                // Inverse lookup on the HF/Percentil table: it picks the segment whose Y range
                // holds the raw rating and solves for X. For example, a segment from (50, 45) to
                // (60, 55) gives m = 1 and b = -5, so a raw rating of 50 maps to 55.
                percentil = Math.Round(getFunctionByY(context, (int)CleaverValues.TypeOperation.HF, (int)CleaverValues.PsychometricsVariables.Percentil, rawRating).GetX(rawRating), 2);

                if (cleaverTypeOp == (int)CleaverValues.TypeOperation.Total)
                {
                    results[resultIndex] = percentil;
                    resultIndex++;
                }
                
                // The raw rating is stored as porcentaje_valor next to the percentile.
                SaveCleaverPercentiles(context, personProcessId, resultadoExamenPersona, percentil, rawRating);
            }

            bool needRetake = true;
            needRetake = (results[0] > CLEAVER_MEDIA && results[1] > CLEAVER_MEDIA && results[2] > CLEAVER_MEDIA && results[3] > CLEAVER_MEDIA);

            needRetake = CleaverCheckFlatProfile(context, examId, personProcessId);

            // A true result here returns false at once and skips both the pair check and the
            // indicators procedure.
            if (needRetake)
                return !needRetake;

            // Compares every pair of the four percentiles; once any pair differs by more than 20,
            // the outer condition stops the search.
            for (int i = 0; i < 3 && !needRetake; i++)
            {
                for (int ii = i + 1; ii < 4; ii++)
                {
                    if (Math.Abs(results[i] - results[ii]) > CLEAVER_FLAT_RESULT)
                    {
                        needRetake = true;
                        break;
                    }
                }
            }

            using (Entities PyxoomEntities = new Entities())
            {
                PyxoomEntities.Resultado_Examen_Persona_CleaverCalcularIndicadores_SP(languageId, personProcessId, examId, companyId);
            }

            return needRetake;
        }

        /// <summary>
        /// Builds one straight-line segment for each pair of consecutive table points per key; a
        /// key with N points gets N−1 segments, and its last array row stays null.
        /// </summary>
        private void loadFunctions(Entities context)
        {
            _valueKeys = new Dictionary<string, object[,]>();
            object[,] valueX = null;
            IntDouble valueForBuildFromKey, valueForBuildToKey;
            CleaverValueRange valueRange = new CleaverValueRange();
            LineFunction lf;
            int cleaverTypeOp;
            int psychoVar;

            var keys = GetCleaverNormalizationPairKeys(context);

            foreach (var key in keys)
            {
                cleaverTypeOp = key.Id;
                psychoVar = key.Id2;
                List<IntDouble> lstValuesRangeByKey = GetCleaverNormalizationPairValuesByKey(context, cleaverTypeOp, psychoVar);

                int total = lstValuesRangeByKey.Count;
                valueX = new object[total, 2];

                for (int i = 1; i < total; i++)
                {
                    valueForBuildFromKey = lstValuesRangeByKey[i - 1];
                    valueForBuildToKey = lstValuesRangeByKey[i];

                    //Rango para el valor
                    valueRange.from1.X = valueForBuildFromKey.ValueInt;
                    valueRange.from1.Y = valueForBuildFromKey.ValueDouble;
                    valueRange.to2.X = valueForBuildToKey.ValueInt;
                    valueRange.to2.Y = valueForBuildToKey.ValueDouble;

                    //Obtener la formula
                    lf = new LineFunction(valueRange.from1, valueRange.to2);
                    // When the two X values are equal or descending, CalculateMB leaves m and b at
                    // zero.
                    lf.CalculateMB();

                    //Guardar esta Rango y su funcionamiento.
                    valueX[i - 1, 0] = valueRange;
                    valueX[i - 1, 1] = lf;
                }

                //Guardar los rangos y las funciones.
                _valueKeys.Add(cleaverTypeOp.ToString() + "." + psychoVar.ToString(), valueX);
            }
        }

        /// <summary>
        /// Finds the first segment whose X range holds valueX, checking bounds inclusively, so a
        /// value on a shared endpoint takes the earlier segment.
        /// </summary>
        private LineFunction getFunctionByX(Entities context, int cleaverTypeOp, int cleaverPsychoVar, double valueX)
        {
            //Check if the values are cached.
            if (_valueKeys == null || _valueKeys.Count < 1)
                loadFunctions(context);

            //Get ranges.
            object[,] valueX_List = _valueKeys[cleaverTypeOp.ToString() + "." + cleaverPsychoVar.ToString()];

            // The bound stops before the last row, which loadFunctions never fills; for a key with
            // no points the bound is -1 and the loop does not run.
            for (int i = 0; i < valueX_List.GetLength(0) - 1; i++)
            {
                CleaverValueRange range = (CleaverValueRange)valueX_List[i, 0];
                if (valueX >= range.from1.X && valueX <= range.to2.X)
                    return (LineFunction)valueX_List[i, 1];
            }

            // CalculateMB is never called on this fallback, so m and b stay zero, and GetY and
            // GetX both return 0.
            return new LineFunction(0, 0, 1, 1);
        }

        /// <summary>
        /// Same search as getFunctionByX, but it matches on the Y range, so the table's Y values
        /// must rise with X for the inverse lookup to find a segment.
        /// </summary>
        private LineFunction getFunctionByY(Entities context, int cleaverTypeOp, int cleaverPsychoVar, double valueY)
        {
            //Check if the values are cached.
            if (_valueKeys == null || _valueKeys.Count < 1)
                loadFunctions(context);

            //Get ranges.
            object[,] valueY_List = _valueKeys[cleaverTypeOp.ToString() + "." + cleaverPsychoVar.ToString()];

            for (int i = 0; i < valueY_List.GetLength(0) - 1; i++)
            {
                CleaverValueRange rangeY = (CleaverValueRange)valueY_List[i, 0];
                if (valueY >= rangeY.from1.Y && valueY <= rangeY.to2.Y)
                    return (LineFunction)valueY_List[i, 1];
            }

            return new LineFunction(0, 0, 1, 1);
        }

        /// <summary>
        /// Updates every existing row for the result id, or adds a new row when none exists, and
        /// then saves.
        /// </summary>
        private void SaveCleaverPercentiles(Entities context, int PersonProcessID, long resultExamId, double percentil, double percent)
        {
            var cleaverResults = context.Cleaver_Resultados_Examen.Where(f => f.id_resultado_examen_persona == resultExamId);

            if (cleaverResults.Count() > 0)
            {
                foreach (var cleaverResult in cleaverResults)
                {
                    cleaverResult.percentil_valor = percentil;
                    cleaverResult.porcentaje_valor = percent;
                }

                context.SaveChanges();
            }
            else
            {
                Cleaver_Resultados_Examen cleaverResult;

                cleaverResult = new Cleaver_Resultados_Examen();
                cleaverResult.id_persona_proceso = PersonProcessID;
                cleaverResult.percentil_valor = percentil;
                cleaverResult.porcentaje_valor = percent;
                cleaverResult.id_resultado_examen_persona = resultExamId;
                context.Cleaver_Resultados_Examen.Add(cleaverResult);
            }

            context.SaveChanges();
        }

        /// <summary>
        /// Resets the exam only when it has been answered fewer than two times, with null counted
        /// as zero, and moves the person process back to Por_Asignar.
        /// </summary>
        internal void UpdateExamReapplyCleaver(Entities context, int personProcessId, long examId)
        {
            Examen_persona sp_info = context.Examen_persona.Where(e => e.id_examen_persona == examId).SingleOrDefault();

            if (sp_info != null)
            {
                if (2 > (sp_info.veces_contestado ?? 0))//Reaplicar
                {
                    InteractiveCleanTest(context, personProcessId, sp_info.id_examen_persona);
                    context.Persona_Proceso.SingleOrDefault(f => f.id_persona_proceso == personProcessId).id_estatus_proceso = (int)EstatusProcesoEnum.Por_Asignar;
                    context.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Returns the distinct calculation-type and variable pairs in table order, with a null
        /// variable mapped to 0.
        /// </summary>
        private List<IdId> GetCleaverNormalizationPairKeys(Entities context)
        {
            return context.Cleaver_Tablas_Normalizacion
                .OrderBy(ctn => ctn.id_tipo_calculo_cleaver)
                .ThenBy(ctn => ctn.id_var_psicometrica)
                .Select(ctn => new IdId()
                {
                    Id = ctn.id_tipo_calculo_cleaver,
                    Id2 = (ctn.id_var_psicometrica == null) ? 0 : (int)ctn.id_var_psicometrica
                })
                .Distinct()
                .ToList();
        }

        /// <summary>
        /// Orders by variable_valor, so consecutive points form segments with ascending X for
        /// loadFunctions.
        /// </summary>
        private List<IntDouble> GetCleaverNormalizationPairValuesByKey(Entities context, int cleaverCalcType, int psychoVar)
        {
            return context.Cleaver_Tablas_Normalizacion
                .Where(ctn => ctn.id_tipo_calculo_cleaver == cleaverCalcType
                    && ((ctn.id_var_psicometrica == null) ? 0 : ctn.id_var_psicometrica) == psychoVar)
                .OrderBy(ctn => ctn.id_tipo_calculo_cleaver)
                .ThenBy(ctn => ctn.id_var_psicometrica)
                .ThenBy(ctn => ctn.variable_valor)
                .Select(ctn => new IntDouble()
                {
                    ValueInt = ctn.variable_valor,
                    ValueDouble = ctn.porcentaje_tamano
                })
                .ToList();
        }

        /// <summary>
        /// Resets the exam's completion flags and saves them first; dependent rows are then deleted
        /// only if the exam has result rows.
        /// </summary>
        private void InteractiveCleanTest(Entities context, int personProcessId, long personExamId)
        {
            Examen_persona ep = context.Examen_persona.Single(f => f.id_examen_persona == personExamId);

            ep.completada = false;
            ep.activa = true;
            ep.interactive = true;
            ep.fecha_contestado = null;
            ep.contador_ediciones = null;
            ep.calculado = false;
            context.SaveChanges();

            //Remover registros del Examen
            long[] idsResulExamen = context.Resultado_Examen_Persona_Proceso.Where(f => f.id_examen_persona == personExamId).Select(f => f.id_resultado_examen_persona).ToArray();

            if (idsResulExamen.Length > 0)
            {
                var varCleaver = context.Cleaver_Resultados_Examen.Where(f => idsResulExamen.Contains(f.id_resultado_examen_persona));
                context.Cleaver_Resultados_Examen.RemoveRange(varCleaver);
                
                var varTestAnswer = context.Respuestas_examen_persona.Where(f => f.id_examen_persona == personExamId);
                context.Respuestas_examen_persona.RemoveRange(varTestAnswer);
                
                var varScaleResults = context.Resultado_Examen_Persona_Proceso.Where(f => f.id_examen_persona == personExamId);
                context.Resultado_Examen_Persona_Proceso.RemoveRange(varScaleResults);
                
                var varTestSection = context.Examen_Seccion_Contestada.Where(f => f.id_examen_persona == personExamId);
                context.Examen_Seccion_Contestada.RemoveRange(varTestSection);
                
                var varTestIndicators = context.Indicadores.Where(f => f.id_examen_persona == personExamId);
                context.Indicadores.RemoveRange(varTestIndicators);
                
                context.SaveChanges();
            }
        }
    }
}
