/*
 * Presenter for editing competence interpretations. It fills the view's organizational-level,
 * interpretation and range lists from ModelCompetences and reacts to three view events. Lookups
 * use CompanyIdCalculate, while saving writes for CompanyId; for corporate companies it copies the
 * same interpretation to each related company before reloading the list.
 */
using System.Data;
using System;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Views.Interview.Interfaces;
using MultiLanguage.Utils;
using DORBETRA.Olympus.Model.Utils;

namespace DORBETRA.Olympus.Presenters.Interview
{
    /// <summary>
    /// Class used to controll the interaction between Olympus and the Pyxoom Database 
    /// for the competence interpretations.
    /// </summary>
    public class Competence_InterpretationControlPresenter
    {
        private ICompetence_InterpretationControlView objIntView;
        private ModelCompetences objModel;
        public Competence_InterpretationControlPresenter(ICompetence_InterpretationControlView view)
        {
            objIntView = view;
            objModel = new ModelCompetences();
            // Once these handlers are attached, the view can trigger saves, level loads and list
            // reloads on its own at any time after construction.
            objIntView.SaveInterpretation += new Views.Interview.Delegates.SaveInterpretationHandler(SaveInterpretation);
            objIntView.GetOrganizationalLevels += new Views.Interview.Delegates.GetOrganizationalLevels(GetOrganizationalLevels);
            objIntView.GetListInterpretations += new Views.Interview.Delegates.GetListInterpretations(GetInterpretationList);
        }      

        public void Initialize()
        {
            // Levels are bound first. The interpretation list then reads LevelID and CompetenceId
            // from the view as they stand at the time of the call.
            GetOrganizationalLevels();
            GetInterpretationList();
            GetCompetencesRanges();
            GetCompetencesProfileRanges();
        }

       

        private void GetCompetencesProfileRanges()
        {
            objIntView.CompetencesProfilesRangesBind(objModel.GetCompetencesProfileRanges(objIntView.CompanyIdCalculate));
        }

        private void GetCompetencesRanges()
        {
            objIntView.CompetencesRangesBind(objModel.GetCompetencesRanges(objIntView.CompanyIdCalculate));
        }

        private void GetInterpretationList()
        {
            // The list is filtered by the view's current level and competence; both the event
            // handler and the save path reuse this method.
            objIntView.InterpretationsBind(objModel.GetInterpretationList(objIntView.CompanyIdCalculate,objIntView.LevelID, objIntView.CompetenceId));
        }

        public void GetOrganizationalLevels()
        {
            objIntView.OrganizationalLevelsBind(objModel.GetComboOrganizationalLevels(objIntView.CompanyIdCalculate, objIntView.GenericComplement));
        }

        private void SaveInterpretation()
        {
           // The first save uses the view's own CompanyId and CompetenceId.
           objModel.SaveInterpretation(objIntView.CompanyId, objIntView.LevelID, objIntView.CompetenceId, objIntView.RangeCompetence, objIntView.RangeProfile, objIntView.InterpretationCompany, objIntView.InterpretationEvaluate);
            if (objIntView.IsCorporative)
            {
                // For a corporate company the save is repeated once for every returned row, each
                // time with that row's company ID and competence ID; the level, ranges and texts
                // stay the view's. Convert.ToInt32 throws if either column is null.
                DataTable dt = objModel.GetCompanyByCorporativeWithCompetence(objIntView.CompanyId, objIntView.CompetenceId);
                foreach (DataRow row in dt.Rows)
                {
                    objModel.SaveInterpretation(Convert.ToInt32(row["id_empresa"]), objIntView.LevelID, Convert.ToInt32(row["id_var_competencia"]), objIntView.RangeCompetence, objIntView.RangeProfile, objIntView.InterpretationCompany, objIntView.InterpretationEvaluate);
                }
            }
            // The list is rebound only after all saves, so it reflects every company's write.
            GetInterpretationList();
        }

       
    }
}
