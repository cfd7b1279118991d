/*
 * Holds ModelEnterpriseDesign methods that each open their own ElrerioDataContext, read and change
 * rows through LINQ queries, and dispose the context before returning, so the database is the only
 * state they share. UpdJobPositionToPerson checks a person's process, finds a position by code or
 * name within the person's company, checks the bilingual rule, saves the assignment and history,
 * and then assigns psychometric tests. RegisterTestsByJob does a shorter version of the same
 * assignment. The Guid methods keep login session codes in Codigos_Guids: they insert them, look
 * them up with a three-hour window, deactivate them, delete them and check whether one exists.
 * GenerateEvent finds or creates a company's event vacancy and links a recruiter to it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace DORBETRA.Elrerio.Model
{
    /// <summary>
    /// File with the piece of the class ModelEnterpriseDesign 
    /// </summary>
    public partial class ModelEnterpriseDesign : ModelBase
    {
        /// <summary>
        /// Update the job position assigned to the Person
        /// </summary>
        /// <param name="jobPositionCode">Job Position code</param>
        /// <param name="jobPositionName">Job Position name</param>
        /// <param name="personID">Person ID</param>
        /// <param name="IsIngles">Bilingual process (SI or NO)</param>
        /// <returns>String with the error message </returns>
        public string UpdJobPositionToPerson(string jobPositionCode, string jobPositionName, int personID, string  IsIngles)
        {
            // The context is declared outside the try block so that the finally block can dispose
            // it even when a query throws; every method here follows this pattern except
            // GuidUserSessionIns, which uses a using block.
            ElrerioDataContext dataContext = null;
            // An empty string means success; any other value is an error message for the caller.
            string result; // el resultado de la operacion

            try
            {
                dataContext = new ElrerioDataContext();

                // SingleOrDefault returns null when no row matches and throws when more than one
                // does, so personID must match at most one Persona and one Persona_Proceso.
                var person = 
                    (from p in dataContext.Persona where p.id_persona == personID select p).
                    SingleOrDefault();

                var personProcess =
                    (from pp in dataContext.Persona_Proceso where pp.id_persona == personID select pp).
                    SingleOrDefault();

                // A closed process (status CER) is rejected before any position is read or
                // changed.
                if ( personProcess.id_estatus_proceso == (int)ProcessStatusCode.CER ) // proceso cerrado
                {
                    result = "The process of the person is closed";
                    return result;
                }

                // Loads the position the process already points to; jobPosition stays null when
                // the process has no matching Puesto row.
                var jobPosition =
                    (from p in dataContext.Puesto where p.id_puesto == personProcess.id_puesto select p).
                    SingleOrDefault();

                // When a position is already assigned, a code or name that differs from it is
                // rejected. A null or empty argument is left out of the comparison. Example:
                // assigned code "A1" and requested code "B2" return the message naming the current
                // position.
                if (jobPosition != null &&
                    jobPosition.id_puesto > 0 && 
                    ( 
                       ( jobPositionCode != null && jobPositionCode.Length > 0 && jobPositionCode != jobPosition.codigo ) 
                       ||
                       ( jobPositionName != null && jobPositionName.Length > 0 && jobPositionName != jobPosition.nombre )
                    ) 
                   ) // si hay un puesto asignado y es diferente
                {
                    result = "This person is in the position " + jobPosition.nombre;
                    return result;

                } // fin de si hay un puesto asignado

                // A position is assigned and the arguments match it or are empty, so the call
                // succeeds and nothing changes.
                if ( jobPosition != null && jobPosition.id_puesto > 0 ) // si ya hay un puesto asignado
                {
                    result = String.Empty;
                    return result; // no hacemos nada
                }
                
                // en caso de no traer puesto asiganado lo buscamos
                if ( null != jobPositionCode && jobPositionCode.Length > 0 ) // si se busca por codigo
                {
                    // A code takes precedence over a name when both are given, and the lookup is
                    // limited to positions linked to the person's company through Puesto_Empresa.
                    jobPosition =
                    ( from P in dataContext.Puesto
                      join EMP in dataContext.Puesto_Empresa on P.id_puesto equals EMP.id_puesto
                      where P.codigo == jobPositionCode && EMP.id_empresa == person.id_empresa
                      select P ).SingleOrDefault();
                    
                } else // el caso que se busca por nombre
                    if ( null != jobPositionName && jobPositionName.Length > 0 ) // si se busca por nombre
                    {
                        // The name match ignores case and matches a substring, so several
                        // positions can qualify; FirstOrDefault takes the first one, and no order
                        // is given. Example: "ventas" matches "Gerente de Ventas".
                        jobPosition =
                        ( from P in dataContext.Puesto
                          join EMP in dataContext.Puesto_Empresa on P.id_puesto equals EMP.id_puesto
                          where P.nombre.ToUpper().Contains(jobPositionName.ToUpper()) && 
                                EMP.id_empresa == person.id_empresa
                          select P ).FirstOrDefault();
                    }
                    
                // Also catches the case where neither code nor name was supplied, and the case
                // where the earlier row had id_puesto 0, since jobPosition is then left unchanged.
                if (null == jobPosition || jobPosition.id_puesto == 0) // no se pudo localizar el puesto
                {
                    result = "Job Position not found";
                    return result;
                }

                // si el Puesto no es Bilingue y el proceso es Bilingue
	            var verifyBilingual =
			    from p in dataContext.Nivel_Organizacional
			    where p.id_nivel_organizacional == jobPosition.id_nivel_organizacional
			    select p;

                // The organisational level of the found position decides whether a bilingual
                // process may use it.
                Nivel_Organizacional nivelOrg = verifyBilingual.SingleOrDefault();

                bool ProcesoBilingue = false;

                // Only the exact string "SI" marks a bilingual process. Such a process needs a
                // level whose bilingue flag is true; a null flag counts as not bilingual.
                if (IsIngles.Equals("SI") && (!nivelOrg.bilingue.HasValue || nivelOrg.bilingue.Value == false))
                {
                    result = "The Job Position isn´t Bilingual";
                    return result;
                }
                else
                {
                    // ProcesoBilingue ends up true only for a bilingual process on a bilingual
                    // level; a non-bilingual process may take any position and is stored as false.
                    if (IsIngles.Equals("SI") && nivelOrg.bilingue.HasValue && nivelOrg.bilingue.Value)
                    {
                        ProcesoBilingue = true;
                    }
                    else {
                        ProcesoBilingue = false;
                    }
                }

                // The process now points to the found position; the change stays in memory until
                // SubmitChanges below.
                personProcess.id_puesto = jobPosition.id_puesto;

                // Exactly one bilingual row is expected per process; its flag is overwritten to
                // match the new assignment.
                var tmpPersonaBilingue =
				(from p in personProcess.Persona_Proceso_Bilingue
                 select p).SingleOrDefault();

                tmpPersonaBilingue.bilingue = ProcesoBilingue;

                // The position change and the bilingual flag are written in the same SubmitChanges
                // call.
                dataContext.SubmitChanges(); // ... y la actualizamos en la BD

                // guardar los chages en la tabla de ss de persona_proceso
                ModelTracking mT = new ModelTracking();
                // History is written after the save, using the updated process entity.
                mT.UpdatePersonProcessHistorical(personProcess);
				
				//pruebas psicometricas
                var personprocess = new int[] { personProcess.id_persona_proceso };

                // With no psychometric configuration for the position, the tests come from the
                // company's track for the position's organisational level; otherwise the
                // position's configured tests are used. In both branches each test becomes an
                // interactive, active ConfigExamenPersona that is not a retake, saved for this one
                // process.
                if (new ModelPsychometric().GetConfigPsiPuestoByIdPuesto(jobPosition.id_puesto).Rows.Count == 0)
                {
                    var tests = new ModelPsychometric().GetTestsListByLevelTrack(person.id_empresa, (int)jobPosition.id_nivel_organizacional);

                    ArrayList arLTest = new ArrayList();
                    // Each item from the level track is used directly as the TestID.
                    foreach (var test in tests)
                    {
                        var conf = new ConfigExamenPersona();
                        conf.TestID = test;
                        conf.InteractiveMode = true;
                        conf.Active = true;
                        conf.Retaked = false;
                        conf.RetakedExamID = null;
                        arLTest.Add(conf);
                    }
                    new ModelPsychometric().SavePsychometricTest(personprocess, arLTest, false, person.id_empresa,false);
                }
                else
                {
                    List<Prueba> list = new List<Prueba>();
                    list = new ModelPsychometric().GetConfigPsiPuestoTracking(person.id_empresa, jobPosition.id_puesto);

                    ArrayList arLTest = new ArrayList();
                    // Each configured Prueba contributes its id_prueba as the TestID.
                    foreach (var test in list)
                    {
                        var conf = new ConfigExamenPersona();
                        conf.TestID = test.id_prueba;
                        conf.InteractiveMode = true;
                        conf.Active = true;
                        conf.Retaked = false;
                        conf.RetakedExamID = null;
                        arLTest.Add(conf);
                    }
                    new ModelPsychometric().SavePsychometricTest(personprocess, arLTest, false, person.id_empresa,false);
                }
            }
            finally
            {      
                if (dataContext != null)
                    dataContext.Dispose();
            }
            // Reached only after the assignment, history and tests have all been handled; the
            // empty string reports success.
            result = String.Empty;
            return result;
        }

        /// <summary>
        /// Returns true when at least one Codigos_Guids row has this code, whether it is active or
        /// not.
        /// </summary>
        public Boolean GuidExists(string guid) 
        {
            ElrerioDataContext dataContext = null;

            try
            {
                dataContext = new ElrerioDataContext();

                var result =
                     from g in dataContext.Codigos_Guids
                         where g.codigo_guid == guid
                     select g.id_guid;
 
              // ToList loads every matching id before counting; any count above zero means the
              // code exists.
              return result.ToList().Count() > 0;
            }
            finally 
            {
                if (dataContext != null)
                    dataContext.Dispose();
            }           
        }

        /// <summary>
        /// Returns the user's active session code if it was registered less than three hours ago.
        /// An expired code is deactivated during the read and an empty string is returned.
        /// SingleOrDefault throws if the user has more than one active row.
        /// </summary>
        public string GuidUserSessionGetByUserId(int userID)
        {
            string result;

            ElrerioDataContext dataContext = null;

            try
            {
                dataContext = new ElrerioDataContext();
                
                Codigos_Guids record = (from ug in dataContext.Codigos_Guids
                         where ug.id_usuario == userID && ug.bit_activo == true
                         select ug).SingleOrDefault();

                if (record != null)
                {
                    // Example: a code registered at 10:00 is returned until just before 13:00; at
                    // 13:00 the strict comparison fails and the row is deactivated. Both this
                    // check and GuidUserSessionIns use local DateTime.Now.
                    if (record.fecha_registro.AddHours(3.0) > DateTime.Now)
                    {
                        result = record.codigo_guid;
                        return result;
                    }
                    else 
                    {
                        record.bit_activo = false;
                        dataContext.SubmitChanges(); // ... y la actualizamos en la BD
                    }
                }              

                // Also reached when the user has no active row.
                result = string.Empty;
            }
            finally
            {
                if (dataContext != null)
                    dataContext.Dispose();
            }

            return result;
        }

        /// <summary>
        /// Inserts a new active row stamped with the current local time. Earlier active rows for
        /// the user are not deactivated here; a second active row would make
        /// GuidUserSessionGetByUserId throw.
        /// </summary>
        public void GuidUserSessionIns(int userID, string guid)
        {
            using (var dataContext = new ElrerioDataContext())
            {
                Codigos_Guids newGuid = new Codigos_Guids();
                newGuid.id_usuario = userID;
                newGuid.codigo_guid = guid;
                newGuid.fecha_registro = DateTime.Now;
                newGuid.bit_activo = true;

                dataContext.Codigos_Guids.InsertOnSubmit(newGuid);
                dataContext.SubmitChanges();
            }
        }

        /// <summary>
        /// Clears the active flag but keeps the row, so GuidExists still finds the code; returns
        /// false when no row has the code.
        /// </summary>
        public bool GuidUserSessionDeActivate(string guid)
        {
            ElrerioDataContext dataContext = null;

            try
            {
                dataContext = new ElrerioDataContext();

                var record = (from f in dataContext.Codigos_Guids where f.codigo_guid == guid select f).SingleOrDefault();

                if (record == null)
                    return false;

                record.bit_activo = false;

                dataContext.SubmitChanges();

                return true;
            }
            finally
            {
                if (dataContext != null)
                    dataContext.Dispose();
            }
        }

        /// <summary>
        /// Removes the row for good, unlike GuidUserSessionDeActivate; returns false when no row
        /// has the code.
        /// </summary>
        public bool GuidUserSessionDel(string guid)
        {
            ElrerioDataContext dataContext = null;

            try
            {
                dataContext = new ElrerioDataContext();

                var record = (from f in dataContext.Codigos_Guids where f.codigo_guid == guid select f).SingleOrDefault();

                if (record == null)
                    return false;

                dataContext.Codigos_Guids.DeleteOnSubmit(record);

                dataContext.SubmitChanges();

                return true;
            }
            finally
            {
                if (dataContext != null)
                    dataContext.Dispose();
            }
        }

        private int GetUserIdByGuid(string guid)
        {
            ElrerioDataContext dataContext = null;

            try
            {
                dataContext = new ElrerioDataContext();

                // The code is expected to match one row; the user id is read from it whether or
                // not the row is active.
                var result = (from f in dataContext.Codigos_Guids where f.codigo_guid == guid select f).SingleOrDefault();

                return result.id_usuario;
            }
            finally
            {
                if (dataContext != null)
                    dataContext.Dispose();
            }
           
        }
        #region Pruebas Psicometricas por puesto
        /// <summary>
        /// Guarda las pruebas por puesto asignado
        /// </summary>
        /// <param name="id_empresa">Id de la empresa</param>
        /// <param name="id_personprocess">Id del proceso de la persona</param>
        /// <param name="jobposition">Id del puesto</param>
        /// <param name="id_nivel_org">Id del nivel organizacional</param>
        public void RegisterTestsByJob(int id_empresa,int id_personprocess,int jobposition, int id_nivel_org)
        {
            // Saves the new position on the process first, then assigns level-track tests only
            // when the position has no psychometric configuration. When a configuration exists, no
            // tests are saved, and no bilingual flag or history is updated here, unlike
            // UpdJobPositionToPerson.
            ElrerioDataContext dataContext = null;
            try
            {
                dataContext = new ElrerioDataContext();
                // SavePsychometricTest takes an array of process ids, so the single id is wrapped
                // in an array.
                int[] personprocess = new int[] { id_personprocess };
                var personProcess = (from p in dataContext.Persona_Proceso
                                     where p.id_persona_proceso == id_personprocess
                                     select p).SingleOrDefault();

                // The process row is expected to exist; the position id is written as given,
                // without checking it against the company or its level.
                personProcess.id_puesto = jobposition;
                dataContext.SubmitChanges();
                //pruebas psicometricas
                if (new ModelPsychometric().GetConfigPsiPuestoByIdPuesto(jobposition).Rows.Count == 0)
                {
                    var tests = new ModelPsychometric().GetTestsListByLevelTrack(id_empresa,id_nivel_org);

                    ArrayList arLTest = new ArrayList();
                    foreach (var test in tests)
                    {
                        var conf = new ConfigExamenPersona();
                        conf.TestID = test;
                        conf.InteractiveMode = true;
                        conf.Active = true;
                        conf.Retaked = false;
                        conf.RetakedExamID = null;
                        arLTest.Add(conf);
                    }
                    new ModelPsychometric().SavePsychometricTest(personprocess, arLTest, false, id_empresa,false);
                }
            }
            finally
            {
                if (dataContext != null)
                    dataContext.Dispose();
            }   
        }
        #endregion

		#region Reclutadores
		/// <summary>
        /// Funcion que se encarga de generar el evento recibiendo el Id del recluiter en caso de ser digital o el Id de uv si no es digital
        /// </summary>
        /// <param name="recluiterPersonID">Id de la persona del reclutador</param>
        /// <param name="nameVacancy">Nombre del evento</param>
        /// <param name="companyID">Id de la empresa</param>
        /// <param name="admUVPersonId">Id de la persona administradora de uv</param>
		/// <returns>La vacante del evento</returns>
        private Vacante GenerateEvent(int? recluiterPersonID, string nameVacancy, int companyID,int admUVPersonId)
        {
            // Finds or creates the company's event vacancy and makes sure the recruiter is linked
            // to it. An empty name selects the company's default vacancy (bit_default); any other
            // name selects an event vacancy whose observacion equals that name.
            ElrerioDataContext dataContext = null;
            Vacante vacanteDb;
            Reclutador recluiter;
            
            try
            {
                dataContext = new ElrerioDataContext();
                // SingleOrDefault expects at most one default vacancy per company and at most one
                // event vacancy with a given name per company.
                var eventVacancy = (string.IsNullOrEmpty(nameVacancy)) ? 
                                   (from f in dataContext.Vacante where f.id_empresa == companyID && f.bit_default == true select f).SingleOrDefault() : 
								   (from f in dataContext.Vacante where f.observacion == nameVacancy && f.id_empresa == companyID && f.bit_evento == true select f).SingleOrDefault();
                
                if (eventVacancy == null)
                {
                    vacanteDb = new Vacante();
                    vacanteDb.bit_evento = true;
                    // A new default vacancy is public and labelled "Default"; a named one is
                    // private and stores the name in observacion.
                    vacanteDb.bit_publico = (string.IsNullOrEmpty(nameVacancy)) ? true : false;
                    vacanteDb.fast_tracking = false;
                    vacanteDb.fecha_activacion = DateTime.Now;
                    vacanteDb.id_empresa = companyID;
                    vacanteDb.id_estatus = (int)VacancyStatusCode.ACT;//activa
                    // The default vacancy is owned by the administrator person; a named one is
                    // owned by the recruiter, which may be null.
                    vacanteDb.id_responsable = (string.IsNullOrEmpty(nameVacancy)) ? admUVPersonId : recluiterPersonID;
                    vacanteDb.bit_default = (string.IsNullOrEmpty(nameVacancy)) ? true : false; ;
                    vacanteDb.observacion = (string.IsNullOrEmpty(nameVacancy)) ? "Default" : nameVacancy;
                    dataContext.Vacante.InsertOnSubmit(vacanteDb);
                    dataContext.SubmitChanges();
                    // The recruiter steps below now work on the vacancy that was just inserted.
                    eventVacancy = vacanteDb;
                }
                else
                {
                    // An existing vacancy with no responsible gets the recruiter added.
                    // recluiterPersonID is checked for a value first, since .Value throws on null.
                    if (eventVacancy.id_responsable == null && recluiterPersonID != null)
                    {
                        recluiter = new Reclutador();
                        recluiter.fecha_inicio = DateTime.Now;
                        recluiter.fecha_meta = DateTime.Now;
                        recluiter.id_persona = recluiterPersonID.Value;
                        recluiter.id_vacante = eventVacancy.id_vacante;
                        dataContext.Reclutador.InsertOnSubmit(recluiter);
                        dataContext.SubmitChanges();
                    }
                }

                // The existing check skips the default path, where the administrator owns the
                // vacancy, so no Reclutador row is added for it.
                if(recluiterPersonID != null) //si no es uv
                {
                    // A recruiter already linked to this vacancy is not added again; otherwise one
                    // Reclutador row is inserted with start and goal dates set to now.
                    if (eventVacancy.Reclutador.Where(r => r.id_persona == recluiterPersonID).Select(r => r.id_reclutador).ToList().Count() > 0)
                    {
                        return eventVacancy;
                    }
                    else 
                    {
                        recluiter = new Reclutador();
                        recluiter.fecha_inicio = DateTime.Now;
                        recluiter.fecha_meta = DateTime.Now;
                        recluiter.id_persona = recluiterPersonID.Value;
                        recluiter.id_vacante = eventVacancy.id_vacante;
                        dataContext.Reclutador.InsertOnSubmit(recluiter);
                        dataContext.SubmitChanges();
                    }
                }

                // Reached on the default path with no recruiter, or after the new recruiter row is
                // saved.
                return eventVacancy;
            }
            finally
            {
                if (dataContext != null)
                    dataContext.Dispose();
            }
        }
		#endregion
    }
}
