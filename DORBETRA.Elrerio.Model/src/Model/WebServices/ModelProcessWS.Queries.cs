/*
 * Three static read-only queries, each opening its own PyxoomDataContext and disposing it before
 * returning. UserGetInfo resolves an active Guid to its user, CandidateResults lists a person's
 * evaluation processes with their yields and tests, and PsychometricResults lists one process's
 * scores per variable. Stored names go through sDecrypt only after the rows are loaded. The two
 * result queries accept persons belonging either to the company or to its corporative.
 */
using System.Collections.Generic;
using System.Linq;
using DORBETRA.Elrerio.Model;
using DORBETRA.Elrerio.WebServices;

namespace Model.WebServices
{
    public partial class ModelProcessWS
    {
        /// <summary>
        /// Datos del usuario dueño del Guid activo
        /// </summary>
        /// <param name="key">Guid entregado por UserGenerateGuid</param>
        /// <returns>Datos del usuario, null=El Guid no existe o no está activo</returns>
        public static UserInformation UserGetInfo(string key)
        {
            using (PyxoomDataContext context = new PyxoomDataContext())
            {
                // Both the Guid and its user must be active. If several rows match, only the first
                // is used.
                var u = (from G in context.Codigos_Guids
                         join U in context.Usuario on G.id_usuario equals U.id_usuario
                         join P in context.Persona on U.id_persona equals P.id_persona
                         where G.codigo_guid == key && G.bit_activo == true && U.bit_activo == true
                         select new { U.id_usuario, U.id_empresa, P.id_persona, P.primer_nombre, P.apellido_paterno }).FirstOrDefault();
                if (u == null) return null;
                // The user name is the decrypted first name and the decrypted paternal last name,
                // with one space between them.
                return new UserInformation { CompanyId = u.id_empresa, PersonId = u.id_persona, UserId = u.id_usuario, UserName = sDecrypt(u.primer_nombre) + " " + sDecrypt(u.apellido_paterno) };
            }
        }

        /// <summary>
        /// Procesos de evaluación del candidato con su identificador en la empresa o su corporativo
        /// </summary>
        public static List<CandidateResult> CandidateResults(string identifier, int companyId, int corporativeId)
        {
            using (PyxoomDataContext context = new PyxoomDataContext())
            {
                // These (process id, test abbreviation) pairs are loaded once, for every person
                // with this identifier. The Tests string below is then built in memory, with no
                // query per process.
                var tests = (from P in context.Persona
                             join PP in context.Persona_Proceso on P.id_persona equals PP.id_persona
                             join PPE in context.Persona_Proceso_Examen on PP.id_persona_proceso equals PPE.id_persona_proceso
                             join EP in context.Examen_persona on PPE.id_examen_persona equals EP.id_examen_persona
                             join C in context.Cuestionario on EP.id_cuestionario equals C.id_cuestionario
                             join T in context.Prueba on C.id_prueba equals T.id_prueba
                             where P.identificador_personal == identifier
                             select new { PP.id_persona_proceso, T.abreviatura }).ToList();
                // Job position and both indicators are left joins, so a process that lacks them is
                // still listed, with a null position and missing yields.
                return (from P in context.Persona
                        join PP in context.Persona_Proceso on P.id_persona equals PP.id_persona
                        join PU in context.Puesto on PP.id_puesto equals PU.id_puesto into pus
                        from PU in pus.DefaultIfEmpty()
                        join IP in context.Indicadores_Psicometria on PP.id_persona_proceso equals IP.id_persona_proceso into ips
                        from IP in ips.DefaultIfEmpty()
                        join IC in context.Indicadores_Competencias on PP.id_persona_proceso equals IC.id_persona_proceso into ics
                        from IC in ics.DefaultIfEmpty()
                        where P.identificador_personal == identifier && (P.id_empresa == companyId || P.id_empresa == corporativeId)
                        select new
                        {
                            // The cast lets a missing psychometric indicator read as null, which
                            // becomes 0 below. ToList ends the database query, so sDecrypt and the
                            // Tests lookup run in memory. Tests joins the abbreviations with '|':
                            // a process with tests AB and CD gets "AB|CD".
                            PP.id_persona_proceso, P.primer_nombre, P.segundo_nombre, P.apellido_paterno, P.apellido_materno,
                            JobPosition = PU.nombre, Psi = (double?)IP.rendimiento, Comp = IC.rendimiento
                        }).ToList()
                       .Select(f => new CandidateResult
                       {
                           PersonProcessId = f.id_persona_proceso,
                           NameFirst = sDecrypt(f.primer_nombre),
                           NameSecond = sDecrypt(f.segundo_nombre),
                           LastnameFirst = sDecrypt(f.apellido_paterno),
                           LastnameSecod = sDecrypt(f.apellido_materno),
                           YieldPsi = f.Psi ?? 0,
                           YieldComp = ConvertDecimalToDouble(f.Comp),
                           Tests = string.Join("|", tests.Where(t => t.id_persona_proceso == f.id_persona_proceso).Select(t => t.abreviatura)),
                           JobPosition = f.JobPosition
                       }).ToList();
            }
        }

        /// <summary>
        /// Resultados por variable de las pruebas psicométricas del proceso (solo de personas de la empresa o de su corporativo)
        /// </summary>
        public static List<PsychometricResult> PsychometricResults(int personProcessId, int companyId, int corporativeId)
        {
            using (PyxoomDataContext context = new PyxoomDataContext())
            {
                // Rows come ordered by test, then by each variable's position within its test. A
                // null value is reported as 0.
                return (from R in context.Resultado_Examen_Persona_Proceso
                        join V in context.Var_Psicometricas on R.id_var_psicometrica equals V.id_var_psicometrica
                        join T in context.Prueba on V.id_prueba equals T.id_prueba
                        join PP in context.Persona_Proceso on R.id_persona_proceso equals PP.id_persona_proceso
                        join P in context.Persona on PP.id_persona equals P.id_persona
                        where R.id_persona_proceso == personProcessId && (P.id_empresa == companyId || P.id_empresa == corporativeId)
                        orderby T.id_prueba, V.posicionamiento
                        select new PsychometricResult { TestId = T.id_prueba, VarPsiId = V.id_var_psicometrica, TestCode = T.abreviatura, VarPsiCode = V.codigo, Value = R.valor ?? 0 }).ToList();
            }
        }
    }
}
