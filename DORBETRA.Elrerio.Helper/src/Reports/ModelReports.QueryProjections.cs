/*
 * Projection helpers for ModelReports that reshape query rows (dynamic objects or DataRows) into
 * report objects. Text is shortened through SubstrText, nullable section scores go through cInt,
 * and encrypted names are decoded with Encryption.Decrypt. The small scope classes hold state that
 * projection methods read: the exam identifiers and owning model, questionnaire ids, a shared K
 * value, and a temporary DataTable. ScoreProjections works as follows: two DataRow sets are
 * matched on RowNumber and bundled by PairRows, the pair is matched to Var_Psicometricas by
 * id_var_psicometrica, and CreateVariableScore builds the combined score.
 */
using DORBETRA.Elrerio.Helper.Classes.Entitys.Reports;
using DORBETRA.Elrerio.Utility;

using System;
using System.Data;
namespace DORBETRA.Elrerio.Helper.Models.Reports
{
    public partial class ModelReports : BaseModel
    {
        private Classes.Entitys.Reports.Interpretations CreateInterpretationCategory2(dynamic p) { return new Classes.Entitys.Reports.Interpretations() { categoria = 2, texto = SubstrText((string)p.texto) }; }
        private Classes.Entitys.Reports.Interpretations CreateInterpretationCategory3(dynamic p) { return new Classes.Entitys.Reports.Interpretations() { categoria = 3, texto = SubstrText((string)p.texto) }; }
        /// <summary>
        /// Uses texto2 when it is not null and falls back to texto1 otherwise. If both are null,
        /// SubstrText receives null.
        /// </summary>
        private dynamic CreateCategoryText2(dynamic p) { return new { categoria = 2, texto = SubstrText((string)(p.texto2 ?? p.texto1)) }; }
        private dynamic CreateCategoryText3(dynamic p) { return new { categoria = 3, texto = SubstrText((string)(p.texto2 ?? p.texto1)) }; }
        /// <summary>
        /// Each section is cast to int? before cInt, so a null column reaches cInt as null and is
        /// not rejected by the cast.
        /// </summary>
        private dynamic CreateSectionScores(dynamic p) { return new { SeccionA = cInt((int?)p.SeccionA), SeccionB = cInt((int?)p.SeccionB), SeccionC = cInt((int?)p.SeccionC), SeccionD = cInt((int?)p.SeccionD), SeccionE = cInt((int?)p.SeccionE) }; }
        /// <summary>
        /// Values are copied into typed locals first. This lets GetDisfuncional bind to typed
        /// arguments and gives the anonymous result fixed property types. Every row gets the same
        /// 50–65 band.
        /// </summary>
        private dynamic CreateVariableRange(dynamic p)
        {
            // id_var_psicometrica must not be null, because converting a null dynamic value to int
            // throws. The other values may be null.
            int id_var_psicometrica = p.id_var_psicometrica;
            string codigo = p.codigo;
            int? rango_persona = p.rango_persona;
            string tipo = p.tipo;
            int? posicionamiento = p.posicionamiento;
            int? disfuncional = GetDisfuncional(rango_persona, id_var_psicometrica, tipo);
            return new { id_var_psicometrica, codigo, rango_persona, tipo, posicionamiento, minimo = 50, maximo = 65, disfuncional };
        }
        /// <summary>
        /// Holds the identifiers of one exam together with the ModelReports instance that
        /// projections call back into.
        /// </summary>
        private sealed class ExamScope
        {
            public string TestCode;
            public int id_prueba;
            public int PersonProcessID;
            public long id_examen_persona;
            public ModelReports model;
        }
        private sealed class QuestionnaireScope
        {
            public int[] id_cuestionario;
            public ModelReports.ExamScope examScope;
        }
        /// <summary>
        /// valorK is the same for every row projected through one instance.
        /// </summary>
        private sealed class FactorKScope
        {
            public int? valorK;
            public ModelReports.QuestionnaireScope questionnaireScope;
            /// <summary>
            /// Calls getNaturalOrFactorK twice with the same inputs, changing only the final flag:
            /// true gives Natural and false gives FactorK. The model is reached through
            /// questionnaireScope.examScope, so both must be set before this runs.
            /// </summary>
            internal dynamic CreateFactorKScore(dynamic p)
            {
                string codigo = p.codigo;
                int? NaturalK = p.NaturalK;
                int? ValorT = p.ValorT;
                string tipo = p.tipo;
                int? posicionamiento = p.posicionamiento;
                ModelReports model = questionnaireScope.examScope.model;
                return new { codigo, Natural = model.getNaturalOrFactorK(codigo, NaturalK, valorK, true), FactorK = model.getNaturalOrFactorK(codigo, NaturalK, valorK, false), NaturalK, valorK, ValorT, Clasificacion = model.getClasificacion(tipo), posicionamiento };
            }
        }
        private sealed class SectionTableScope
        {
            public DataTable dtTemp;
            /// <summary>
            /// Every projected row copies A–E from the first row of dtTemp. dtTemp must have at
            /// least one row, or Rows[0] throws.
            /// </summary>
            internal dynamic CreateSectionRow(dynamic p) { return new { Puntaje_Natural = (int?)p.Puntaje_Natural, percentil = (int?)p.percentil, rango = (int?)p.rango, A = dtTemp.Rows[0]["A"], B = dtTemp.Rows[0]["B"], C = dtTemp.Rows[0]["C"], D = dtTemp.Rows[0]["D"], E = dtTemp.Rows[0]["E"] }; }
        }
        [Serializable]
        private sealed partial class ScoreProjections
        {
            /// <summary>
            /// Has no instance state, so this one shared instance can serve every query.
            /// </summary>
            public static readonly ModelReports.ScoreProjections Instance = new ModelReports.ScoreProjections();

            internal dynamic DecryptScoreName(dynamic p)
            {
                return new { nombre = Encryption.Decrypt((string)p.nombre), Puntos = (int?)p.Puntos, Percentil = (int?)p.Percentil, Rango = (int?)p.Rango };
            }
            /// <summary>
            /// Both row-number readers use non-nullable Field&lt;int&gt;, which throws if RowNumber
            /// is DBNull.
            /// </summary>
            internal int GetFirstRowNumber(DataRow vT1)
            {
                return vT1.Field<int>("RowNumber");
            }
            internal int GetSecondRowNumber(DataRow vT2)
            {
                return vT2.Field<int>("RowNumber");
            }
            internal dynamic PairRows(DataRow vT1, DataRow vT2)
            {
                return new { vT1, vT2 };
            }
            /// <summary>
            /// Returns the same key as GetVariableId, so a pair can be matched to its
            /// Var_Psicometricas entry.
            /// </summary>
            internal int GetPairVariableId(dynamic a)
            {
                DataRow vT2 = a.vT2;
                return vT2.Field<int>("id_var_psicometrica");
            }
            internal int GetVariableId(Var_Psicometricas VP)
            {
                return VP.id_var_psicometrica;
            }
            internal dynamic CreateVariableScore(dynamic a, Var_Psicometricas VP)
            {
                DataRow vT1 = a.vT1;
                DataRow vT2 = a.vT2;
                string nombre = VP.nombre;
                // aciertos and aciertosTotales read the same column. Null hit, answer and value
                // columns become 0.
                int? aciertos = vT2.Field<int?>("aciertos") ?? 0;
                int? nrespuestas = vT1.Field<int?>("nrespuestas") ?? 0;
                int? aciertosTotales = vT2.Field<int?>("aciertos") ?? 0;
                // Errors are answers minus hits. For example, 20 answers and 14 hits give 6
                // errors. If the hits column is null, 20 answers give 20 errors.
                int? errores = nrespuestas - aciertosTotales;
                int? puntos = vT2.Field<int?>("valor") ?? 0;
                // rango_persona and RowNumber are read as non-nullable, so DBNull in either
                // throws.
                return new { nombre, aciertos, errores, puntos, rango = vT2.Field<int>("rango_persona"), RowNumber = vT1.Field<int>("RowNumber") };
            }
            internal dynamic DecryptVariableScore(dynamic p)
            {
                return new { nombre = Encryption.Decrypt((string)p.nombre), aciertos = (int?)p.aciertos, errores = (int?)p.errores, puntos = (int?)p.puntos, rango = (int)p.rango, RowNumber = (int)p.RowNumber };
            }
            internal dynamic DecryptHitScore(dynamic p)
            {
                // Keeps the same property names as DecryptVariableScore but sets errores and
                // puntos to 0 and RowNumber to null, because a hit-only row has no source for
                // them.
                return new { nombre = Encryption.Decrypt((string)p.nombre), aciertos = (int?)p.aciertos, errores = 0, puntos = 0, rango = (int?)p.rango, RowNumber = (int?)null };
            }
            internal int? GetScoreRowNumber(dynamic p)
            {
                return (int?)p.RowNumber;
            }
            /// <summary>
            /// Every numeric column is read as non-nullable int, so DBNull in any of them throws.
            /// </summary>
            internal dynamic CreateRowScore(DataRow T7)
            {
                return new { nombre = T7.Field<string>("nombre"), aciertos = T7.Field<int>("aciertos"), errores = T7.Field<int>("errores"), puntos = T7.Field<int>("puntos"), rango = T7.Field<int>("rango") };
            }
            internal dynamic DecryptRangeScore(dynamic p)
            {
                return new { nombre = Encryption.Decrypt((string)p.nombre), puntos = (int?)p.puntos, rango = (int?)p.rango };
            }
            internal dynamic DecryptNormalScore(dynamic p)
            {
                return new { nombre = Encryption.Decrypt((string)p.nombre), puntaje_natural = (int?)p.puntaje_natural, puntaje_normal = (int?)p.puntaje_normal, rango = (int?)p.rango };
            }
            internal dynamic DecryptPositionScore(dynamic p)
            {
                return new { nombre = Encryption.Decrypt((string)p.nombre), aciertos = (int?)p.aciertos, errores = (int?)p.errores, puntos = (int?)p.puntos, rango = (int?)p.rango, posicionamiento = (int?)p.posicionamiento };
            }
            /// <summary>
            /// Produces the same properties and values as DecryptPositionScore.
            /// </summary>
            internal dynamic DecryptPositionScoreAlternate(dynamic p)
            {
                return new { nombre = Encryption.Decrypt((string)p.nombre), aciertos = (int?)p.aciertos, errores = (int?)p.errores, puntos = (int?)p.puntos, rango = (int?)p.rango, posicionamiento = (int?)p.posicionamiento };
            }
            internal int? GetPositioning(dynamic p)
            {
                return (int?)p.posicionamiento;
            }
            /// <summary>
            /// Unlike GetPositioning, this reads a non-nullable int and throws on DBNull.
            /// </summary>
            internal int GetRowPositioning(DataRow T1)
            {
                return T1.Field<int>("posicionamiento");
            }
            internal dynamic CreateFactorRow(DataRow T1)
            {
                // Natural and FactorK are read as decimal?, while NaturalK and ValorT stay int?.
                return new { codigo = T1.Field<string>("codigo"), Natural = T1.Field<decimal?>("Natural"), FactorK = T1.Field<decimal?>("FactorK"), NaturalK = T1.Field<int?>("NaturalK"), ValorT = T1.Field<int?>("ValorT"), Clasificacion = T1.Field<string>("Clasificacion") };
            }
        }
    }
}
