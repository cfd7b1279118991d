/*
 * Reads, saves and lists events, which are stored as Vacante rows, each with its own short-lived
 * ElrerioDataContext per call. UpdateEvent writes the row, keeps a Historia_Vacante trail where
 * the one open entry carries fin_historico equal to MaxDate, and then replaces the event's whole
 * Reclutador set. GetTotalOfPages and GetCurrentEvents share one visibility filter, so a count and
 * a page of results agree. Names of associated people are assembled in memory from fields passed
 * through Decrypt, and UpdateEventStatus flips an event between the ACT and CON status codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq.SqlClient;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using DORBETRA.Elrerio.Model.Classes;
using System.Data;
using DORBETRA.Elrerio.Model.LINQExtensions;


namespace DORBETRA.Elrerio.Model
{
    public partial class ModelEvents: ModelBase
    {
        /// <summary>
        /// Metodo para obtener un evento(vacante) por su ID.
        /// </summary> 
        /// <param name="eventID">ID del evento(Vacante).</param> 
        /// <returns>Evento(vacante) encontrado.</returns>
        public Vacante GetEventByID(int eventID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // SingleOrDefault gives null when no row has this id and throws if more than one
                // does.
                return context.Vacante.SingleOrDefault(vacancy => vacancy.id_vacante == eventID);
            }
           
        }
        /// <summary>
        /// Metodo paara obtener a todas las personas asociadas.
        /// </summary> 
        /// <param name="eventID">ID del evento(Vacante).</param> 
        /// <returns>Tabla de personas asociadas.</returns>
        public DataTable GetAssociatedPeopleByVacancyID(int eventID) 
        {
            DataTable assocPeople = new DataTable();
            using (ElrerioDataContext context =  new ElrerioDataContext())
            {
                // The join and the id filter run as SQL; AsEnumerable moves the rest into memory,
                // where each name part goes through Decrypt. Empty or null middle and second
                // surnames are skipped, so parts "A", null, "B", "" yield "A B".
                var associatedPeople = from rp in (from rec in context.Reclutador
                                      join per in context.Persona on rec.id_persona equals per.id_persona
                                      where (rec.id_vacante == eventID)
                                      select new { rec, per }).AsEnumerable()
                                      let rec = rp.rec
                                      let per = rp.per
                                      select new { rec.id_vacante, rec.id_reclutador, rec.id_persona, nombreComp = Decrypt(per.primer_nombre) + (per.segundo_nombre == null || per.segundo_nombre.Length == 0 ? string.Empty : " " + Decrypt(per.segundo_nombre)) + " " + Decrypt(per.apellido_paterno) + (per.apellido_materno == null || per.apellido_materno.Length == 0 ? string.Empty : " " + Decrypt(per.apellido_materno)) };
                // The deferred query is enumerated here, inside the using block, while the context
                // that feeds it is still open.
                assocPeople = associatedPeople.AsDataTable();           
            }
            return assocPeople;
        }
        /// <summary>
        /// Metodo que actualiza o crea un nuevo evento(vacante).
        /// </summary> 
        /// <param name="currentEvent">Evento(vacante) a actualizar o nuevo evento(vacante).</param>
        /// <param name="recruitersList">Lista con personas que se van a asociar al evento(Vacante).</param>  
        public void UpdateEvent(Vacante currentEvent, List<Reclutador> recruitersList)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // A null event makes the whole call a no-op, recruiters included.
                if (currentEvent != null)
                {
                    // An id of 0 marks a new event to insert; any other id updates the stored row.
                    if (currentEvent.id_vacante == 0)
                    {
                        context.Vacante.InsertOnSubmit(currentEvent);
                        // The insert is submitted before the history row is built, so the history
                        // copies whatever id_vacante the submit leaves on currentEvent.
                        context.SubmitChanges();

                        Historia_Vacante historicalVacancy = new Historia_Vacante();
                        historicalVacancy.id_vacante = currentEvent.id_vacante;
                        historicalVacancy.id_responsable = currentEvent.id_responsable;
                        historicalVacancy.id_puesto = currentEvent.id_puesto;
                        historicalVacancy.id_jefe_vacante = currentEvent.id_jefe_vacante;
                        historicalVacancy.id_estatus = currentEvent.id_estatus;
                        historicalVacancy.fast_tracking = currentEvent.fast_tracking;
                        historicalVacancy.fecha_activacion = currentEvent.fecha_activacion;
                        historicalVacancy.fecha_meta = currentEvent.fecha_meta;
                        historicalVacancy.observacion = currentEvent.observacion;
                        historicalVacancy.inicio_historico = DateTime.Now;
                        // MaxDate as fin_historico marks this history entry as the open one that a
                        // later update looks for and closes.
                        historicalVacancy.fin_historico = MaxDate;
                        context.Historia_Vacante.InsertOnSubmit(historicalVacancy);
                    }
                    else
                    {
                        // Only observacion and bit_publico are written back to the stored row; the
                        // other fields of currentEvent reach only the new history entry. A missing
                        // row leaves vacancyOld null and the next line throws.
                        Vacante vacancyOld = context.Vacante.SingleOrDefault(f => f.id_vacante == currentEvent.id_vacante);
                        vacancyOld.observacion = currentEvent.observacion;
                        vacancyOld.bit_publico = currentEvent.bit_publico;

                        context.SubmitChanges();

                        // The open entry is the one ending at MaxDate; SingleOrDefault throws if
                        // more than one is open.
                        Historia_Vacante firstHistoric = context.Historia_Vacante.SingleOrDefault( v => v.id_vacante == currentEvent.id_vacante && v.fin_historico == MaxDate);
                        Historia_Vacante newHistoric = new Historia_Vacante();
                        newHistoric.id_vacante = currentEvent.id_vacante;
                        newHistoric.id_estatus = currentEvent.id_estatus;
                        newHistoric.id_jefe_vacante = currentEvent.id_jefe_vacante;
                        newHistoric.id_puesto = currentEvent.id_puesto;
                        newHistoric.id_responsable = currentEvent.id_responsable;
                        newHistoric.fast_tracking = currentEvent.fast_tracking;
                        newHistoric.fecha_activacion = currentEvent.fecha_activacion;
                        newHistoric.fecha_meta = currentEvent.fecha_meta;
                        newHistoric.observacion = currentEvent.observacion;
                        newHistoric.inicio_historico = DateTime.Now;
                        newHistoric.fin_historico = MaxDate;

                        // The old entry's span ends now and the new one starts now, e.g. [t0,
                        // MaxDate] becomes [t0, now] followed by [now, MaxDate]. With no open
                        // entry the new one is simply added.
                        if (firstHistoric != null)
                            firstHistoric.fin_historico = DateTime.Now;
                        context.Historia_Vacante.InsertOnSubmit(newHistoric);

                    }
                    // Submits the history changes of whichever branch ran.
                    context.SubmitChanges();


                    // Recruiters are replaced wholesale: every existing link for the event is
                    // deleted and submitted before the new list is inserted, so an empty list
                    // leaves the event with none.
                    List<Reclutador> oldRecruitersList = context.Reclutador.Where(r => r.Vacante.id_vacante == currentEvent.id_vacante).ToList();
                    context.Reclutador.DeleteAllOnSubmit<Reclutador>(oldRecruitersList);
                    context.SubmitChanges();
                    // A null recruitersList throws here, after the event and history are already
                    // saved.
                    if (recruitersList.Count > 0)
                    {
                        // Each incoming recruiter is tied to this event's id, overwriting any id
                        // it carried.
                        foreach (Reclutador rec in recruitersList)
                            rec.id_vacante = currentEvent.id_vacante;

                        context.Reclutador.InsertAllOnSubmit<Reclutador>(recruitersList);
                        context.SubmitChanges();
                    }
                }
            }

        }
        /// <summary>
        /// Metodo para obtenger el numero total de eventos que se mostraran en pantalla
        /// </summary>
        /// <param name="personID">Identificador de usuario currwente</param>
        /// <param name="columnName">Nomnre de columnba apor el cual se ordenara</param>
        /// <param name="orderType">Orden de columna</param>
        /// <param name="eventName">Nombre de evento a busacar</param>
        /// <param name="EmpresasActCorporativo">Coleccoinm de identuificafores de las empresas del corporativo del usuario</param>
        /// <returns>Total de eventos existentes</returns>
        public int GetTotalOfPages(int companyID, int personID, string columnName, string orderType, string eventName, List<int> EmpresasActCorporativo = null)
        {
            // With no company list, or an empty one, the search covers only companyID; an empty
            // list passed in is changed by having companyID added to it.
            if (EmpresasActCorporativo == null)
                EmpresasActCorporativo = new List<int>();
            if (EmpresasActCorporativo.Count == 0)
                EmpresasActCorporativo.Add(companyID);
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // An event counts when it belongs to a listed company, is flagged bit_evento,
                // contains eventName in its description, has status ACT or CON, and is either
                // public or has personID among its recruiters.
                var vacancies = from VVW in context.Vacante_View
                                where EmpresasActCorporativo.Contains(VVW.id_empresa) && VVW.bit_evento == true && VVW.descripcion_vacante.Contains(eventName)
                                && (VVW.id_estatus == (int)VacancyStatusCode.ACT || VVW.id_estatus == (int)VacancyStatusCode.CON) && (VVW.bit_publico == true || context.Reclutador.Where(RET => RET.id_persona == personID && RET.id_vacante == VVW.id_vacante).Count() > 0)
                                select VVW.id_vacante;

                // The value returned is the number of matching events, not a number of pages;
                // ToList brings every matching id into memory before counting.
                return vacancies.ToList().Count;
            }

        }
        /// <summary>
        /// Metodo para obtenger una LISTA de eventos que se mostraran en la pantalla
        /// </summary>
        /// <param name="personID">Identificador de usuario currwente</param>
        /// <param name="columnName">Nomnre de columnba apor el cual se ordenara</param>
        /// <param name="orderType">Orden de columna</param>
        /// <param name="eventName">Nombre de evento a busacar</param>
        /// <param name="currentPage">Pagina actual</param>
        /// <param name="maxRows">Tamaño de pagina</param>
        /// <param name="EmpresasActCorporativo">Identificadores de las empresas del CORPORATIVO</param>
        /// <returns>Lista de eventos que se mostraran en pantalla</returns>
        public List<Lista_Eventos> GetCurrentEvents(int companyID, int personID, string columnName, string orderType, string eventName, int currentPage, int maxRows, List<int> EmpresasActCorporativo = null)
        {
            if (EmpresasActCorporativo == null)
                EmpresasActCorporativo = new List<int>();
            if (EmpresasActCorporativo.Count == 0)
                EmpresasActCorporativo.Add(companyID);
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Same filter as GetTotalOfPages, joined to Empresa for the company name and
                // ordered by description so pages are stable.
                var currentEvents = from VVW in context.Vacante_View
                                    join emp in context.Empresa on VVW.id_empresa equals emp.id_empresa
                                    where EmpresasActCorporativo.Contains(Convert.ToInt32(VVW.id_empresa)) && VVW.bit_evento == true && VVW.descripcion_vacante.Contains(eventName)
                                    && (VVW.id_estatus == (int)VacancyStatusCode.ACT || VVW.id_estatus == (int)VacancyStatusCode.CON) && (VVW.bit_publico == true || context.Reclutador.Where(RET => RET.id_persona == personID && RET.id_vacante == VVW.id_vacante).Count() > 0)
                                    orderby VVW.descripcion_vacante
                                    select new Lista_Eventos
                                    {
                                        // no_asociados counts all recruiters on the event, not
                                        // only the current person.
                                        id_vacante = VVW.id_vacante,
                                        descripcion_vacante = VVW.descripcion_vacante,
                                        bit_publico = VVW.bit_publico,
                                        no_asociados = context.Reclutador.Where(RET => RET.id_vacante == VVW.id_vacante).Count(),
                                        codigo = VVW.codigo,
                                        id_responsable = VVW.id_responsable,
                                        total_candidatos = VVW.total_candidatos,
                                        nombre_empresa = emp.nombre
                                    };

                // Pages are 1-based: currentPage 3 with maxRows 10 skips 20 rows and takes the
                // next 10.
                return currentEvents.Skip((currentPage - 1) * maxRows).Take(maxRows).ToList();
            }

        }

        public bool VerifyExistingEvent(int companyID, string eventName)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                // Matches on observacion, the field UpdateEvent writes back, compared for exact
                // equality within one company.
                var eventVerification = context.Vacante.Where(VAC => VAC.id_empresa == companyID && VAC.observacion == eventName).Select(VAC => VAC.id_vacante);
                if (eventVerification.ToList().Count() > 0)
                {
                    return true;
                }
                else
                    return false;
            }
        }

        public void UpdateEventStatus(int eventID)
        {
            using (ElrerioDataContext context = new ElrerioDataContext())
            {
                Vacante vacancy = context.Vacante.SingleOrDefault(e => e.id_vacante == eventID);
                // ACT becomes CON and any other status becomes ACT, so a CON event is reactivated;
                // a missing id leaves vacancy null and this line throws.
                vacancy.id_estatus = vacancy.id_estatus == (int)VacancyStatusCode.ACT ? (int)VacancyStatusCode.CON : (int)VacancyStatusCode.ACT;
                context.SubmitChanges();

            }
        }
    }
}
