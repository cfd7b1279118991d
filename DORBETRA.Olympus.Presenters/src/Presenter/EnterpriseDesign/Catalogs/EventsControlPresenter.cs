/*
 * Presenter for an events catalog, where each event is saved as a Vacante record with bit_evento
 * set. The constructor subscribes handlers for save, status change, search, paged search, the two
 * people lookups and the existence check to view events. Initialize binds the company's
 * associatable people and runs the first search, but only on the first request. SearchEvents
 * stores its filter in the view as a comma-joined string, and SearchEventByPage splits that string
 * to repeat the same query for another page. GetEventosBind works out paging from the row total
 * and binds one page of events.
 */
namespace Presenter.EnterpriseDesign.Catalogs
{

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Web.UI.WebControls;
    using DORBETRA.Olympus.Model.BusinessLogic;
    using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
    using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
    using DORBETRA.Elrerio.Model;
    using DORBETRA.Elrerio.Model.Classes;


    public class EventsControlPresenter
    {
        #region <Attributes>

        private Boolean blnIsPostBack;
        private IEventsControlView objView;
        private ModelEvents objModel;

        #endregion

        #region <Constructors>
        /// <summary>
        /// Has no base presenter and no overload that takes a model; the ModelEvents is always
        /// created here.
        /// </summary>
        public EventsControlPresenter(IEventsControlView view, Boolean isPostBack)
        {
            objView = view;
            blnIsPostBack = isPostBack;
            objModel = new ModelEvents();

            objView.SaveEvent += new EventsSaveHandler(SaveEvent);
            objView.StatusChangeEvent += new EventStatusChange(StatusChangeEvent);

            // Both searches end in GetEventosBind. The paged one reuses the stored filter instead
            // of the view's current fields, so an edited name box does not change which events are
            // paged.
            objView.SearchEvents += new EventsSearchHandler(SearchEvents);
            objView.SearchEventsByPage += new EventsSearchHandler(SearchEventByPage);
            objView.SearchPeopleAssociated += new EventsSearchPeopleAssociatedHandler(GetAssociatedPeopleByCompanyIdBind);
            objView.SearchPeople += new EventsSearchPeopleHandler(GetAssociatedPeopleByVacancyIdBind);

            // ExistsEvent returns its Boolean to the view through this delegate.
            objView.ExistsEvent += new EventExists(ExistsEvent);

        }

        #endregion

        #region <Methods> 
        public void Initialize()
        {
            if (!blnIsPostBack)
            {
                GetAssociatedPeopleByCompanyIdBind();
                SearchEvents();
            }
        }

        /// <summary>
        /// Binds the people of the current company that can be associated to an event.
        /// </summary>
        private void GetAssociatedPeopleByCompanyIdBind()
        {
            objView.AssociatedPeopleByCompanyIdBind(objModel.GetPeopleForAssociating(objView.CurrentCompany.CompanyID));
        }

        public void SearchEvents()
        {
            // The filter is stored as one comma-joined string so paging can rebuild the same
            // search. The event name is the last field, so SearchEventByPage keeps a comma inside
            // it.
            objView.FilterEventSearch = objView.CurrentCompany.CompanyID.ToString() + "," +
                    objView.CurrentUser.Id_Persona.ToString() + "," +
                    (objView.OrderBy == null ? String.Empty : objView.OrderBy) + "," +
                    (objView.Order == null ? String.Empty : objView.Order) + "," +
                    (objView.EventName == null ? String.Empty : objView.EventName);
            GetEventosBind(objView.CurrentCompany.CompanyID,
                        objView.CurrentUser.Id_Persona,
                        objView.OrderBy, objView.Order,
                        objView.EventName);
        }

        public void SearchEventByPage()
        {
            // Relies on FilterEventSearch having been set by an earlier SearchEvents. Example:
            // "3,7,fecha,asc,Fair, day" splits into "3", "7", "fecha", "asc" and "Fair, day".
            String[] filterEventSearch = objView.FilterEventSearch.Split(new[] { ',' }, 5);

            // Expects five fields in the same order SearchEvents writes them.
            GetEventosBind(Convert.ToInt32(filterEventSearch[0]), Convert.ToInt32(filterEventSearch[1]),
                            filterEventSearch[2].ToString(), filterEventSearch[3].ToString(),
                            filterEventSearch[4].ToString());
        }

        /// <summary>
        /// Uses the view's CurrentPage. A page change with an unchanged total therefore keeps the
        /// page list and rebinds only the events.
        /// </summary>
        public void GetEventosBind(int CompanyID, int Id_Persona, String OrderBy, String Order, String EventName)
        {

            // The value returned here is used as the row total, and it also covers the view's
            // SelectedCompaniesCorp, the same list passed to the page query below.
            int total = objModel.GetTotalOfPages(CompanyID, Id_Persona, OrderBy, Order, EventName, objView.SelectedCompaniesCorp);

            if (total > 0)
            {
                // The page list and current page are reset only when the row count changes;
                // otherwise paging keeps its page.
                if (objView.TotalRows != total)
                {

                    objView.TotalRows = total;
                    objView.CurrentPage = 1;
                    // Ceiling division: 25 rows at 10 per page give 2 plus a remainder, so 3
                    // pages.
                    Int32 totalOfPages = Convert.ToInt32(total / objView.MaxRowsByPage);
                    if ((total % objView.MaxRowsByPage) > 0)
                        totalOfPages++;

                    Dictionary<string, string> pages = new Dictionary<string, string>();

                    // Keys and values are both the page number as text; for 3 pages they are "1",
                    // "2" and "3".
                    for (int i = 1; i <= totalOfPages; i++)
                    {
                        pages.Add(i.ToString(), i.ToString());
                    }

                    objView.BindPagesList(pages);
                }
            }
            else
                objView.TotalRows = 0;
            // Runs even when the total is zero. In that case TotalRows becomes 0 but CurrentPage
            // is left as it was.
            objView.EventsBind(objModel.GetCurrentEvents(CompanyID, Id_Persona, OrderBy, Order, EventName,
                                objView.CurrentPage, objView.MaxRowsByPage, objView.SelectedCompaniesCorp));
        }

        public Boolean ExistsEvent()
        {
            // Checks by the current company and the view's EventName, not by the stored filter.
            return objModel.VerifyExistingEvent(objView.CurrentCompany.CompanyID, objView.EventName);
        }

        public void GetAssociatedPeopleByVacancyIdBind()
        {
            Vacante model = new Vacante();
            DataTable dependAssociatedPeople = new DataTable();
            DataRow dr;
            DataTable dtAssociatedPeople = new DataTable();

            // Columns added without a type are string columns, so the ids are held as text in the
            // table given to the view.
            dtAssociatedPeople.Columns.Add("id_vacante");
            dtAssociatedPeople.Columns.Add("id_reclutador");
            dtAssociatedPeople.Columns.Add("id_persona");
            dtAssociatedPeople.Columns.Add("nombre_persona");

            // Copies the result into a four-column table and renames nombreComp to nombre_persona
            // for the view.
            dependAssociatedPeople = objModel.GetAssociatedPeopleByVacancyID(objView.VacancyID);
            foreach (DataRow PeopleAssociated in dependAssociatedPeople.Rows)
            {
                dr = dtAssociatedPeople.NewRow();
                // Field<Int32> throws on a null id, so every source row must have all three ids.
                dr[0] = PeopleAssociated.Field<Int32>("id_vacante");
                dr[1] = PeopleAssociated.Field<Int32>("id_reclutador");
                dr[2] = PeopleAssociated.Field<Int32>("id_persona");
                dr[3] = PeopleAssociated.Field<String>("nombreComp");
                dtAssociatedPeople.Rows.Add(dr);
            }

            objView.AssociatedPeopleByVacancyIdBind(dtAssociatedPeople);
        }

        private void SaveEvent()
        {
            Vacante vacante = new Vacante();
            List<Reclutador> Reclutadores = new List<Reclutador>();
            // An existing event is loaded first so fields not set below keep their stored values.
            if (objView.VacancyID > 0) vacante = objModel.GetEventByID(objView.VacancyID);
            
            // These fields are overwritten on every save, even for a loaded event, so an edited
            // event gets status 1, today's activation date and the current user as responsible.
            vacante.bit_evento = true;
            vacante.bit_publico = objView.IsPublic;
            vacante.fast_tracking = false;
            vacante.fecha_activacion = DateTime.Now;
            vacante.id_empresa = objView.CurrentCompany.CompanyID;
            vacante.id_estatus = 1;
            vacante.id_responsable = objView.CurrentUser.Id_Persona;
            // Zero marks a new event.
            vacante.id_vacante = objView.VacancyID > 0 ? objView.VacancyID : 0;
            vacante.observacion = objView.EventName;
            vacante.bit_default = false;
            // When the list is empty, UpdateEvent receives an empty recruiter list.
            if (!objView.AssociatedPeopleForSave.Equals(String.Empty))
            {
                // The entries are separated by '|' and the fields inside each by ','; only the
                // first field, the person id, is used. int.Parse throws on a value that is not a
                // number.
                String[] strCandidatesPeople = objView.AssociatedPeopleForSave.Split('|');
                foreach (String regCandidates in strCandidatesPeople)
                {
                    String[] filledElements = regCandidates.Split(',');
                    Reclutador reg = new Reclutador();
                    // Both the start and the goal date take the moment of the save.
                    reg.fecha_inicio = DateTime.Now;
                    reg.fecha_meta = DateTime.Now;
                    reg.id_persona = int.Parse(filledElements[0]);
                    Reclutadores.Add(reg);
                }
            }
            objModel.UpdateEvent(vacante, Reclutadores);
        }

        /// <summary>
        /// Passes only the event id; no new status is given here.
        /// </summary>
        private void StatusChangeEvent()
        {
            objModel.UpdateEventStatus(objView.VacancyID);
        }
        #endregion

        #region <Enums>

        private enum Actions
        {
            New,
            Update
        }

        #endregion
    }
}
