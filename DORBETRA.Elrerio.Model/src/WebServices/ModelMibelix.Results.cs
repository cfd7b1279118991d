/*
 * Web-service queries that sign a user in and report a person's psychometric results. LoginDataGet
 * checks the encrypted credentials, account state and expiry, then reads a company setting for how
 * many days something expires. The two result entry points find a person by personal identifier or
 * by encrypted name, throwing code 12 when none is found. Both then share ResultProcessTestsGet,
 * which takes the process id from StatusProcessTestsGet and builds the result from that process's
 * test percentiles.
 */
using System;
using System.Linq;

namespace DORBETRA.Elrerio.Model.WebServices
{
    public partial class ModelMibelix
    {
        /// <summary>
        /// Valida el usuario del web service (activo y vigente) y devuelve sus datos; la vacante es la
        /// vacante por defecto de su empresa
        /// </summary>
        public LoginData LoginDataGet(string userLogin, string userPassword)
        {
            string login = Encrypt(userLogin), pwd = Encrypt(userPassword);
            using (var context = new ElrerioDataContext())
            {
                // Both credentials are compared in encrypted form against the stored columns. A
                // null fecha_expiracion means the account never expires.
                var u = context.Usuario.FirstOrDefault(f => f.login == login && f.password == pwd && f.bit_activo == true && (f.fecha_expiracion == null || f.fecha_expiracion >= DateTime.Now));
                if (u == null)
                    throw new MibelixWSException() { Code = 10, Description = "Usuario o contraseña incorrectos" };

                // The join links each parameter definition to its per-company value. The parameter
                // name is matched in encrypted form, and the stored value is decrypted below.
                var payload = context.Parametros_Empresa.Join(context.Empresa_Parametros_Empresa, pe => pe.id_parametro, epe => epe.id_parametro, (pe, epe) => new { pe, epe })
                    .Where(f => f.epe.id_empresa == u.id_empresa && f.pe.nombre_parametro == Encrypt("expiracion_interactive")).Select(h => h.epe.valor).FirstOrDefault();
                int daysToExpire = 6;
                // On a failed parse TryParse sets daysToExpire to 0. The default of 6 therefore
                // survives only when the company has no such parameter.
                if (payload != null) Int32.TryParse(Decrypt(payload), out daysToExpire);

                return new LoginData
                {
                    IdPerson = u.id_persona,
                    IdUser = u.id_usuario,
                    IdCompany = u.id_empresa,
                    IdEvent = context.Vacante.Where(f => f.id_empresa == u.id_empresa && f.bit_default == true).Select(f => f.id_vacante).FirstOrDefault(),
                    ExpireDays = daysToExpire,
                    UserName = userLogin
                };
            }
        }

        public static ProcessTestResult ResultProcessTests(string cveUser)
        {
            using (var context = new ElrerioDataContext())
            {
                // SingleOrDefault gives 0 when no person matches and throws when several share the
                // identifier.
                var personId = context.Persona.Where(p => p.identificador_personal == cveUser).Select(p => p.id_persona).SingleOrDefault();
                if (personId == 0)
                    throw new MibelixWSException() { Code = 12, Description = "No existe la persona que intenta consultar" };
                return ResultProcessTestsGet(context, personId);
            }
        }

        public static ProcessTestResult ResultProcessTestsByName(int companyId, string name, string lastName)
        {
            using (var context = new ElrerioDataContext())
            {
                string first = sEncrypt(name), last = sEncrypt(lastName);
                // Names are stored encrypted, so the inputs are encrypted before the comparison.
                // If several people in the company match, the one with the highest id is taken.
                var personId = context.Persona.Where(p => p.id_empresa == companyId && p.primer_nombre == first && p.apellido_paterno == last).OrderByDescending(p => p.id_persona).Select(p => p.id_persona).FirstOrDefault();
                if (personId == 0)
                    throw new MibelixWSException() { Code = 12, Description = "No existe la persona que intenta consultar" };
                return ResultProcessTestsGet(context, personId);
            }
        }

        /// <summary>
        /// Resultados del último proceso de la persona: fechas del estatus, rendimiento y clasificación
        /// psicométricos, vigor y responsabilidad (Gordon, P2), inteligencia (P6) y las variables de Gordon
        /// en percentil 50 o más (fortalezas) o menos (áreas de oportunidad)
        /// </summary>
        private static ProcessTestResult ResultProcessTestsGet(ElrerioDataContext context, int personId)
        {
            ProcessTestStatus status = StatusProcessTestsGet(context, personId);
            int ppId = status.PersonProcessId;
            var results = (from R in context.Resultado_Examen_Persona_Proceso
                           join V in context.Var_Psicometricas on R.id_var_psicometrica equals V.id_var_psicometrica
                           join T in context.Prueba on V.id_prueba equals T.id_prueba
                           where R.id_persona_proceso == ppId
                           orderby V.posicionamiento
                           select new { T.abreviatura, V.codigo, V.nombre, R.percentil }).ToList();
            // Returns the first row of the given test, in posicionamiento order, with the given
            // variable code, or any code when the code is null. The result is null when no row
            // matches and an empty string when that row's percentile is null. For example,
            // percentile("P2", "V") yields "72" for a V row with a percentile of 72.
            Func<string, string, string> percentile = (test, code) => results.Where(r => r.abreviatura == test && (code == null || r.codigo == code)).Select(r => r.percentil.ToString()).FirstOrDefault();
            // Rows without a percentile are excluded, so they appear in neither Gordon list.
            var gordon = results.Where(r => r.abreviatura == "P2" && r.percentil.HasValue).ToList();

            return new ProcessTestResult
            {
                Response = status.Response,
                DateRegister = status.DateRegister,
                DateLogin = status.DateLogin,
                DateStartPSI = status.DateStartPSI,
                DateEndPSI = status.DateEndPSI,
                Result = GetPersonProcessYield(context, ppId),
                CPI = context.Indicadores_Psicometria.Where(ip => ip.id_persona_proceso == ppId).Select(ip => ip.clasificacion).FirstOrDefault(),
                Energy = percentile("P2", "V"),
                Responsibility = percentile("P2", "R"),
                Intelligence = percentile("P6", null),
                GordonStrengths = string.Join(", ", gordon.Where(r => r.percentil >= 50).Select(r => sDecrypt(r.nombre))),
                GordonAreasOfOpportunity = string.Join(", ", gordon.Where(r => r.percentil < 50).Select(r => sDecrypt(r.nombre)))
            };
        }
    }
}
