/*
 * Routes a test code to the calculation for that test and runs it against the database. P1 goes
 * through PsychometricCleaverModel, which converts raw values into percentiles in code and may
 * reset the exam for a retake. Every other code opens a short-lived Entities context and makes a
 * single call to that test's Save procedure; P5, P9 and P15 first read and decrypt the person's
 * birth date. The class keeps no state of its own, so callers can call these methods in any order,
 * but the dispatcher always reads the TP company parameter before it runs any test.
 */
using System.Data.SqlTypes;
using System;
using System.Linq;
using DORBETRA.Elrerio.Utility;

namespace DORBETRA.Elrerio.Helper.Models
{
    /// <summary>
    /// There are no fields here; each public method creates and disposes its own Entities context,
    /// so pending changes from one call never carry over into another.
    /// </summary>
    public static class PsychometricModel
    {
        /// <summary>
        /// Unknown codes do nothing. The performance cap is read before dispatch, so a missing or
        /// duplicate TP parameter throws even for tests that never use it.
        /// </summary>
        public static void CalculatePsychometricTest(int personProcessId, int examId, string abreviatura, int companyId)
        {
            int utilidadRendimiento = ObtenerTopeRendimiento(companyId);

            // Matching uses exact, case-sensitive string comparison, so a code such as "p1" or "P1
            // " matches no case and returns without calculating anything.
            switch (abreviatura)
            {
                // No language is passed from here, so the optional parameter sets languageId to 1
                // for the Cleaver indicators on this path.
                case "P1":
                    CalculateP1Results(personProcessId, examId, companyId);
                    break;

                case "P2":
                    CalculateP2Results(personProcessId, examId);
                    break;

                case "P3":
                    CalculateP3Results(personProcessId, examId);
                    break;

                case "P4":
                    CalculateP4Results(personProcessId, examId);
                    break;

                case "P5":
                    CalculateP5Results(personProcessId, examId);
                    break;

                case "P6":
                    CalculateP6Results(personProcessId, examId);
                    break;

                case "P7":
                    CalculateP7Results(personProcessId, examId);
                    break;

                case "P8":
                    CalculateP8Results(personProcessId, examId);
                    break;

                case "P9":
                    CalculateP9Results(personProcessId, examId);
                    break;

                case "P10":
                    CalculateP10Results(personProcessId, examId);
                    break;

                case "P11":
                    CalculateP11Results(personProcessId, examId);
                    break;

                case "P12":
                    CalculateP12Results(personProcessId, examId);
                    break;
                case "P13":
                    CalculateP13Results(personProcessId, examId);
                    break;
                case "P14":
                    CalculateP14Results(personProcessId, examId);
                    break;
                case "P15":
                    CalculateP15Results(personProcessId, examId);
                    break;
                // CalculateP16Results takes long ids, so the int arguments widen implicitly; no
                // cast is needed.
                case "P16":
                    CalculateP16Results(personProcessId, examId);
                    break;
            }
        }

        /// <summary>
        /// The lookup uses a context of its own, separate from the one the test calculation opens
        /// later, so a failure here throws before any test work starts.
        /// </summary>
        public static int ObtenerTopeRendimiento(int CompanyId)
        {
            // The initial 0 is only a placeholder, because every failure in the query or the parse
            // throws instead of returning it; a returned 0 means the stored value really was 0.
            int result = 0;
            using (Entities Entidades = new Entities())
            {
                // The parameter name is stored encrypted, so the lookup compares against the
                // encrypted name. Single throws unless exactly one row matches, and int.Parse
                // throws if the decrypted value is not numeric.
                result = int.Parse(Encryption.Decrypt(Entidades.Empresa_Parametros_Empresa
                    .Join(Entidades.Parametros_Empresa, p => p.id_parametro, pe => pe.id_parametro, (p, pe) => new { p = p, pe = pe })
                    .Where(h => h.pe.nombre_parametro == Encryption.Encrypt("TP") && h.p.id_empresa == CompanyId)
                    .Select(h => h.p.valor).Single()));
            }
            return result;
        }

        /// <summary>
        /// P1 is the only test computed in code. A false result means the profile is judged
        /// unusable, and the exam is reset for a retake.
        /// </summary>
        public static void CalculateP1Results(int personProcessId, int examId, int companyId, int languageId = 1)
        {
            // This context is handed to CalculateResults. That method still opens separate
            // short-lived contexts for the P1 procedure and the indicator procedure, so work
            // happens on both this context and those.
            using (Entities PyxoomEntities = new Entities())
            {
                var psychoCleaverModel = new PsychometricCleaverModel();

                // The same context is shared by the calculation and the reset, so pending
                // percentile changes and the reset go through one context.
                if (!psychoCleaverModel.CalculateResults(PyxoomEntities, companyId, personProcessId, examId, languageId))
                {
                    // When the exam has already been answered twice, this call changes nothing,
                    // and the false result from the calculation then has no further effect here.
                    psychoCleaverModel.UpdateExamReapplyCleaver(PyxoomEntities, personProcessId, examId);
                }
            }
        }

        /// <summary>
        /// Like the other plain wrappers, this reads nothing back from the procedure; once the call
        /// returns, the context is disposed and the method ends.
        /// </summary>
        public static void CalculateP2Results(int personProcessId, int examId)
        {
            using (Entities PyxoomEntities = new Entities())
            {
                PyxoomEntities.Resultado_Examen_Persona_SaveP2_SP(examId, personProcessId);
            }
        }

        public static void CalculateP3Results(int personProcessId, int examId)
        {
            using (Entities PyxoomEntities = new Entities())
            {
                PyxoomEntities.Resultado_Examen_Persona_SaveP3_SP(examId, personProcessId);
            }
        }

        public static void CalculateP4Results(int personProcessId, int examId)
        {
            using (Entities PyxoomEntities = new Entities())
            {
                PyxoomEntities.Resultado_Examen_Persona_SaveP4_SP(examId, personProcessId);
            }
        }

        /// <summary>
        /// The decryption and the procedure call share one context, so the birth date is read in
        /// the same unit of work that then runs the Save procedure.
        /// </summary>
        public static void CalculateP5Results(int personProcessId, int examId)
        {
            using (Entities PyxoomEntities = new Entities())
            {
                // P5, P9 and P15 need the decrypted birth date, presumably for age-based scoring
                // inside the procedure; only the plaintext value is passed on.
                string originalBirthDate = GetDecryptedBirthDate(PyxoomEntities, personProcessId);
                // The procedure receives the decrypted plaintext string, not the stored value, and
                // it gets the same examId/personProcessId order as P2.
                PyxoomEntities.Resultado_Examen_Persona_SaveP5_SP(examId, personProcessId, originalBirthDate);
            }
        }

        public static void CalculateP6Results(int personProcessId, int examId)
        {
            using (Entities PyxoomEntities = new Entities())
            {
                PyxoomEntities.Resultado_Examen_Persona_SaveP6_SP(examId, personProcessId);
            }
        }

        public static void CalculateP7Results(int personProcessId, int examId)
        {
            using (Entities PyxoomEntities = new Entities())
            {
                PyxoomEntities.Resultado_Examen_Persona_SaveP7_SP(examId, personProcessId);
            }
        }

        public static void CalculateP8Results(int personProcessId, int examId)
        {
            using (Entities PyxoomEntities = new Entities())
            {
                PyxoomEntities.Resultado_Examen_Persona_SaveP8_SP(examId, personProcessId);
            }
        }

        public static void CalculateP9Results(int personProcessId, int examId)
        {
            using (Entities PyxoomEntities = new Entities())
            {
                // Same steps as P5: decrypt the birth date on this context, then pass it as the
                // third argument.
                string originalBirthDate = GetDecryptedBirthDate(PyxoomEntities, personProcessId);
                PyxoomEntities.Resultado_Examen_Persona_SaveP9_SP(examId, personProcessId, originalBirthDate);
            }
        }

        public static void CalculateP10Results(int personProcessId, int examId)
        {
            using (Entities PyxoomEntities = new Entities())
            {
                PyxoomEntities.Resultado_Examen_Persona_SaveP10_SP(examId, personProcessId);
            }
        }

        public static void CalculateP11Results(int personProcessId, int examId)
        {
            using (Entities PyxoomEntities = new Entities())
            {
                PyxoomEntities.Resultado_Examen_Persona_SaveP11_SP(examId, personProcessId);
            }
        }
        public static void CalculateP12Results(int personProcessId, int examId)
        {
            using (Entities PyxoomEntities = new Entities())
            {
                PyxoomEntities.Resultado_Examen_Persona_SaveP12_SP(examId, personProcessId);
            }
        }
        public static void CalculateP13Results(int personProcessId, int examId)
        {
            using (Entities PyxoomEntities = new Entities())
            {
                PyxoomEntities.Resultado_Examen_Persona_SaveP13_SP(examId, personProcessId);
            }
        }
        public static void CalculateP14Results(int personProcessId, int examId)
        {
            using (Entities PyxoomEntities = new Entities())
            {
                PyxoomEntities.Resultado_Examen_Persona_SaveP14_SP(examId, personProcessId);
            }
        }
        public static void CalculateP15Results(int personProcessId, int examId)
        {
            using (Entities PyxoomEntities = new Entities())
            {
                string originalBirthDate = GetDecryptedBirthDate(PyxoomEntities, personProcessId);
                PyxoomEntities.Resultado_Examen_Persona_SaveP15_SP(examId, personProcessId, originalBirthDate);
            }
        }
        /// <summary>
        /// The long parameters let callers that hold long ids call this method directly, while the
        /// dispatcher's int values still fit.
        /// </summary>
        public static void CalculateP16Results(long personProcessId, long examId)
        {
            using (Entities PyxoomEntities = new Entities())
            {
                // This overload takes long ids and passes the person process first, the reverse of
                // the other Save procedures.
                PyxoomEntities.Resultado_Examen_Persona_SaveP16_SP(personProcessId, examId);
            }
        }

        /// <summary>
        /// The test code goes to the procedure unchanged, with no check against the dispatcher's
        /// codes, and this path never calls CalculateResults, so the Cleaver flat-profile retake
        /// logic does not run on a recalculation.
        /// </summary>
        public static void RecalculateResults(int personProcessId, string testCode)
        {
            using (Entities PyxoomEntities = new Entities())
            {
                string originalBirthDate = GetDecryptedBirthDate(PyxoomEntities, personProcessId);
                // The birth date is decrypted for every test code, whether or not that test uses
                // it.
                PyxoomEntities.Persona_Proceso_RecalculateResults_SP(personProcessId, testCode, originalBirthDate);
            }
        }

        /// <summary>
        /// This runs the general indicator procedure with only the exam and the process; the P1
        /// path instead calls the Cleaver indicator procedure, which also takes language and
        /// company.
        /// </summary>
        public static void CalculateExamResults(int personProcessId, int examId)
        {
            using (Entities PyxoomEntities = new Entities())
            {
                PyxoomEntities.Resultado_Examen_Persona_CalculateIndicators_SP(examId, personProcessId);
            }
        }

        /// <summary>
        /// The caller's context is reused rather than a new one, so the birth date is read through
        /// the same connection scope as the procedure that follows.
        /// </summary>
        private static string GetDecryptedBirthDate(Entities con, int personProcessId)
        {
            // FirstOrDefault yields null when the process has no person, and that null is passed
            // to Decrypt.
            var birthDate = (from P in con.Persona
                             join PP in con.Persona_Proceso on P.id_persona equals PP.id_persona
                             where PP.id_persona_proceso == personProcessId
                             select P.fecha_nacimiento
                       ).FirstOrDefault();
            
            // Whatever Decrypt returns is passed straight to the procedures as a string, with no
            // parsing or validation.
            return Encryption.Decrypt(birthDate);
        }
    }
}
