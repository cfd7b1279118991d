/*
 * Reads for the organizational level and person process screens, plus private helpers that run
 * recalculation procedures and adjust contract user counts. Each query is fetched into memory
 * before Decrypt and the other model lookups are applied to the rows. GetHeaderInfoByPersonProcess
 * builds two tables from one context and merges the second table's columns into the first table's
 * only row. Every method opens and disposes its own context, so calls share no state and need no
 * order.
 */
using System;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Elrerio.Model
{
    public partial class ModelEnterpriseDesign : ModelBase
    {
        /// <summary>
        /// The organizational levels of a company (only the active ones unless allLevels), each
        /// with its active competence configuration. With onlyConfigured true, only the levels
        /// that have one.
        /// </summary>
        public DataTable GetOrganizationalsLevels(int companyID, bool allLevels, bool? onlyConfigured = null)
        {
            // The level rows are fetched with ToList and turned into a table before the using
            // block ends, so nothing reads the context after it is disposed.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // allLevels true keeps levels switched off for the company. configuration is the
                // name of the first active configuration for that company and level, or null.
                // onlyConfigured null or false keeps every level, while true drops those with a
                // null configuration. For example, a level without an active configuration stays
                // when onlyConfigured is null and shows an empty configuracionComp. Sorting uses
                // the stored name as it is, before any decryption.
                var levels = (from NO in context.Nivel_Organizacional
                              join ENO in context.Empresa_Nivel_Org on NO.id_nivel_organizacional equals ENO.id_nivel_organizacional
                              where ENO.id_empresa == companyID && (allLevels || ENO.bit_activo)
                              let configuration = (from NCC in context.Nivel_Configuracion_Comp
                                                   join CC in context.Configuracion_Comp on NCC.id_configuracion_comp equals CC.id_configuracion_comp
                                                   where NCC.id_empresa == companyID && NCC.id_nivel_organizacional == NO.id_nivel_organizacional && NCC.bit_activa == true
                                                   select CC.nombre).FirstOrDefault()
                              where onlyConfigured != true || configuration != null
                              orderby NO.nombre
                              select new
                              {
                                  // The int? cast lets FirstOrDefault yield null when the creating
                                  // person is not found, and ?? turns that into 0.
                                  // empresa_creo_nivel is therefore the creator's company or 0.
                                  NO.id_nivel_organizacional,
                                  NO.nombre,
                                  Descripcion = NO.descripcion,
                                  ENO.bit_activo,
                                  NO.bit_publico,
                                  NO.id_nivel_basado,
                                  NO.bit_generico,
                                  empresa_creo_nivel = context.Persona.Where(p => p.id_persona == NO.id_persona_crea).Select(p => (int?)p.id_empresa).FirstOrDefault() ?? 0,
                                  configuracionComp = configuration
                              }).ToList();

                // This projection runs on the fetched list, so Decrypt runs once per row. A null
                // bit_generico becomes false, and a null configuration becomes an empty string
                // without being decrypted. nombreConConfig is always empty.
                return levels.Select(l => new
                {
                    l.id_nivel_organizacional,
                    l.nombre,
                    l.Descripcion,
                    l.bit_activo,
                    l.bit_publico,
                    l.id_nivel_basado,
                    bit_generico = l.bit_generico ?? false,
                    l.empresa_creo_nivel,
                    configuracionComp = l.configuracionComp == null ? string.Empty : Decrypt(l.configuracionComp),
                    nombreConConfig = string.Empty
                }).AsDataTable();
            }
        }

        /// <summary>
        /// Header of a person process: the person, the position, the photograph, the access data
        /// of the candidate and the company's messages.
        /// </summary>
        public DataTable GetHeaderInfoByPersonProcess(int personProcessID, int companyID, int userID)
        {
            // One context serves both the header query and the process query.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Only the person's first user account is read, and U is null when the person has
                // none. The photograph binary is copied to a byte array so it can sit in a table
                // column.
                var header = (from PPV in context.Persona_Proceso_PeopleInformation_View
                              join P in context.Persona on PPV.id_persona equals P.id_persona
                              join V in context.Vacante on PPV.id_vacante equals V.id_vacante
                              where PPV.id_persona_proceso == personProcessID
                              select new
                              {
                                  PPV.nombre_persona,
                                  PPV.puesto,
                                  fotografia = P.fotografia == null ? null : P.fotografia.ToArray(),
                                  IsEvento = V.bit_evento,
                                  P.correo_electronico,
                                  U = context.Usuario.Where(u => u.id_persona == P.id_persona).Select(u => new { u.login, u.password }).FirstOrDefault(),
                                  PPV.id_reclutador
                              }).ToList();

                // Decryption and the lookups for days to expiry, the main message and the
                // recruiter's name run once for each fetched header row. A missing account gives
                // an empty login and password, and a process without a recruiter gives an empty
                // responsable.
                DataTable result = header.Select(h => new
                {
                    nombre_persona = GetDecryptFullName(h.nombre_persona),
                    puesto = Decrypt(h.puesto),
                    h.fotografia,
                    h.IsEvento,
                    correo_electronico = Decrypt(h.correo_electronico),
                    dias_expiracion = GetDaysExpiration(companyID),
                    login = h.U == null ? string.Empty : Decrypt(h.U.login),
                    password = h.U == null ? string.Empty : Decrypt(h.U.password),
                    main_Message = GetMainMessageInteractive(companyID),
                    responsable = h.id_reclutador == null ? string.Empty : GetFullNameByPersonID(h.id_reclutador.Value)
                }).AsDataTable();

                // What the process pages read besides: the process's state, its vacancy (1 active), the person's status (2 hired,
                // 3 rejected), competence profile and results, all its exams answered, the level's active competence configuration
                // and English, the recruiter's hires still available, and whether the user only has the process shared.
                DataTable process = (from PPV in context.Persona_Proceso_PeopleInformation_View
                                     join P in context.Persona on PPV.id_persona equals P.id_persona
                                     join V in context.Vacante on PPV.id_vacante equals V.id_vacante
                                     join PP in context.Persona_Proceso on PPV.id_persona_proceso equals PP.id_persona_proceso
                                     let exams = from ppe in context.Persona_Proceso_Examen
                                                 join ep in context.Examen_persona on ppe.id_examen_persona equals ep.id_examen_persona
                                                 where ppe.id_persona_proceso == personProcessID
                                                 select ep
                                     let recruiter = context.Reclutador.FirstOrDefault(r => r.id_reclutador == PPV.id_reclutador)
                                     where PPV.id_persona_proceso == personProcessID
                                     select new
                                     {
                                         // cont_disponibles treats missing counts as 0. For
                                         // example, 5 assigned and 5 hired gives false, 5 assigned
                                         // and 4 hired gives true, and no recruiter row gives
                                         // true. examenes_comp is false when the process has no
                                         // exams at all. editable is false once the user is linked
                                         // to this process in Persona_Usuario.
                                         PPV.id_puesto,
                                         PPV.id_nivel_organizacional,
                                         P.identificador_personal,
                                         vacante_observacion = V.observacion,
                                         PP.envio_datos,
                                         PP.id_estatus_persona,
                                         PP.id_estatus_proceso,
                                         codigo = context.Estatus_Proceso.Where(e => e.id_estatus_proceso == PP.id_estatus_proceso).Select(e => e.codigo).FirstOrDefault(),
                                         PPV.proceso_activo,
                                         PP.Dictamen,
                                         bit_activa = V.id_estatus == (int)VacancyStatusCode.ACT,
                                         bit_contratado = PP.id_estatus_persona == (int)PersonStatusCode.CON,
                                         bit_rechazado = PP.id_estatus_persona == (int)PersonStatusCode.DES,
                                         P.bit_reporte_normalizacion,
                                         mostrar_reporte_comp = PPV.COMP_reporte == true,
                                         perfil_comp = context.Detalle_Competencias.Any(d => d.id_perfil == PPV.id_perfil),
                                         examenes_comp = exams.Any() && exams.All(e => e.completada == true),
                                         configuracion_activa = context.Nivel_Configuracion_Comp.Any(n => n.id_empresa == companyID && n.id_nivel_organizacional == PPV.id_nivel_organizacional && n.bit_activa == true),
                                         OrgLevelBilingual = context.Nivel_Organizacional.Any(n => n.id_nivel_organizacional == PPV.id_nivel_organizacional && n.bilingue == true),
                                         IsBilingue = context.Persona_Proceso_Bilingue.Any(b => b.id_persona_proceso == personProcessID && b.bilingue == true),
                                         cont_disponibles = recruiter == null || (recruiter.recursos_contratados ?? 0) < (recruiter.recursos_asignados ?? 0),
                                         editable = !context.Persona_Usuario.Any(pu => pu.id_persona_proceso == personProcessID && pu.id_usuario == userID)
                                     }).AsDataTable();
                // Column names of the two projections must stay distinct, because
                // DataColumnCollection.Add rejects a name already present.
                foreach (DataColumn column in process.Columns)
                {
                    // Each column is added even when the header table is empty, so callers always
                    // get the full column set. A new column holds DBNull in existing rows until it
                    // is set.
                    result.Columns.Add(column.ColumnName, column.DataType);
                    // Only row 0 of each table is merged. The value is written only when a header
                    // row exists.
                    if (result.Rows.Count > 0)
                        result.Rows[0][column.ColumnName] = process.Rows[0][column];
                }
                // The result holds one row when the process is found, or zero rows with every
                // column when it is not.
                return result;
            }
        }

        /// <summary>
        /// Recomputes the psychometric result colors of the processes of a level with its new
        /// color ranges.
        /// </summary>
        private void RecalculateColors(int levelID, int companyID, bool psi, bool hasComp, int forCorpCompany, bool schemaCentral)
        {
            // Each helper opens its own context only to call one stored procedure and disposes it
            // afterwards.
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Parameters are given as alternating name and value pairs after the procedure
                // name. The recalculation itself happens in the database.
                context.ExecuteProcedure("ElrerioUser.Resultado_Color_Recalculate_SP", "id_nivel_organizacional", levelID, "id_empresa", companyID,
                    "bit_psicometria", psi, "bit_competencias", hasComp, "id_empresa_corporativo", forCorpCompany, "bit_esquema_central", schemaCentral);
            }
        }

        /// <summary>
        /// Recomputes the competence results of the processes of a level with its new color ranges.
        /// </summary>
        private void RecalculateCompetencesConfigPsi(int levelID, int companyID, int forCorpCompany, bool schemaCentral)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Same name and value pairing as the color recalculation, but without the
                // psychometric and competence flags.
                context.ExecuteProcedure("ElrerioUser.Resultado_Competencias_Recalculate_SP", "id_nivel_organizacional", levelID, "id_empresa", companyID,
                    "id_empresa_corporativo", forCorpCompany, "bit_esquema_central", schemaCentral);
            }
        }

        /// <summary>
        /// Recomputes the colors of the interview competence results of a level.
        /// </summary>
        private void UpdateCompetencesColorResultInterview(int levelID, int companyID, bool schemaCentral)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Only the level, the company and the schema flag are passed.
                context.ExecuteProcedure("ElrerioUser.Resultado_Entrevista_Color_Recalculate_SP", "id_nivel_organizacional", levelID, "id_empresa", companyID,
                    "bit_esquema_central", schemaCentral);
            }
        }

        /// <summary>
        /// A user given (cantUser 1) or taken from (cantUser -1) a role uses up or frees one of
        /// the users of that role available under the contract.
        /// </summary>
        private void UpdateUserContract(int companyID, int contractID, int rol, bool isCorp, int cantUser)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // A contract holds at most one row per role; SingleOrDefault throws if there are
                // two.
                Contratos_Usuarios users = context.Contratos_Usuarios.SingleOrDefault(c => c.id_contrato == contractID && c.id_rol == rol);
                // When the contract has no row for the role, nothing is changed.
                if (users == null)
                    return;
                int available;
                // The available count is stored as text. TryParse leaves available at 0 when the
                // text is null or not a number.
                int.TryParse(users.usuarios_disponibles, out available);
                // For example, "3" with cantUser 1 becomes "2", and with -1 it becomes "4". No
                // lower bound is applied, so "0" with cantUser 1 becomes "-1".
                users.usuarios_disponibles = (available - cantUser).ToString();
                // Only the change to this one tracked row is written.
                context.SubmitChanges();
            }
        }
    }
}
