/*
 * Sets up companies and their contracts, opening a short-lived LINQ to SQL data context in each
 * method. Contract flags and dates are stored encrypted, so queries compare against
 * Encrypt(bool.TrueString) and results are decrypted in memory after ToList. SaveCompanyInfo
 * creates or updates the company and adds its first FA user; SaveContract then adds the contract
 * with its per-role user counts, modules and payment dates. Demo accounts take two steps:
 * CreateDemoInfo inserts users with an empty password and returns generated ones, and EncryptUser
 * later stores each one only while that user's password is still empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model;
using DORBETRA.Elrerio.Model.LINQExtensions;

namespace DORBETRA.Olympus.Model.BusinessLogic
{
    /// <summary>
    /// Alta de empresas y sus contratos (administracion general). Los contratos guardan cifradas sus
    /// fechas (yyyy-MM-dd), los usuarios por rol y el estado activo ("True"/"False").
    /// </summary>
    public partial class EnterpriseDesignBusinessComponent
    {
        /// <summary>
        /// Role codes in the order SaveContract pairs them with fullAccessUsers, supportUsers and
        /// browseUsers. CreateDemoInfo makes a demo user for each role whose code is in this list.
        /// </summary>
        private static readonly string[] ContractRoles = { "FA", "SP", "CN" };

        /// <summary>
        /// License types ordered by id, returned as a DataTable of id and name through AsDataTable.
        /// </summary>
        public DataTable GetLicenseTypes()
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
                return context.Tipo_Licencia.OrderBy(t => t.id_tipo_licencia).Select(t => new { t.id_tipo_licencia, t.licencia }).AsDataTable();
        }

        /// <summary>
        /// Models not yet assigned to any company; these are the only models SaveCompanyInfo will
        /// assign.
        /// </summary>
        public DataTable GetUnassignedModels()
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
                return context.Modelo.Where(m => m.id_empresa == null).Select(m => new { m.id_modelo, m.nombre }).AsDataTable();
        }

        /// <summary>
        /// Duplicate-name check that can exclude the company being edited. With companyID null, any
        /// company with that name counts; otherwise every company except that id counts.
        /// </summary>
        public bool ExistsCompanyName(string companyName, int? companyID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
                return context.Empresa.Any(e => e.nombre == companyName && (companyID == null || e.id_empresa != companyID));
        }

        public DataTable GetUrlAccessCompany(int companyID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
                return context.Empresa.Where(e => e.id_empresa == companyID).Select(e => new { e.url_pagina_empresa }).AsDataTable();
        }

        /// <summary>
        /// Returns the newest contract of the company whose stored bit_activo equals the given
        /// text. Because the stored text is compared directly, this matches only if Encrypt returns
        /// the same output for the same input every time.
        /// </summary>
        private static Contratos ActiveContract(ElrerioDataContext context, int? companyID, string active)
        {
            return context.Contratos.Where(c => c.id_empresa == companyID && c.bit_activo == active).OrderByDescending(c => c.id_contrato).FirstOrDefault();
        }

        /// <summary>
        /// Las pruebas, marcadas (seleccionado) las del contrato activo de la empresa.
        /// </summary>
        public DataTable GetTests(int? companyID, string keyCode)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // With no active contract the id list is empty, so every test comes back with
                // seleccionado false.
                Contratos contract = ActiveContract(context, companyID, Encrypt(bool.TrueString));
                List<int> tests = contract == null ? new List<int>() : context.Contratos_Prueba.Where(p => p.id_contrato == contract.id_contrato).Select(p => p.id_prueba).ToList();
                // The ToList reads all tests ordered by orden, so the projection and the Contains
                // check against the local id list run in memory.
                return context.Prueba.OrderBy(p => p.orden).ToList()
                    .Select(p => new { p.id_prueba, p.nombre, p.abreviatura, seleccionado = tests.Contains(p.id_prueba) }).AsDataTable();
            }
        }

        /// <summary>
        /// Los contratos de la empresa con sus fechas y estado legibles.
        /// </summary>
        public DataTable GetCompanyContracts(int companyID, bool activeOnly)
        {
            // Encrypted once, outside the query, so the filter compares the stored text with a
            // constant.
            string active = Encrypt(bool.TrueString);
            // Decrypt runs after the first ToList, on rows already read. activo is true only when
            // the decrypted flag equals "True"; any other text gives false.
            using (ElrerioDataContext context = new ElrerioDataContext())
                return (from C in context.Contratos
                        join T in context.Tipo_Licencia on C.id_tipo_licencia equals T.id_tipo_licencia
                        where C.id_empresa == companyID && (!activeOnly || C.bit_activo == active)
                        orderby C.id_contrato descending
                        select new { C.id_contrato, T.licencia, C.fecha_inicio, C.fecha_vencimiento, C.no_evaluaciones_contratadas, C.bit_activo }).ToList()
                       .Select(c => new { c.id_contrato, c.licencia, fecha_inicio = Decrypt(c.fecha_inicio), fecha_vencimiento = Decrypt(c.fecha_vencimiento), c.no_evaluaciones_contratadas,
                           activo = Decrypt(c.bit_activo) == bool.TrueString }).AsDataTable();
        }

        /// <summary>
        /// True cuando la empresa no tiene contrato activo o el nuevo inicia despues de su vencimiento.
        /// </summary>
        public bool ValidateDates(int? companyID, DateTime beginDate)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                Contratos contract = ActiveContract(context, companyID, Encrypt(bool.TrueString));
                // The begin date must fall strictly after the expiry day: beginning on the expiry
                // day fails, while the next day passes. DateTime.Parse throws if the decrypted
                // text is not a date.
                return contract == null || beginDate.Date > DateTime.Parse(Decrypt(contract.fecha_vencimiento)).Date;
            }
        }

        /// <summary>
        /// Inserts a person, then a user, then the user's role, submitting after each insert so
        /// that the generated id_persona and id_usuario are filled in before the next insert uses
        /// them. Names and login pass through Encrypt. The email is stored as given and the
        /// password exactly as passed, so callers either encrypt it first or pass an empty string.
        /// First() throws if no role has the given code.
        /// </summary>
        private Usuario NewUser(ElrerioDataContext context, int companyID, string firstName, string middleName, string lastName, string maternalName, string email, string login, string password, string role)
        {
            Persona person = new Persona { id_empresa = companyID, primer_nombre = Encrypt(firstName), segundo_nombre = Encrypt(middleName), apellido_paterno = Encrypt(lastName),
                apellido_materno = Encrypt(maternalName), correo_electronico = email, fecha_registro = DateTime.Now, bit_candidato = false };
            context.Persona.InsertOnSubmit(person);
            context.SubmitChanges();
            Usuario user = new Usuario { id_persona = person.id_persona, id_empresa = companyID, login = Encrypt(login), password = password, bit_activo = true, todas_empresas = false,
                fecha_actualizacion = DateTime.Now, fecha_expiracion = new ModelBase().MaxDate };
            context.Usuario.InsertOnSubmit(user);
            context.SubmitChanges();
            context.Usuario_Roles.InsertOnSubmit(new Usuario_Roles { id_usuario = user.id_usuario, id_rol = context.Rol.Where(r => r.codigo == role).Select(r => r.id_rol).First() });
            context.SubmitChanges();
            return user;
        }

        private static string NewPassword()
        {
            // Ten characters from a new GUID formatted without hyphens, that is, the first 10 of
            // its 32 hex digits.
            return Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        /// <summary>
        /// Da de alta la empresa (o actualiza la del mismo nombre) con su contacto como administrador
        /// (rol FA, entra con su correo) y le asigna el modelo de competencias. Regresa su id.
        /// </summary>
        public int SaveCompanyInfo(string companyName, int corporativeID, DateTime expirationDate, bool saveWithIPM, string firstName, string middleName, string lastName, string maternalName,
            int modelID, string keyCode, bool withGenericProfiles, string contactEmail)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Matches on name, so saving an existing name updates that company instead of
                // adding another one.
                Empresa company = context.Empresa.FirstOrDefault(e => e.nombre == companyName);
                if (company == null)
                {
                    company = new Empresa { nombre = companyName, descripcion = companyName, id_texto_inicio_instrucciones = string.Empty };
                    context.Empresa.InsertOnSubmit(company);
                }
                company.fecha_actualizacion = DateTime.Now;
                // Submitted here so that a new company has its id_empresa before the user check
                // and the model assignment use it.
                context.SubmitChanges();
                // The contact becomes an FA user only when the company has no users at all. The
                // email serves as both address and login, and the freshly generated password is
                // stored encrypted but is not returned.
                if (!context.Usuario.Any(u => u.id_empresa == company.id_empresa))
                    NewUser(context, company.id_empresa, firstName, middleName, lastName, maternalName, contactEmail, contactEmail, Encrypt(NewPassword()), "FA");
                // Only a model that still has no company is taken. A model already given to
                // another company is left alone, and no error is raised.
                Modelo model = context.Modelo.FirstOrDefault(m => m.id_modelo == modelID && m.id_empresa == null);
                if (model != null)
                    model.id_empresa = company.id_empresa;
                context.SubmitChanges();
                return company.id_empresa;
            }
        }

        /// <summary>
        /// Crea un usuario de demostracion por rol (FA, SP, CN) sin contraseña guardada; regresa sus
        /// cuentas (login, password, descripcion del rol) para guardarlas con EncryptUser y enviarlas.
        /// </summary>
        public DataTable CreateDemoInfo(int companyID)
        {
            // Each row holds the plain login, a newly generated password and the role description
            // of one demo account.
            DataTable dt = new DataTable();
            dt.Columns.Add("login", typeof(string));
            dt.Columns.Add("password", typeof(string));
            dt.Columns.Add("descripcion", typeof(string));
            using (ElrerioDataContext context = new ElrerioDataContext())
                foreach (Rol role in context.Rol.Where(r => ContractRoles.Contains(r.codigo)).ToList())
                {
                    // Example: role code FA and company 12 give the login demofa12. Its encrypted
                    // form is what is stored and compared.
                    string login = "demo" + role.codigo.ToLower() + companyID, encrypted = Encrypt(login);
                    // An existing demo user is not created again, but a row with a fresh password
                    // is still returned. EncryptUser stores that password only if the stored one
                    // is still empty.
                    if (!context.Usuario.Any(u => u.login == encrypted))
                        NewUser(context, companyID, "Demo", null, role.descripcion, null, null, login, string.Empty, role.codigo);
                    dt.Rows.Add(login, NewPassword(), role.descripcion);
                }
            return dt;
        }

        /// <summary>
        /// Guarda cifrada la contraseña de cada cuenta (login, password) que aun no la tiene.
        /// </summary>
        public void EncryptUser(DataTable users, string keyCode)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                foreach (DataRow row in users.Rows)
                {
                    // Logins are compared in encrypted form, which is how NewUser stores them.
                    string login = Encrypt(row["login"].ToString());
                    // Only accounts whose password is still empty are updated, so running this
                    // again, or for an account that already has a password, changes nothing.
                    foreach (Usuario user in context.Usuario.Where(u => u.login == login && u.password == string.Empty))
                        user.password = Encrypt(row["password"].ToString());
                }
                // A single submit saves the passwords of all rows together.
                context.SubmitChanges();
            }
        }

        /// <summary>
        /// Cuenta del administrador (FA) de la empresa: login y contraseña.
        /// </summary>
        public string[] GetCompanySaInfo(int companyID, string keyCode)
        {
            DataTable dt = new SecurityBusinessComponent().GetAdminAccount(companyID, keyCode);
            // Uses the first row of the admin account table; with no rows, both login and password
            // come back as empty strings.
            return dt.Rows.Count == 0 ? new string[] { string.Empty, string.Empty } : new string[] { dt.Rows[0]["login"].ToString(), dt.Rows[0]["password"].ToString() };
        }

        /// <summary>
        /// Guarda el contrato de la empresa (nuevo, o contractID), sus usuarios por rol, modulos y fechas
        /// de pago; cancelar lo deja inactivo desde canceledDate. Un contrato siguiente queda inactivo.
        /// </summary>
        public void SaveContract(int? companyID, int licenseTypeID, string salesName, string salesEmail, string salesPhone, string contactEmail, string contactPhone,
            DateTime beginDate, DateTime endDate, DateTime canceledDate, DateTime payment1, DateTime payment2, DateTime payment3,
            int? assessments, int? fullAccessUsers, int? supportUsers, int? browseUsers, int? contractID, bool cancel, int? numberOfPayment, bool? isNextContract,
            string firstName, string middleName, string lastName, string maternalName, bool withPSI, bool withENT, bool withCOMP, bool withREQ, bool isLite)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Loads the contract only when its id and company both match. A null contractID,
                // or another company's contract, counts as not found.
                Contratos contract = context.Contratos.FirstOrDefault(c => c.id_contrato == contractID && c.id_empresa == companyID);
                // Cancelling marks the contract cancelled and inactive and sets its temporary
                // expiry to canceledDate, touching nothing else. With no matching contract it does
                // nothing. Either way it returns without saving the other fields.
                if (cancel)
                {
                    if (contract != null)
                    {
                        contract.bit_cancelado = true;
                        contract.bit_activo = Encrypt(bool.FalseString);
                        contract.fecha_vencimiento_temporal = Encrypt(canceledDate.ToString("yyyy-MM-dd"));
                        context.SubmitChanges();
                    }
                    return;
                }
                bool isNew = contract == null;
                // A new contract is active unless isNextContract is true, and a null assessments
                // counts as 0. Available assessments are set only at creation, while contracted
                // assessments are overwritten on every save. companyID.Value throws if companyID
                // is null.
                if (isNew)
                {
                    contract = new Contratos { id_empresa = companyID.Value, fecha_registro = Encrypt(DateTime.Today.ToString("yyyy-MM-dd")), bit_cancelado = false,
                        bit_activo = Encrypt((isNextContract != true).ToString()), no_evaluaciones_disponibles = (assessments ?? 0).ToString() };
                    context.Contratos.InsertOnSubmit(contract);
                }
                contract.id_tipo_licencia = licenseTypeID;
                contract.nombre_vendedor = salesName;
                contract.email_vendedor = salesEmail;
                contract.telefono_vendedor = salesPhone;
                contract.email_contacto = contactEmail;
                contract.telefono_contacto = contactPhone;
                contract.primer_nombre_contacto = firstName;
                contract.segundo_nombre_contacto = middleName;
                contract.apellido_paterno_contacto = lastName;
                contract.apellido_materno_contacto = maternalName;
                contract.fecha_inicio = Encrypt(beginDate.ToString("yyyy-MM-dd"));
                contract.fecha_vencimiento = Encrypt(endDate.ToString("yyyy-MM-dd"));
                // Every save resets the temporary expiry to the regular one, replacing any date an
                // earlier cancellation set.
                contract.fecha_vencimiento_temporal = contract.fecha_vencimiento;
                contract.no_evaluaciones_contratadas = (assessments ?? 0).ToString();
                // Submitted so that a new contract has its id_contrato before the child rows
                // reference it.
                context.SubmitChanges();
                // Edits stop here, so user counts, modules and payment dates are written only when
                // the contract is created.
                if (!isNew)
                    return;

                // Index i pairs each count with ContractRoles[i], giving FA, SP and CN. A null
                // count becomes 0, and the same encrypted count fills the contracted, available
                // and total columns.
                int?[] users = { fullAccessUsers, supportUsers, browseUsers };
                for (int i = 0; i < ContractRoles.Length; i++)
                {
                    string count = Encrypt((users[i] ?? 0).ToString());
                    context.Contratos_Usuarios.InsertOnSubmit(new Contratos_Usuarios { id_contrato = contract.id_contrato, id_rol = context.Rol.Where(r => r.codigo == ContractRoles[i]).Select(r => r.id_rol).First(),
                        usuarios_contratados = count, usuarios_disponibles = count, usuarios_totales = count });
                }
                // EMP, PUE, SEG and REP are always included; PSI and ENT are added only when their
                // flags are set. Codes with no Modulo row add nothing.
                List<string> modules = new List<string> { "EMP", "PUE", "SEG", "REP" };
                if (withPSI) modules.Add("PSI");
                if (withENT) modules.Add("ENT");
                foreach (int module in context.Modulo.Where(m => modules.Contains(m.codigo)).Select(m => m.id_modulo).ToList())
                    context.Contratos_Modulo.InsertOnSubmit(new Contratos_Modulo { id_contrato = contract.id_contrato, id_modulo = module });
                // Take keeps the first numberOfPayment dates in order. A null or 0 adds none, 2
                // adds payment1 and payment2, and any value above 3 adds all three, each one
                // unpaid.
                foreach (DateTime payment in new[] { payment1, payment2, payment3 }.Take(numberOfPayment ?? 0))
                    context.Detalle_Contrato_Pagos.InsertOnSubmit(new Detalle_Contrato_Pagos { id_contrato = contract.id_contrato, fecha_pago = payment, bit_pagado = false });
                // One submit saves the user counts, modules and payments together.
                context.SubmitChanges();
            }
        }
    }
}
