/*
 * Presents the tree of administrative unit elements for one company and handles saving and
 * deleting its nodes. The constructor subscribes four view events: save, delete, search and load
 * elements. It also takes the model, so a caller can supply one. Initialize loads the tree only on
 * the first request. Every read and write resolves the company through SelectedCompanyID, and the
 * delete result goes back to the view's Deleted flag.
 */
using DORBETRA.Olympus.Views.EnterpriseDesign;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using DORBETRA.Elrerio.Model;
using System;
using DORBETRA.Olympus.Model.BusinessLogic;
using System.Data;

namespace DORBETRA.Olympus.Presenters.EnterpriseDesign
{
    public class TreeElementsPresenter : BasePresenter
    {
        private Boolean blnPostBack;

        private IAdministrative_Unit_Element objView;
        private ModelEnterpriseDesign objModel;

        #region Constructors

        /// <summary>
        /// Convenience constructor that creates its own ModelEnterpriseDesign.
        /// </summary>
        public TreeElementsPresenter(IAdministrative_Unit_Element view, Boolean isPostback)
            : this(view, new ModelEnterpriseDesign(), isPostback)
        { }

        /// <summary>
        /// The model is assigned after the events are wired; this is harmless because the handlers
        /// run only when the view raises them later.
        /// </summary>
        public TreeElementsPresenter(IAdministrative_Unit_Element view, ModelEnterpriseDesign oModel, Boolean isPostback): base(view)
        {
            objView = view;
            blnPostBack = isPostback;
            objView.AdministrativeUnitElementSave += new DORBETRA.Olympus.Views.EnterpriseDesign.Delegates.AdministrativeUnitElementSaveHandler(AdministrativeUnitElementSave);
            objView.AdministrativeUnitElementDelete += new DORBETRA.Olympus.Views.EnterpriseDesign.Delegates.AdministrativeUnitElementDeleteHandler(objView_AdministrativeUnitElementDelete);
            objView.AdministrativeUnitElementSearch += new DORBETRA.Olympus.Views.EnterpriseDesign.Delegates.AdministrativeUnitElementSearchHandler(GetAdministrativeUnitsElementList);
            objView.LoadAdministrativesElements += new DORBETRA.Olympus.Views.EnterpriseDesign.Delegates.AdministrativeUnitSearchHandler(LoadAdministrativesElements);
            objModel = oModel; 
        }
        #endregion Constructors
        
        /// <summary>
        /// Inicializa los valores del presentador
        /// </summary>
        public void Initialize()
        {   
            if (!blnPostBack)
                GetAdministrativeUnitsElementList();
        }

        /// <summary>
        /// Uses the selected company when SelectedCompany has text, otherwise the current company.
        /// Example: "42" gives 42, and an empty string gives CurrentCompanyConfiguration.CompanyID.
        /// </summary>
        private Int32 SelectedCompanyID
        {
            get { return objView.SelectedCompany.Length > 0 ? Int32.Parse(objView.SelectedCompany) : objView.CurrentCompanyConfiguration.CompanyID; }
        }

        private void GetAdministrativeUnitsElementList()
        {
            Int32 intIdCompany = SelectedCompanyID;
            DataTable dtbAdministrativesUnitsElements = objModel.GetAdministrativeUnitsElementTreeView(intIdCompany);
            objView.AdministrativeUnitElementListBind(dtbAdministrativesUnitsElements);
        }

        private void LoadAdministrativesElements()
        {
            Int32 intIdCompany = SelectedCompanyID;
            // The second argument is passed as an empty string.
            objView.SetAdministrativesElements(objModel.GetAdministrativesElements_TreeView(intIdCompany, ""));
        }


        private void AdministrativeUnitElementSave()
        {
            // Saving uses SelectedCompany, falling back to the current company when it is empty,
            // so the tree shown is the one written to.
            Int32 intIdCompany = SelectedCompanyID;
            // The current user's id and the local DateTime.Now are written as the change stamp,
            // along with the node id, name, parent id and active flag from the view.
            objModel.SaveAUE_TreeView(intIdCompany, objView.AUEID, objView.Name, objView.AUEParentID, objView.CurrentIdentity.UserID, DateTime.Now, objView.Active);
        }

        private void objView_AdministrativeUnitElementDelete()
        {
            // For an AUEID of 0 or below, the model is not called and the view is told that
            // nothing was deleted.
            if (objView.AUEID>0)
                objView.Deleted = objModel.DeleteAUE(SelectedCompanyID, objView.AUEID);
            else
                objView.Deleted = false;
        }

        private void GetAdministrativeUnitsList()
        {
        }

        private void GetParentAdministrativeUnitElementsList()
        {
        }

    }
}
