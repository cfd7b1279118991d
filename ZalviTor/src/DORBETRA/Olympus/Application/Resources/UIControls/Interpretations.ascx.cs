/*
 * Runs an editor for interpretation texts of one competence, keyed by organizational level plus a
 * competence range and a profile range. Page_Load creates a presenter on every request but does
 * not initialize it. LoadControl creates another presenter and calls Initialize, and the presenter
 * then fills the lists and the grid through the bind methods. Saving, reloading the levels and
 * reloading the list are not done here. They are raised as the events SaveInterpretation,
 * GetOrganizationalLevels and GetListInterpretations, and each one runs only when the host has
 * subscribed. The corporate permission check is the same as in the descriptor control and disables
 * the save button and the grid.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using DORBETRA.Olympus.Presenters.Interview;
using DORBETRA.Olympus.Views.Interview.Delegates;
using DORBETRA.Olympus.Views.Interview.Interfaces;
using DORBETRA.Olympus.Application.Utils;

namespace DORBETRA.Olympus.Application.Resources.UIControls
{
    public partial class Interpretations : UserControl, ICompetence_InterpretationControlView
    {
        #region Propiedades

        #region Propiedades JS

        public int CompanyId
        {
            get { return ((BasePage)Page).CurrentCompanyConfiguration.CompanyID; }
        }
        public int CompanyIdCalculate
        {
            get { return ((BasePage)Page).CurrentCompanyConfiguration.CompanyIdCalculate; }
        }
        public int CompetenceId
        {
            // The id lives in a hidden field so it survives postbacks; int.Parse throws while the
            // field is empty.
            get { return int.Parse(hnd_competenceId.Value); }
            set { hnd_competenceId.Value = value.ToString(); }
        }

        public string CompetenceName
        {
            get { return lbl_competence_name.Text; }
            set { lbl_competence_name.Text = value; }
        }

        public int LevelID
        {
            get
            {
                return int.Parse(ddl_Nivel_Org.SelectedValue);
            }
            set
            {
                ddl_Nivel_Org.SelectedValue = value.ToString();
            }
        }


        public bool GenericComplement
        {
            get { return cb_Todos.Checked; }
        }

        public int RangeCompetence
        {
            get
            {
                return int.Parse(ddl_rangesCompetence.SelectedValue);
            }
            set
            {
                ddl_rangesCompetence.SelectedValue = value.ToString();
            }
        }

        public int RangeProfile
        {
            get
            {
                return Convert.ToInt32(ddl_rangesProfile.SelectedValue);
            }
            set
            {
                ddl_rangesProfile.SelectedValue = value.ToString();
            }
        }

        public string InterpretationCompany
        {
            get { return txt_interpretation.Text; }
            set { txt_interpretation.Text = value; }
        }

        public string InterpretationEvaluate
        {
            get { return txt_interpretationEvaluate.Text; }
            set { txt_interpretationEvaluate.Text = value; }
        }

        #endregion

        public string CompaniesSession { get { return ((BasePage)Page).SingleCompanySelected(); } } 
        /// <summary>
        /// Prefers the parsed session selection, so "15" gives 15; an empty selection falls back to
        /// CompanyId.
        /// </summary>
        public int SelectedCompanies { get { return CompaniesSession.Length > 0 ? int.Parse(CompaniesSession) : CompanyId; } } 

        public bool IsCorporative { get { return ((BasePage)Page).CurrentCompanyConfiguration.IsCorporative; } } 
        public bool EsUsuarioEmpresaSeleccionada
        {
            get
            {
                // Under a central corporate schema, the user may edit only when the current
                // company is corporate and is the selected one; otherwise editing is always
                // allowed.
                if (((BasePage)Page).CurrentCompanyConfiguration.SchemaCentralCorp) return ((BasePage)Page).CurrentCompanyConfiguration.IsCorporative && ((BasePage)Page).CurrentCompanyConfiguration.CompanyID == SelectedCompanies;
                else return true;
            }
        } 

        #region Eventos

        private Competence_InterpretationControlPresenter objPresenter;

        /// <summary>
        /// These private delegates back the three explicit events; each UI handler checks its own
        /// delegate for null before invoking it.
        /// </summary>
        private SaveInterpretationHandler saveInterpretacion;
        private GetOrganizationalLevels getOrganizationalsLevels;
        private GetListInterpretations getListInterpretations;

        public event SaveInterpretationHandler SaveInterpretation { add { saveInterpretacion += value; } remove { saveInterpretacion -= value; } }
        public event GetOrganizationalLevels GetOrganizationalLevels { add { getOrganizationalsLevels += value; } remove { getOrganizationalsLevels -= value; } }
        public event GetListInterpretations GetListInterpretations { add { getListInterpretations += value; } remove { getListInterpretations -= value; } }

        #endregion

        #endregion

        #region Public Methods

        #region Load Methods

        /// <summary>
        /// Called by the host to rebuild the presenter and run Initialize, which Page_Load does not
        /// do.
        /// </summary>
        public void LoadControl()
        {
            objPresenter = new Competence_InterpretationControlPresenter(this);
            lbl_competence_name.Text = CompetenceName;
            objPresenter.Initialize();
        }

        private void ResetFields()
        {
            txt_interpretation.Text = "";
            txt_interpretationEvaluate.Text = "";
            // Both range lists go back to their first item, along with the two text boxes.
            ddl_rangesCompetence.SelectedIndex = 0;
            ddl_rangesProfile.SelectedIndex = 0;
        }
        #endregion 

        #region Add the Data

        public void OrganizationalLevelsBind(object data)
        {
            ddl_Nivel_Org.DataSource = data;
            ddl_Nivel_Org.DataTextField = "nombre";
            ddl_Nivel_Org.DataValueField = "id_nivel_organizacional";
            ddl_Nivel_Org.DataBind();
        }

        public void InterpretationsBind(object data)
        {
            dtgInterpretationList.DataSource = data;
            dtgInterpretationList.DataBind();
        }

        public void CompetencesRangesBind(System.Collections.Generic.Dictionary<string, string> data)
        {
            // Loads the competence ranges from the dictionary through UIUtils, passing
            // SelectionOptions.Seleccione to it.
            UIUtils.SetDictionaryInList(ddl_rangesCompetence, data, SelectionOptions.Seleccione);
        }

        public void CompetencesProfilesRangesBind(System.Collections.Generic.Dictionary<string, string> data)
        {
            UIUtils.SetDictionaryInList(ddl_rangesProfile, data, SelectionOptions.Seleccione);
        }

        #endregion

        #endregion

        #region Page Load Overwrite

        protected void Page_Load(object sender, EventArgs e)
        {
            // The presenter is recreated on each request because no instance is kept between
            // postbacks.
            objPresenter = new Competence_InterpretationControlPresenter(this);
            PermisosCorporativo();
        }

        #endregion

        #region Métodos Privados

        private void PermisosCorporativo()
        {
            if (EsUsuarioEmpresaSeleccionada)
                Botones(true);
            else
                Botones(false);
            // Forces the update panel to re-render so the changed button state also shows after
            // partial postbacks.
            udpInterpretation.Update();
        }
        /// <summary>
        /// Controla enabled y visible de los botones segun el valor de la variable pasada
        /// </summary>
        private void Botones(bool valor)
        {
            // Disabling the grid also stops the edit row command from loading an interpretation
            // into the form.
            btnSaveInterpretation.Enabled = valor;
            btnSaveInterpretation.Visible = valor;
            dtgInterpretationList.Enabled = valor;
        }
           
        #endregion

        #region UIEvents

        protected void btnSaveInterpretation_Click(object sender, EventArgs e)
        {
            // Without a subscriber the click neither saves, alerts nor clears the form.
            if (saveInterpretacion != null)
            {
                saveInterpretacion();
                ScriptManager.RegisterStartupScript(Page, GetType(), "Mensaje", "alert('Interpetación Guardada');", true);
                ResetFields();
            }
        }

        protected void dtgInterpretationList_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "EDIT_INTERPRETATION")
            {
                string[] values;
                // Fields are pipe-delimited in this order: competence range, profile range, level,
                // company interpretation, evaluate interpretation. For example "3|4|12|A|B"
                // selects ranges 3 and 4 and level 12, and fills the texts "A" and "B".
                values = e.CommandArgument.ToString().Split('|');
                RangeCompetence = Convert.ToInt32(values[0]);
                RangeProfile = Convert.ToInt32(values[1]);
                LevelID = Convert.ToInt32(values[2]);
                InterpretationCompany = values[3];
                InterpretationEvaluate = values[4];
            }
        }

        protected void cb_Todos_CheckedChanged(object sender, EventArgs e)
        {
            // Only asks the host to reload the levels; unlike a level change, it leaves the form
            // fields as they are.
            if (getOrganizationalsLevels != null)
            {
                getOrganizationalsLevels();
            }
        }

        protected void ddl_Nivel_Org_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (getListInterpretations != null)
            {
                // Clears the form before the list reloads, so text entered under the previous
                // level is not left in place for the new one.
                ResetFields();
                getListInterpretations();
            }
        }

        #endregion 
    }
}
