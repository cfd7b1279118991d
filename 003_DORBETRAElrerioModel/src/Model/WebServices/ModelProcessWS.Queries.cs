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
                var u = (from G in context.Codigos_Guids
                         join U in context.Usuario on G.id_usuario equals U.id_usuario
                         join P in context.Persona on U.id_persona equals P.id_persona
                         where G.codigo_guid == key && G.bit_activo == true && U.bit_activo == true
                         select new { U.id_usuario, U.id_empresa, P.id_persona, P.primer_nombre, P.apellido_paterno }).FirstOrDefault();
                if (u == null) return null;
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
                return (from P in context.Persona
                        join PP in context.Persona_Proceso on P.id_persona equals PP.id_persona
                        join PU in context.Puesto on PP.id_puesto equals PU.id_puesto into pus
                        from PU in pus.DefaultIfEmpty()
                        where P.identificador_personal == identifier && (P.id_empresa == companyId || P.id_empresa == corporativeId)
                        select new
                        {
                            P, PP.id_persona_proceso, JobPosition = PU.nombre,
                            Psi = context.Indicadores_Psicometria.Where(f => f.id_persona_proceso == PP.id_persona_proceso).Select(f => (double?)f.rendimiento).FirstOrDefault(),
                            Comp = context.Indicadores_Competencias.Where(f => f.id_persona_proceso == PP.id_persona_proceso).Select(f => f.rendimiento).FirstOrDefault(),
                            Tests = (from PPE in context.Persona_Proceso_Examen
                                     join EP in context.Examen_persona on PPE.id_examen_persona equals EP.id_examen_persona
                                     join C in context.Cuestionario on EP.id_cuestionario equals C.id_cuestionario
                                     join T in context.Prueba on C.id_prueba equals T.id_prueba
                                     where PPE.id_persona_proceso == PP.id_persona_proceso
                                     select T.abreviatura).ToList()
                        }).ToList()
                       .Select(f => new CandidateResult
                       {
                           PersonProcessId = f.id_persona_proceso,
                           NameFirst = sDecrypt(f.P.primer_nombre),
                           NameSecond = sDecrypt(f.P.segundo_nombre),
                           LastnameFirst = sDecrypt(f.P.apellido_paterno),
                           LastnameSecod = sDecrypt(f.P.apellido_materno),
                           YieldPsi = f.Psi ?? 0,
                           YieldComp = ConvertDecimalToDouble(f.Comp),
                           Tests = string.Join("|", f.Tests),
                           JobPosition = f.JobPosition
                       }).ToList();
            }
        }

        /// <summary>
        /// Resultados por variable de las pruebas psicométricas del proceso
        /// </summary>
        public static List<PsychometricResult> PsychometricResults(int personProcessId)
        {
            using (PyxoomDataContext context = new PyxoomDataContext())
            {
                return (from R in context.Resultado_Examen_Persona_Proceso
                        join V in context.Var_Psicometricas on R.id_var_psicometrica equals V.id_var_psicometrica
                        join T in context.Prueba on V.id_prueba equals T.id_prueba
                        where R.id_persona_proceso == personProcessId
                        orderby T.id_prueba, V.posicionamiento
                        select new PsychometricResult { TestId = T.id_prueba, VarPsiId = V.id_var_psicometrica, TestCode = T.abreviatura, VarPsiCode = V.codigo, Value = R.valor ?? 0 }).ToList();
            }
        }
    }
}
