/*
 * Presenter for distributing the current model's competences across organizational levels. The
 * constructor subscribes its methods to view events, so the view pulls active competences,
 * variables and the current model on demand and calls DistributionSave to persist. Initialize
 * fills the competence list and the organizational levels only on the first request.
 * DistributionSave parses two delimited strings from the view and rewrites the central competences
 * and each listed level's competences for idModelo.
 */
using System;
using DORBETRA.Olympus.Views;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
using System.Data;
using DORBETRA.Elrerio.Model;

namespace DORBETRA.Olympus.Presenters.EnterpriseDesign
{
    public class ModelDistributionbyLevelPresenter : BasePresenter
    {
        private bool blnIsPostBack;
        private IModelDistributionbyLevelView objView;
        private ModelCompetences objCompetenceComponent;
        private ModelEnterpriseDesign objBusinessComponent;

        public ModelDistributionbyLevelPresenter(IModelDistributionbyLevelView view, bool isPostBack)
            : base(view)
        {
            objView = view;
            blnIsPostBack = isPostBack;
            objCompetenceComponent = new ModelCompetences();
            objBusinessComponent = new ModelEnterpriseDesign();

            // Each handler reads SelectedCompanies or CompanyID from the view at the moment the
            // event fires, not at construction.
            objView.GetTypeCompetence_Active += new GetCompetenceGenericHandler(GetTypeCompetence_Active);
            objView.GetVariables += new GetVarHandler(GetVariables);
            objView.CurrentModel += new GetCompetenceGenericHandler(CurrentModel);
            objView.DistributionSave += new SaveDistributionHandler(DistributionSave);
        }

        public void Initialize()
        {
            if (!blnIsPostBack)
            {
                BindListCompetence();
                GetOrganizationalLevel();
            }
        }
        private DataTable GetTypeCompetence_Active()
        {
            return objCompetenceComponent.GetActiveCompetencesbyType(objView.SelectedCompanies, (int)CompetenceTypeEnum.CompetenceModel);
        }
        private DataTable GetDescriptorsCompetence(int idNivelOrg)
        {
            return objCompetenceComponent.GetDescriptorsType(objView.CompanyID, idNivelOrg);
        }
        private DataTable GetTypeCompetence()
        {
            return null;
        }
        private DataTable GetVariables(int idNivelOrg)
        {
            return objCompetenceComponent.VariablesGetComp(objView.SelectedCompanies, idNivelOrg, (int)CompetenceTypeEnum.CompetenceModel, true);
        }
        private void GetOrganizationalLevel()
        {
            DataTable dtOrgLevel = objBusinessComponent.GetOrganizationalsLevels(objView.SelectedCompanies, false);
            objView.OrganizationLevelBind(dtOrgLevel);
        }
        private void BindListCompetence()
        {
            objView.llenarListCompetences();
        }
        public DataTable CurrentModel()
        {
            return objCompetenceComponent.GetCurrentModel(objView.SelectedCompanies);
        }
        public bool DistributionSave()
        {
            bool blnSaved=false;
            // strCentrales is a comma list of competence ids, and strDistribucion holds blocks
            // split by '#', each shaped "levelID|id,id,...". Both are split before the try, so a
            // null string throws out of the method instead of returning false.
            string[] arrCentrales = objView.strCentrales.Split(',');
            string[] arrDistribucion = objView.strDistribucion.Split('#');
            try
            {
                int competenceID = 0;
                // Existing central competences are deleted first, then each id is inserted with a
                // 1-based position from its list index; for example, "5,9" saves 5 at position 1
                // and 9 at position 2.
                objCompetenceComponent.DeleteCentralCompetences(objView.idModelo);
                for (int i = 0; i < arrCentrales.Length; i++)
                {
                    competenceID = int.Parse(arrCentrales[i].ToString());
                    objCompetenceComponent.SetCentralCompetences(objView.idModelo, competenceID,i+1);
                }
                for (int i = 0; i < arrDistribucion.Length; i++)
                {
                    string[] levelBlock = arrDistribucion[i].Split('|');
                    // A block without '|' or with a non-numeric level fails here or on the next
                    // line. The exception is caught below and the method returns false, but the
                    // deletes and inserts already made for earlier ids and levels stay in place.
                    int levelID = int.Parse(levelBlock[0].ToString());
                    string[] levelCompetenceIDs = levelBlock[1].Split(',');
                    objCompetenceComponent.DeleteModelCompetenceLevel(objView.idModelo,levelID);
                    for (int j = 0; j < levelCompetenceIDs.Length; j++)
                    {
                        // Empty entries are skipped but still count toward positions. For "4|,7",
                        // level 4 is cleared and only 7 is saved, at position 2.
                        if (!levelCompetenceIDs[j].ToString().Equals(""))
                        { 
                            competenceID = int.Parse(levelCompetenceIDs[j].ToString());
                            objCompetenceComponent.SetLevelCompetence(objView.idModelo, levelID, competenceID,j+1);
                        }
                    }
                }
                blnSaved = true;
            }
            catch (Exception)
            {
                blnSaved = false;
            }
            return blnSaved;
        }
    }
}
