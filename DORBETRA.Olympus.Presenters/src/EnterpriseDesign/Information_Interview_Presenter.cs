/*
 * Drives the interview-scheduling view for a candidate's process. The constructor subscribes three
 * view events (save, validate, delete competences) to model calls, and Initialize fills the view
 * from the model. When the person process ID is 0, vacancy data, interviewers and competences come
 * from the vacancy. Otherwise vacancy data comes from the person process, and the interviewer and
 * competence sources depend on the event and public flags. In that case the existing interviews,
 * the interview ID and the open-process flag are loaded too. GetVacantInfo must run first in both
 * paths, because the later branches read the VacantID, IsEvent and IsPublic values it writes.
 */
namespace DORBETRA.Olympus.Presenters.EnterpriseDesign
{
    using System;
    using System.Data;
    using System.Web;
    using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
    using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;

    using DORBETRA.Elrerio.Model;
    public class Information_Interview_Presenter
    {
        private IInformation_Interview objView;
        private ModelInterview objModel;

        /// <summary>
        /// The isPostback argument is not stored. The three handlers stay attached for the
        /// presenter's lifetime, and each reads PersonProcessID and its other inputs from the view
        /// when its event fires.
        /// </summary>
        public Information_Interview_Presenter(IInformation_Interview view, bool isPostback)
        {
            objView = view;
            objModel = new ModelInterview();
            objView.SetScheduleInterview += new SetScheduleInterview(SaveScheduleInterview);
            objView.ValidateInterview += new SetScheduleInterview(ValidateInterview);
            objView.BorrarCompetenciasDeEntrevistas+= new SetScheduleInterview(BorrarEntrevistas);
        }

        public void Initialize()
        {
            // Comparing the nullable PersonProcessID with 0 selects the new-process path.
            // GetVacantInfo(true) runs before the branch so that IsEvent and IsPublic hold the
            // vacancy's values when they are tested.
            if (objView.PersonProcessID == 0)
            {
                GetVacantInfo(true);
                if (objView.IsEvent && objView.IsPublic)
                    GetAllPosibleInterviewrs();
                else
                    GetInterviewers(true);

                GetCompetences(true);
            }
            else
            {
                GetVacantInfo(false);
                if (objView.IsEvent)
                {
                    // For a public event, the combo gets the company's employees and the grid gets
                    // the interviewers already on the person process. A private event takes its
                    // interviewers from the vacancy.
                    if (objView.IsPublic) {
                        GetAllPosibleInterviewrs();
                        GetInterviewers(false);
                    } else
                        GetInterviewers(true);
                    
                    GetCompetences(true);
                }
                else
                {
                    // Outside an event, competences come from the person process rather than from
                    // the job position.
                    GetInterviewers(true);
                    GetCompetences(false);
                }
                // These three calls run only for an existing person process, since each
                // dereferences PersonProcessID.Value.
                GetProfInterviewsByPersonProcess();
                GetIdEntrevista();
                IsOpenProcess();
            }
        }

        public void GetIdEntrevista()
        {
            objView.IdEntrevista=this.objModel.GetIdEntrevista(objView.PersonProcessID.Value,objView.IdPersona);
        }

        /// <summary>
        /// Initialize does not call IsResponsableGeneral or IsInterviewer. Like GetIdEntrevista,
        /// they need a non-null PersonProcessID, because .Value on an empty nullable throws
        /// InvalidOperationException.
        /// </summary>
        public bool IsResponsableGeneral()
        {
            return this.objModel.EsResponsableGeneral(objView.PersonProcessID.Value,objView.IdPersona);
        }

        public bool IsInterviewer()
        {
            return this.objModel.IsInterviewer(objView.PersonProcessID.Value,objView.IdPersona);
        }


        private void IsOpenProcess()
        {
            objView.IsOpenedProcess = objModel.IsOpenProcess(objView.PersonProcessID.Value);
        }

        /// <summary>
        /// Looks up the vacancy by vacancy ID for a new process, or by person process otherwise,
        /// and copies the first row into the view. With no rows, the view keeps whatever values it
        /// had.
        /// </summary>
        public void GetVacantInfo(bool isNew)
        {
            DataTable dtVacantInfo;
            if (isNew)
                dtVacantInfo = objModel.GetVacantInfoByVacantID(objView.VacantID.Value);
            else
                dtVacantInfo = objModel.GetVacantInfoByPersonProcess(objView.PersonProcessID.Value);

            if (dtVacantInfo.Rows.Count > 0)
            {
                this.objView.VacantID = (int)dtVacantInfo.Rows[0]["id_vacante"];
                this.objView.IsEvent = (bool)dtVacantInfo.Rows[0]["bit_evento"];
                this.objView.IsPublic = (bool)dtVacantInfo.Rows[0]["bit_publico"];
                this.objView.HasProgrammedInterviews = (bool)dtVacantInfo.Rows[0]["IsInterviewProgrammed"];
                // A DBNull id_modelo becomes an empty string through ToString, which yields model
                // ID 0 instead of a failed cast.
                this.objView.ModelID = string.IsNullOrEmpty(dtVacantInfo.Rows[0]["id_modelo"].ToString()) ? 0 : (int)dtVacantInfo.Rows[0]["id_modelo"];
                // viewReport is parsed from its text, so it must read as a value bool.Parse
                // accepts, such as True or False. The same value drives both ViewReport and
                // HasResults.
                this.objView.ViewReport(bool.Parse(dtVacantInfo.Rows[0]["viewReport"].ToString()));
                this.objView.HasResults = bool.Parse(dtVacantInfo.Rows[0]["viewReport"].ToString());
            }
        }

        private void GetInterviewers()
        {
            objView.InterviewersBind(objModel.GetTrackingChiefOrInterviewers(objView.CompanyID, objView.AllInterviewers));
        }

        public void GetCompetences(bool isNew)
        {
            DataTable dtComp;
            // Competences are looked up under the corporate company ID resolved from the view's
            // company, not under the view's company ID itself.
            int idCompanyCorp = new ModelSecurityManager().GetCompanyIDCorp(objView.CompanyID);
            if (isNew)
                dtComp = objModel.GetCompetencesByJobPosition(objView.JobPositionID, idCompanyCorp, objView.PersonProcessID.Value);
            else
                dtComp = objModel.GetCompetencesByPersonProcess(objView.PersonProcessID.Value, idCompanyCorp);

            objView.SetCompetences(dtComp);
        }

        /// <summary>
        /// isVacant true lists the vacancy's interviewers, passing IsEvent and the person process
        /// ID; false lists those already on the person process.
        /// </summary>
        public void GetInterviewers(bool isVacant)
        {
            DataTable dtInterviewers;
            if (isVacant)
                dtInterviewers = objModel.GetInterviewersByVacant(objView.VacantID.Value, objView.IsEvent, objView.PersonProcessID.Value);
            else
                dtInterviewers = objModel.GetInterviewersByPersonProcess(objView.PersonProcessID.Value);

            objView.SetInterviewers(dtInterviewers);
        }

        public void GetAllPosibleInterviewrs()
        {
            // Only the company ID is passed; the other nine arguments of the employee query are
            // null.
            DataTable dtInterviewers = objModel.GetEmployeesPersona(objView.CompanyID, null, null, null, null, null, null, null, null, null);
            this.objView.SetInterviewersCombo(dtInterviewers);
        }

        public void GetProfInterviewsByPersonProcess()
        {
            DataTable dtProfInt = objModel.GetInterviewsByPersonProcess(objView.PersonProcessID.Value);
            objView.SetProfInterviews(dtProfInt);

        }

        public DataTable GetEntrevistadoresPorEliminar(int PersonProcessId)
        {
            return objModel.GetEntrevistadoresAEliminar(PersonProcessId);
        }

        #region Methods for the events
        private void SaveScheduleInterview()
        {
            // competenceID holds comma-separated IDs, so "3,7" reaches the model as {"3","7"}.
            this.objModel.SaveInterview((int)objView.PersonProcessID, this.objView.interviewerID, this.objView.competenceID.Split(','));

        }
        private void BorrarEntrevistas()
        {
            // Both calls act on the same person process, and the competence removal runs before
            // the cancellation call.
            objModel.QuitaCompetenciasEntrevistador(this.objView.competenciasSeleccionadas,(int) objView.PersonProcessID);
            objModel.CancelaEntrevistaSinCompetencias((int)objView.PersonProcessID);
        }


        private void ValidateInterview()
        {
            // Any positive count from the model hides the interviewer controls; zero leaves the
            // view unchanged.
            int countRows = objModel.ValidateInterview((int)objView.PersonProcessID);
            if (countRows > 0)
            {
                objView.HideInterviewers();
            }
        }
        #endregion

    }
}
