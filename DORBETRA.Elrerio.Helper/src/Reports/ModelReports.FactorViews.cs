/*
 * Reads one candidate's factor rows from six views and turns them into report rows. Each factor
 * method filters on the shared CandidateId and orders by codigo, then runs the query with a first
 * ToList, decrypts the name column in memory and returns anonymous objects as a List<object>.
 * Results follow whatever CandidateId holds at call time, and a candidate with no rows gets an
 * empty list. A separate method fetches interpretation text from a stored procedure.
 */
using System.Collections.Generic;
using System.Linq;
using DORBETRA.Elrerio.Utility;

namespace DORBETRA.Elrerio.Helper.Models.Reports
{
    public partial class ModelReports : BaseModel
    {
        #region Entity_GirlsModels

        /// <summary>
        /// The first ToList runs the query, so Encryption.Decrypt works on fetched rows and not
        /// inside the query; every row carries the same fixed tipo label, and codigo sets the order
        /// but is not returned.
        /// </summary>
        public List<object> GetPredictiveFactors() =>
            Context.Vis_Factores_Predictivos.Where(w => w.id_persona_proceso == CandidateId)
                .OrderBy(o => o.codigo)
                .Select(p => new { p.nombre, tipo = "Puntucaión Natural", p.Correcion, p.Corregido, p.Rango })
                .ToList()
                .Select(p => new { nombre = Encryption.Decrypt(p.nombre), tipo = "Puntucaión Natural",
                    p.Correcion,
                    p.Corregido,
                    p.Rango })
                .ToList<object>();

        /// <summary>
        /// Only Nombre is decrypted; Natural, Estandar and Centil pass through as fetched.
        /// </summary>
        public List<object> GetSocialWorkFactors() =>
            Context.Vis_Factores_Trabajo_Social.Where(w => w.id_persona_proceso == CandidateId)
                .OrderBy(o => o.codigo)
                .Select(p => new { p.Nombre, p.Natural, p.Estandar, p.Centil })
                .ToList()
                .Select(p =>
                    new { Nombre = Encryption.Decrypt(p.Nombre), p.Natural,
                        p.Estandar,
                        p.Centil })
                .ToList<object>();

        /// <summary>
        /// Returns Rango and Centil beside the decrypted Nombre and the Natural value.
        /// </summary>
        public List<object> GetPeleasFactors() =>
            Context.Vis_Factores_Peleas.Where(w => w.id_persona_proceso == CandidateId)
                .OrderBy(o => o.codigo)
                .Select(p => new { p.Nombre, p.Natural, p.Rango, p.Centil })
                .ToList()
                .Select(p => new { Nombre = Encryption.Decrypt(p.Nombre), p.Natural,
                    p.Rango,
                    p.Centil })
                .ToList<object>();

        /// <summary>
        /// Each row has only three columns, and Tipo_de_Calculo passes through unchanged.
        /// </summary>
        public List<object> GetSafetyFactors() =>
            Context.Vis_Factores_Seguridad.Where(w => w.id_persona_proceso == CandidateId)
                .OrderBy(o => o.codigo)
                .Select(p => new { p.Nombre, p.Natural, p.Tipo_de_Calculo })
                .ToList()
                .Select(p => new { Nombre = Encryption.Decrypt(p.Nombre), p.Natural,
                    p.Tipo_de_Calculo })
                .ToList<object>();

        /// <summary>
        /// Rows carry Decatipo in place of a centile or range.
        /// </summary>
        public List<object> GetFactorAudacity() =>
            Context.Vis_Factores_Audacia.Where(w => w.id_persona_proceso == CandidateId)
                .OrderBy(o => o.codigo)
                .Select(p => new { p.Nombre, p.Natural, p.Decatipo })
                .ToList()
                .Select(p => new { Nombre = Encryption.Decrypt(p.Nombre), p.Natural,
                    p.Decatipo })
                .ToList<object>();

        /// <summary>
        /// Same row shape as GetSocialWorkFactors, but read from Vis_Factores_Chicas.
        /// </summary>
        public List<object> GetGirlsFactors() =>
            Context.Vis_Factores_Chicas.Where(w => w.id_persona_proceso == CandidateId)
                .OrderBy(o => o.codigo)
                .Select(p => new { p.Nombre, p.Natural, p.Estandar, p.Centil })
                .ToList()
                .Select(p =>
                    new { Nombre = Encryption.Decrypt(p.Nombre), p.Natural,
                        p.Estandar,
                        p.Centil })
                .ToList<object>();

        #endregion

        #region Interpretaciones

        /// <summary>
        /// Returns the first string the stored procedure yields for these four arguments; the
        /// result is null when the call returns null (through ?.) or yields no rows (through
        /// FirstOrDefault).
        /// </summary>
        public string GetCompetencesInterviewInterpretationText(int levelID, int competenceID, decimal candidateValue,
            decimal profileValue) =>
            Context.SP_Objn_Intrep_entrevista_competencia_v4(levelID, competenceID, candidateValue, profileValue)?.FirstOrDefault();

        #endregion
    }
}
