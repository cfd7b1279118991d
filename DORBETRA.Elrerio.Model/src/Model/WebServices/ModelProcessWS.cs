using System;
using System.Collections.Generic;
using System.Linq;
using DORBETRA.Elrerio.WebServices;
using Model.Interfaces;
using System.ServiceModel;
using DORBETRA.Elrerio.Model;
using ModelIntermediateClasses;

namespace Model.WebServices
{
    /** Web services implementation **/    
    public partial class ModelProcessWS : ModelBase
    {
        /// <summary>
        /// Valida el usuario del web service
        /// </summary>
        /// <param name="userAccount">Nombre de usuario</param>
        /// <param name="userPassword">Password del usuario</param>
        /// <returns>True=Usuario válido, password válido, usuario activo</returns>
        public bool UserIsValid(string userAccount, string userPassword)
        {
            string userLogin = Encrypt(userAccount), userPwd = Encrypt(userPassword);
            using (PyxoomDataContext context = new PyxoomDataContext())
            {
                if (context.Usuario.Any(f => f.login == userLogin && f.password == userPwd && f.bit_activo == true))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Devuelve un nuevo Guid 
        /// </summary>
        /// <param name="userAccount">Nombre de usuario</param>
        /// <param name="userPassword">Password del usuario</param>
        /// <returns>Regresa el nuevo Guid inactivando el anterior</returns>
        public ProcessWSResult UserGenerateGuid(string userAccount, string userPassword)
        {
            string userLogin = Encrypt(userAccount), userPwd = Encrypt(userPassword);
            string guid = Guid.NewGuid().ToString();
            using (PyxoomDataContext context = new PyxoomDataContext())
            {
                int userId = context.Usuario.Where(f => f.login == userLogin && f.password == userPwd).Select(f => f.id_usuario).Single();
                Codigos_Guids oldCode = context.Codigos_Guids.FirstOrDefault(f => f.bit_activo == true && f.id_usuario == userId);
                if (oldCode != null) oldCode.bit_activo = false;
                //Registrar el nuevo guid
                Codigos_Guids code = new Codigos_Guids()
                {
                    id_usuario = userId,
                    codigo_guid = guid,
                    bit_activo = true,
                    fecha_registro = DateTime.Now
                };
                context.Codigos_Guids.InsertOnSubmit(code);
                context.SubmitChanges();
                return new ProcessWSResult() { Return = IdCodMsgResult.Success, Error = false, Description = guid };
            }
        }

        /// <summary>
        /// Obtiene los códigos de prueba de enlace que tenemos seleccionadas
        /// </summary>
        /// <returns>Lista de códigos de prueba de enlace</returns>
        private List<string> GetLockTests()
        {
            List<string> items = new List<string>();
            try
            {
                var channel = new ChannelFactory<IHaspApiService>("IHaspApiService").CreateChannel();
                var acl = channel.GetModules();
                foreach (var item in acl)
                {
                    int val = int.Parse(item.Value);
                    if (val > 4 && val < 18) items.Add(item.Key);
                }
            }
            catch
            {
            }
            return items;
        }

        /// <summary>
        /// Get a list of events
        /// </summary>
        /// <param name="companyId">Id of the company</param>
        /// <returns>A list of events, empty=There're not events</returns>
        public static List<IdCodeName> EventList(int companyId)
        {
            using (PyxoomDataContext context = new PyxoomDataContext())
            {
                List<IdCodeName> valRet = (
                    from v in context.Vacante
                    where v.id_empresa == companyId && v.id_estatus == (int)BaseVacante.EstatusPublicacionVacante.ACTIVO
                    select new IdCodeName()
                    {
                        Id = v.id_vacante,
                        Name = v.observacion,
                        Code = string.Empty
                    }).ToList();
                return valRet;
            }
        }

        /// <summary>
        /// Get the list of the job positions in the company
        /// </summary>
        /// <param name="companyId">Id of the campany</param>
        /// <returns>A list of job positions, empty=There're not job positions</returns>
        public static List<IdCodeName> JobPositionList(int companyId)
        {
            using (PyxoomDataContext context = new PyxoomDataContext())
            {
                List<IdCodeName> valRet = (
                    from p in context.Puesto
                    join pe in context.Puesto_Empresa on p.id_puesto equals pe.id_puesto
                    where pe.id_empresa == companyId && p.id_estatus_puesto == 1
                    select new IdCodeName()
                    {
                        Id = p.id_puesto,
                        Code = p.codigo,
                        Name = p.nombre
                    }).ToList();
                return valRet;
            }
        }

        /// <summary>
        /// Get the list of studies (escolaridad)
        /// </summary>
        /// <returns>List of studies (escolaridad), empty=No data</returns>
        public static List<IdCodeName> StudiesList()
        {
            using (PyxoomDataContext context = new PyxoomDataContext())
            {
                List<IdCodeName> valRet = (
                    from e in context.Escolaridad
                    select new IdCodeName()
                    {
                        Id = e.id_escolaridad,
                        Code = string.Empty,
                        Name = e.id_texto
                    }).ToList();
                return valRet;
            }
        }

        private void CandidateValidateIns(PyxoomDataContext context, bool isCloud, ProcessCandidateInProc pc)
        {
            //Valida si existe un proceso abierto de la persona, en caso de existir manda un error
            string login = Encrypt(pc.UserAccount);
            int personId = context.Persona.Where(f=>f.identificador_personal == pc.Identifier).Select(f=>f.id_persona).SingleOrDefault();
            if (personId > 0)
            {
                if ((from p in context.Persona
                     join pp in context.Persona_Proceso on p.id_persona equals pp.id_persona
                     where p.identificador_personal == pc.Identifier
                        && pp.id_estatus_proceso == (int)BasePuestos.EstatusBusqueda.AbiertoYAbierto
                     select 1).Any())
                {
                    IdText ci = GenerateCodeMsgResult(IdCodMsgResult.ProcessEvaluationOpen, null);
                    throw new ProcessWSException() { Response = new ProcessWSResult() { Error = true, Return = ci.Id, Description = ci.Text } };
                }
            }
            //Valida que no exista el usuario
            if (context.Usuario.Any(f => f.id_persona != personId && f.login == login))
            {
                IdText ci = GenerateCodeMsgResult(IdCodMsgResult.SysNotAvailabe, pc.UserAccount);
                throw new ProcessWSException() { Response = new ProcessWSResult() { Error = true, Return = ci.Id, Description = ci.Text } };
            }
            //Validar la vacante
            if (!context.Vacante.Any(f => f.id_vacante == pc.VacancyId))
            {
                IdText ci = GenerateCodeMsgResult(IdCodMsgResult.EventOrVacancyId, pc.VacancyId.ToString());
                throw new ProcessWSException() { Response = new ProcessWSResult() { Error = true, Return = ci.Id, Description = ci.Text } };
            }
            //Valida los puestos solicitados
            if (context.Puesto_Empresa.Any(f => f.id_empresa == pc.CompanyId && f.id_puesto == pc.JobPositionId) == false)
            {
                IdText ci = GenerateCodeMsgResult(IdCodMsgResult.JobPositionId, pc.JobPositionId.ToString());
                throw new ProcessWSException() { Response = new ProcessWSResult() { Error = true, Return = ci.Id, Description = ci.Text } };
            }
            //Validar el id de los estudios 
            if (context.Escolaridad.Any(f => f.id_escolaridad == pc.MostRecentStudiesId) == false)
            {
                IdText ci = GenerateCodeMsgResult(IdCodMsgResult.MostRecentStudiesId, pc.MostRecentStudiesId.ToString());
                throw new ProcessWSException() { Response = new ProcessWSResult() { Error = true, Return = ci.Id, Description = ci.Text } };
            }
            //Ignoramos las duplicidades
            if (pc.TestIdsEx == null) pc.TestIdsEx = new int[0];
            else pc.TestIdsEx = pc.TestIdsEx.Distinct().ToArray();
            if (pc.JobPositionIdsEx == null) pc.JobPositionIdsEx = new int[0];
            else pc.JobPositionIdsEx = pc.JobPositionIdsEx.Where(f => f != pc.JobPositionId).Distinct().ToArray();
            //Validar los puestos adicionales
            foreach (int jpId in pc.JobPositionIdsEx)
            {
                if (context.Puesto_Empresa.Any(f => f.id_empresa == pc.CompanyId && f.id_puesto == jpId) == false)
                {
                    IdText ci = GenerateCodeMsgResult(IdCodMsgResult.JobPositionId, jpId.ToString());
                    throw new ProcessWSException() { Response = new ProcessWSResult() { Error = true, Return = ci.Id, Description = ci.Text } };
                }
            }
            //Validar las pruebas adicionales
            List<IdCodeName> companyTests = TestList(isCloud, pc.CompanyId);
            foreach (int id in pc.TestIdsEx)
            {
                if (companyTests.Any(f => f.Id == id) == false)
                {
                    IdText ci = GenerateCodeMsgResult(IdCodMsgResult.TestId, id.ToString());
                    throw new ProcessWSException() { Response = new ProcessWSResult() { Error = true, Return = ci.Id, Description = ci.Text } };
                }
            }
        }

        /// <summary>
        /// Procesar un candidato proveniente del web service
        /// </summary>
        /// <param name="pc">Parámetros enviados</param>
        /// <param name="sqlEncriptKey">Key de Encriptación</param>
        public void CandidateRegister(bool isCloud, ProcessCandidateInProc pc, string sqlEncriptKey)
        {
            using (PyxoomDataContext context = new PyxoomDataContext())
            {
                CandidateValidateIns(context, isCloud, pc);
                //Personal (pc.PersonId)
                PersonUpdate(context, pc, sqlEncriptKey);
                //Persona_proceso (pc.PersonProcessId)                
                UpdatePersonProcess(context, pc);
                //Usuario (pc.UserId)
                UpdateUserCandidate(context, pc);
            }
        }
        
        /// <summary>
        /// Actualiza la tabla de personas del candidato
        /// </summary>
        /// <param name="context">Conexión a la base de datos</param>
        /// <param name="pc">Parámetros del candidato</param>
        /// <param name="sqlKeyEncrypt">Key encriptación SQLServer</param>
        /// <returns></returns>
        private int PersonUpdate(PyxoomDataContext context, ProcessCandidateInProc pc, string sqlKeyEncrypt)
        {
            bool newPerson = !context.Persona.Any(f=>f.identificador_personal == pc.Identifier);
            Persona person = (newPerson ? new Persona() : context.Persona.Single(f => f.identificador_personal == pc.Identifier));
            person.primer_nombre = Encrypt(pc.NameFirst + " " + pc.NameSecond);
            person.apellido_paterno = Encrypt(pc.LastNameFirst);
            person.apellido_materno = Encrypt(pc.LastNameSecond);
            person.fecha_nacimiento = Encrypt(pc.DateBirthday.ToShortDateString());
            person.correo_electronico = pc.EMail;
            person.sexo = pc.Gender.ToUpper();            
            if (pc.MostRecentStudiesId > 0) person.id_escolaridad = pc.MostRecentStudiesId;
            if (newPerson)
            {
                person.identificador_personal = pc.Identifier;
                person.fecha_registro = DateTime.Now;
                person.bit_RH = false;
                person.bit_all = false;
                person.bit_candidato = true;
                person.bit_reporte_normalizacion = false;
                person.id_empresa = pc.CompanyId;
                context.Persona.InsertOnSubmit(person);
            }
            context.SubmitChanges();
            //Actualiza la tabla de encriptación
            UpdPersonHistory(context, person);
            context.PersonaEncriptadaInsUpd(person.id_persona, pc.NameFirst + " " + pc.NameSecond, pc.LastNameFirst, pc.LastNameSecond,person.fecha_nacimiento, sqlKeyEncrypt);

            if (newPerson && (string.IsNullOrEmpty(pc.UserAccount) || string.IsNullOrEmpty(pc.UserPassword)))
            {
                pc.UserAccount = pc.NameFirst + person.id_persona.ToString();
                pc.UserPassword = (pc.NameFirst + " " + pc.NameSecond).Substring(0, 1) + pc.LastNameFirst + person.id_persona.ToString();
            }

            pc.PersonId = person.id_persona;
            return person.id_persona;
        }
        /// <summary>
        /// Actualizar la tabla de historia_persona
        /// </summary>
        /// <param name="context">Contexto de a la BD</param>
        /// <param name="person">Datos de la persona</param>
        internal void UpdPersonHistory(PyxoomDataContext context, Persona person)
        {
            //Revisamos si ya existe un registro activo
            Historia_Persona hperson = context.Historia_Persona.SingleOrDefault(h => h.id_persona == person.id_persona && h.fin_historico == MaxDate);
            //Actualizar la variable fin_historico
            if (hperson != null)
            {
                hperson.fin_historico = DateTime.Now;
                context.SubmitChanges();
            }

            //Hacemos el insert de los nuevos valores
            hperson = new Historia_Persona()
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
            context.Historia_Persona.InsertOnSubmit(hperson);
            context.SubmitChanges();
        }
        
        /// <summary>
        /// Actualizar la liga entre la persona y el proceso, solo hay 1 proceso por candidato activo en todos los procesos
        /// </summary>
        /// <param name="pc">Parámetros candidato</param>
        private void UpdatePersonProcess(PyxoomDataContext context, ProcessCandidateInProc pc)
        {
            //Revisamos si ya existe un registro activo            
            Puesto jp = context.Puesto.Single(f => f.id_puesto == pc.JobPositionId);
            pc.JobPositionName = jp.nombre;
            pc.LevelOrgId = jp.id_nivel_organizacional.Value;

            bool existsPersonProcess = context.Persona_Proceso.Any(f => f.id_persona == pc.PersonId && f.id_estatus_proceso == (int)BasePuestos.EstatusBusqueda.AbiertoYAbierto);
            Persona_Proceso pp = (!existsPersonProcess ? new Persona_Proceso() :        //Si no existe, es un nuevo proceso
                context.Persona_Proceso.Single(                                         //Si existe actualizamos
                    f => f.id_persona == pc.PersonId && 
                         f.id_estatus_proceso == (int)BasePuestos.EstatusBusqueda.AbiertoYAbierto));
            pp.id_puesto = jp.id_puesto;
            pp.id_vacante = pc.VacancyId;
            pp.id_reclutador = pc.RecluiterPersonId;
            if (!existsPersonProcess)
            {  
                pp.id_persona = pc.PersonId;
                pp.id_estatus_persona = (int)BasePuestos.EstatusPersonaVacante.EnProceso;
                pp.id_estatus_proceso = (int)BasePuestos.EstatusBusqueda.AbiertoYAbierto;
                pp.fecha_registro = DateTime.Now;
                pp.bit_recordado = false;
                pp.envio_datos = (int)BasePuestos.EstatusEnvioDatos.NoEnviado;                
                pp.bit_Evidencia = pc.Evidence;
                pp.bit_EvidenciaReq = pc.EvidenceReq;
                pp.bit_Interno = pc.InternalCandidate;
                context.Persona_Proceso.InsertOnSubmit(pp);
            }
            context.SubmitChanges();
            //Actualizar el historico
            UpdatePersonProcessHistory(context, pp);
            pc.PersonProcessId = pp.id_persona_proceso;
            UpdatePersonProcessTests(context, pc);
        }

        /// <summary>
        /// Actualizar la tabla de historia_persona_proceso
        /// </summary>
        /// <param name="context">Contexto de a la BD</param>
        /// <param name="pp">Datos de la persona proceso</param>
        internal void UpdatePersonProcessHistory(PyxoomDataContext context, Persona_Proceso pp)
        {
            //Revisamos si ya existe un registro activo
            Historia_Persona_Proceso hpp = context.Historia_Persona_Proceso.SingleOrDefault(h => h.id_persona_proceso == pp.id_persona_proceso && h.fin_historico == MaxDate);
            //Actualizar la variable fin_historico
            if (hpp != null)
            {
                hpp.fin_historico = DateTime.Now;
                context.SubmitChanges();
            }

            //Hacemos el insert de los nuevos valores
            hpp = new Historia_Persona_Proceso()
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
            context.Historia_Persona_Proceso.InsertOnSubmit(hpp);
            context.SubmitChanges();
        }

        /// <summary>
        /// Lista de puestos adicionale del candidato 
        /// </summary>
        /// <param name="context">Contexto de base de datos</param>
        /// <param name="pc">Parámetros del candidato</param>
        /// <param name="personProcessId">Proceso de evaluación es opcional, 0=No actualizamos la liga</param>
        private void RegisterPersonProcessJobPosition(PyxoomDataContext context, ProcessCandidateInProc pc, 
            int jobPositionId, int personProcessId)
        {
            PersonaProcesoPuestoEx o = context.PersonaProcesoPuestoEx.SingleOrDefault(
                    f => f.id_persona == pc.PersonId &&
                        f.id_puesto == jobPositionId
                );
            if (o == null)
            {
                o = new PersonaProcesoPuestoEx()
                {
                    id_persona = pc.PersonId,
                    id_puesto = jobPositionId,
                    terminado = false,
                    error = string.Empty
                };
                context.PersonaProcesoPuestoEx.InsertOnSubmit(o);
            }
            if (personProcessId > 0) o.id_persona_proceso = personProcessId;
            context.SubmitChanges();
        }

        /// <summary>
        /// Registrar la tabla de usuario
        /// </summary>
        /// <param name="pc">Datos del candidtato</param>
        private void UpdateUserCandidate(PyxoomDataContext context, ProcessCandidateInProc pc)
        {
            Usuario u = context.Usuario.SingleOrDefault(f => f.id_persona == pc.PersonId);
            if (u == null)
            {
                u = new Usuario()
                {
                    fecha_autoriza = DateTime.Now,
                    id_empresa = pc.CompanyId,
                    id_persona = pc.PersonId
                };
            }
            //Obtener de los parámetros de la empresa los días de expiración de la cuenta besade en Empresa_Parametros_Empresa
            //Default 6 días
            string paramNameDaysToExpire = Encrypt("expiracion_interactive");
            string daysToExpire = (from pe in context.Parametros_Empresa
                                  join epe in context.Empresa_Parametros_Empresa
                                  on pe.id_parametro equals epe.id_parametro
                                  where epe.id_empresa == pc.CompanyId && pe.nombre_parametro == paramNameDaysToExpire
                                  select epe.valor).FirstOrDefault();
            int ide = 6;
            if (daysToExpire != null)
            {//encontro el registro en empresa_parametros_empresa
                if (int.TryParse(Decrypt(daysToExpire), out ide))
                {//se pudo convertir, agregar su valor a ide
                }                
            }
            pc.ExpireAccountDays = ide;

            //Actualizar la fecha de expiración
            DateTime d = DateTime.Now.Date;
            u.fecha_actualizacion = d;
            u.fecha_expiracion = d.AddDays(ide);
            u.bit_activo = true;            
            u.login = Encrypt(pc.UserAccount);
            u.password = Encrypt(pc.UserPassword);

            if (u.id_usuario == 0) context.Usuario.InsertOnSubmit(u);
            context.SubmitChanges();
            //Actualizar el rol
            if (!context.Usuario_Roles.Any(f => f.id_usuario == u.id_usuario))
            {
                int id_rol = (from r in context.Rol where r.id_empresa == pc.CompanyId && r.codigo == "CA" select r.id_rol).Single();
                Usuario_Roles ur = new Usuario_Roles() { id_usuario = u.id_usuario, id_rol = id_rol };
                context.Usuario_Roles.InsertOnSubmit(ur);
                context.SubmitChanges();
            }
            pc.UserId = u.id_usuario;
        }

        /// <summary>
        /// Gets the mail template for a candidate
        /// </summary>
        /// <param name="companyId">Company Id for the Id</param>
        /// <returns>The mail template, null=Template doesn't exists</returns>
        public string CandidateMailTemplateGet(int companyId)
        {
            string paramName = Encrypt("mail_candidato_nuevo");
            using (PyxoomDataContext context = new PyxoomDataContext())
            {
                return Decrypt((
                    from pe in context.Parametros_Empresa
                    join epe in context.Empresa_Parametros_Empresa
                    on pe.id_parametro equals epe.id_parametro
                    where pe.nombre_parametro == paramName && epe.id_empresa == companyId
                    select epe.valor).SingleOrDefault());
            }
        }

        /// <summary>
        /// Metodo que valida si hay resultados PSI de ese proceso el candidato (solo sectores seleccionados por el cliente)
        /// </summary>
        /// <param name="personProcessId">ID de Proceso</param>
        /// <param name="companyId">Empresa del usuario</param>
        /// <param name="corporativeId">Corporativo de la empresa</param>
        /// <returns>Regresa si hay resultados (false si la persona no es de la empresa ni de su corporativo)</returns>
        public static bool PersonProcessIdContainsPsi(int personProcessId, int companyId, int corporativeId)
        {
            using (PyxoomDataContext context = new PyxoomDataContext())
            {
                return (from IP in context.Indicadores_Psicometria
                        join PP in context.Persona_Proceso on IP.id_persona_proceso equals PP.id_persona_proceso
                        join P in context.Persona on PP.id_persona equals P.id_persona
                        where IP.id_persona_proceso == personProcessId && (P.id_empresa == companyId || P.id_empresa == corporativeId)
                        select IP).Any();
            }
        }

        /// <summary>
        /// Metodo que valida si hay resultados de competencias y conductas (solo sectores seleccionados por el cliente) de ese proceso el candidato (solo sectores seleccionados por el cliente)
        /// </summary>
        /// <param name="personProcessId">ID de Proceso</param>
        /// <param name="companyId">Empresa del usuario</param>
        /// <param name="corporativeId">Corporativo de la empresa</param>
        /// <returns>Regresa si hay resultados (false si la persona no es de la empresa ni de su corporativo)</returns>
        public static bool PersonProcessIdContainsComp(int personProcessId, int companyId, int corporativeId)
        {
            using (PyxoomDataContext context = new PyxoomDataContext())
            {
                return (from IC in context.Indicadores_Competencias
                        join PP in context.Persona_Proceso on IC.id_persona_proceso equals PP.id_persona_proceso
                        join P in context.Persona on PP.id_persona equals P.id_persona
                        where IC.id_persona_proceso == personProcessId && (P.id_empresa == companyId || P.id_empresa == corporativeId)
                        select IC).Any();
            }
        }

        /// <summary>
        /// Get a message used on the proccess of the web services results
        /// </summary>
        /// <param name="id">Id of the message (IdCodMsgResult)</param>
        /// <param name="param">Additional text, null=It's no text</param>
        /// <returns></returns>
        public static IdText GenerateCodeMsgResult(int id, string param)
        {
            IdText valRet = new IdText() { Id = id };
            switch (id)
            {
                case IdCodMsgResult.Success:
                    valRet.Text = "La petición se procesó correctamente";
                    break;
                case IdCodMsgResult.NullParameter:
                    valRet.Text = string.Format("Parámetro nulo no permitido: {0}", param);
                    break;
                case IdCodMsgResult.FieldRequired:
                    valRet.Text = string.Format("El campo {0} es obligatorio.", param);
                    break;
                case IdCodMsgResult.ProcessEvaluationOpen:
                    valRet.Text = "Ya existe la persona que intenta registrar con un proceso de evaluación abierto";
                    break;
                case IdCodMsgResult.SysNotAvailabe:
                    valRet.Text = string.Format("El usuario {0} no está disponible, intente con un usuario diferente", param);
                    break;
                case IdCodMsgResult.EventOrVacancyId:
                    valRet.Text = string.Format("Verifique el identificador del evento o vacante {0}", param);
                    break;
                case IdCodMsgResult.JobPositionId:
                    valRet.Text = string.Format("Verifique el identificador del puesto {0}", param);
                    break;
                case IdCodMsgResult.MostRecentStudiesId:
                    valRet.Text = string.Format("Verifique el identificador de la escolaridad {0}", param);
                    break;
                case IdCodMsgResult.CandidateGender:
                    valRet.Text = string.Format("El campo {0} debe contener solo una letra F para femenino o M para masculino", param);
                    break;
                case IdCodMsgResult.DateFormat:
                    valRet.Text = string.Format("El campo {0} debe contener una fecha en formato dd/MM/yyyy", param);
                    break;
                case IdCodMsgResult.ProcessIdOnQueryResult:
                    valRet.Text = "No existe el proceso de evaluación que intenta consultar";
                    break;
                case IdCodMsgResult.QueryResultDownload:
                    valRet.Text = "Es necesario que termine primero el proceso de evaluación antes de descargar el reporte";
                    break;
                case IdCodMsgResult.TestId: // No existe o no está disponible la prueba
                    valRet.Text = string.Format("Verifique el identificador de la prueba {0}", param);
                    break;
                case IdCodMsgResult.NotAuthorized:
                    valRet.Text = "No está autorizado para utilizar este módulo";
                    break;
                case IdCodMsgResult.SysException:
                    valRet.Text = string.Format("Excepción: {0}", param);
                    break;
            }            
            return valRet;
        }
        
        /// <summary>
        /// Obtiene el Id del Corporativo desde un Id de la empresa
        /// </summary>
        /// <param name="companyId">Id de la empresa</param>
        /// <returns>Id del corporativo</returns>
        public static int GetCorporativeId(int companyId)
        {
            using (PyxoomDataContext context = new PyxoomDataContext())
            {
                if (context.Corporativo.Any(f => f.id_empresa == companyId))
                {//La empresa es un corporativo, obtenemos su ID a si mismo
                    return companyId;
                }
                else if (context.Corporativo_Empresa.Any(f => f.id_empresa == companyId))
                {//Si es una empresa del corporativo obtenemos el id del corporativo directamente
                    return (
                        from c in context.Corporativo
                        join ce in context.Corporativo_Empresa on c.id_corporativo equals ce.id_corporativo
                        where ce.id_empresa == companyId
                        select c.id_empresa
                        ).Single();
                }
                else return companyId;
            }
        }

        /// <summary>
        /// Verificar si es la instalación de cloud
        /// </summary>
        /// <param name="sett">Valor del parámetro</param>
        /// <returns>True=Si, False=No</returns>
        public bool IsCloud(string sett)
        {
            return Encrypt("Cloud") == sett;
        }

        /// <summary>
        /// Verificar si es centralizado
        /// </summary>
        /// <param name="sett">Valor del parámetro</param>
        /// <returns>True=Si, False=No</returns>
        public bool IsCentralized(string sett)
        {
            return Encrypt("True") == sett;
        }

        /// <summary>
        /// Verificar si el ws está activo o no
        /// </summary>
        /// <param name="sett">Valor del parámetro</param>
        /// <returns>True=Si, False=No</returns>
        public bool IsActiveWS(string sett)
        {
            return IsActiveModuleWS();
        }

        /// <summary>
        /// Metodo para convertir un decimal nullable a double
        /// </summary>
        /// <param name="dec">Decimal</param>
        /// <returns>Valor convertido</returns>
        private static double ConvertDecimalToDouble(decimal? dec)
        {
            if (!dec.HasValue) return 0;
            return (double)dec.Value;
        }
    }
}
