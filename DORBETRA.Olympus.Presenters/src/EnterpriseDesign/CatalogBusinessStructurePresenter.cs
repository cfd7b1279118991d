/*
 * Presents a company's business-structure catalog, backed by ModelEnterpriseDesign. The
 * constructor wires four view events to handlers, and Initialize binds the element list on the
 * first request. Every handler scopes its model call to the company in
 * CurrentCompanyConfiguration. Save and delete take the element's AUEID, name, AUEParentID and
 * active flag from view properties, and the delete outcome is written back to the view.
 */
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using DORBETRA.Elrerio.Model;
using System;
using System.Data;

namespace DORBETRA.Olympus.Presenters.EnterpriseDesign
{
    public class CatalogBusinessStructurePresenter : BasePresenter
    {
        private bool blnPostBack;
        ICatalogBusinessStructureView objView;
        ModelEnterpriseDesign objModel;

        /// <summary>
        /// Creates its own model and delegates to the second overload, which accepts any
        /// ModelEnterpriseDesign instance.
        /// </summary>
        public CatalogBusinessStructurePresenter(ICatalogBusinessStructureView view, bool isPostback) : this(view, new ModelEnterpriseDesign(), isPostback)
        { }

        public CatalogBusinessStructurePresenter(ICatalogBusinessStructureView view, ModelEnterpriseDesign oModel, bool isPostback) : base(view)
        {
            objView = view;
            blnPostBack = isPostback;
            objView.BusinessStructureElementSave += new DORBETRA.Olympus.Views.EnterpriseDesign.Delegates.BusinessStructureElementSaveHandler(BusinessStructureElementSave);
            objView.BusinessStructureElementDelete += new DORBETRA.Olympus.Views.EnterpriseDesign.Delegates.BusinessStructureElementDeleteHandler(BusinessStructureElementDelete);
            objView.BusinessStructureElementSearch += new DORBETRA.Olympus.Views.EnterpriseDesign.Delegates.BusinessStructureElementSearchHandler(GetBusinessStructureElementList);
            objView.LoadBusinessStructureElements += new DORBETRA.Olympus.Views.EnterpriseDesign.Delegates.BusinessStructureElementLoadHandler(LoadBusinessStructureElements);
            objModel = oModel;
        }

        public void Initialize()
        {
            if (!blnPostBack)
            {
                GetBusinessStructureElementList();
            }
        }

        #region "Code Management"
        private void GetBusinessStructureElementList()
        {
            // Two different model calls return tree data for this company: this one feeds
            // BusinessStructureElementListBind, while LoadBusinessStructureElements passes its
            // result to SetAdministrativesElements.
            DataTable dt = objModel.GetBusinessStructureElementTreeView(objView.CurrentCompanyConfiguration.CompanyID);
            objView.BusinessStructureElementListBind(dt);
        }

        private void LoadBusinessStructureElements()
        {
            objView.SetAdministrativesElements(objModel.GetBusinessStructureElements_TreeView(objView.CurrentCompanyConfiguration.CompanyID));
        }

        private void BusinessStructureElementSave()
        {
            // The saving user comes from CurrentIdentity and the timestamp from the server clock,
            // so neither is editable through the view.
            objModel.SaveBusinessStructure_TreeView(objView.CurrentCompanyConfiguration.CompanyID, objView.AUEID, objView.Name, objView.AUEParentID, objView.CurrentIdentity.UserID, DateTime.Now, objView.Active);
        }

        private void BusinessStructureElementDelete()
        {
            // The model's return value is stored in the view's Deleted property, letting the view
            // act on whether the delete went through.
            objView.Deleted = objModel.DeleteBussinessStructureElement(objView.CurrentCompanyConfiguration.CompanyID, objView.AUEID);
        }
        #endregion

        #region Load Initial Data
        private void GetBusinessStructureList()
        {
        }

        private void GetParentBusinessStructureElementsList()
        {
        }
        #endregion
    }
}
