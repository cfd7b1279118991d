using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

using DORBETRA.Olympus.Application.Utils;
using DORBETRA.Olympus.Application.EnterpriseDesign;
using DORBETRA.Olympus.Presenters.Common;
using DORBETRA.Olympus.Presenters.EnterpriseDesign;
using DORBETRA.Olympus.Views;
using DORBETRA.Olympus.Views.Common;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;

using AjaxControlToolkit;
using ZalviTor.Resources.UIControls;

namespace DORBETRA.Olympus.Application.EnterpriseDesign
{
    public partial class TreeElements : BasePage, IAdministrative_Unit_Element
    {
        #region Variables

        /// <summary>
        /// A new presenter is built on every request, and EjecutaSearchCorporativo replaces it with
        /// another one.
        /// </summary>
        private TreeElementsPresenter objPresenter;

        private bool bDeleted = false;

        #endregion

        #region Events

        /// <summary>
        /// The presenter is initialized before the tree is reloaded, and permissions are applied
        /// last, so the buttons reflect the current company.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //Instanciacion del Presenter y Evento de Carga
            objPresenter = new TreeElementsPresenter(this, IsPostBack);
            objPresenter.Initialize();
             
            //Se refrescan los datos del TreeView, para permitir agregar nuevos elementos a la estrucura.
            LoadAdministrativesElements();           

            //P80034-57090:Control de vacante por Empresa Corporativo
            Empresa_Corporativo_Control ctrl_Cor = (Empresa_Corporativo_Control)Master.Controls[0].FindControl("empCor"); //Permite acceder a Host.Master
            // Event handlers are not kept between requests, so this handler has to be attached
            // again on every load.
            ctrl_Cor.EjecutaBuscar += new DORBETRA.Olympus.Views.CustomControls.Delegates.ExecuteSearchButtonHandler(EjecutaSearchCorporativo);

            //Logica de actualizacion de permisos de acuerdo a cambio de corporativo
            PermisosCorporativo();

        }
        /// <summary>
        /// Ajusta los botones permitidas dependiendo de los permisos de Corporativo
        /// </summary>
        private void PermisosCorporativo()
        {
            // P80034 - 57090: Control de vacantes corporativo
            if (Convert.ToBoolean(CurrentCompanyConfiguration.ActionsCompany["Estructura Organizacional"]) && (CurrentCompanyConfiguration.IsCorporative && EsUsuarioEmpresaSeleccionada || !CurrentCompanyConfiguration.IsCorporative))
                Botones(true);
            else
                Botones(false);
        }        
       
        /// <summary>
        /// The hidden field carries the enabled state ("1" or "0") to the client. Each branch
        /// registers its script under its own key, so the last call in a request runs last.
        /// </summary>
        private void Botones(bool valor)
        {
            if (valor)
            {
                hdfIsActiveOptionsTree.Value = "1";
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "jqueryEnableOptions", "EnableOptions();", true);
            }
            else
            {
                // P80034 - 57090: Control de vacantes corporativo
                hdfIsActiveOptionsTree.Value = "0";
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "jqueryDisabledOptions", "DisabledOptions();", true);
            }
        }
       
        /// <summary>
        /// A name that is empty or only spaces does nothing. After a save the tree is emptied,
        /// searched and rebuilt, in that order.
        /// </summary>
        protected void btnGuardar_Click(object sender, EventArgs e)
        {
            if (tb_Nombre.Text.Trim().Length > 0)
            {
                //Actualizando.
                if (AdministrativeUnitElementSave != null) AdministrativeUnitElementSave();
            
                //Cambios efectuados.
                tb_Nombre.Text = "";

                TreeElementUnitAdm.Nodes.Clear();
                if (AdministrativeUnitElementSearch != null) AdministrativeUnitElementSearch();

                //Obteniendo Nodos hijos.
                LoadAdministrativesElements();
                TreeElementUnitAdm.ExpandAll();

                // The panel is refreshed explicitly so the rebuilt tree is sent back on the
                // partial postback.
                up_EUA.Update();
            }
        }

        /// <summary>
        /// The delete handler sets Deleted through the property. The tree is rebuilt whether or not
        /// the delete succeeded, and the message appears only when a handler is attached.
        /// </summary>
        protected void btnEliminar_Click(object sender, EventArgs e)
        {
            //Delegado de Eliminacion.
            if (AdministrativeUnitElementDelete != null)
            {
                //Eliminando.
                AdministrativeUnitElementDelete();

                //Si no se puede eliminar <TreeNode/>, mostramos mensaje.
                if (!Deleted) ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "error", "alert('No se puede eliminar el Elemento.');", true);
            }
            
            //Clean.
            TreeElementUnitAdm.Nodes.Clear();           
            
            if (AdministrativeUnitElementSearch != null) AdministrativeUnitElementSearch();
            
            LoadAdministrativesElements();
            TreeElementUnitAdm.ExpandAll();            

            up_EUA.Update();
        }

        /// <summary>
        /// Runs when the corporate selector searches. It passes the negated postback flag to a
        /// fresh presenter.
        /// </summary>
        private void EjecutaSearchCorporativo()
        {           
            //Instanciacion del Presenter y Evento de Carga
            objPresenter = new TreeElementsPresenter(this, !IsPostBack);
            objPresenter.Initialize();
           
            //Se refrescan los datos del TreeView, para permitir agregar nuevos elementos a la estrucura.
            LoadAdministrativesElements();            
            TreeElementUnitAdm.ExpandAll();
            // Setting "0" clears the selection, so AdministrativeElementID reads null and
            // AUEParentID reads 0.
            hdfAdministrativeElementID.Value = "0";
            ScriptManager.RegisterStartupScript(this, this.GetType(), "CreateBreadCrumb", "ReloadBreadcrumb();", true);
            PermisosCorporativo();
            up_EUA.Update();
            // Both panels are refreshed because the tree and the breadcrumb panel change together.
            UpdatePanel1.Update();
        }
        #endregion

        #region IAdministrative_Unit_Element Members

        public string SelectedCompany
        {
            get
            {
                return ((BasePage)this.Page).SingleCompanySelected();
            }
        }

        public string Name
        {
            get
            {
                // The name is HTML-encoded before it leaves the view, so "A&B" is passed on as
                // "A&amp;B".
                return Server.HtmlEncode(tb_Nombre.Text);
            }
        }

        public int AUEID
        {
            get
            {
                return UIUtils.ParseInt(hdfEditElementId.Value, 0);
            }
        }

        public int AUID
        {
            get
            {
                // This is always 0.
                return UIUtils.ParseInt("0", 0); ;
            }
        }

        public int AUEParentID
        {
            get
            {
                return UIUtils.ParseInt(hdfAdministrativeElementID.Value, 0);
            }
        }

        public bool Active 
        { 
            // This is always true.
            get { return true; }        

        }

        public bool IsActive
        {
            // Review change: 209006 - 30/12/2009
            // Restore the original value for IsActive parameter.
            get { return Boolean.Parse("true"); }
            // The assigned value is discarded, so IsActive always reads true.
            set { Boolean.Parse("true"); }
        }

        public int? AdministrativeElementID
        {
            get
            {
                // An empty value or "0" means no element is selected (null). Any other text goes
                // through int.Parse, which throws on non-numeric text.
                return (hdfAdministrativeElementID.Value.Equals(String.Empty) || hdfAdministrativeElementID.Value.Equals("0")) ? null : (int?)int.Parse(hdfAdministrativeElementID.Value);
            }
            set
            {
                // The value must not be null, because reading .Value on an empty int? throws
                // InvalidOperationException.
                hdfAdministrativeElementID.Value = value.Value.ToString();
            }
        }

        public bool Deleted
        {
            get
            {
                return bDeleted;
            }
            set
            {
                bDeleted = value;
            }
        }

        public string CompaniesSession
        {
            get
            {
                return ((BasePage)this.Page).SingleCompanySelected();
            }            
        }

        /// <summary>
        /// Permite obtener el ID de la empresa que esta seleccionada en el combo
        /// del Menu de Selección de Corporativos.
        /// Se permite cuando no haya variable de sesion de corporativo y
        /// solo haya una empresa seleccionada.
        /// P80034 - 57090:Control de vacantes corporativo.
        /// </summary>
        public int SelectedCompanies
        {            
            get
            {
                // With no single company selected, this falls back to the user's own company.
                // Otherwise the text must be a number, e.g. "12" gives 12.
                return this.CompaniesSession.Length > 0 ? int.Parse(this.CompaniesSession) : CurrentCompanyConfiguration.CompanyID;
            }
        }
        /// <summary>
        /// Indica si la Empresa seleccionada que se tiene al realizar consulta es la misma
        /// que de la empresa a la que pertenece el usuario en sesion.
        /// P80034 - 57090:Control de vacantes corporativo.
        /// </summary>
        public bool EsUsuarioEmpresaSeleccionada
        {
            get
            {
                // With no company selected, this is always true, because SelectedCompanies then
                // returns CompanyID itself.
                return CurrentCompanyConfiguration.CompanyID == SelectedCompanies;
            }
        }
        
        /// <summary>
        /// Mostrar en pantalla <TreeView/> con todos sus elementos para la estructura organizacional.  
        /// </summary>
        /// <param name="objAUE"></param>
        public void AdministrativeUnitElementListBind(Object objAUE)
        {
            //Clean
            TreeElementUnitAdm.Nodes.Clear();

            //Llenando mensaje....
            lblRegistros_Encontrados.Text = ((DataTable)objAUE).Rows.Count.ToString() + " Registros Encontrados";
            
            //Variables Temporales
            int node = 0;
            int idfather = 0;
            string nodeText;
            
            DataTable Table = (DataTable)objAUE; 
            // Only root rows start a branch here. CreateNodes scans every row for each node, so
            // the work grows with the square of the row count.
            for (int i = 0; Table.Rows.Count > i; i++)
            {
                node = int.Parse(Table.Rows[i]["id_elemento_ua"].ToString());
                nodeText = Table.Rows[i]["nombre"].ToString();
                // A null parent becomes 0, which marks a root. A row that is its own parent (id 5,
                // idpadre 5) is also made a root, and its idpadre is cleared in the table so
                // CreateNodes does not nest it under itself forever.
                idfather = (Table.Rows[i]["idpadre"] != DBNull.Value) ? int.Parse(Table.Rows[i]["idpadre"].ToString()) : 0;

                TreeElementUnitAdm.Attributes.Remove("href");

                //Validando que el elemento es el mismo que el padre
                if (idfather == node) Table.Rows[i]["idpadre"] = DBNull.Value;
                
                //Creando elementos padres (root).
                if (idfather == 0 || idfather == node/*cuando sea el mismo que su elemento padre*/)
                {
                    //Por cada elemento de Nivel 0 se crea un TreeNode.
                    TreeNode tn = new TreeNode();
                    
                    // Resolver la duplicidad de elementos en el arbol de la jerarquia
                    tn.Text = "<a class='treenode' href=javascript:GetTreeNodeID(" + node + ");>" + HttpUtility.HtmlEncode(nodeText) + "</a>";
                    // Value and ToolTip hold the element id. The link in Text passes the same id
                    // to GetTreeNodeID on the client.
                    tn.Value = node.ToString();
                    tn.ToolTip = node.ToString();
                    TreeElementUnitAdm.Nodes.Add(tn);
                    //Llenando nodos del TreeNode creado por el elemento del DataTable.
                    CreateNodes(node, Table, tn);
                }
            }
        }
        /// <summary>
        /// Buscar nodos (ramales) relacionados con su node padre.
        /// </summary>
        /// <param name="node"></param>
        /// <param name="objCH"></param>
        /// <param name="nodeFather"></param>
        private void CreateNodes(int node, DataTable objCH, TreeNode nodeFather)
        {
            int idfather = 0;
            int elementID;
            string elementText;

            // Rows with a null parent are skipped. Children appear in table row order, and the
            // recursion goes as deep as the hierarchy.
            for (int i = 0; i < objCH.Rows.Count; i++)
            {
                //Salvando sub-elementos de la familia del elemento Padre.
                if (objCH.Rows[i]["idpadre"] != DBNull.Value)
                {
                    //sub-elementos de la familia del elemento Padre.
                    idfather = int.Parse(objCH.Rows[i]["idpadre"].ToString());
                    elementText = objCH.Rows[i]["nombre"].ToString();
                    if (node == idfather)
                    {
                        //TreeNode al que se le añadira un elemento mas o llevar familia.
                        elementID = int.Parse(objCH.Rows[i]["id_elemento_ua"].ToString());

                        //Creando Sub-elementos de la familia del Padre.
                        TreeNode tChild = new TreeNode();

                        // Resolver la duplicidad de elementos en el arbol de la jerarquia
                        tChild.Text = "<a  class='treenode' href=javascript:GetTreeNodeID(" + elementID + ");>" + HttpUtility.HtmlEncode(elementText) + "</a>";

                        tChild.Value = elementID.ToString();
                        
                        tChild.ToolTip = elementID.ToString();
                        nodeFather.ChildNodes.Add(tChild);

                        //Si el nodo tiene Child.
                        CreateNodes(elementID, objCH, tChild);
                    }
                }
            }
        }
        /// <summary>
        /// Obtener los elementos del TreeNode de la estructura organizacional.
        /// </summary>
        /// <param name="dtAdmElements">Los elementos del TreeNode</param>
        public void SetAdministrativesElements(DataTable dtAdmElements)
        {
            string administrativesElementText = string.Empty;
            if (dtAdmElements != null)
            {
                // The first column of each row is joined with "|", so ids 3, 7 and 9 give "3|7|9"
                // once the trailing bar is removed. An empty table stores "", and a null table
                // leaves the field unchanged.
                foreach (DataRow dr in dtAdmElements.Rows) administrativesElementText += dr[0].ToString()+ "|";
                if (administrativesElementText.Length > 0)
                {
                    administrativesElementText = administrativesElementText.Substring(0, administrativesElementText.Length - 1);
                }
                 hdfAdministrativesElements.Value = administrativesElementText;
            }
        }

        /// <summary>
        /// Evento para Guardar Elemento Administrativo.
        /// </summary>
        public event AdministrativeUnitElementSaveHandler AdministrativeUnitElementSave;

        /// <summary>
        /// Evento para Eliminar Elemento Administrativo.
        /// </summary>
        public event AdministrativeUnitElementDeleteHandler AdministrativeUnitElementDelete;

        /// <summary>
        /// Evento para La Busqueda de Los Elementos de Una Unidad Administrativa.
        /// </summary>
        public event AdministrativeUnitElementSearchHandler AdministrativeUnitElementSearch;

        /// <summary>
        /// Evento para la Busqueda de Los Elementos Administrativos
        /// </summary>
        public event AdministrativeUnitSearchHandler LoadAdministrativesElements;

        /// <summary>
        /// No Usado.
        /// </summary>
        public void AdministrativeUnitElementComboBind(Dictionary<string, string> objAUE)
        {
        }

        /// <summary>
        /// No Usado.
        /// </summary>
        public void AdministrativeUnitComboBind(Dictionary<string, string> objAU)
        {
        }

        /// <summary>
        /// No Usado.
        /// </summary>
        /// <param name="children"></param>
        public void AdministrativeUnitElementChildrenList(DataTable children)
        {
        }
        #endregion
    }
}
