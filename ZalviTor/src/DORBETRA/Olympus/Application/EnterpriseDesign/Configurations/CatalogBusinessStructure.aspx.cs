/*
 * Shows the business structure as a tree and lets the user add or delete its elements. The page
 * acts as the view for CatalogBusinessStructurePresenter: it raises the save, delete, search and
 * load events, exposes the form values through properties, and provides the view members that fill
 * the tree and hidden fields. The selected element and its parent travel between browser and
 * server in hidden fields. After every save or delete, the tree is cleared, rebuilt and pushed
 * back through the up_EUA update panel.
 */
namespace DORBETRA.Olympus.Application.EnterpriseDesign.Configurations
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Xml.Linq;
    using DORBETRA.Olympus.Application.Utils;
    using DORBETRA.Olympus.Presenters.EnterpriseDesign;
    using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
    using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
    using SecurityManager.Security;

    /// <summary>
    /// Business Structure page
    /// It will contain the whole business structure.
    /// </summary>
    public partial class CatalogBusinessStructure : BasePage, ICatalogBusinessStructureView
    {


        #region Declaraciones

        /// <summary>
        /// Instance to CatalogBusinessStructurePresenter.
        /// </summary>
        private CatalogBusinessStructurePresenter objPresenter;

        /// <summary>
        /// Indica si el elemento se pudo eliminar
        /// </summary>
        private bool bDeleted;
        #endregion

        #region Eventos de Controles


        /// <summary>
        /// Event when the page is loaded
        /// </summary>
        /// <param name="sender">control that invokes this event</param>
        /// <param name="e">event</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // A new presenter is created on every request with the postback flag, and Initialize
            // runs before the load event is raised.
            objPresenter = new CatalogBusinessStructurePresenter(this, IsPostBack);
            objPresenter.Initialize();
            // The event is raised without a null check, so it must have a subscriber by now or the
            // call throws NullReferenceException.
            LoadBusinessStructureElements();
        }

        protected void btnGuardar_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name does nothing at all, not even a tree refresh.
            if (tb_Nombre.Text.Trim().Length > 0)
            {
                if (BusinessStructureElementSave != null)
                    BusinessStructureElementSave();

                tb_Nombre.Text = "";
                // BusinessStructureElementListBind only adds nodes, so the tree is cleared first;
                // rebinding onto a filled tree would duplicate every branch.
                TreeBusinessStructure.Nodes.Clear();
                if (BusinessStructureElementSearch != null)
                    BusinessStructureElementSearch();

                LoadBusinessStructureElements();
                TreeBusinessStructure.ExpandAll();
                up_EUA.Update();
            }
        }

        protected void btnEliminar_Click(object sender, EventArgs e)
        {
            if (BusinessStructureElementDelete != null)
            {
                // AUEID is 0 when no tree element has been picked, and the early return also skips
                // the refresh below.
                if (AUEID == 0)
                {
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "error", "alert('Debe seleccionar por lo menos 1 elemento.');", true);
                    return;
                }
                BusinessStructureElementDelete();
                // bDeleted starts false on each request, so unless the delete handler sets Deleted
                // to true, the "in use" alert is shown.
                if (!Deleted)
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "error", "alert('No se puede eliminar el Elemento debido a que esta siendo usado. Verifique su información');", true);
            }
            // This refresh runs even when no delete handler is attached.
            TreeBusinessStructure.Nodes.Clear();
            if (BusinessStructureElementSearch != null)
                BusinessStructureElementSearch();
            LoadBusinessStructureElements();
            TreeBusinessStructure.ExpandAll();
            up_EUA.Update();
        }
        #endregion

        #region Propiedades
        public string Name
        {
            get { return tb_Nombre.Text; }
        }

        public int AUEID
        {
            // Id of the element clicked in the tree, read from hdfEditElementId, with 0 as the
            // fallback value.
            get { return UIUtils.ParseInt(hdfEditElementId.Value, 0); }
        }

        public int AUID
        {
            get { return UIUtils.ParseInt("0", 0); }
        }

        public int AUEParentID
        {
            // Reads the same hidden field as AdministrativeElementID, but gives 0 instead of null
            // for no element.
            get { return UIUtils.ParseInt(hdfAdministrativeElementID.Value, 0); }
        }

        public bool Active
        {
            get { return true; }
        }

        public bool IsActive
        {
            get { return Boolean.Parse("true"); }
            set { Boolean.Parse("true"); }
        }

        public int? AdministrativeElementID
        {
            get
            {
                // An empty string and "0" both mean no element and give null; any other
                // non-numeric text makes int.Parse throw FormatException.
                if (hdfAdministrativeElementID.Value.Equals(string.Empty) || hdfAdministrativeElementID.Value.Equals("0"))
                    return null;
                else
                    return int.Parse(hdfAdministrativeElementID.Value);
            }
            set
            {
                // Assigning null throws InvalidOperationException, because Value is read on the
                // nullable.
                hdfAdministrativeElementID.Value = value.Value.ToString();
            }
        }
        #endregion

        #region Métodos Públicos     

        /// <summary>
        /// Function to fill the TreeView with the levels of the Business Structure
        /// </summary>
        /// <param name="objAUE">List of levels</param>
        public void BusinessStructureElementListBind(Object objAUE)
        {
            // The count covers every row, including rows that are never placed in the tree.
            lblRegistros_Encontrados.Text = ((DataTable)objAUE).Rows.Count.ToString() + " Registros Encontrados";

            int iAUE = 0;
            int idParent = 0;
            string sText;
            DataTable objCH = (DataTable)objAUE;
            // Roots are rows whose idpadre is null, 0 or their own id. For example, rows (1, no
            // parent), (2, parent 1) and (3, parent 3) give roots 1 and 3, with 2 under 1.
            for (int i = 0; i < objCH.Rows.Count; i++)
            {
                iAUE = int.Parse(objCH.Rows[i]["id_estructura_negocio"].ToString());
                sText = objCH.Rows[i]["nombre_estructura"].ToString();
                idParent = objCH.Rows[i]["idpadre"] != DBNull.Value ? int.Parse(objCH.Rows[i]["idpadre"].ToString()) : 0;
                TreeBusinessStructure.Attributes.Remove("href");
                // A self-parented row has its idpadre cleared here so that CreateNodes does not
                // find it as its own child and recurse without end.
                if (idParent == iAUE)
                    objCH.Rows[i]["idpadre"] = DBNull.Value;
                if (idParent == 0 || idParent == iAUE)
                {
                    TreeNode tn = new TreeNode();
                    // The node text is an anchor that calls the client function GetTreeNodeID with
                    // the integer id; only the name needs HTML encoding.
                    tn.Text = "<a class='treenode' href=javascript:GetTreeNodeID(" + iAUE + ");>" + HttpUtility.HtmlEncode(sText) + "</a>";
                    tn.Value = iAUE.ToString();
                    tn.ToolTip = iAUE.ToString();
                    //Add the Node to the tree
                    TreeBusinessStructure.Nodes.Add(tn);
                    //Create the subnodes
                    CreateNodes(iAUE, objCH, tn);
                }
            }
        }

        /// <summary>
        /// Function to create the nodes of the tree view with levels and subleveles
        /// </summary>
        /// <param name="node">current id from level</param>
        /// <param name="objCH">list of levels in the structure</param>
        /// <param name="nodeFather">father node</param>
        private void CreateNodes(int node, DataTable objCH, TreeNode nodeFather)
        {
            int idParent = 0;
            int idNode = 0;
            string sText;
            // Every call scans all rows and skips those with a null idpadre. For example, rows 1
            // (root), 2 (parent 1) and 3 (parent 2) lead CreateNodes(1) to add 2 and then recurse
            // to add 3. Rows whose parent chain never reaches a root, such as 4→5 and 5→4, are
            // never shown.
            for (int i = 0; i < objCH.Rows.Count; i++)
            {
                if (objCH.Rows[i]["idpadre"] != DBNull.Value)
                {
                    idParent = int.Parse(objCH.Rows[i]["idpadre"].ToString());
                    sText = objCH.Rows[i]["nombre_estructura"].ToString();
                    if (node == idParent)
                    {
                        idNode = int.Parse(objCH.Rows[i]["id_estructura_negocio"].ToString());
                        TreeNode tn = new TreeNode();
                        tn.Text = "<a  class='treenode' href=javascript:GetTreeNodeID(" + idNode + ");>" + HttpUtility.HtmlEncode(sText) + "</a>";
                        tn.Value = idNode.ToString();
                        tn.ToolTip = idNode.ToString();
                        //Add the Node to the tree
                        nodeFather.ChildNodes.Add(tn);
                        //Create the subnodes
                        CreateNodes(idNode, objCH, tn);
                    }
                }
            }
        }

        #endregion 

        #region Eventos

        /// <summary>
        /// Event of the presenter
        /// </summary>
        public event BusinessStructureElementSaveHandler BusinessStructureElementSave;

        /// <summary>
        /// Event of the presenter.
        /// </summary> 
        public event BusinessStructureElementDeleteHandler BusinessStructureElementDelete;

        public event BusinessStructureElementSearchHandler BusinessStructureElementSearch;

        public event BusinessStructureElementLoadHandler LoadBusinessStructureElements;

        #endregion

        #region IBusinessStructureView Members


        public void BusinessStructureElementComboBind(Dictionary<string, string> objAUE)
        {
        }

        public void BusinessStructureComboBind(Dictionary<string, string> objAU)
        {
        }

        public void SetAdministrativesElements(DataTable dtAdmElements)
        {
            string sElements = string.Empty;
            if (dtAdmElements != null)
            {
                // Joins the first column of each row with "|", so ids 4 and 7 give "4|7". An empty
                // table stores "", and a null table leaves the field unchanged.
                foreach (DataRow dr in dtAdmElements.Rows)
                    sElements = sElements + dr[0].ToString() + "|";

                if (sElements.Length > 0)
                    sElements = sElements.Substring(0, sElements.Length - 1);

                hdfAdministrativesElements.Value = sElements;
            }
        }

        public void BusinessStructureElementChildrenList(DataTable children)
        {
        }

        public bool Deleted
        {
            get { return bDeleted; }
            set { bDeleted = value; }
        }

        #endregion
    }

}
