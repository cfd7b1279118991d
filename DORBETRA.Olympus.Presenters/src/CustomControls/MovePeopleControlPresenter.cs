/*
 * Presenter for a control that moves people between processes. The constructor wires four view
 * events to private handlers, and each handler reads its inputs from the view, queries
 * ModelTracking and binds the result back. The view's IsSelectedVacancy decides whether the
 * selected process is a vacancy or an event, which selects the queries GetProcesses and
 * GetProcessResources run, so it must be set before those events fire. MovePeople reshapes the
 * view's packed record string into field arrays and passes them to the model in one call, together
 * with the corporate company ID.
 */
using System;
using System.Collections.Generic;


using MultiLanguage.Utils;
using DORBETRA.Olympus.Views.CustomControls.Delegates;
using DORBETRA.Olympus.Views.CustomControls.Interfaces;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Model.Utils;

namespace DORBETRA.Olympus.Presenters.CustomControls
{
    public class MovePeopleControlPresenter : BasePresenter
    {
        #region Attributes
        private bool blnIsPostBack;
        private ModelTracking objModel;
        private IMovePeopleControlView objView;
        #endregion

        #region Constructors
        public MovePeopleControlPresenter(IMovePeopleControlView view, bool isPostBack)
        {
            objView = view;
            blnIsPostBack = isPostBack;
            objModel = new ModelTracking();
            
            objView.SearchProcesses += new SearchHandler(GetProcesses);
            objView.SearchProcessResources += new SearchHandler(GetProcessResources);
            objView.MovePeople += new SaveHandler(MovePeople);
            objView.SearchSegments += new SearchHandler(GetSegmentProfile);
        }
        #endregion

        #region Methods
        public void Initialize()
        {
        }

        private void GetProcesses()
        {
            if (!objView.IsSelectedVacancy)
                objView.BindProcesses(objModel.GetEvents(objView.PersonID, objView.CompanyID, ""));
            else
                objView.BindProcesses(objModel.GetVacancies(objView.CompanyID, 1,default(int?),default(int?),false,false, ""));
        }

        /// <summary>
        /// For a vacancy the resources are its recruiters; otherwise they are job positions
        /// filtered by the consultancy flag and the selected segment.
        /// </summary>
        private void GetProcessResources()
        {
            if (objView.IsSelectedVacancy)
                objView.BindProcessingResources(objModel.GetRecruitersDataGroup(objView.CompanyID, objView.ProcessID));
            else
                objView.BindProcessingResources(objModel.GetJobPositionsDDL(objView.CompanyID, default(int?), default(int?), default(bool?),objView.IsForConsultancy, objView.SegmentID, ""));
        }

        private void MovePeople()
        {
            string strProcessFields = string.Empty;
            string[] recordFields;
            List<string[]> lstProcessesToMove = new List<string[]>();
            // DataForMove holds comma-separated records, each with at least four '|' fields; a
            // record with fewer fields makes recordFields[3] throw, and an empty string yields one
            // empty record.
            string[] arrMoveRecords = objView.DataForMove.Split(',');

            foreach (string strMoveRecord in arrMoveRecords)
            {
                strProcessFields = string.Empty;
                recordFields = strMoveRecord.Split('|');
                // Reorders each record to its third, first and fourth fields, e.g. "10|20|30|40"
                // becomes {"30","10","40"}. The fields come from a comma split, so they hold no
                // commas and the re-split always yields three entries.
                strProcessFields = recordFields[2].ToString() + "," + recordFields[0] + "," + recordFields[3];
                lstProcessesToMove.Add(strProcessFields.Split(','));
            }

            // The model receives the corporate company ID looked up from the view's company, not
            // CompanyID itself.
            int id_corp = new ModelSecurityManager().GetCompanyIDCorp(objView.CompanyID);

            objModel.MovePeople(lstProcessesToMove, objView.ProcessID, objView.ProcessResourceID,
                                objView.IsSelectedVacancy, id_corp, objView.ShowPsychometrics,
                                objView.ShowCompetences, objView.ChangeOnlyEvent);
        }
        private void GetSegmentProfile()
        {
            objView.BindSegmentsList(objModel.GetSegments(objView.CompanyID));
        }
        #endregion
    }
}
