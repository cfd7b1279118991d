/*
 * Converts raw Cleaver exam scores into normalized values, and resets Cleaver exams so they can be
 * taken again. Normalization rows from Cleaver_Tablas_Normalizacion are grouped by calculation
 * type and psychometric variable. Each group becomes a chain of straight-line segments, cached per
 * model instance. Each raw value is mapped to a Y through its own type's chain, then back to an X
 * through the shared chain keyed 4.0. CalculateResults stores both numbers per result row, runs a
 * profile check and a spread check over the Total values, then calls the indicator stored
 * procedure. The reapply path clears an exam's answers and results and marks the process as
 * started again.
 */
namespace DORBETRA.Elrerio.GestionInteractive.Models.Evaluation {
    using System;
    using System.Collections.Generic;
    using System.Data.Entity.Validation;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Web;

    using DORBETRA.Elrerio.GestionInteractive.Classes;
    using DORBETRA.Elrerio.GestionInteractive.CrystalReports;
    using DORBETRA.Elrerio.GestionInteractive.Models;

    internal partial class PsychometricCleaverModel {
        /// <summary>
        /// Largest allowed gap between any two Total scores; a gap above it makes CalculateResults
        /// return true.
        /// </summary>
        private const double CLEAVER_FLAT_RESULT = 20;
        private const double CLEAVER_MEDIA = 50;

        /// <summary>
        /// Cache of segment tables keyed "type.variable", with null variables read as 0. Row i
        /// holds a CleaverValueRange in column 0 and its LineFunction in column 1. It is filled on
        /// the first lookup and reloaded while it stays empty.
        /// </summary>
        private Dictionary<string, object[,]> _valueKeys;

        internal bool CalculateResults(Entities context, int companyId, int personProcessId, long examId, int languageId) {
            try {
                var resExamByState = context.Resultado_Examen_Persona_SaveP1_SP(examId, personProcessId).ToList();

                var x = 0.0;
                var y = 0.0;
                // Holds the mapped X of the Total rows in the order the procedure returns them;
                // the spread check reads all four slots, so fewer Total rows leave zeros in it.
                var z = new double[4];
                var i = 0;
                foreach (var resExamPer in resExamByState) {
                    var typeOperacion = resExamPer.id_tipo_calculo_cleaver.Value;
                    var variableCalculoId = resExamPer.id_var_psicometrica;
                    var resultadoExamenId = resExamPer.id_resultado_examen_persona;

                    x = resExamPer.valor.Value;
                    // First pass: find the segment of this row's own table whose X range contains
                    // the raw value, then read its Y.
                    var lf = this.getFunctionByX(context, typeOperacion, variableCalculoId, x);

                    y = Math.Round(lf.GetY(x), 2);
                    // Second pass: every row goes back through table 4.0 (HF with variable
                    // Percentil), this time searched by Y, and the X found there is what gets
                    // stored as the percentile.
                    lf = this.getFunctionByY(context, 4, 0, y);

                    x = Math.Round(lf.GetX(y), 2);

                    if (typeOperacion == (int)CleaverValues.TypeOperation.Total) {
                        z[i] = x;
                        i++;
                    }

                    // The final X is saved as percentil_valor and the intermediate Y as
                    // porcentaje_valor.
                    this.SaveCleaverPercentiles(context, personProcessId, resultadoExamenId, x, y);
                }

                var flat = this.CleaverCheckFlatProfile(context, examId, personProcessId);
                // When the profile check reports true, the method returns false at once, skipping
                // both the spread check and the indicator procedure.
                if (flat) {
                    return !flat;
                }

                // Compares all six pairs of the four Total values; the break ends the inner loop
                // and the !flat condition ends the outer one. Example: z = {40, 55, 62, 48} gives
                // |40 − 62| = 22 > 20, so the method returns true.
                for (i = 0; i < 3 && !flat; i++) {
                    for (var j = i + 1; j < 4; j++) {
                        if (Math.Abs(z[i] - z[j]) > CLEAVER_FLAT_RESULT) {
                            flat = true;
                            break;
                        }
                    }
                }

                // Indicators are computed only after every percentile above has been saved.
                context.Resultado_Examen_Persona_CleaverCalcularIndicadores_SP(languageId, personProcessId, examId, companyId);

                return flat;
            } catch (Exception e) {
                // Any failure, including a key missing from the cache, is written to CleaverLog
                // with the exception message and reported as false; examId is narrowed to int for
                // the log row.
                CleaverLog cLog;

                cLog = new CleaverLog();
                cLog.id_empresa = companyId;
                cLog.id_Persona_Proceso = personProcessId;
                cLog.id_examen = (int)examId;
                cLog.Fecha = DateTime.Now;
                cLog.Mensaje = e.Message;

                context.CleaverLog.Add(cLog);
                context.SaveChanges();

                return false;
            }
        }

        /// <summary>
        /// Builds one segment table per distinct key. For n points the array has n rows, but only
        /// rows 0 to n-2 are filled, each joining point i-1 to point i. The last row stays null,
        /// which is why both lookups stop one row early. Points arrive sorted by variable_valor, so
        /// segments run in ascending X.
        /// </summary>
        private void loadFunctions(Entities context) {
            this._valueKeys = new Dictionary<string, object[,]>();

            var keys = this.GetCleaverNormalizationPairKeys(context);

            foreach (var key in keys) {
                var id1 = key.Id;
                var id2 = key.Id2;
                var values = this.GetCleaverNormalizationPairValuesByKey(context, id1, id2);
                var valuesCount = values.Count;

                var valueKey = new object[valuesCount, 2];
                for (var i = 1; i < valuesCount; i++) {
                    var from1 = values[i - 1];
                    var to2 = values[i];

                    var cleaverValue = new CleaverValueRange();
                    cleaverValue.from1.X = from1.ValueInt;
                    cleaverValue.from1.Y = from1.ValueDouble;
                    cleaverValue.to2.X = to2.ValueInt;
                    cleaverValue.to2.Y = to2.ValueDouble;

                    var lf = new LineFunction(cleaverValue.from1, cleaverValue.to2);
                    lf.CalculateMB();
                    valueKey[i - 1, 0] = cleaverValue;
                    valueKey[i - 1, 1] = lf;
                }

                // Keys come from a Distinct query, so Add meets no duplicate.
                this._valueKeys.Add(id1 + "." + id2, valueKey);
            }
        }

        /// <summary>
        /// Returns the first segment whose closed X interval contains valueX, so a value on a
        /// shared boundary takes the earlier segment. A key absent from the cache throws
        /// KeyNotFoundException.
        /// </summary>
        private LineFunction getFunctionByX(Entities context, int cleaverTypeOp, int cleaverPsychoVar, double valueX) {
            if (this._valueKeys == null || this._valueKeys.Count < 1) {
                this.loadFunctions(context);
            }

            var valueKeyF = this._valueKeys[cleaverTypeOp + "." + cleaverPsychoVar];
            for (var i = 0; i < valueKeyF.GetLength(0) - 1; i++) {
                var val = (CleaverValueRange)valueKeyF[i, 0];
                if (valueX >= val.from1.X && valueX <= val.to2.X) {
                    return (LineFunction)valueKeyF[i, 1];
                }
            }

            // Returned when no segment covers the value, including tables with fewer than two
            // points.
            return new LineFunction(0, 0, 1, 1);
        }

        /// <summary>
        /// Same search on Y. It only matches segments where from1.Y ≤ valueY ≤ to2.Y, so it depends
        /// on Y rising along each segment.
        /// </summary>
        private LineFunction getFunctionByY(Entities context, int cleaverTypeOp, int cleaverPsychoVar, double valueY) {
            if (this._valueKeys == null || this._valueKeys.Count < 1) {
                this.loadFunctions(context);
            }

            var valueKeyF = this._valueKeys[cleaverTypeOp + "." + cleaverPsychoVar];
            for (var i = 0; i < valueKeyF.GetLength(0) - 1; i++) {
                var val = (CleaverValueRange)valueKeyF[i, 0];
                if (valueY >= val.from1.Y && valueY <= val.to2.Y) {
                    return (LineFunction)valueKeyF[i, 1];
                }
            }

            return new LineFunction(0, 0, 1, 1);
        }

        /// <summary>
        /// Upserts the Cleaver result for one exam-result row. Every existing row for that id is
        /// overwritten; otherwise a new row is added. Both branches are committed by the final
        /// SaveChanges.
        /// </summary>
        private void SaveCleaverPercentiles(Entities context, int PersonProcessID, long resultExamId, double percentil,
            double percent) {
            var Cleaver_Resultados_Examen = context.Cleaver_Resultados_Examen.Where(f => f.id_resultado_examen_persona == resultExamId);
            if (Cleaver_Resultados_Examen.Count() > 0) {
                foreach (var result in Cleaver_Resultados_Examen) {
                    result.percentil_valor = percentil;
                    result.porcentaje_valor = percent;
                }

                context.SaveChanges();
            } else {
                var resultExam = new Cleaver_Resultados_Examen();
                resultExam.id_persona_proceso = PersonProcessID;
                resultExam.percentil_valor = percentil;
                resultExam.porcentaje_valor = percent;
                resultExam.id_resultado_examen_persona = resultExamId;

                context.Cleaver_Resultados_Examen.Add(resultExam);
            }

            context.SaveChanges();
        }

        #region REAPLY CLEAVER

        /// <summary>
        /// Reopens an exam only if it exists and has been answered fewer than twice, counting null
        /// as zero. Its answers and results are wiped and the person's process goes back to
        /// Started.
        /// </summary>
        internal void UpdateExamReapplyCleaver(Entities context, int personProcessId, long examId) {
            var examPerson = context.Examen_persona.Where(e => e.id_examen_persona == examId).SingleOrDefault();
            if (examPerson != null) {
                if ((examPerson.veces_contestado ?? 0) < 2) {
                    this.InteractiveCleanTest(context, personProcessId, examPerson.id_examen_persona);

                    var Persona_Proceso = context.Persona_Proceso.Where(p => p.id_persona_proceso == personProcessId).SingleOrDefault();

                    Persona_Proceso.id_estatus_proceso = (int)Classes.Enums.ProcessStatusEnum.Started;
                    context.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Lists the distinct (type, variable) pairs in the normalization table, mapping a null
        /// variable to 0 so it matches the key the lookups build.
        /// </summary>
        private List<IdId> GetCleaverNormalizationPairKeys(Entities context) {
            var q = context.Cleaver_Tablas_Normalizacion.OrderBy(ctn => ctn.id_tipo_calculo_cleaver)
                .ThenBy(ctn => ctn.id_var_psicometrica);

            return q
                .Select(c => new IdId { Id = c.id_tipo_calculo_cleaver, Id2 = c.id_var_psicometrica == null ? 0 : c.id_var_psicometrica.Value })
                .Distinct()
                .ToList();
        }

        /// <summary>
        /// Returns the (variable_valor, porcentaje_tamano) points for one pair, ascending by
        /// variable_valor. The same null-to-0 rule selects rows with no variable when psychoVar is
        /// 0.
        /// </summary>
        private List<IntDouble> GetCleaverNormalizationPairValuesByKey(Entities context, int cleaverCalcType, int psychoVar) {
            var tPairs = context.Cleaver_Tablas_Normalizacion.Where(ctn => ctn.id_tipo_calculo_cleaver == cleaverCalcType &&
                    (ctn.id_var_psicometrica == null ? 0 : ctn.id_var_psicometrica) == psychoVar).OrderBy(ctn => ctn.id_tipo_calculo_cleaver)
                .ThenBy(ctn => ctn.id_var_psicometrica).ThenBy(ctn => ctn.variable_valor);

            return tPairs.Select(c => new IntDouble { ValueInt = c.variable_valor, ValueDouble = c.porcentaje_tamano }).ToList();
        }

        /// <summary>
        /// Resets the exam's flags and commits them first, then deletes dependent rows. The result
        /// ids are read before the deletions because the Cleaver results are found through them.
        /// All removals are committed together, and nothing is removed when the exam has no result
        /// rows. Single throws unless exactly one exam matches.
        /// </summary>
        private void InteractiveCleanTest(Entities context, int personProcessId, long personExamId) {
            var examenpersona = context.Examen_persona.Single(f => f.id_examen_persona == personExamId);
            examenpersona.completada = false;
            examenpersona.activa = true;
            examenpersona.interactive = true;
            examenpersona.fecha_contestado = null;
            examenpersona.contador_ediciones = null;
            examenpersona.calculado = false;

            context.SaveChanges();

            var idsResultadoExamen = context.Resultado_Examen_Persona_Proceso
                                        .Where(f => f.id_examen_persona == personExamId)
                                        .Select(f => f.id_resultado_examen_persona)
                                        .ToArray();

            if (idsResultadoExamen.Length > 0) {
                var Cleaver_Resultados_Examen = context.Cleaver_Resultados_Examen.Where(f => idsResultadoExamen.Contains(f.id_resultado_examen_persona));
                context.Cleaver_Resultados_Examen.RemoveRange(Cleaver_Resultados_Examen);

                var Respuestas_examen_persona = context.Respuestas_examen_persona.Where(f => f.id_examen_persona == personExamId);
                context.Respuestas_examen_persona.RemoveRange(Respuestas_examen_persona);

                var Resultado_Examen_Persona_Proceso = context.Resultado_Examen_Persona_Proceso.Where(f => f.id_examen_persona == personExamId);
                context.Resultado_Examen_Persona_Proceso.RemoveRange(Resultado_Examen_Persona_Proceso);

                var Examen_Seccion_Contestada = context.Examen_Seccion_Contestada.Where(f => f.id_examen_persona == personExamId);
                context.Examen_Seccion_Contestada.RemoveRange(Examen_Seccion_Contestada);

                var Indicadores = context.Indicadores.Where(f => f.id_examen_persona == personExamId);
                context.Indicadores.RemoveRange(Indicadores);

                context.SaveChanges();
            }
        }

        #endregion
    }

    public class CleaverValues {
        internal const int TEST_ID = 1;
        /// <summary>
        /// Total marks the rows whose values feed the spread check; HF with Percentil is the 4.0
        /// table used for the second mapping.
        /// </summary>
        internal enum TypeOperation {
            More = 1,
            Less = 2,
            Total = 3,
            HF = 4
        }

        internal enum PsychometricsVariables {
            Percentil = 0,
            Drive = 1,
            Influence = 2,
            Stainess = 3,
            Compliance = 4
        }
    }

    public class LineFunction {
        private PointD _point1;
        private PointD _point2;

        private double _m;
        private double _b;

        /// <summary>
        /// Slope and intercept stay 0 until CalculateMB is called.
        /// </summary>
        public LineFunction(PointD p1, PointD p2) {
            this._point1 = p1;
            this._point2 = p2;
        }

        public LineFunction(float x1, float y1, float x2, float y2) {
            this._point1.X = x1;
            this._point1.Y = y1;
            this._point2.X = x2;
            this._point2.Y = y2;
        }

        /// <summary>
        /// Computes slope m and intercept b only when x2 &gt; x1; otherwise both keep their
        /// previous values. Example: (10, 30) to (20, 50) gives m = 2 and b = 10, so GetY(15) = 40.
        /// </summary>
        public void CalculateMB() {
            if ((this._point2.X - this._point1.X) > 0.0) {
                // m ecuacion de la linea de points
                this._m = (this._point2.Y - this._point1.Y) / (this._point2.X - this._point1.X);
                // b ecuacion de la linea de points
                this._b = this._point1.Y - this._m * this._point1.X;
            }
        }

        /// <summary>
        /// A zero slope yields the constant b, so a horizontal segment maps every x to its level.
        /// </summary>
        public double GetY(double x) {
            if (this._m != 0) {
                return this._m * x + this._b;
            } else {
                return this._b;
            }
        }

        /// <summary>
        /// Inverts the line for a rising slope: with m = 2 and b = 10, y = 40 gives x = 15. A zero
        /// or negative slope returns 0.
        /// </summary>
        public double GetX(double y) {
            if (this._m > 0) {
                return (y - this._b) / this._m;
            } else {
                return 0.0;
            }
        }
    }
}
