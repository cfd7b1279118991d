/*
 * Lets the user pick companies and business-structure nodes, and keeps each selection both in a
 * hidden field and in page session through BasePage. On the first load, session values are copied
 * into the hidden fields. On a postback, the hidden fields posted by the browser are copied back
 * through the property setters, which rewrite session. Opcion picks the mode: "P" marks the first
 * selected company, "C" marks every selected company, and "H" hides the control. Company lists and
 * the structure tree come from DataTables passed in. Searching and filtering are handed off to the
 * host through events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Data;
using DORBETRA.Olympus.Views.Common;
using DORBETRA.Olympus.Presenters.Common;
using DORBETRA.Olympus.Views.CustomControls;
using DORBETRA.Olympus.Application;
using SecurityManager.Security;

namespace ZalviTor.Resources.UIControls
{
    /// <summary>
    /// User control to search company corporate that the user should see
    /// </summary>
    public partial class Empresa_Corporativo_Control : System.Web.UI.UserControl, IEmpresaCorporativoView
    {
        #region Constants
        /// <summary>
        /// Session keys, each paired with a hidden field holding the same value for the browser.
        /// </summary>
        private const String SELECTED_COMPANIES = "SELECTED_COMPANIES";
        private const String EMPRESA_CHECKED = "EMPRESA_CHECKED";
        private const String TEXT_EMPRESA = "TEXT_EMPRESA";

        private const String ESTRUCTURA_ACTIVA = "ESTRUCTURA_ACTIVA";
        #endregion

        #region Properties
        #region Parameters
        private EmpresaCorporativoPresenter objPresenter;
        private ICompanyConfiguration objCurrentCompany;
        private string _Opcion;
        #endregion
        #endregion

        #region Interfaces

        public string Opcion
        {
            get { return _Opcion; }
            set { _Opcion = value; }
        }

        /// <summary>
        /// An empty hidden field yields 1; any other value must parse as an int.
        /// </summary>
        public int idEmpresaCorporativo
        {
            get
            {
                if (hdnIdEmpresa.Value.Equals(String.Empty))
                    return 1;
                else
                    return int.Parse(hdnIdEmpresa.Value);
            }

            set { hdnIdEmpresa.Value = value.ToString(); }
        }

        public string EstructuraActiva
        {
            // The hidden field wins over session, unlike the three properties below, which read
            // session first and fall back to their hidden fields.
            get { return hdnEstructuraActiva.Value != "" ? hdnEstructuraActiva.Value : (((BasePage)this.Page).GetSessionValue(ESTRUCTURA_ACTIVA) != null ? ((BasePage)this.Page).GetSessionValue(ESTRUCTURA_ACTIVA).ToString() : ""); }
            set { hdnEstructuraActiva.Value = value.ToString(); ((BasePage)this.Page).AddSessionValue(ESTRUCTURA_ACTIVA, value); }
        }

        public string TextEmpresas
        {
            get { return ((BasePage)this.Page).GetSessionValue(TEXT_EMPRESA) != null ? ((BasePage)this.Page).GetSessionValue(TEXT_EMPRESA).ToString() : hdnTextEmpresas.Value; }
            set { hdnTextEmpresas.Value = value.ToString(); ((BasePage)this.Page).AddSessionValue(TEXT_EMPRESA, value); }
        }

        public string idEmpresasActivas
        {
            get { return ((BasePage)this.Page).GetSessionValue(SELECTED_COMPANIES) != null ? ((BasePage)this.Page).GetSessionValue(SELECTED_COMPANIES).ToString() : hdnEmpresasActivas.Value; }
            // Ids are kept as a semicolon-separated string such as "3;12".
            set { hdnEmpresasActivas.Value = value.ToString(); ((BasePage)this.Page).AddSessionValue(SELECTED_COMPANIES, value); }
        }
        /// <summary>
        /// Save all id empresa checked
        /// </summary>
        public String EmpresasChecked
        {
            get { return ((BasePage)this.Page).GetSessionValue(EMPRESA_CHECKED) != null ? ((BasePage)this.Page).GetSessionValue(EMPRESA_CHECKED).ToString() : hdnEmpresasChecked.Value; }
            set { hdnEmpresasChecked.Value = value.ToString(); ((BasePage)this.Page).AddSessionValue(EMPRESA_CHECKED, value); }

        }

        public SecurityManager.Security.ICompanyConfiguration CurrentCompany
        {
            get { return ((BasePage)this.Page).CurrentCompanyConfiguration; }
            set { objCurrentCompany = value; }
        }

        DataTable listempresa;
        public DataTable ListCompanies
        {
            get { return listempresa; }
            set { listempresa = value; }
        }
        #endregion

        #region Eventos

        #region Propios

        protected void Page_Load(object sender, EventArgs e)
        {
            // A postback trusts the posted hidden fields and pushes them into session; a first
            // request seeds the hidden fields from session.
            if (IsPostBack)
            {
                Opcion = hdnOpcion.Value;
                EmpresasChecked = hdnEmpresasChecked.Value;
                idEmpresasActivas = hdnEmpresasActivas.Value;
            }
            else
            {
                hdnEmpresasActivas.Value = idEmpresasActivas;
                hdnEmpresasChecked.Value = EmpresasChecked;
                hdnOpcion.Value = Opcion;
            }

            // Built after Opcion is restored so the presenter receives the current mode.
            this.objPresenter = new EmpresaCorporativoPresenter(this, IsPostBack, Opcion);
            String tkn;

            // On both paths hdnOpcion.Value equals Opcion here; any other value binds nothing but
            // still registers the scripts below.
            switch (hdnOpcion.Value)
            {
                case "P":
                    tkn = IniciaParcial();
                    rptrEmpresas.DataSource = ListCompanies;
                    rptrEmpresas.DataBind();
                    break;

                case "H":
                    // Returning early also skips the startup scripts.
                    this.Visible = false;
                    return;

                case "C":
                    UpdateDataTable();
                    rptrEmpresas.DataSource = ListCompanies;
                    rptrEmpresas.DataBind();
                    break;
            }

            // Both scripts share the key "Ready();", but startup-script keys are scoped by type,
            // and the Repeater and control types differ, so neither replaces the other.
            ScriptManager.RegisterStartupScript(this.rptrEmpresas, rptrEmpresas.GetType(), "Ready();", "Ready();", true);
            ScriptManager.RegisterStartupScript(this, this.GetType(), "Ready();", "guardaEmpresaControl();", true);
        }



        /// <summary>
        /// Single-choice marking: runs only when something is checked and ListCompanies is set. It
        /// marks rows "False" until the first row whose id is in hdnEmpresasActivas, marks that one
        /// "True", and stops, leaving later rows untouched. With active "7;9" and rows 5, 9, 7, row
        /// 5 becomes False, row 9 becomes True and its nombre is returned, and row 7 is left as it
        /// was. Returns "" when nothing matches.
        /// </summary>
        private String IniciaParcial()
        {
            String val = "";
            if (hdnEmpresasChecked.Value != "" && ListCompanies != null)
            {
                // Wrapping both sides in semicolons makes matching exact: ";3;12;" contains ";12;"
                // but not ";2;".
                String searchIn = ";" + hdnEmpresasActivas.Value + ";";
                foreach (DataRow rows in ListCompanies.Rows)
                {
                    if (searchIn.IndexOf(";" + rows["id_empresa"].ToString() + ";") != -1)
                    {
                        rows["empresaDefault"] = "True";
                        val = rows["nombre"].ToString();
                        break;
                    }
                    else
                    {
                        rows["empresaDefault"] = "False";
                    }
                }
            }
            return val;
        }
        /// <summary>
        /// Multi-choice marking: every row is set "True" or "False". Passing true also lets an
        /// empty active list reset all rows to "False"; with the default false, an empty list
        /// leaves the rows as they were.
        /// </summary>
        private void UpdateDataTable(Boolean IsPostback = false)
        {
            if ((hdnEmpresasActivas.Value != "" || IsPostback == true) && ListCompanies != null)
            {

                string searchIn = ";" + hdnEmpresasActivas.Value + ";";

                string delimitedCompanyId = "";
                foreach (DataRow rows in ListCompanies.Rows)
                {
                    delimitedCompanyId = ";" + rows["id_empresa"].ToString() + ";";
                    if (searchIn.IndexOf(delimitedCompanyId) != -1)
                        rows["empresaDefault"] = "True";
                    else
                        rows["empresaDefault"] = "False";
                }
            }
        }


        /// <summary>
        /// Builds the root level of treeViewCorp from rows with no parent (null or 0) or a parent
        /// equal to their own id. Each root is then filled in depth-first by CreateNodes.
        /// </summary>
        public void GetEstructura_Negocio(DataTable dt)
        {
            Int32 CodEstrcutura = 0;
            Int32 idpadre = 0;
            String desEstructura;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                CodEstrcutura = int.Parse(dt.Rows[i]["id_estructura_negocio"].ToString());
                desEstructura = dt.Rows[i]["nombre_estructura"].ToString();
                idpadre = dt.Rows[i]["idpadre"] != DBNull.Value ? int.Parse(dt.Rows[i]["idpadre"].ToString()) : 0;
                treeViewCorp.Attributes.Remove("href");

                // Clearing a self-parent keeps CreateNodes from treating that row as its own child
                // and recursing forever.
                if (idpadre == CodEstrcutura)
                    dt.Rows[i]["idpadre"] = DBNull.Value;

                if (idpadre == 0 || idpadre == CodEstrcutura)
                {
                    // The id goes into a GetTreeNodeID link and the name is HTML-encoded. A node
                    // is checked only when ";id;" appears in EstructuraActiva, so with ";4;8;"
                    // both 4 and 8 are checked.
                    TreeNode tnNode = new TreeNode { Text = "<a class='treenode' href=javascript:GetTreeNodeID(" + CodEstrcutura + ");>" + HttpUtility.HtmlEncode(desEstructura) + "</a>", Value = CodEstrcutura.ToString(), ToolTip = desEstructura.ToString(), Checked = EstructuraActiva.IndexOf(";" + CodEstrcutura.ToString() + ";") == -1 ? false : true, SelectAction = TreeNodeSelectAction.Expand };
                    treeViewCorp.Nodes.Add(tnNode);
                    CreateNodes(CodEstrcutura, dt, tnNode);
                }
            }
        }

        /// <summary>
        /// Rescans every row for each node, attaching rows whose idpadre equals node and recursing
        /// into each one. Rows with a null idpadre, which are roots, are skipped.
        /// </summary>
        private void CreateNodes(int node, DataTable objCH, TreeNode nodeFather)
        {
            Int32 idpadre = 0;
            Int32 idHijo;
            String desEstructura;
            for (int i = 0; i < objCH.Rows.Count; i++)
            {
                if (objCH.Rows[i]["idpadre"] != DBNull.Value)
                {
                    idpadre = int.Parse(objCH.Rows[i]["idpadre"].ToString());
                    desEstructura = objCH.Rows[i]["nombre_estructura"].ToString();

                    if (node == idpadre)
                    {
                        idHijo = int.Parse(objCH.Rows[i]["id_estructura_negocio"].ToString());
                        TreeNode child = new TreeNode { Text = "<a  class='treenode' href=javascript:GetTreeNodeID(" + idHijo + ");>" + HttpUtility.HtmlEncode(desEstructura) + "</a>", Value = idHijo.ToString(), ToolTip = desEstructura.ToString(), Checked = EstructuraActiva.IndexOf(";" + idHijo.ToString() + ";") == -1 ? false : true, SelectAction = TreeNodeSelectAction.Expand };
                        nodeFather.ChildNodes.Add(child);
                        CreateNodes(idHijo, objCH, child);
                    }
                }
            }
        }

        /// <summary>
        /// Calls the host's GetCompanyByStructure handler, then rebinds the repeater from
        /// ListCompanies according to the mode.
        /// </summary>
        protected void ObtenerEmpresasFiltrada(Object sender, EventArgs e)
        {
            GetCompanyByStructure();

            if (Opcion == "P")
            {
                if (ListCompanies.Rows.Count == 0)
                {
                    DataColumn columnReynosa;
                    // Each column is added only when absent, because NewRow follows the table's
                    // current schema and the indexers below need all three.
                    if (!ListCompanies.Columns.Contains("id_empresa")) { columnReynosa = new DataColumn("id_empresa"); ListCompanies.Columns.Add(columnReynosa); }

                    DataColumn columnNombre;
                    if (!ListCompanies.Columns.Contains("nombre")) { columnNombre = new DataColumn("nombre"); ListCompanies.Columns.Add(columnNombre); }

                    DataColumn defaultColumn;
                    if (!ListCompanies.Columns.Contains("empresaDefault")) { defaultColumn = new DataColumn("empresaDefault"); ListCompanies.Columns.Add(defaultColumn); }

                    DataRow row = ListCompanies.NewRow();
                    row["id_empresa"] = -1;
                    row["nombre"] = "--sin registros--";
                    row["empresaDefault"] = "True";
                }

                rptrEmpresas.DataSource = ListCompanies;
                rptrEmpresas.DataBind();
            }
            else if (Opcion == "C")
            {
                // Re-marks the selected companies, then clears the binding first so an empty
                // result does not leave old items on screen.
                UpdateDataTable();
                rptrEmpresas.DataSource = null;
                rptrEmpresas.DataBind();

                if (ListCompanies.Rows.Count > 0)
                {
                    rptrEmpresas.DataSource = ListCompanies;
                    rptrEmpresas.DataBind();
                    lblNoRegistros.Visible = false;

                }
                else
                    lblNoRegistros.Visible = true;
            }

            // Closes the search-results popup after either mode.
            modSearchResults.Hide();
        }


        /// <summary>
        /// Pushes all four hidden-field values through the setters so that session matches what the
        /// browser last held.
        /// </summary>
        protected void GuardaVariables(object sender, EventArgs e)
        {
            TextEmpresas = hdnTextEmpresas.Value;
            idEmpresasActivas = hdnEmpresasActivas.Value;
            EmpresasChecked = hdnEmpresasChecked.Value;
            EstructuraActiva = hdnEstructuraActiva.Value;
        }
        #endregion


        #endregion

        #region Delegados

        /// <summary>
        /// Hooks the host subscribes to; the control calls GetCompanyByStructure and EjecutaBuscar.
        /// </summary>
        public event DORBETRA.Olympus.Views.CustomControls.Delegates.GetEstructuraNegociosHandler EstructuraNegocio;
        public event DORBETRA.Olympus.Views.CustomControls.Delegates.GetCompaniesByStructureLevelHandler GetCompanyByStructure;
        public event DORBETRA.Olympus.Views.CustomControls.Delegates.ExecuteSearchButtonHandler EjecutaBuscar;

        #endregion

        protected void btnBuscarServer_click(object sender, EventArgs e)
        {
            // Raised only when a handler is attached.
            if (EjecutaBuscar != null)
                EjecutaBuscar();
        }
    }
}
