/*
 * User control for listing, adding, editing and deleting the evidence grades of a model, working
 * as the view of an Evidence_GradePresenter created on every load. Edits and deletes come from
 * grid row commands that load the row's values into the hidden fields and inputs. Saves and
 * deletes are raised as argument-free events, so handlers read the values from the view
 * properties. Editing is enabled only for the company allowed by the corporate rules, and the host
 * page must be a BasePage.
 */
using System;
using DORBETRA.Olympus.Presenters.Interview;
using DORBETRA.Olympus.Views.Interview.Delegates;
using DORBETRA.Olympus.Views.Interview.Interfaces;
using System.Web.Security;
using DORBETRA.Olympus.Application;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DORBETRA.Olympus.Presenters;
using SecurityManager.Security;

namespace ZalviTor.Resources.UIControls
{
    public partial class EvidenceGradeControl : System.Web.UI.UserControl, IEvidence_GradeView
    {
        Evidence_GradePresenter ObjPresenter;

        public event SaveEvidenceGrade SaveEvidenceGrade;
        public event DeleteEvidenceGrade DeleteEvidenceGrade;

        protected void Page_Load(object sender, EventArgs e)
        {
            ObjPresenter = new Evidence_GradePresenter(this, IsPostBack);
            PermisosCorporativo();
        }

        /// <summary>
        /// Enables or disables the buttons and grid, then refreshes the update panel so the change
        /// is rendered on partial postbacks.
        /// </summary>
        private void PermisosCorporativo()
        {
            if (EsUsuarioEmpresaSeleccionada)
                Botones(true);
            else
                Botones(false);
            udpEvidenceGrade.Update();
        }

        private void Botones(bool valor)
        {
            btnSaveEvidenceGrade.Enabled = valor;
            btnSaveEvidenceGrade.Visible = valor;
            dtgEvidenceGrade.Enabled = valor;
        }

        public void loadControl()
        {
            ObjPresenter.GetEvidenceGraceList();
        }

        protected void dtgEvidenceGrade_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "DELETE_EVIDENCE_GRADE")
            {
                if (DeleteEvidenceGrade != null)
                {
                    // The ID is set before the event so the handler can read it, then reset to 0
                    // so a later save is treated as a new grade.
                    EvidenceGradeID = int.Parse(e.CommandArgument.ToString());
                    DeleteEvidenceGrade();
                    EvidenceGradeID = 0;
                }
            }
            if (e.CommandName == "EDIT_EVIDENCE_GRADE")
            {
                // Arguments have the form "id|name|value": "12|Alto|3" loads ID 12, name "Alto"
                // and grade 3 into the form; saving happens later through the button.
                String[] strArguments = e.CommandArgument.ToString().Split('|');
                EvidenceGradeID = int.Parse(strArguments[0]);
                Name = strArguments[1];
                Value = int.Parse(strArguments[2]);
            }
        }

        protected void btnGradeEvidenceSave_Click(object sender, EventArgs e)
        {
            if (SaveEvidenceGrade != null)
            {
                bool existe = false;
                // The duplicate check runs only for new grades (ID 0). It compares the lbl_value
                // text of each grid row with the selected grade, so an edit can keep its existing
                // value.
                if (EvidenceGradeID == 0)
                {
                    if (dtgEvidenceGrade.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtgEvidenceGrade.Rows.Count; i++)
                        {
                            Label lblValue = new Label();
                            lblValue = (Label)dtgEvidenceGrade.Rows[i].FindControl("lbl_value");

                            if (lblValue.Text == ddl_grade.SelectedValue)
                            {
                                existe = true;
                                break;
                            }
                        }
                    }
                }
                if (!existe)
                {
                    SaveEvidenceGrade();
                    ScriptManager.RegisterStartupScript(Page, this.GetType(), "Mensaje", "alert('Grado de Evidencia Guardado');", true);
                    ResetFields();
                }
                else
                    ScriptManager.RegisterStartupScript(Page, this.GetType(), "Mensaje", "alert('No se puede agregar otro grado de evidencia con el mismo rango');", true);
            }
        }

        /// <summary>
        /// Clears the description and the ID but leaves the selected grade.
        /// </summary>
        private void ResetFields()
        {
            Name = "";
            EvidenceGradeID = 0;
        }

        #region IEvidenceView Members

        public int ModelID
        {
            get
            {
                // Parsed without an empty check, so the hidden field must have been set.
                return int.Parse(hdnModelID.Value);
            }
            set
            {
                hdnModelID.Value = value.ToString();
            }
        }
        public string Name
        {
            get
            {
                return txt_Description.Text;
            }
            set
            {
                txt_Description.Text = value;
            }
        }
        public int Value
        {
            get
            {
                return int.Parse(ddl_grade.SelectedValue);
            }
            set
            {
                ddl_grade.SelectedValue = value.ToString();
            }
        }
        public int EvidenceGradeID
        {
            get
            {
                // An empty hidden field means 0, which marks a new grade.
                return string.IsNullOrEmpty(hdnEvidenceGradeID.Value) ? 0 : int.Parse(hdnEvidenceGradeID.Value);
            }
            set
            {
                hdnEvidenceGradeID.Value = value.ToString();
            }
        }
        public void EvidenceGradeBind(Object data)
        {
            dtgEvidenceGrade.DataSource = data;
            dtgEvidenceGrade.DataBind();
        }
        public string CompaniesSession
        {
            get
            {
                return ((BasePage)Page).SingleCompanySelected();
            }
        }
        public int SelectedCompanies
        {
            get
            {
                // Uses the first selected company, e.g. "5;9" gives 5; with no selection it falls
                // back to the current company's ID.
                return CompaniesSession.Length > 0 ? int.Parse(CompaniesSession) : ((BasePage)Page).CurrentCompanyConfiguration.CompanyID;
            }
        }
        public bool EsUsuarioEmpresaSeleccionada
        {
            get
            {
                // In the central corporate schema, only a corporative company whose ID equals the
                // selected company may edit. In any other schema, editing is always allowed.
                if (((BasePage)Page).CurrentCompanyConfiguration.SchemaCentralCorp)
                    return ((BasePage)Page).CurrentCompanyConfiguration.IsCorporative &&
                    ((BasePage)Page).CurrentCompanyConfiguration.CompanyID == SelectedCompanies;
                else
                    return true;
            }
        }
        #endregion
    }
}
