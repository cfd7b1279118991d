/*
 * Registers a batch of people for one company. Each MassivePersonInfo becomes a row of a
 * table-valued parameter sent to a single stored procedure, and the procedure's result rows are
 * copied back onto the list items by position. Items the procedure flags then get their
 * psychometric and competence results calculated. Persons matched by identifier are then sent
 * again to a second procedure, with their names and birth date decrypted and a decrypted key. A
 * second, row-by-row path (SaveOrUpd and its helpers) writes job position, person, process, user
 * and role inside one EF transaction per person, and each person or process write closes the open
 * history row and opens a new one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using DORBETRA.Elrerio.Helper.Classes.Entitys;
using DORBETRA.Elrerio.Language;
using DORBETRA.Elrerio.Utility;
using DORBETRA.Elrerio.Utility.Enums;

namespace DORBETRA.Elrerio.Helper.Models
{
    public partial class MassivePersonModel : BaseModel
    {
        #region Massive users

        /// <summary>
        /// Entry point for the bulk path. It reads the expiration days, runs the bulk registration,
        /// which fills ids and error flags on the items of lst, and then re-sends the matching
        /// persons through PersonaEncriptadaInsUpd. It returns the same list instance it received,
        /// now carrying the procedure's results.
        /// </summary>
        internal static List<MassivePersonInfo> ProcessRegisterMassivePerson(int companyId,
            int userId, List<MassivePersonInfo> lst, string SQLKeyCode)
        {
            using (var context = new Entities())
            {
                // Read before the bulk call because the stored procedure takes the number of days
                // as a parameter. If the company has no such parameter row, Single throws and
                // nothing is registered.
                var expirationDays = GetDaysExpiration(context, companyId);
                // The fourth argument is an int, so this call goes to the private overload, not
                // back into this method.
                ProcessRegisterMassivePerson(companyId, userId, lst, expirationDays);
                var listaIdentificadores = new List<string>();
                // The key arrives encrypted and is decrypted once, before the loop, so every call
                // below receives the same plain key.
                SQLKeyCode = Encryption.Decrypt(SQLKeyCode);

                foreach (var item in lst)
                {
                    listaIdentificadores.Add(item.Identifier);
                }

                // The identifiers become an SQL IN list. ToList loads the rows first, so the loop
                // can run procedure calls on the same context without a reader still open.
                foreach (var p in context.Persona.Where(P => listaIdentificadores.Contains(P.identificador_personal)).ToList())
                {
                    // Persona stores these columns encrypted. The decrypted text is put back on
                    // the entity and passed with SQLKeyCode to the procedure.
                    p.primer_nombre = Encryption.Decrypt(p.primer_nombre);
                    p.apellido_paterno = Encryption.Decrypt(p.apellido_paterno);
                    p.apellido_materno = Encryption.Decrypt(p.apellido_materno);
                    p.fecha_nacimiento = Encryption.Decrypt(p.fecha_nacimiento);
                    context.PersonaEncriptadaInsUpd(p.id_persona, p.primer_nombre, p.apellido_paterno, p.apellido_materno, p.fecha_nacimiento, SQLKeyCode);
                }
            }  
            return lst;

        }

        /// <summary>
        /// Builds the table-valued parameter from lst, runs the bulk procedure, and then runs the
        /// CLE calculations and the competence calculations for the items whose flags the procedure
        /// set. The flags and ids only exist after ProcessRegisterMassivePersonSP has run, so the
        /// order of these steps matters.
        /// </summary>
        private static void ProcessRegisterMassivePerson(int companyId,
            int userId, List<MassivePersonInfo> lst, int expirationDays)
        {
            var dt = ProcessRegisterMassivePersonCreateDataTable();
            foreach (var item in lst)
            {
                ProcessRegisterMassivePersonFillDataRow(dt, item);
            }
            // The connection string is taken from a short-lived EF context. That context is
            // disposed before the raw SqlConnection is opened with the same string.
            var connStr = string.Empty;
            using (var context = new Entities())
            {
                connStr = context.Database.Connection.ConnectionString;
            }               
            ProcessRegisterMassivePersonSP(connStr, companyId, userId, expirationDays, lst, dt);

            // One instance of each model is reused for every item.
            var cleaverModel = new PsychometricCleaverModel();
            var competencesModel = new CompetencesModel();
            using (var context = new Entities())
            {
                foreach (var item in lst)
                {
                    // IsForCalculateCLE and IdExamenCle come from the procedure's result row for
                    // this item.
                    if (item.IsForCalculateCLE)
                    {
                        cleaverModel.CalculateResults(context, companyId, (int)item.PersonProcessId, item.IdExamenCle, 1);
                    }
                }
            }

            // Competences are calculated in a separate pass, after every CLE calculation has
            // finished.
            foreach (var item in lst)
            {
                if (item.IsForCalculateComp)
                {
                    competencesModel.CalculateCompetencesResults((int)item.PersonProcessId, companyId, false);
                }
            }
        }

        /// <summary>
        /// Runs Elrerio.MasivoPersonaInsUpd. The i-th result row is applied to lst[i], so the
        /// procedure must return its rows in input order and no more rows than lst holds; an extra
        /// row throws ArgumentOutOfRangeException.
        /// </summary>
        private static void ProcessRegisterMassivePersonSP(string connStr, int companyId,
            int userId, int expirationDays, List<MassivePersonInfo> lst, DataTable dt)
        {
            var i = 0;
            using (var conn = new SqlConnection(connStr))
            {
                // A newly created SqlConnection is always Closed, so this branch always opens it.
                if (conn.State == ConnectionState.Closed)
                {
                    conn.Open();
                }
                using (var cmnd = new SqlCommand("Elrerio.MasivoPersonaInsUpd", conn))
                {
                    cmnd.CommandType = CommandType.StoredProcedure;
                    cmnd.Parameters.AddWithValue("@piIdEmpresa", companyId);
                    cmnd.Parameters.AddWithValue("@piIdUsuarioSistema", userId);
                    cmnd.Parameters.AddWithValue("@piDiasExpiracion", expirationDays);
                    // AddWithValue with a DataTable sends a structured table-valued parameter. Its
                    // columns are matched by position, so the order set in
                    // ProcessRegisterMassivePersonCreateDataTable must match the table type in the
                    // database.
                    cmnd.Parameters.AddWithValue("@ptLinea", dt);
                    // 1200 seconds, which is twenty minutes, for the whole batch.
                    cmnd.CommandTimeout = 1200;
                    using (var r = cmnd.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            var item = lst[i];
                            // Message is only overwritten for rows with an error; items without an
                            // error keep whatever Message they had.
                            item.HasError = r.GetBoolean(r.GetOrdinal("conError"));
                            if (item.HasError)
                            {
                                var mKeys = r.GetString(r.GetOrdinal("mensaje"));
                                item.Message = ProcessRegisterMassivePersonSPmsgs(mKeys, item);
                            }

                            // These ids are read for every row, error or not. GetInt32 and
                            // GetInt64 throw on DBNull, so the procedure must return non-null
                            // values even for rows that failed.
                            item.VacancyId = r.GetInt32(r.GetOrdinal("id_vacante"));
                            item.JobPositionId = r.GetInt32(r.GetOrdinal("id_puesto"));
                            item.OrgLevelId = r.GetInt32(r.GetOrdinal("id_nivel_orranizacional"));
                            item.PersonId = r.GetInt32(r.GetOrdinal("id_persona"));
                            item.PersonProcessId = r.GetInt64(r.GetOrdinal("id_persona_proceso"));
                            item.UserId = r.GetInt32(r.GetOrdinal("id_usuario"));
                            item.IdExamenCle = r.GetInt64(r.GetOrdinal("id_examen_persona_cle"));
                            item.IsForCalculateCLE = r.GetBoolean(r.GetOrdinal("calcularCreaver"));
                            item.IsForCalculateComp = r.GetBoolean(r.GetOrdinal("calcularComp"));
                            // The index moves forward only after a row has been fully applied.
                            i++;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Turns a '|'-separated list of message keys into localized text. Empty entries are
        /// dropped, so "A||B" yields two keys. Each known key adds "|" plus its text; an unknown
        /// key adds nothing. So "X|MassivePersonMsgAccountExists" becomes "|" followed by the
        /// account-exists text.
        /// </summary>
        private static string ProcessRegisterMassivePersonSPmsgs(string keys, MassivePersonInfo item)
        {
            var split = "|";
            var arrkeys = keys.Split(split.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            var sbMsg = new StringBuilder();
            foreach (var key in arrkeys)
            {
                sbMsg.Append(ProcessRegisterMassivePersonSPmsg(key, item, split));
            }
            return sbMsg.ToString();
        }

        /// <summary>
        /// Maps one key to its text from the language resources, prefixed with the separator. Only
        /// the event key is a format string, and it uses the item's CompanyNameToEvent as its
        /// argument.
        /// </summary>
        private static string ProcessRegisterMassivePersonSPmsg(string key, MassivePersonInfo item, string splitChar)
        {
            switch (key)
            {
                case "MassivePersonMsgRoleCandidateNotFound":
                    return splitChar + LngElrerioHelper.MassivePersonMsgRoleCandidateNotFound;
                case "MassivePersonMsgRecluiterAccountNotFound":
                    return splitChar + LngElrerioHelper.MassivePersonMsgRecluiterAccountNotFound;
                case "MassivePersonMsgEventNotFoundFrmt":
                    return splitChar + string.Format(LngElrerioHelper.MassivePersonMsgEventNotFoundFrmt, item.CompanyNameToEvent);
                case "MassivePersonMsgJobPositionNotFound":
                    return splitChar + LngElrerioHelper.MassivePersonMsgJobPositionNotFound;
                case "MassivePersonMsgJobPositionNotBilingual":
                    return splitChar + LngElrerioHelper.MassivePersonMsgJobPositionNotBilingual;
                case "MassivePersonMsgAccountAfterNotFound":
                    return splitChar + LngElrerioHelper.MassivePersonMsgAccountAfterNotFound;
                case "MassivePersonMsgIdentifierExists":
                    return splitChar + LngElrerioHelper.MassivePersonMsgIdentifierExists;
                case "MassivePersonMsgIdentifierFound":
                    return splitChar + LngElrerioHelper.MassivePersonMsgIdentifierFound;
                case "MassivePersonMsgIdentifierExistsInRowsFile":
                    return splitChar + LngElrerioHelper.MassivePersonMsgIdentifierExistsInRowsFile;
                case "MassivePersonMsgAccountExists":
                    return splitChar + LngElrerioHelper.MassivePersonMsgAccountExists;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Defines the columns of the table-valued parameter.
        /// ProcessRegisterMassivePersonFillDataRow adds values by position, so both lists must keep
        /// the same order and count.
        /// </summary>
        private static DataTable ProcessRegisterMassivePersonCreateDataTable()
        {
            var dt = new DataTable
            {
                Columns =
                    {
                        {"registro", Type.GetType("System.Int32")},
                        {"cuentaAnterior", Type.GetType("System.String")},
                        {"contrasenaAnterior", Type.GetType("System.String")},
                        {"cuentaNueva", Type.GetType("System.String")},
                        {"contrasenaNueva", Type.GetType("System.String")},
                        {"primerNombre", Type.GetType("System.String")},
                        {"apellidoPaterno", Type.GetType("System.String")},
                        {"apellidoMaterno", Type.GetType("System.String")},
                        {"fechaNacimiento", Type.GetType("System.DateTime")},
                        {"fechaNacimientoStr", Type.GetType("System.String")},
                        {"fechaNacimientoStrEncrypted", Type.GetType("System.String")},
                        {"genero", Type.GetType("System.String")},
                        {"correo", Type.GetType("System.String")},
                        {"telefono", Type.GetType("System.String")},
                        {"evento",Type.GetType("System.String")},
                        {"puestoCodigo", Type.GetType("System.String")},
                        {"puestoNombre", Type.GetType("System.String")},
                        {"cuentaPropietario", Type.GetType("System.String")},
                        {"identificador", Type.GetType("System.String")},
                        {"enIngles", Type.GetType("System.Boolean")},
                        {"Evidencia", Type.GetType("System.Boolean")},
                        {"EvidenciaRequerida", Type.GetType("System.Boolean")}
                    }
            };
            // The table is returned with columns only; rows are added by the caller.
            return dt;
        }

        /// <summary>
        /// Adds one positional row for a person. Accounts, passwords, names, the owner account and
        /// one copy of the birth date go in encrypted. Gender, email, phone, event, job position
        /// and identifier go in as plain text.
        /// </summary>
        private static void ProcessRegisterMassivePersonFillDataRow(DataTable dt, MassivePersonInfo p)
        {
            // This changes the caller's item: "Ana" with middle name "Maria" becomes "Ana Maria".
            // The middle name has no column of its own, so it travels inside the first name.
            if (!string.IsNullOrEmpty(p.MiddleName))
                p.FirstName = p.FirstName + " " + p.MiddleName;

            // The birth date is sent three times: as a DateTime, as plain text and as encrypted
            // text.
            dt.Rows.Add(p.Row,
                Encryption.Encrypt(p.OldUserName),
                Encryption.Encrypt(p.OldPassword),
                Encryption.Encrypt(p.UserName),
                Encryption.Encrypt(p.Password),
                Encryption.Encrypt(p.FirstName),
                Encryption.Encrypt(p.FirstLastName),
                Encryption.Encrypt(p.SecondLastName),
                p.Birthday,
                p.BirthdayStr,
                Encryption.Encrypt(p.BirthdayStr),
                p.Gender,
                p.Email,
                p.PhoneNumber,
                p.CompanyNameToEvent,
                p.JobPositionCode,
                p.JobPositionName,
                Encryption.Encrypt(p.UserOwner),
                p.Identifier,
                p.IsBilingual,
                p.IsEvidence,
                p.IsEvidenceRequired
                );
        }

        /// <summary>
        /// Saves one person inside its own transaction. Owner, vacancy and job position run first
        /// because they set ids on mp. Those ids are needed by the person, process and user steps.
        /// Any exception marks mp with the error, appends its text to Message and rolls back. The
        /// exception is not rethrown, so a caller looping over a batch goes on with the next
        /// person.
        /// </summary>
        private static void SaveOrUpd(Entities context,
            int companyId, MassivePersonInfo mp, int expirationDays)
        {
            using (var transaction = context.Database.BeginTransaction())
            {
                try
                {
                    SetUserOwner(context, companyId, mp);
                    SetVacancy(context, companyId, mp);
                    SetJobPosition(context, companyId, mp);
                    PersonSaveOrUpd(context, companyId, mp);

                    PersonProcessSaveUpd(context, mp);

                    UserSaveOrUpd(context, companyId, mp, expirationDays);

                    // Tests are saved only when SetJobPosition has set a positive job position id.
                    if (mp.JobPositionId > 0)
                    {
                        PersonProcessTestsSave(context, mp, companyId);
                    }
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    mp.HasError = true;
                    mp.Message += ex.Message;
                    transaction.Rollback();
                }
            }
        }

        /// <summary>
        /// Inserts or updates the Persona row for mp.Identifier, then writes a history snapshot.
        /// mp.PersonId is set here, and the later steps depend on it.
        /// </summary>
        private static void PersonSaveOrUpd(Entities context,
            int companyId, MassivePersonInfo mp)
        {
            // mp.IsInsert is evaluated inside the predicate, so this check can only throw on
            // insert. It looks at persons of every company, while the update lookup below is
            // limited to companyId.
            if (context.Persona.Any(f => f.identificador_personal == mp.Identifier && mp.IsInsert))
            {
                throw new Exception(LngElrerioHelper.MassivePersonMsgIdentifierExists);
            }

            Persona person;
            if (!mp.IsInsert)
            {
                // SingleOrDefault throws if two persons of the company share the identifier.
                person = context.Persona.SingleOrDefault(f => f.identificador_personal == mp.Identifier
                    && f.id_empresa == companyId);
            }
            else
            {
                person = new Persona
                {
                    id_empresa = companyId,
                    fecha_registro = DateTime.Now
                };
            }
            // Only the update path can reach this with null, when no person has that identifier.
            if (person == null)
            {
                throw new Exception(LngElrerioHelper.MassivePersonMsgIdentifierFound);
            }


            // Names and birth date are stored encrypted; gender, email and phone are stored as
            // plain text.
            person.primer_nombre = Encryption.Encrypt(mp.FirstName);
            person.segundo_nombre = Encryption.Encrypt(mp.MiddleName);
            person.apellido_paterno = Encryption.Encrypt(mp.FirstLastName);
            person.apellido_materno = Encryption.Encrypt(mp.SecondLastName);

            person.fecha_nacimiento = Encryption.Encrypt(mp.BirthdayStr);
            person.sexo = mp.Gender;

            person.recurso_clave = false;
            // The phone is only overwritten when a value is given. The email is always
            // overwritten, even with null.
            if (mp.PhoneNumber != null)
                person.telefono_particular = mp.PhoneNumber;
            person.correo_electronico = mp.Email;
            person.bit_candidato = true;
            person.identificador_personal = mp.Identifier;
            if (mp.IsInsert)
            {
                context.Persona.Add(person);
            }


            // Saving here fills id_persona for a new row before it is copied to mp and to the
            // history.
            context.SaveChanges();

            mp.PersonId = person.id_persona;

            PersonHistoricSave(context, person);
        }

        /// <summary>
        /// Closes the person's latest history row if it is still open, that is, if fin_historico
        /// equals MaxDate. Then it adds a new open row copied from the current Persona values, so
        /// at most one row stays open through this path.
        /// </summary>
        internal static void PersonHistoricSave(Entities context, Persona person)
        {
            var lastHistoricalId = 0;

            // The existence check avoids Max over an empty set, which EF cannot turn into an int.
            // With no history, lastHistoricalId stays 0 and the lookup below only matches a row
            // with id 0.
            if (context.Historia_Persona.FirstOrDefault(p => p.id_persona == person.id_persona) != null)
                lastHistoricalId = context.Historia_Persona.Where(p =>
                    p.id_persona == person.id_persona).Select(p => p.id_historia_persona).Max();

            // Only the newest row is closed, and only if it is still open. SingleOrDefault throws
            // if several rows match.
            var hp = context.Historia_Persona.SingleOrDefault(h => h.id_persona == person.id_persona && h.fin_historico == MaxDate && h.id_historia_persona == lastHistoricalId);

            if (hp != null)
            {
                hp.fin_historico = DateTime.Now;
                context.SaveChanges();
            }

            // Values are copied as stored, so the encrypted names and birth date stay encrypted in
            // the history.
            var newhp = new Historia_Persona
            {
                id_persona = person.id_persona,
                id_ciudad_nacimiento = person.id_ciudad_nacimiento,
                id_estado_civil = person.id_estado_civil,
                id_ciudad_actual = person.id_ciudad_actual,
                id_escolaridad = person.id_escolaridad,
                id_titulo_profesional = person.id_titulo_profesional,
                id_ciudad_institucion = person.id_ciudad_institucion,
                numero_empleado = person.numero_empleado,
                identificador_personal = person.identificador_personal,
                primer_nombre = person.primer_nombre,
                segundo_nombre = person.segundo_nombre,
                apellido_paterno = person.apellido_paterno,
                apellido_materno = person.apellido_materno,
                sexo = person.sexo,
                fecha_nacimiento = person.fecha_nacimiento,
                correo_electronico = person.correo_electronico,
                institucion_educativa = person.institucion_educativa,
                ultimo_puesto = person.ultimo_puesto,
                ultima_empresa = person.ultima_empresa,
                telefono_particular = person.telefono_particular,
                telefono_movil = person.telefono_movil,
                domicilio_actual = person.domicilio_actual,
                fecha_registro = person.fecha_registro,
                fotografia = person.fotografia,
                curriculum = person.curriculum,
                bit_candidato = person.bit_candidato,
                id_empresa = person.id_empresa,
                bit_RH = person.bit_RH,
                inicio_historico = DateTime.Now,
                fin_historico = MaxDate,
                facebook = person.facebook,
                twitter = person.twitter
            };
            context.Historia_Persona.Add(newhp);

            context.SaveChanges();
        }

        /// <summary>
        /// Always adds a new Persona_Proceso for mp.PersonId; it never updates an existing process
        /// row. It then upserts the bilingual flag and writes the process history.
        /// </summary>
        private static void PersonProcessSaveUpd(Entities context, MassivePersonInfo mp)
        {
            var perProc = new Persona_Proceso
            {
                id_persona = mp.PersonId
            };

            // When no job position was resolved, id_puesto keeps the entity's default.
            if (mp.JobPositionId > 0)
            {
                perProc.id_puesto = mp.JobPositionId;
            }

            perProc.id_vacante = mp.VacancyId;
            perProc.id_reclutador = mp.RecruiterId;
            perProc.id_estatus_persona = 1;//registrado
            perProc.id_estatus_proceso = 1;//En proceso
            perProc.fecha_registro = DateTime.Now;
            perProc.envio_datos = 0;
            perProc.bit_contado = false;
            perProc.bit_recordado = false;

            context.Persona_Proceso.Add(perProc);
            context.SaveChanges();
            // The generated id is only available after SaveChanges, and it is needed for the
            // bilingual row and the history.
            mp.PersonProcessId = perProc.id_persona_proceso;

            // A row with an existing id is updated; otherwise a new one is added. SingleOrDefault
            // throws if there are duplicates.
            var bilingual = context.Persona_Proceso_Bilingue
                .Where(p => p.id_persona_proceso == perProc.id_persona_proceso)
                .SingleOrDefault();

            if (bilingual == null)
            {
                bilingual = new Persona_Proceso_Bilingue
                {
                    id_persona_proceso = perProc.id_persona_proceso,
                    bilingue = mp.IsBilingual
                };
                context.Persona_Proceso_Bilingue.Add(bilingual);
            }
            else
            {
                bilingual.bilingue = mp.IsBilingual;
            }
            context.SaveChanges();

            UpdatePersonProcessHistorical(context, perProc);
        }

        /// <summary>
        /// Same pattern as the person history: close the open row of this process, then add a new
        /// open row copied from pp. The open row is found by fin_historico only, and more than one
        /// open row makes SingleOrDefault throw.
        /// </summary>
        internal static void UpdatePersonProcessHistorical(Entities context, Persona_Proceso pp)
        {
            var lastMhp = context.Historia_Persona_Proceso.SingleOrDefault(h =>
                h.id_persona_proceso == pp.id_persona_proceso && h.fin_historico == MaxDate);

            if (lastMhp != null)
            {
                lastMhp.fin_historico = DateTime.Now;
                context.SaveChanges();
            }

            var mhp = new Historia_Persona_Proceso
            {
                fecha_registro = pp.fecha_registro,
                fin_historico = MaxDate,
                id_estatus_persona = pp.id_estatus_persona,
                id_estatus_proceso = pp.id_estatus_proceso,
                id_persona_proceso = pp.id_persona_proceso,
                id_puesto = pp.id_puesto,
                id_reclutador = pp.id_reclutador,
                id_vacante = pp.id_vacante,
                inicio_historico = DateTime.Now
            };

            context.Historia_Persona_Proceso.Add(mhp);
            context.SaveChanges();
        }

        /// <summary>
        /// Creates or updates the login of the person in mp.PersonId and makes sure that user has
        /// the company's candidate role. mp.UserId is set from the saved user.
        /// </summary>
        private static void UserSaveOrUpd(Entities context, int companyId,
            MassivePersonInfo mp, int daysExpiration)
        {
            var user = Encryption.Encrypt(mp.UserName);
            var pass = Encryption.Encrypt(mp.Password);

            // The encrypted login is compared with the stored column. It conflicts only if a
            // different person of the same company already uses it.
            if (context.Usuario.Any(f => f.id_empresa == companyId && f.id_persona != mp.PersonId && f.login == user))
            {
                throw new Exception(LngElrerioHelper.MassivePersonMsgAccountExists);
            }

            // The role is looked up by the text of RolEnum.Candidato. If it is missing,
            // SingleOrDefault gives 0, and the code throws before any user is written.
            var rolId = context.Rol.Where(f =>
                    f.codigo == RolEnum.Candidato.ToString()
                    && f.id_empresa == companyId)
                .Select(f => f.id_rol).SingleOrDefault();

            if (rolId == 0)
            {
                throw new Exception(LngElrerioHelper.MassivePersonMsgRoleCandidateNotFound);
            }

            // Each person is expected to have at most one user; SingleOrDefault throws otherwise.
            var u = context.Usuario.SingleOrDefault(f => f.id_persona == mp.PersonId);
            if (u == null)
            {
                u = new Usuario
                {
                    id_empresa = companyId,
                    id_persona = mp.PersonId,
                    id_usuario_autoriza = mp.UserOwnerUserId,
                    fecha_autoriza = DateTime.Now,
                    bit_activo = true
                };
            }
            u.login = Encryption.Encrypt(mp.UserName);
            u.password = Encryption.Encrypt(mp.Password);
            // Counted from now: with the default of 6 days, the account expires six days after
            // this save.
            u.fecha_expiracion = DateTime.Now.AddDays(daysExpiration);

            // id_usuario is 0 only for a user that has not been saved yet, so only new users are
            // added.
            if (u.id_usuario == 0)
            {
                context.Usuario.Add(u);
            }
            context.SaveChanges();
            mp.UserId = u.id_usuario;

            // The link is only added when it is missing, so running this again does not duplicate
            // the role.
            if (!context.Usuario_Roles.Any(f => f.id_usuario == mp.UserId
                && f.id_rol == rolId))
            {
                var ur = new Usuario_Roles
                {
                    id_usuario = u.id_usuario,
                    id_rol = rolId
                };
                context.Usuario_Roles.Add(ur);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Walks a vacancy tree one name per level. With {"A","B"}, it finds event vacancy "A" at
        /// Nivel 0 with IdPadre 0, for example id 10. It then finds "B" at Nivel 1 with IdPadre 10
        /// and returns that id. A missing level or an empty array returns 0, and duplicate names
        /// under one parent make SingleOrDefault throw.
        /// </summary>
        private static int GetVacancyFromTree(Entities context, int companyId, string[] treeParts,
            int level = 0, int vacancyParentId = 0)
        {
            var vacancyId = 0;
            if (treeParts.Length > level)
            {
                var vacancyName = treeParts[level];
                vacancyId = context.Vacante.Where(f => f.observacion == vacancyName
                    && f.id_empresa == companyId
                    && f.bit_evento == true
                    && f.Nivel == level
                    && f.IdPadre == vacancyParentId)
                    .Select(f => f.id_vacante).SingleOrDefault();

                var nlevel = level + 1;
                if (vacancyId > 0 && treeParts.Length > nlevel)
                {
                    vacancyId = GetVacancyFromTree(context, companyId, treeParts, nlevel, vacancyId);
                }
            }
            return vacancyId;
        }

        /// <summary>
        /// Returns the recruiter id that links personId to vacancyId. If there is none, it creates
        /// one, with start and goal dates both set to now, and saves it so the id exists.
        /// </summary>
        private static int SetRecruiterVacancy(Entities context, int vacancyId, int personId)
        {
            var reclutIdVacanteQuery = context.Reclutador.Where(
                f => f.id_vacante == vacancyId && f.id_persona == personId
                )
                .Select(f => f.id_reclutador).SingleOrDefault();

            var reclutadorId = reclutIdVacanteQuery;

            if (reclutadorId == 0)
            {
                var re = new Reclutador
                {
                    fecha_inicio = DateTime.Now,
                    fecha_meta = DateTime.Now,
                    id_persona = personId,
                    id_vacante = vacancyId
                };
                context.Reclutador.Add(re);
                context.SaveChanges();
                reclutadorId = re.id_reclutador;
            }
            return reclutadorId;
        }

        /// <summary>
        /// Resolves the job position by code, by name or by both. With both, both must match; with
        /// one, only that one is compared; with neither, nothing matches. Code and name must not be
        /// null, because .Length is read on them. The company's whole Puesto collection is loaded
        /// and then filtered in memory.
        /// </summary>
        private static void SetJobPosition(Entities context, int companyId, MassivePersonInfo mp)
        {
            var byCode = mp.JobPositionCode.Length > 0;
            var byName = mp.JobPositionName.Length > 0;

            var customer = context.Empresa.Single(f => f.id_empresa == companyId);
            context.Entry(customer).Collection(f => f.Puesto).Load();
            var puestoInfo = customer.Puesto
                .Where(p => ((!byCode & byName)
                    || (byCode && p.codigo == mp.JobPositionCode))
                && ((!byName & byCode)
                    || (byName && p.nombre == mp.JobPositionName)))
                    .Select(p => new
                    {
                        p.id_puesto,
                        p.id_nivel_organizacional
                    }).ToList();

            // An ambiguous match throws with the code and the name. No match throws not-found.
            // Exactly one match sets the ids on mp.
            if (puestoInfo.Count > 1)
            {
                throw new Exception(string.Format(LngElrerioHelper.MassivePersonMsgJobPositionManyOneFrmt, mp.JobPositionCode, mp.JobPositionName));
            }
            else if (puestoInfo.Count == 0)
            {
                throw new Exception(LngElrerioHelper.MassivePersonMsgJobPositionNotFound);
            }
            else
            {
                var puesto = puestoInfo[0];
                mp.JobPositionId = puesto.id_puesto;
                // The cast throws if the position has no organizational level.
                mp.OrgLevelId = (int)puesto.id_nivel_organizacional;
            }

            // bilingue is nullable; an unknown level gives null.
            var levelIsBilingual = context.Nivel_Organizacional.Where(f => f.id_nivel_organizacional == mp.OrgLevelId)
                .Select(f => f.bilingue).SingleOrDefault();
            // Only the exact, case-sensitive text "SI" counts as a request for English. Any other
            // value sets IsBilingual to false, and a null English throws.
            if (mp.English.Equals("SI"))
            {
                //Debe ser una persona bilingue para el nivel organizacional del puesto
                if (levelIsBilingual == null || !(bool)levelIsBilingual)
                {
                    throw new Exception(LngElrerioHelper.MassivePersonMsgJobPositionNotBilingual);
                }
                mp.IsBilingual = true;
            }
            else
            {
                mp.IsBilingual = false;
            }
        }

        /// <summary>
        /// Reads the company's expiration days. Parameter names are stored encrypted, so the key is
        /// encrypted before the comparison. Single throws when the company has no matching row or
        /// has several. A stored value decrypting to "30" returns 30, a non-numeric value makes
        /// int.Parse throw, and a null value returns 6.
        /// </summary>
        private static int GetDaysExpiration(Entities context, int companyId)
        {
            var expirationParamName = Encryption.Encrypt(KeyExpirationDays);
            var diasExpiracion = context.Parametros_Empresa.Join(context.Empresa_Parametros_Empresa,
                pe => pe.id_parametro, epe => epe.id_parametro, (pe, epe) => new
                {
                    pe,
                    epe
                })
                .Where(h =>
                    h.pe.nombre_parametro == expirationParamName && h.epe.id_empresa == companyId)
                    .Select(h => h.epe.valor).Single();
            if (diasExpiracion != null)
            {
                return int.Parse(Encryption.Decrypt(diasExpiracion));
            }
            return 6;
        }
        #endregion
    }
}
