/*
 * Presenter for a candidate's personal and process status page. On the first request, Initialize
 * fills the person-status and process-status combos, then copies one header row for the person
 * process into the view, then sets the dictamen visibility. On later requests it does no loading.
 * Saving is driven by the view: raising its StatusSave event sends the status IDs and dictamen
 * that the view holds at that moment to the tracking model.
 */
using System;
using System.Data;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;

namespace DORBETRA.Olympus.Presenters.ProcessTracking
{
    public class Candidate_Personal_InformationPresenter : BasePresenter
    {
        private bool blnIsPostBack;
        private ICandidate_Personal_InformationView objView;
        private ModelTracking objModelTracking;

        public Candidate_Personal_InformationPresenter(ICandidate_Personal_InformationView view, bool isPostBack)
            : base(view)
        {
            blnIsPostBack = isPostBack;
            this.objView = view;
            objModelTracking = new ModelTracking();
           
            // Wiring the handler here means every StatusSave raised by the view, from construction
            // onward, calls the private save method.
            this.objView.StatusSave += new Views.ProcessTracking.Delegates.StatusSaveHandler(StatusSave);
        }


        #region "Initialize"

        public void Initialize()
        {
            // The combos are filled before LoadCandidateInformation assigns PersonStatusID and
            // ProcessStatusID, so both lists exist when those IDs are set.
            if (!this.blnIsPostBack)
            {
                this.GetPeopleStatus();
                this.GetProcessStatus();
                this.LoadCandidateInformation();
                this.ViewDictamen();
            }
        }
        #endregion

        #region "Reading Data"
        private void GetPeopleStatus()
        {
            this.objView.SetStatusCandidateCombo(objModelTracking.GetPeopleStatus());
        }
        private void GetProcessStatus()
        {
            this.objView.SetProcessStatusCombo(this.objModelTracking.GetProcessStatus());
        }

        public void ViewDictamen()
        {
            // Passes the current company ID and a fixed, opaque key to the tracking model, and
            // assigns the result directly to ViewDictamen.
            this.objView.ViewDictamen = objModelTracking.GetParametterReportEspecial(objView.CurrentCompanyConfiguration.CompanyID, "BjYluRKsymSWVessJkzBZg==");
        }


        public void LoadCandidateInformation()
        {
            DataTable objDataTable;
            ModelEnterpriseDesign objModelEnterpriseDesign = new ModelEnterpriseDesign();

            // Takes the header row for this person process, scoped by the current company and
            // user.
            objDataTable = objModelEnterpriseDesign.GetHeaderInfoByPersonProcess(this.objView.PersonProcessID, this.objView.CurrentCompanyConfiguration.CompanyID, this.objView.CurrentIdentity.UserID);

            // When no row comes back, no view property is assigned and DisableControls is not
            // called.
            if (objDataTable.Rows.Count > 0)
            {
              
                // Unlike the columns below, this one is parsed without an empty check, so it must
                // hold text that Boolean.Parse accepts, such as "True" or "False".
                this.objView.AvailableWP = Boolean.Parse(objDataTable.Rows[0]["cont_disponibles"].ToString());
                if (!objDataTable.Rows[0]["identificador_personal"].ToString().Equals(String.Empty)) this.objView.PersonalIdentifier = objDataTable.Rows[0]["identificador_personal"].ToString();
                
                
                if (!objDataTable.Rows[0]["puesto"].ToString().Equals(""))          objView.VacancyJobPosition      = objDataTable.Rows[0]["puesto"].ToString();
                if (!objDataTable.Rows[0]["nombre_persona"].ToString().Equals(""))  objView.PersonName              = objDataTable.Rows[0]["nombre_persona"].ToString();
                if (!objDataTable.Rows[0]["vacante_observacion"].ToString().Equals(""))  objView.VacancyAlias              = objDataTable.Rows[0]["vacante_observacion"].ToString();
                if (!objDataTable.Rows[0]["proceso_activo"].ToString().Equals(""))  objView.IsClosedProcess = Boolean.Parse(objDataTable.Rows[0]["proceso_activo"].ToString());
                if (!objDataTable.Rows[0]["id_estatus_persona"].ToString().Equals(""))  objView.PersonStatusID      = int.Parse(objDataTable.Rows[0]["id_estatus_persona"].ToString());
                if (!objDataTable.Rows[0]["id_estatus_proceso"].ToString().Equals(""))  objView.ProcessStatusID     = int.Parse(objDataTable.Rows[0]["id_estatus_proceso"].ToString());
                // A DataRow indexer yields DBNull rather than null for a database null, and
                // DBNull.ToString() returns an empty string, so a null Dictamen becomes "".
                objView.Dictamen = (objDataTable.Rows[0]["Dictamen"] != null ? objDataTable.Rows[0]["Dictamen"].ToString() : string.Empty);
                // Rows that are not editable are locked. Editable "CER" rows with person status 2
                // or 3 are locked. Editable "CER" rows with any other status, for example 5, call
                // DisableControls(false). For editable rows with any other code, DisableControls
                // is not called.
                if (!Boolean.Parse(objDataTable.Rows[0]["editable"].ToString()))
                    objView.DisableControls(true);
                else if (objDataTable.Rows[0]["codigo"].ToString().Equals("CER") && (int.Parse(objDataTable.Rows[0]["id_estatus_persona"].ToString()) == 2 || int.Parse(objDataTable.Rows[0]["id_estatus_persona"].ToString()) == 3))
                    objView.DisableControls(true);
                else if (objDataTable.Rows[0]["codigo"].ToString().Equals("CER") && (int.Parse(objDataTable.Rows[0]["id_estatus_persona"].ToString()) != 2 || int.Parse(objDataTable.Rows[0]["id_estatus_persona"].ToString()) != 3))
                    objView.DisableControls(false);
                if (!objDataTable.Rows[0]["IsEvento"].ToString().Equals(""))  objView.IsEvento = Boolean.Parse(objDataTable.Rows[0]["IsEvento"].ToString());
                // An empty id_puesto maps to 0. For example, "" gives 0 and "14" gives 14.
                objView.InterviewJobPositionID = ((string.IsNullOrEmpty(objDataTable.Rows[0]["id_puesto"].ToString())) ? 0 : int.Parse(objDataTable.Rows[0]["id_puesto"].ToString()));
                if (!objDataTable.Rows[0]["OrgLevelBilingual"].ToString().Equals(""))  objView.OrgLevBilingual = Boolean.Parse(objDataTable.Rows[0]["OrgLevelBilingual"].ToString());
                if (!objDataTable.Rows[0]["id_nivel_organizacional"].ToString().Equals(""))  objView.OrganizationalLevelID = int.Parse(objDataTable.Rows[0]["id_nivel_organizacional"].ToString());
            }

        }
        #endregion

        #region "Save Methods"
        private void StatusSave()
        {
            // If the dictamen still holds the "--Seleccione--" placeholder, null is passed in its
            // place, and any other text is passed unchanged. The fourth argument is always null.
            this.objModelTracking.StatusSave(objView.PersonStatusID, objView.ProcessStatusID, objView.PersonProcessID, null, objView.CurrentIdentity.UserID,((objView.Dictamen.Equals("--Seleccione--"))?null: objView.Dictamen));

        }
        #endregion

        public int GetOpenedProcess()
        {
            // Forwards the view's PersonProcessID to the tracking model and returns the model's
            // integer result unchanged.
            return objModelTracking.GetOpenedProcess(objView.PersonProcessID);

        }

    }   
}
