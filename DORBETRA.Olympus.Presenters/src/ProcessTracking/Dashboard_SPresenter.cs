/*
 * Drives the tracking dashboard. The constructor subscribes the private handlers to the view's
 * events, and those handlers read their inputs from view properties, call ModelTracking and push
 * the results back through the view's Bind methods. Initialize does the first-load work only: the
 * menu, warnings for roles other than "CN", interviews when ShowInterview is set, and the
 * requisition data when ShowRequisition is set. The public methods that take arrays of IDs pass
 * them straight to the model. Only the interview actions reload a list afterwards.
 */
using System;
using System.Data;
using System.Collections.Generic;

using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Views.ProcessTracking;
using Delegates = DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;

namespace DORBETRA.Olympus.Presenters.ProcessTracking
{
    public class Dashboard_SPresenter : BasePresenter
    {
        #region Enums
        #region VacancyRol

        /// <summary>
        /// VacancyHeads takes the implicit value 2, following GeneralResponsible.
        /// </summary>
        private enum VacancyRol
        {
            GeneralResponsible = 1,
            VacancyHeads
        }

        #endregion

        #endregion

        #region Private Variables

        /// <summary>
        /// Captured once in the constructor; Initialize skips all loading when it is true, so
        /// postbacks rely on event handlers to refresh data.
        /// </summary>
        private bool blnPostBack;
        private IDashboard_SView objView;
        private ModelTracking objModel;
        private ModelEnterpriseDesign objModelEnterpriseDesign;

        #endregion

        #region Constructors

        /// <summary>
        /// Each subscription routes a view event to a private handler. Those handlers run only when
        /// the view raises the event, and this presenter never unsubscribes them.
        /// </summary>
        public Dashboard_SPresenter(IDashboard_SView view, bool isPostBack)
            : base(view)
        {
            this.objView = view;
            this.blnPostBack = isPostBack;
            this.objModel = new ModelTracking();
            this.objModelEnterpriseDesign = new ModelEnterpriseDesign();
            this.objView.SaveRequisition += new Delegates.SaveHandler(SaveRequisition);
            this.objView.SearchRequisitions += new Delegates.SearchHandler(GetRequisitionsList);
            this.objView.SearchReceivers += new Delegates.SearchHandler(GetReceiversPersons);
            this.objView.UpdateComments += new Delegates.SaveHandler(UpdateComments);
            this.objView.SearchRequisitionByID += new Delegates.SearchHandler(GetRequisitionByID);
            this.objView.SearchRecruiters += new Delegates.RecruitersSearchHandler(GetRecruiters);
            this.objView.SearchInterviewers += new Delegates.InterviewersSearchHandler(GetInterviewers);
            this.objView.UpdateActivationProcess += new Delegates.VacancySaveHandler(ActivateVacancy);
        }

        public void Initialize()
        {

            if (!this.blnPostBack)
            {
                // Reset before GetRequisitionsList runs at the end of this block, so the first
                // load always passes false for the sent-items filter.
                this.objView.GetSentItems = false;
                this.GetMenuSections();
                // Warnings are skipped entirely for the "CN" role code; no other role is excluded.
                if(this.objView.CurrentIdentity.Codigo_Rol != "CN")
                this.LoadWarnings();
                if(this.objView.ShowInterview)
                    this.LoadInterviews();
                if (this.objView.ShowRequisition)
                {
                    // Runs before the requisition data is bound so that the view's IsRH and
                    // IsApprover flags are already set when the requisition types and list arrive.
                    this.VerifyPerson();
                    GetRecruitmentTypes();
                    GetRequisitionsList();
                }
            }
        }

        /// <summary>
        /// Queries by the view's PersonId rather than the current identity. It is also called after
        /// an interview is cancelled or hidden, to refresh the list.
        /// </summary>
        public void LoadInterviews()
        {
            DataTable data = new DataTable();
            data = objModel.GetInterviews(this.objView.PersonId);
            this.objView.LoadInterviews(data);
        }

        public void LoadWarnings()
        {
            // Declared const so it can serve as a switch case label; it matches the same way as
            // the literal codes below.
            const string tipo_aviso = "PxV";
            DataTable data = this.objModel.GetWarningsPerUser(this.objView.CurrentIdentity.UserID);

            // A null result and a result with no rows both hide the warnings title, so the view
            // never shows an empty warnings header.
            if (data != null)
            {
                if (data.Rows.Count == 0)
                {
                    this.objView.HideWarningsTitle();
                }
                else
                {

                    foreach (DataRow dr in data.Rows)
                    {
                        // Each row enables one warning section by its code. An unknown code is
                        // ignored, and a code listed twice loads and binds its section twice.
                        switch (dr["codigo"].ToString())
                        {
                            case tipo_aviso:
                                loadPersonasPorVencer();
                                break;
                            case "PEV":
                                loadPersonasVencidas();
                                break;
                            case "PEP":
                                loadPersonasEnProceso();
                                break;
                            case "PVV":
                                loadVacantesPorVencer();
                                break;
                            case "DV":
                                loadDocumentosPorVencer();
                                break;
                            case "CR":
                                loadContratacionesRecientes();
                                break;
                            case "CUR":
                                this.LoadRecommendedCourses();
                                break;
                            case "DC":
                                this.LoadSharedDocuments();
                                break;
                        }
                    }
                }
            }
            else
            {
                this.objView.HideWarningsTitle();
            }
        }

        public void loadPersonasPorVencer()
        {
            this.objView.BindCandidatosPorVencer(this.objModel.GetPersonasPorVencer(this.objView.CurrentIdentity.Id_Persona));
        }

        public void loadPersonasVencidas()
        {
            this.objView.BindCandidatosVencidos(this.objModel.GetPersonasVencidas(this.objView.CurrentIdentity.Id_Persona));
        }

        public void loadPersonasEnProceso()
        {
            this.objView.BindCandidatosEnProceso(this.objModel.GetPersonasEnProceso(this.objView.CurrentIdentity.Id_Persona));
        }

        public void loadVacantesPorVencer()
        {
            this.objView.BindVacantesPorVencer(this.objModel.GetVacantesPorVencer(this.objView.CurrentIdentity.Id_Persona));
        }

        public void loadDocumentosPorVencer()
        {
            this.objView.BindDocumentosPorVencer(this.objModel.GetDocumentosPorVencer(this.objView.CurrentIdentity.Id_Persona));
        }

        public void loadContratacionesRecientes()
        {
            this.objView.BindContratacionesRecientes(this.objModel.GetContratacionesRecientes(this.objView.CurrentIdentity.Id_Persona));
        }

        /// <summary>
        /// Unlike the other warning loaders, which filter by the current person's Id_Persona, this
        /// one filters by company.
        /// </summary>
        public void LoadRecommendedCourses()
        {
            this.objView.BindRecommendedCourses(
                this.objModel.GetTopRecommendedCourses(this.objView.CurrentCompanyConfiguration.CompanyID));
        }

        /// <summary>
        /// Filtered by the current UserID rather than Id_Persona.
        /// </summary>
        public void LoadSharedDocuments()
        {
            this.objView.BindSharedDocuments(this.objModel.GetSharedDcoumentsNotification(this.objView.CurrentIdentity.UserID));
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Metodo para saber si la persona que esta utilizando el ATS es de RH y Aut
        /// </summary>
        private void VerifyPerson()
        {
            DataTable data = new DataTable();
            // Every filter is left empty or null except the company and the current person, so the
            // query targets the signed-in person within the company.
            data = this.objModel.GetPersonalInformation(
                String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, null, String.Empty
                , String.Empty, this.objView.CurrentCompanyConfiguration.CompanyID
                , this.objView.CurrentIdentity.Id_Persona);

            // Only the first row is used, and with no rows the view's flags keep whatever values
            // they had before. bit_RH is parsed without a null check, so a DBNull there becomes an
            // empty string and bool.Parse throws FormatException. bit_autoriza treats DBNull as
            // false.
            if (data.Rows.Count > 0)
            {
                this.objView.IsRH = bool.Parse(data.Rows[0]["bit_RH"].ToString());
                this.objView.IsApprover = (data.Rows[0]["bit_autoriza"] != DBNull.Value) &&
                                          bool.Parse(data.Rows[0]["bit_autoriza"].ToString());
            }
        }

        private void GetReceiversPersons()
        {
            // The GetApprovers flag from the view changes which receivers the model returns; the
            // table is converted through GetDictionary before binding.
            this.objView.BindPersonTypes(
                this.GetDictionary(this.objModel.GetReceiversPersons(
                    this.objView.CurrentCompanyConfiguration.CompanyID
                    , this.objView.CurrentIdentity.Id_Persona
                    , this.objView.GetApprovers)));
        }

        private void GetRecruitmentTypes()
        {
            this.objView.BindRecruitmentTypes(GetDictionary(this.objModel.GetRecruitmentTypes()));
        }

        private void GetRequisitionsList()
        {
            // Every filter comes from view flags, so the view must set them before raising
            // SearchRequisitions.
            objView.BindRequisitions(
                this.objModel.GetRequisitionsList(this.objView.CurrentIdentity.Id_Persona
                , this.objView.CurrentCompanyConfiguration.CompanyID
                , this.objView.GetSentItems
                , this.objView.AllRequisitions
                , this.objView.RequisitionActives
                , this.objView.RequisitionAuthorized
                , this.objView.RequisitionRejected
                , this.objView.RequisitionCreated)
                );
        }

        private void SaveRequisition()
        {
            // The ID returned by the model overwrites the view's RequisitionID, so later calls
            // that read RequisitionID.Value refer to the saved record. When IsResetRequisition is
            // set, the receiver is sent as null.
            this.objView.RequisitionID =
                this.objModel.UpdateRequisition(this.objView.RequisitionID
                , this.objView.JobPositionID
                , this.objView.CurrentIdentity.Id_Persona
                , (this.objView.IsResetRequisition) ? null : this.objView.ReceiverPersonID
                , this.objView.RecruitmentTypeID
                , this.objView.EndDate
                , this.objView.NumberOfResources
                , this.objView.Salary
                , this.objView.Benefits
                , this.objView.Requirements
                , this.objView.Justification
                , this.objView.IsAuthorized
                , this.objView.CurrentStatusID
                , this.objView.IsRead);
        }

        private void UpdateComments()
        {
            // The same model call serves both paths. With the flag set, it stores CurrentComment
            // for the current person and discards the result. Otherwise it is called with an empty
            // comment, person 0 and false, and its result is bound as the comment list.
            // RequisitionID.Value throws InvalidOperationException when no ID is set.
            if (this.objView.IsUpdateComments)
            {
                this.objModel.UpdateRequisitionComments(this.objView.RequisitionID.Value, this.objView.CurrentComment
                    , this.objView.CurrentIdentity.Id_Persona
                    , true);
            }
            else
            {
                this.objView.BindComments(
                this.objModel.UpdateRequisitionComments(this.objView.RequisitionID.Value, string.Empty, 0, false));
            }
        }

        private void GetRequisitionByID()
        {
            // Three binds in a row refresh the information, approval flow and comments of the same
            // requisition, each passing RequisitionID.Value.
            this.objView.BindRequisitionInformation(
                this.objModel.GetRequisitionByID(this.objView.RequisitionID.Value
                , this.objView.CurrentIdentity.Id_Persona, this.objView.GetSentItems));

            this.objView.BindRequisitionFlow(this.objModel.GetRequisitionFlow(this.objView.RequisitionID.Value));

            this.objView.BindComments(this.objModel.UpdateRequisitionComments(this.objView.RequisitionID.Value
                , string.Empty, 0, false));
        }

        #endregion

        /// <summary>
        /// Método para obtener la información sobre de los instrumentos asignados a las personas para el usuario en cuestión.
        /// </summary>
        /// <param name="personProcesses">Identificadores de los procesos de contratación de las personas.</param>
        public DataTable GetAccesByPersonProcess(string[] personProcesses)
        {
            return this.objModel.GetAccesByPersonProcess(personProcesses);
        }

        public string GetUbicacionInt()
        {
            return this.objModel.GetUbicacionInteractive(this.objView.CurrentCompanyConfiguration.CompanyID);
        }

        public string GetUbicacion()
        {
            return this.objModel.GetUbicacion(this.objView.CurrentCompanyConfiguration.CompanyID);
        }

        /// <summary>
        /// Like the neighbouring notification actions, this passes the array of person-process IDs
        /// to the model and refreshes nothing in the view.
        /// </summary>
        public void SetRecordado(string[] personProcesses)
        {
            this.objModel.UpdateRecordado(personProcesses);
        }



        public void DescartarProceso(string[] PersonProcessID)
        {
            this.objModel.DescartarProceso(PersonProcessID);
        }

        public void MandarABolsa(string[] PersonProcessID)
        {
            this.objModel.MandarABolsa(PersonProcessID);
        }

        /// <summary>
        /// The only person-process action that also passes a company ID to the model.
        /// </summary>
        public void ReactivarUsuario(string[] PersonProcessID, int companyId)
        {
            this.objModel.ReactivarUsuario(PersonProcessID, companyId);
        }

        public void ConcluirVacante(string[] vacancyIDs)
        {
            // Concluding and cancelling differ only in the numeric code passed (3 here, 4 in
            // CancelarVacante) to the same model call.
            objModel.UpdateTrackingNotifications(vacancyIDs, 3);
        }

        public void CancelarVacante(string[] vacancyIDs)
        {
            objModel.UpdateTrackingNotifications(vacancyIDs, 4);
        }

        public void DesactivarDocumento(string[] DocumentID)
        {
            this.objModel.UpdateDocuments(DocumentID);
        }

        public void AnularEntrevista(int EntrevistaID)
        {
            // Creates a new ModelInterview, then reloads the interview list so the view reflects
            // the change.
            ModelInterview objMI = new ModelInterview();
            objMI.CancelInterview(EntrevistaID);
            LoadInterviews();
        }

        public void EsconderEntrevista(int EntrevistaID)
        {
            ModelInterview objMI = new ModelInterview();
            objMI.EsconderInterview(EntrevistaID);
            LoadInterviews();
        }

        /// <summary>
        /// Only answers the question; unlike the two methods above, it changes nothing and reloads
        /// nothing.
        /// </summary>
        public bool SePuedeEsconder(int EntrevistaID)
        {
            ModelInterview objMI = new ModelInterview();
            return objMI.SePuedeEsconder(EntrevistaID);
        }

        public void UpdateNotificationDocuments()
        {
            objModel.UpdateNotificationDocuments(objView.CurrentIdentity.UserID);
        }

        private void GetRecruiters()
        {
            // AllRecruiters, set by the view, is passed through to choose the scope of the list.
            this.objView.BindRecruiters(this.objModel.GetTrackingResponsibles(this.objView.CurrentCompanyConfiguration.CompanyID
                , this.objView.AllRecruiters));
        }

        private void GetInterviewers()
        {
            this.objView.BindInterviewers(this.objModel.GetTrackingChiefOrInterviewers(this.objView.CurrentCompanyConfiguration.CompanyID,this.objView.AllInterviewers));
        }

        /// <summary>
        /// Builds a vacancy with status 1, activated now, owned by the current person and due on
        /// the view's EndDate, then parses the two list strings from the view. Both strings are
        /// checked with Equals, so each must be non-null.
        /// </summary>
        private void ActivateVacancy()
        {
            DORBETRA.Elrerio.Model.Vacante objVacancy = new Vacante();

            objVacancy.bit_evento = false;
            objVacancy.bit_publico = false;
            objVacancy.fast_tracking = false;
            objVacancy.fecha_activacion = DateTime.Now;
            objVacancy.fecha_meta = this.objView.EndDate;
            objVacancy.id_empresa = this.objView.CurrentCompanyConfiguration.CompanyID;
            objVacancy.id_estatus = 1;
            objVacancy.id_jefe_vacante = this.objView.VacancyHeadID;
            objVacancy.id_puesto = this.objView.JobPositionID;
            objVacancy.id_responsable = this.objView.CurrentIdentity.Id_Persona;
            objVacancy.observacion = string.Empty;
            objVacancy.bit_default = false;

            List<Reclutador> lstRecruiters = new List<Reclutador>();
            List<Entrevistador> lstInterviewers = new List<Entrevistador>();
            Reclutador recruiter;
            Entrevistador newInterviewer;

            if (!this.objView.InterviewersListForSave.Equals(string.Empty))
            {
                // Pipe-separated person IDs, for example "12|34" gives two interviewers. Any
                // non-numeric entry makes int.Parse throw FormatException.
                string[] arrInterviewers = this.objView.InterviewersListForSave.Split('|');

                foreach (string interviewer in arrInterviewers)
                {
                    newInterviewer = new Entrevistador();
                    newInterviewer.id_persona = int.Parse(interviewer);
                    lstInterviewers.Add(newInterviewer);
                }
            }

            if (!this.objView.RecruitersListForSave.Equals(string.Empty))
            {
                string[] arrRecruiters = this.objView.RecruitersListForSave.Split('|');
                string[] arrElements;

                foreach (string recruiterTemp in arrRecruiters)
                {
                    // Each pipe-separated entry holds comma-separated fields in the order person
                    // ID, assigned resources, start date, goal date. For example
                    // "7,2,<start>,<goal>" gives person 7 with 2 assigned resources and 0 hired.
                    // The dates are parsed with the current culture and must not contain commas.
                    arrElements = recruiterTemp.Split(',');
                    recruiter = new Reclutador();
                    recruiter.fecha_inicio = DateTime.Parse(arrElements[2]);
                    recruiter.fecha_meta = DateTime.Parse(arrElements[3]);
                    recruiter.id_persona = int.Parse(arrElements[0]);
                    recruiter.recursos_asignados = int.Parse(arrElements[1]);
                    recruiter.recursos_contratados = 0;
                    lstRecruiters.Add(recruiter);
                }
            }

            // The vacancy and both lists are sent in a single call; an empty list string produces
            // an empty list rather than skipping the call.
            this.objModel.ActivateTracking(objVacancy, lstRecruiters, lstInterviewers);
        }

        private void GetMenuSections()
        {
            // Menu sections depend on both the company and the current role code.
            this.objView.BindMenuOptions(this.objModel.GetDashboardSections(this.objView.CurrentCompanyConfiguration.CompanyID, this.objView.CurrentIdentity.Codigo_Rol));
        }
    }
}
