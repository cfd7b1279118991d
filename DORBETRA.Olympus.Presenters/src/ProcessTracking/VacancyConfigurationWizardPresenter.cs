/*
 * Presenter for a vacancy activation wizard. The constructor ties the view's search events to
 * methods that bind the lists of general responsibles, vacancy heads, recruiters and interviewers
 * for the current company. Only the responsibles list is bound on first load; the others wait for
 * their events. ActivateVacancy builds the vacancy from the view's fields and fixed defaults. It
 * parses the interviewer and recruiter selections from delimited strings and hands all three to
 * the model in one call.
 */
using System;
using System.Collections.Generic;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Elrerio.Model;

namespace DORBETRA.Olympus.Presenters.ProcessTracking
{
    public class VacancyConfigurationWizardPresenter : BasePresenter
    {
        private enum VacancyRol
        {
            GeneralResponsible = 1,
            VacancyHeads = 2
        }

        private Boolean blnIsPostBack;
        private IVacancyConfigurationWizardView objView;
        private ModelTracking objModel;

        public VacancyConfigurationWizardPresenter(IVacancyConfigurationWizardView view, Boolean postBack)
            : base(view)
        {
            //Executes the initialize process
            this.objView = view;
            // Read by Initialize, so postbacks do not rebind the responsibles list and the user's
            // selection is kept.
            this.blnIsPostBack = postBack;
            this.objModel = new ModelTracking();

            objView.SearchResponsibles += new Olympus.Views.ProcessTracking.Delegates.GeneralResponsiblesSearchHandler(GetGeneralResponsibles);
            objView.SearchHeadsVacancy += new Olympus.Views.ProcessTracking.Delegates.HeadsVacancySearchHandler(GetHeadsVacancy);
            objView.SearchRecruiters += new Olympus.Views.ProcessTracking.Delegates.RecruitersSearchHandler(GetRecruiters);
            objView.SearchInterviewers += new Olympus.Views.ProcessTracking.Delegates.InterviewersSearchHandler(GetInterviewers);
            objView.UpdateActivationProcess += new Olympus.Views.ProcessTracking.Delegates.VacancySaveHandler(ActivateVacancy);
        }

        public void Initialize()
        {
            if (!blnIsPostBack)
            {
                this.GetGeneralResponsibles();
            }
        }

        private void GetGeneralResponsibles()
        {
            // Responsibles and recruiters come from the same model query, told apart only by the
            // view's "all" flag for each list.
            objView.GeneralResponsiblesBind(objModel.GetTrackingResponsibles(objView.CurrentCompanyConfiguration.CompanyID, objView.AllGeneralResponsibles));
        }

        private void GetHeadsVacancy()
        {
            // Heads always pass false, while interviewers pass the view's AllInterviewers flag to
            // the same query.
            objView.HeadsVacancyBind(objModel.GetTrackingChiefOrInterviewers(objView.CurrentCompanyConfiguration.CompanyID,false));
        }

        private void GetRecruiters()
        {
            objView.RecruitersBind(objModel.GetTrackingResponsibles(objView.CurrentCompanyConfiguration.CompanyID, objView.AllRecruiters));
        }

        private void GetInterviewers()
        {
            objView.InterviewersBind(objModel.GetTrackingChiefOrInterviewers(objView.CurrentCompanyConfiguration.CompanyID,objView.AllInterviewers));
        }

        private void ActivateVacancy()
        {
            Vacante objVacancy = new Vacante();
            Reclutador objRecruiters;
            Entrevistador objInterviewers;

            List<Reclutador> lstRecruiters = new List<Reclutador>();
            List<Entrevistador> lstInterviewers = new List<Entrevistador>();

            String[] arrRecruiters;
            String[] arrInterviewers;
            String[] arrRecruiter;
            
            
            // Event, public, fast-tracking and default flags are all fixed to false for a vacancy
            // activated here.
            objVacancy.bit_evento = false;
            objVacancy.bit_publico = false;
            objVacancy.fast_tracking = false;
            objVacancy.fecha_activacion = objView.GlobalBeginDate;
            objVacancy.fecha_meta = objView.GlobalEndDate;
            objVacancy.id_empresa = objView.CurrentCompanyConfiguration.CompanyID;
            objVacancy.id_estatus = 1; //Activacion
            objVacancy.id_jefe_vacante = objView.VacancyHeadID;
            objVacancy.id_puesto = objView.JobPositionID;
            objVacancy.id_responsable = objView.GeneralResponsibleID;
            // The vacancy alias typed in the wizard is stored in the observation field.
            objVacancy.observacion = objView.VacancyAlias;
            objVacancy.bit_default = false;


            //Recuperamos la informacion con respecto a los entrevistadores de esta vacante
            if (!objView.InterviewersListForSave.Equals(String.Empty))
            {
                // The list is '|'-separated person IDs, so "12|40" gives two interviewers. An
                // empty entry, such as one left by a trailing '|', makes int.Parse throw.
                arrInterviewers = objView.InterviewersListForSave.Split('|');
                foreach (String strInterviewer in arrInterviewers)
                {
                    objInterviewers = new Entrevistador();
                    objInterviewers.id_persona = int.Parse(strInterviewer);

                    lstInterviewers.Add(objInterviewers);
                }
            }

            //Recuperamos la informacion con respecto a la capacidad de reclutamiento
            if (!objView.WorkplacesRecruitersForSave.Equals(String.Empty))
            {
                arrRecruiters = objView.WorkplacesRecruitersForSave.Split('|');
                foreach (String strRecruiter in arrRecruiters)
                {
                    // Each recruiter entry is comma-separated: person ID, assigned resources,
                    // start date and goal date, in that order. The dates are parsed with
                    // DateTime.Parse in the current culture.
                    arrRecruiter = strRecruiter.Split(',');

                    objRecruiters = new Reclutador();
                    objRecruiters.fecha_inicio = DateTime.Parse(arrRecruiter[2]);
                    objRecruiters.fecha_meta = DateTime.Parse(arrRecruiter[3]);
                    objRecruiters.id_persona = int.Parse(arrRecruiter[0]);
                    objRecruiters.recursos_asignados = int.Parse(arrRecruiter[1]);
                    // Hired resources start at zero for a newly activated vacancy.
                    objRecruiters.recursos_contratados = 0;

                    lstRecruiters.Add(objRecruiters);
                }
            }

            // Either list may be empty when its string was empty. The vacancy, recruiters and
            // interviewers all go to the model together.
            objModel.ActivateTracking(objVacancy, lstRecruiters, lstInterviewers);
        }
    }
}
