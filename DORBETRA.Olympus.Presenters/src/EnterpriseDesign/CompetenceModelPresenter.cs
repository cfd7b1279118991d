/*
 * Manages the company's competence model screen. On the first request it binds the competences of
 * the competence-model type for the calculated company ID. The view's CompetenceUpdateStatus and
 * CompetenceSave events change the model and then rebind that list. GetCompetenceDescription is
 * public and binds the description for the view's current CompetenceID.
 */
using System.Collections.Generic;
using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
using DORBETRA.Olympus.Views.Interview.Interfaces;
using DORBETRA.Elrerio.Model;

namespace DORBETRA.Olympus.Presenters.EnterpriseDesign
{
	public class CompetenceModelPresenter : BasePresenter
	{
		private bool blnIsPostBack;
		private ICompetenceModelView objView;
		private EnterpriseDesignBusinessComponent objBusinessComponent;
        private ModelCompetences objModel;

        /// <summary>
        /// Delegates to the second constructor with a new business component; the second
        /// constructor accepts a supplied component instead.
        /// </summary>
        public CompetenceModelPresenter(ICompetenceModelView view, bool isPostBack) : this(view, new EnterpriseDesignBusinessComponent(), isPostBack)
		{
		}

		public CompetenceModelPresenter(ICompetenceModelView view, EnterpriseDesignBusinessComponent businessCompoment, bool isPostBack) : base(view)
		{
			this.objView = view;
			this.blnIsPostBack = isPostBack;
			this.objBusinessComponent = businessCompoment;
			this.objView.CompetenceUpdateStatus += new CompetenceUpdateStatusHandler(CompetenceUpdateStatus);
			this.objView.CompetenceSave += new CompetenceSaveHandler(CompetenceSave);
            this.objModel = new ModelCompetences();
		}
		#region Métodos y funciones
		public void Initialize()
		{
			// Postbacks skip the load, so the view's list stays as it is until a status change or
			// a save rebinds it.
			if(!this.blnIsPostBack) this.GetCompetences();
		}
                public void GetCompetenceDescription()
        {
            this.objView.CompetenceDescriptionBind(this.objModel.GetCompetenceDescription(this.objView.CompetenceID));
        }

		private void GetCompetences()
		{
			this.objView.CompetencesBind(this.objModel.GetModelCompetencesByType(
				this.objView.CurrentCompanyConfiguration.CompanyIdCalculate, (int)CompetenceTypeEnum.CompetenceModel));
		}
		#endregion

		#region Eventos del view
		private void CompetenceUpdateStatus(int modelID, int competenceID)
        {
            this.objModel.CompetenceUpdateStatus(modelID, competenceID);
            this.GetCompetences();
        }

		private void CompetenceSave(int CompetenceID)
		{
            // The competence ID, name and description are read from the view, and the first save
            // goes to the view's ModelID.
            this.objModel.CompetenceSave(this.objView.CompetenceID, this.objView.ModelID, (int)CompetenceTypeEnum.CompetenceModel, 
                this.objView.CompetenceName, this.objView.CompetenceDescription);
            // For a corporative company the same competence is saved again for each company ID
            // returned for it. For example, three related companies give four saves in total. A
            // non-corporative company gets only the save for ModelID.
            if (this.objView.CurrentCompanyConfiguration.IsCorporative)
            {
                List<int> companyIDs = this.objModel.GetCompanyByCorporative(this.objView.CurrentCompanyConfiguration.CompanyID);
                foreach (int comp in companyIDs)
                {
                     this.objModel.CompetenceSave(this.objView.CompetenceID, comp, (int)CompetenceTypeEnum.CompetenceModel, 
                        this.objView.CompetenceName, this.objView.CompetenceDescription);
                }
            }
			this.GetCompetences();

		}
		#endregion

	}
}
