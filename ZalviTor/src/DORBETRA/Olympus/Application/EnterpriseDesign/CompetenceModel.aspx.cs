/*
 * Shows a competence model's competences in a grid and opens modal popups to edit a competence or
 * to work on its descriptors, interpretations, key elements, questions, evidence grades, domain
 * ranges and interview suggestions. A presenter is built on each load with the page as its view.
 * It hands data back through CompetencesBind and CompetenceDescriptionBind, and the page raises
 * CompetenceSave and CompetenceUpdateStatus for saving and status changes. Hidden fields carry the
 * model and competence IDs across postbacks. Whether the add button and the row status buttons are
 * enabled depends on EsUsuarioEmpresaSeleccionada, and the corporate search control's event reruns
 * initialization and that check.
 */
namespace DORBETRA.Olympus.Application.EnterpriseDesign
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
    using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
    using DORBETRA.Olympus.Views.Interview.Interfaces;
	using DORBETRA.Olympus.Presenters.EnterpriseDesign;
    using DORBETRA.Olympus.Presenters;
    
	
	/// <summary>
	///		Summary description for CompetenceModel.
	/// </summary>
    public partial class CompetenceModel : BasePage, ICompetenceModelView
	{
        /// <summary>
        /// Rebuilt on every Page_Load and again in EjecutaSearchCorporativo; OnCommand uses
        /// whichever instance was built last.
        /// </summary>
        private CompetenceModelPresenter objPresenter;
        
		protected void Page_Load(object sender, EventArgs e)
		{
            // The presenter is built on postbacks too, so OnCommand can call it during postback
            // handling.
            objPresenter = new CompetenceModelPresenter(this, IsPostBack);
            if (!Page.IsPostBack)
            {
                // PermisosCorporativo runs after Initialize because Botones walks the grid rows,
                // so the rows must be bound first.
                objPresenter.Initialize();
                PermisosCorporativo();
            }
                // Runs on every request because startup scripts registered through ScriptManager
                // only reach the response being rendered.
                ValidateElementsVisibles();

            // The cast throws if the control found is not the corporate selector, and a missing
            // control fails on the next line with a null reference.
            ZalviTor.Resources.UIControls.Empresa_Corporativo_Control empCor = (ZalviTor.Resources.UIControls.Empresa_Corporativo_Control)Master.Controls[0].FindControl("empCor");

            // Event subscriptions do not survive between requests, so the handler is attached
            // again on each load.
            empCor.EjecutaBuscar += new DORBETRA.Olympus.Views.CustomControls.Delegates.ExecuteSearchButtonHandler(EjecutaSearchCorporativo);

            DescriptorControl.IsCorporative = CurrentCompanyConfiguration.IsCorporative;
        }

        #region Propiedades 
        public int ModelID
        {
            // int.Parse throws FormatException while the hidden field is still empty, for example
            // before CompetencesBind has set it.
            get { return int.Parse(hf_idModelo.Value); }
            set { hf_idModelo.Value = value.ToString(); }
        }

        public int CompetenceID
        {
            // Holds 0 for a new competence (see btn_AddOnClick), otherwise the ID of the
            // competence being edited.
            get { return int.Parse(hf_comp.Value); }
            set { hf_comp.Value = value.ToString(); }
        }

        public string CompetenceName
        {
            get { return txtCompetenceName.Text; }
            set { txtCompetenceName.Text = value; }
        }

        public string CompetenceDescription
        {
            get { return txtCompetenceDescription.Text; }
            set { txtCompetenceDescription.Text = value; }
        }

        public string CompaniesSession
        {
            get { return SingleCompanySelected(); }
        }

        public int SelectedCompanies
        {
            get
            {
                // Example: an empty selection falls back to the session company's CompanyID, while
                // "12" gives 12. A non-numeric value throws.
                return CompaniesSession.Length > 0 ? int.Parse(CompaniesSession) :
                CurrentCompanyConfiguration.CompanyID;
            }
        }

        /// <summary>
        /// Permite saber si el usuario esta sobre la empresa de la sesion
        /// </summary>
        public bool EsUsuarioEmpresaSeleccionada
        {
            get
            {
                // With SchemaCentralCorp on, a corporate user of company 5 gets true when company
                // 5 is selected and false when company 7 is selected. Without it the result is
                // always true.
                if (CurrentCompanyConfiguration.SchemaCentralCorp)
                    return CurrentCompanyConfiguration.IsCorporative &&
                        CurrentCompanyConfiguration.CompanyID == SelectedCompanies;
                else
                    return true;
            }
        }

        public bool OrganizacionCompetenciasPermiso
        {
            get { return Convert.ToBoolean(CurrentCompanyConfiguration.ActionsCompany["Organización de Competencias"]); }
        }

       #endregion

        #region Metodos

        private void PermisosCorporativo()
        {
            if (EsUsuarioEmpresaSeleccionada)
            {
                Botones(true);
            }
            else
            {
                Botones(false);
            }
            // Refreshes the update panel so a partial postback shows the new button state.
            up_competencias.Update();
        }

        private void Botones(bool valor)
        {
            btn_add.Enabled = valor;
            btn_add.Visible = valor;
            // Each row must contain an imgEstatus control, or the cast result is null and setting
            // Enabled throws.
            foreach (GridViewRow row in gv_CompetencesList.Rows)
            {
                ((ImageButton)row.FindControl("imgEstatus")).Enabled = valor;
            }
        }

        private void EjecutaSearchCorporativo()
        {
            // Passing false as the postback flag makes the presenter load as on a first visit for
            // the newly selected company. The descriptor combo and permissions are then refreshed
            // to match it.
            objPresenter = new CompetenceModelPresenter(this, false);
            objPresenter.Initialize();
            ValidateElementsVisibles();
            DescriptorControl.ReloadCombo();
            PermisosCorporativo();
        }

        private void ValidateElementsVisibles()
        {
            // Columns are addressed by position, so reordering the grid's columns in markup
            // changes which ones these lines hide. Column 1 stays visible only for role ROL_FA.
            if (!CurrentIdentity.Codigo_Rol.Equals(ROL_FA))
                gv_CompetencesList.Columns[1].Visible = false;

            if (!ShowInterview)
            {
                // ocultar columnas de 'Actividades Mediato'
                gv_CompetencesList.Columns[4].Visible = false;

                // ocultar columnas de 'Sugerencias de entrevista'
                gv_CompetencesList.Columns[5].Visible = false;

                // Ocultar Menu Agregar 
                ScriptManager.RegisterStartupScript(this, this.GetType(),
                  "desableDivMenuToolbar", "document.getElementById('divAddMenuToolbar').style.display='none';", true);

                // Ocultar Menu Entrevista
                ScriptManager.RegisterStartupScript(this, this.GetType(),
                    "desableDivInterview", "document.getElementById('divMethodologyInterview').style.display='none';", true);
            }

            // Ocultar Contenedor Derecha (Para que la tabla se expanda)
            ScriptManager.RegisterStartupScript(this, this.GetType(),
                "disableDivHeaderButton", "var objDivRightContainer = document.getElementById('RightContainer'); if (objDivRightContainer != null) { objDivRightContainer.style.display = 'none'; }", true);
        }

        #endregion

        #region Eventos
        protected void gv_CompetencesList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Header and footer rows have no DataItem, so only data rows are styled.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                var label = (Label)e.Row.Cells[0].FindControl("lbl_CompetenceNameB");
                var button = (ImageButton)e.Row.Cells[0].FindControl("imgEstatus");

                // The flag's text must parse as a boolean; a DBNull value gives an empty string
                // and Boolean.Parse throws.
                if (Boolean.Parse(DataBinder.Eval(e.Row.DataItem, "bit_Generica").ToString()))
                {
                    label.Enabled = false;
                }

                // Only the button is null-checked; the label is used unchecked in this branch.
                if (button != null)

                {
                    if (Boolean.Parse(DataBinder.Eval(e.Row.DataItem, "bit_activa").ToString()))
                        button.ImageUrl = "~/Resources/Images/element-active.png";
                    else
                    {
                        // Inactive competences get a disabled attribute on their name label as
                        // well as the inactive icon.
                        label.Attributes.Add("disabled", "true");
                        button.ImageUrl = "~/Resources/Images/element-inactive.png";
                    }
                }
            }
        }

        protected void OnCommand(object sender, CommandEventArgs e)
        {
            // The OPTION_* arguments have the form "id|name". For example, "14|Teamwork" gives ID
            // 14 and name "Teamwork". A name containing '|' is cut at its first bar.
            switch (e.CommandName)
            {
                case "COMPETENCE_CHANGE_STATUS":
                    // Raises the status event with the current model and the clicked competence,
                    // then hides the client loading indicator.
                    CompetenceUpdateStatus(ModelID, int.Parse(e.CommandArgument.ToString()));
                    ExecuteScriptInUpdatePanel("HideLoading();");
                    break;

                case "OPTION_DESCRIPTOR":
                    var descriptorArgs = e.CommandArgument.ToString().Split('|');

                    DescriptorControl.CompetenceId = int.Parse(descriptorArgs[0]);
                    DescriptorControl.CompetenceName = descriptorArgs[1];
                    DescriptorControl.LoadDescriptorInformation();

                    mpeDescriptor.Show();
                    break;

                case "OPTION_INTERPRETATION":
                    var interpretationArgs = e.CommandArgument.ToString().Split('|');

                    InterpretationsControl.CompetenceId = int.Parse(interpretationArgs[0]);
                    InterpretationsControl.CompetenceName = interpretationArgs[1];
                    InterpretationsControl.LoadControl();

                    mpeInterpretations.Show();
                    break;

                case "OPTION_ELEMENT":
                    var keyElementArgs = e.CommandArgument.ToString().Split('|');

                    KeyElementControl.CompetenteID = int.Parse(keyElementArgs[0].ToString());
                    KeyElementControl.CompetenceName = keyElementArgs[1].ToString();
                    KeyElementControl.LoadData();

                    modCompetencesKeyElement.Show();
                    break;

                case "OPTION_QUESTION":
                    var questionArgs = e.CommandArgument.ToString().Split('|');

                    competenceQuestionsControl.CompetenteID = int.Parse(questionArgs[0]);
                    competenceQuestionsControl.CompetenceName = questionArgs[1];
                    competenceQuestionsControl.LoadData();
                    // The central controls are cleared after LoadData, so the popup opens with
                    // data loaded and its editing fields empty.
                    competenceQuestionsControl.ClearCentralControls();

                    modCompetenceQuestions.Show();
                    break;

                case "EDIT_COMPETENCE":
                    // CompetenceID is set before GetCompetenceDescription, which takes no
                    // argument, so the presenter can read it from the view.
                    CompetenceID = int.Parse(e.CommandArgument.ToString());
                    objPresenter.GetCompetenceDescription();
                    modCompetences.Show();
                    break;

                default:
                    break;
            }
        }

        protected void btn_AddOnClick(object sender, EventArgs e)
        {
            // The same corporate check as EsUsuarioEmpresaSeleccionada, but applied here whether
            // or not SchemaCentralCorp is set.
            if (!CurrentCompanyConfiguration.IsCorporative ||
                CurrentCompanyConfiguration.CompanyID != SelectedCompanies)
            {
                ScriptManager.RegisterStartupScript(Page, this.GetType(), "Mensaje",
                    "alert('Opción no disponible');", true);
            }
            else
            {
                txtCompetenceName.Text = "";
                txtCompetenceDescription.Text = "";
                // Zero marks the popup as creating a new competence when it is saved.
                CompetenceID = 0;
                modCompetences.Show();
            }
        }

        protected void btnSaveCompetence_Click(object sender, EventArgs e)
        {
            // Raises the save event with 0 for a new competence or the edited ID. The confirmation
            // alert is registered whatever the handler did.
            CompetenceSave(CompetenceID);
            ScriptManager.RegisterStartupScript(Page, this.GetType(), "Mensaje",
                    "alert('Competencia Guardada');", true);
        }

        protected void btn_grados_evidencia_Click(object sender, EventArgs e)
        {
            // Each popup control gets the model ID from the hidden field before it loads, so it
            // works on the model shown in the grid.
            EvidenceGradeControl.ModelID = ModelID;
            EvidenceGradeControl.loadControl();
            mpeGradosEvidencia.Show();
        }

        protected void btn_sugerencias_Click(object sender, EventArgs e)
        {
            InterviewSuggestionControl.ModelID = ModelID;
            InterviewSuggestionControl.loadInterviewSuggestionControl();
            mpeSuggestions.Show();
        }

        protected void btn_rango_dominio_Click(object sender, EventArgs e)
        {
            RangosDominioControl.ModelID = ModelID;
            RangosDominioControl.loadControl();
            mpeRangosDominio.Show();
        }
        #endregion
        #region Implementacion ICompetenceModelView
        public void CompetencesBind(DataTable data)
        {
            // The model ID is taken from the first row, so an empty table throws before the grid
            // is bound.
            ModelID = int.Parse(data.Rows[0]["id_modelo"].ToString());
            gv_CompetencesList.DataSource = data;
            gv_CompetencesList.DataBind();
        }

        public void CompetenceDescriptionBind(DataTable data)
        {
            // Only the first row is read, so the presenter is expected to return a single
            // competence here.
            CompetenceName = data.Rows[0]["nombre"].ToString();
            CompetenceDescription = data.Rows[0]["descripcion"].ToString();
        }

        /// <summary>
        /// Raised by OnCommand for status changes and by btnSaveCompetence_Click for saves.
        /// </summary>
        public event CompetenceUpdateStatusHandler CompetenceUpdateStatus;
        public event CompetenceSaveHandler CompetenceSave;

        #endregion
    }
}
