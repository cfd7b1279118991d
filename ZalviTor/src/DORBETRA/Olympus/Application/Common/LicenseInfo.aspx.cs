/*
 * Code-behind for a page that shows the application version, license details and help guides.
 * Page_Load builds a LicenseInfoPresenter with the page as its view, then hides the license block
 * for two roles and fills the version label. In the lite product it also asks the presenter for
 * media info and puts the guide PDF names into a hidden field for client script. LoadLicenseInfo
 * is a public view method that binds license rows and decides whether the license block shows.
 * Guia_RowCommand registers a startup script that opens either a shared guide or a role-specific
 * manual.
 */
using System;
using System.Data;
using DORBETRA.Olympus.Views.Common;
using DORBETRA.Olympus.Views;
using DORBETRA.Olympus.Presenters.Common;
using System.IO;
using SecurityManager.Security;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI;
using System.Reflection;

namespace DORBETRA.Olympus.Application.Common
{
    public partial class LicenseInfo : BasePage, ILicenseInfoView
    {
        /// <summary>
        /// Created anew on each request in Page_Load, with this page passed in as its view.
        /// </summary>
        private LicenseInfoPresenter objPresenter;
        /// <summary>
        /// Assigned in Page_Load and replaced by a new instance inside LoadLicenseInfo.
        /// </summary>
        private SecurityController SecObj;

        protected void Page_Load(object sender, EventArgs e)
        {
            SecObj = new SecurityController();
            objPresenter = new LicenseInfoPresenter(this, IsPostBack);
            objPresenter.Initialize(IsPostBack);
            // Runs after Initialize, so for ROL_SOP and ROL_CON the license block stays hidden
            // whatever Initialize set earlier.
            if (this.CurrentIdentity.Codigo_Rol == BasePage.ROL_SOP || this.CurrentIdentity.Codigo_Rol == BasePage.ROL_CON)
                DivLicenses.Visible = false;

            // Default label text; the lite branch below overwrites it with a fixed string.
            lVersion.Text = AssemblyVersion;

            if (SecObj.ProductLite)
            {
                objPresenter.InitializeMediaInfo();

                var directory = new DirectoryInfo(Server.MapPath("~/Resources/Docs/GuiasRapidas"));
                // Only PDFs directly in this folder are listed; subfolders are not searched.
                var myFile = directory.GetFiles("*.pdf");

                string strReportNames = string.Empty;
                // Each name is followed by '|', so the list keeps a trailing separator: files
                // a.pdf and b.pdf give "a.pdf|b.pdf|", and an empty folder gives "".
                foreach (var file in myFile)
                    strReportNames += string.Format("{0}|",file.Name);

                DataGuide = strReportNames;

                // The key "JScript" is used only here; Guia_RowCommand registers its startup
                // script under its own key.
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "JScript", "InitUI();", true);

                lVersion.Text = "Versión Lite"; 
            }
        }

        protected void Guia_RowCommand(object sender, System.Web.UI.WebControls.CommandEventArgs e)
        {
            string strPathElrerio = string.Empty;
            string strPathManual = string.Empty;

            // Cloud pages use a path two levels up from the page, others one level up.
            strPathElrerio = ((BasePage)(Page)).IsCloud ? "../../Resources/Docs/GuiaElrerio.pdf" : "../Resources/Docs/GuiaElrerio.pdf";

            // The manual file name includes the role code, so role "X" opens Manual_Usuario_X.pdf;
            // outside the cloud the path is resolved from the application root.
            strPathManual = ((BasePage)(Page)).IsCloud ? "../../Resources/Docs/Manual_Usuario_" + this.CurrentIdentity.Codigo_Rol + ".pdf" : ResolveUrl("~/Resources/Docs/Manual_Usuario_" + this.CurrentIdentity.Codigo_Rol + ".pdf");

            // Roles FA, SOP and CON get the shared guide and every other role gets its own manual;
            // both branches use the same script key, so each call registers a single OpenReport
            // call.
            if (this.CurrentIdentity.Codigo_Rol == BasePage.ROL_FA || this.CurrentIdentity.Codigo_Rol == BasePage.ROL_SOP || this.CurrentIdentity.Codigo_Rol == BasePage.ROL_CON)
            {
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "JScriptOpenReport", "OpenReport('" + strPathElrerio + "')", true);
            }
            else
            {
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "JScriptOpenReport", "OpenReport('" + strPathManual + "')", true);
            }
        }

        public void LoadLicenseInfo(DataTable data, string strUsers)
        {
            // Does nothing unless the table has at least one row and the user has role ROL_FA.
            if (data.Rows.Count > 0 && (this.CurrentIdentity.Codigo_Rol == BasePage.ROL_FA))
            {
                rptTypeUsers.DataSource = data;
                rptTypeUsers.DataBind();
                divLimitadoUsuarios.Attributes.Add("style", "display:block");

                // Only the first row's license code is read.
                string strLicence = data.Rows[0]["codigoLicencia"].ToString();

                SecObj = new SecurityController();

                // Outside the cloud the block always shows; in the cloud it is hidden only when
                // the code is "IL".
                DivLicenses.Visible = !SecObj.CloudEnviroment || (strLicence != "IL");

            }
        }

        public string DataVideo
        {
            // The setter calls ToString on the value, so assigning null throws.
            set { hdnVideo.Value = value.ToString(); }
            get { if (hdnVideo.Value.Equals(string.Empty)) return ""; else return hdnVideo.Value; }
        }

        public string DataGuide
        {
            set { hdnGuide.Value = value.ToString(); }
            get { if (hdnGuide.Value.Equals(string.Empty)) return ""; else return hdnGuide.Value; }
        }

        public string AssemblyTitle
        {
            get
            {
                // Falls back to the assembly file name when there is no title attribute or its
                // title is empty.
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    if (titleAttribute.Title != "")
                    {
                        return titleAttribute.Title;
                    }
                }
                return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public string AssemblyVersion
        {
            get
            {
                return "Versión " + Assembly.GetExecutingAssembly().GetName().Version.ToString().Split('.')[0] + "." + Assembly.GetExecutingAssembly().GetName().Version.ToString().Split('.')[1] + "." + Assembly.GetExecutingAssembly().GetName().Version.ToString().Split('.')[2];
            }
        }

        public string AssemblyDescription
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                // Each attribute-based property returns "" when the attribute is absent.
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        public string AssemblyProduct
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        public string AssemblyCopyright
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        public string AssemblyCompany
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }
    }
}
