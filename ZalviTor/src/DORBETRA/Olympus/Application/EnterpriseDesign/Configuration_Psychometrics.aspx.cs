/*
 * Drives a web form where a company sets up a psychometric test battery for an organizational
 * level or for a single position: which tests are included, their weights, the active scale of
 * each test and, when competences are shown, a linked competence configuration. Loading and saving
 * go through a presenter that receives the page as its view. The page raises delegate-backed
 * events toward the presenter and exposes fill and set methods that take DataTables and
 * dictionaries in return. Page fields are rebuilt on every request, so the working test table is
 * kept in session as "baremos", with a snapshot as "baremos_ANT" and the configuration id as
 * "id_config". On each postback, InicializaValores restores the selections from the controls
 * before the presenter is created; handlers then rebind the GrdBaremos repeater and recompute the
 * weight total in TxtTotal.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.SessionState;

using AjaxControlToolkit;

using SecurityManager.Security;

using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
using DORBETRA.Olympus.Views.CustomControls.Delegates;
using DORBETRA.Olympus.Presenters.EnterpriseDesign;
using DORBETRA.Olympus.Application.Utils;
using ZalviTor.Resources.UIControls;

namespace DORBETRA.Olympus.Application.EnterpriseDesign
{
    public partial class Configurations_Configuration_Psychometrics : BasePage, IConfiguration_Psychometrics
    {
        #region Class Variable Declarations...

        #region Primitives
        /// <summary>
        /// Selection state holds only for the current request: on postbacks InicializaValores
        /// copies it back from the dropdowns and checkboxes.
        /// </summary>
        private Int32 iCompanyID = 0;
        private Int32 iLevelOrgID = 0;
        private Int32 iPositionID = 0;
        private Int32 iCompetenceID = 0;

        /// <summary>
        /// Mirror cb_Todos, cb_seleccionar_puesto and cb_Prorrateo; equal distribution decides
        /// whether weights are computed by Prorratear or typed by the user.
        /// </summary>
        private Boolean lShowAllLevels = false;
        private Boolean lShowPosition = false;
        private Boolean lDistributionEquitative = false;

        #endregion
        #region Objects
        /// <summary>
        /// Baremos is the working test and scale table; it is replaced by whichever load path ran
        /// last, and most handlers reread it from session before changing it.
        /// </summary>
        private DataTable mBaremos;
        private DataTable mPuestos;
        private DataTable mNivelOrg;
        private DataTable mConfPsi;
        private ConfigurationPsychometricsPresenter objPresenter;
        /// <summary>
        /// Filled by ObtenerConfiguracionActual at the start of a save, before the grid edits are
        /// written or saved.
        /// </summary>
        private List<int> mConfigBateriaAntes;

        /// <summary>
        /// Backing delegates for the events below. The page invokes them directly, and only
        /// _EnabledDataEvent is checked for null first, so each of the others needs a handler
        /// attached before the page code that calls it runs.
        /// </summary>
        private SetConfigHandlerGnrl _OrganizationalLevelsListDropDrownEvent;
        private SetConfigHandlerGnrl _SetConfigByLevelOrganizationalAndCompanyEvent;
        private SetConfigHandlerGnrl _SetBaremosByLevelOrganizationalAndCompanyEvent;
        private DropDownListBindHandlerGnrl _Fill_ddl_CompetencesConfigurationsEvent;
        private DropDownListBindHandlerGnrl _FillPositionsDropDownListEvent;
        private GetConfigHandlerGnrl _GetConfigCompByPuestoEvent;
        private GetConfigHandlerGnrl _GetConfigPsiPuestoByIdPuestoEvent;
        private GetConfigHandlerGnrl _GetConfigPsiPuestoEvent;
        private GetConfigHandlerGnrl _GetPruebasNivelOrgEvent;
        private SaveHandlerGnrl _SaveConfigPsiEvent;
        private InsUpdHandlerGnrl _InsertUpdateCompetenceConfigurationEvent;
        private GetIdHandlerGnrl _LoadSelectedCompetenceConfigurationEvent;
        private InsertaNuevasPruebasGnrl _InsertaNuevasPruebasEvent;
        private ObtenerConfiguracionActualGnrl _ObtieneConfiguracionActualEvent;
        private EnabledData _EnabledDataEvent;
        #endregion

        #endregion

        #region Events (10)

        /// <summary>
        /// Explicit add and remove accessors combine and remove handlers on the backing fields,
        /// giving the same handler-list behaviour as a field-like event.
        /// </summary>
        public event SetConfigHandlerGnrl OrganizationalLevelsListDropDrownEvent
        {
            add { _OrganizationalLevelsListDropDrownEvent = (SetConfigHandlerGnrl)Delegate.Combine(_OrganizationalLevelsListDropDrownEvent, value); }
            remove { _OrganizationalLevelsListDropDrownEvent = (SetConfigHandlerGnrl)Delegate.Remove(_OrganizationalLevelsListDropDrownEvent, value); }
        }
        public event SetConfigHandlerGnrl SetConfigByLevelOrganizationalAndCompanyEvent
        {
            add { _SetConfigByLevelOrganizationalAndCompanyEvent = (SetConfigHandlerGnrl)Delegate.Combine(_SetConfigByLevelOrganizationalAndCompanyEvent, value); }
            remove { _SetConfigByLevelOrganizationalAndCompanyEvent = (SetConfigHandlerGnrl)Delegate.Remove(_SetConfigByLevelOrganizationalAndCompanyEvent, value); }
        }
        public event SetConfigHandlerGnrl SetBaremosByLevelOrganizationalAndCompanyEvent
        {
            add { _SetBaremosByLevelOrganizationalAndCompanyEvent = (SetConfigHandlerGnrl)Delegate.Combine(_SetBaremosByLevelOrganizationalAndCompanyEvent, value); }
            remove { _SetBaremosByLevelOrganizationalAndCompanyEvent = (SetConfigHandlerGnrl)Delegate.Remove(_SetBaremosByLevelOrganizationalAndCompanyEvent, value); }
        }
        public event DropDownListBindHandlerGnrl Fill_ddl_CompetencesConfigurationsEvent
        {
            add { _Fill_ddl_CompetencesConfigurationsEvent = (DropDownListBindHandlerGnrl)Delegate.Combine(_Fill_ddl_CompetencesConfigurationsEvent, value); }
            remove { _Fill_ddl_CompetencesConfigurationsEvent = (DropDownListBindHandlerGnrl)Delegate.Remove(_Fill_ddl_CompetencesConfigurationsEvent, value); }
        }
        public event DropDownListBindHandlerGnrl FillPositionsDropDownListEvent
        {
            add { _FillPositionsDropDownListEvent = (DropDownListBindHandlerGnrl)Delegate.Combine(_FillPositionsDropDownListEvent, value); }
            remove { _FillPositionsDropDownListEvent = (DropDownListBindHandlerGnrl)Delegate.Remove(_FillPositionsDropDownListEvent, value); }
        }
        public event GetConfigHandlerGnrl GetConfigCompByPuestoEvent
        {
            add { _GetConfigCompByPuestoEvent = (GetConfigHandlerGnrl)Delegate.Combine(_GetConfigCompByPuestoEvent, value); }
            remove { _GetConfigCompByPuestoEvent = (GetConfigHandlerGnrl)Delegate.Remove(_GetConfigCompByPuestoEvent, value); }
        }
        public event GetConfigHandlerGnrl GetConfigPsiPuestoByIdPuestoEvent
        {
            add { _GetConfigPsiPuestoByIdPuestoEvent = (GetConfigHandlerGnrl)Delegate.Combine(_GetConfigPsiPuestoByIdPuestoEvent, value); }
            remove { _GetConfigPsiPuestoByIdPuestoEvent = (GetConfigHandlerGnrl)Delegate.Remove(_GetConfigPsiPuestoByIdPuestoEvent, value); }
        }
        public event GetConfigHandlerGnrl GetConfigPsiPuestoEvent
        {
            add { _GetConfigPsiPuestoEvent = (GetConfigHandlerGnrl)Delegate.Combine(_GetConfigPsiPuestoEvent, value); }
            remove { _GetConfigPsiPuestoEvent = (GetConfigHandlerGnrl)Delegate.Remove(_GetConfigPsiPuestoEvent, value); }
        }
        public event GetConfigHandlerGnrl GetPruebasNivelOrgEvent
        {
            add { _GetPruebasNivelOrgEvent = (GetConfigHandlerGnrl)Delegate.Combine(_GetPruebasNivelOrgEvent, value); }
            remove { _GetPruebasNivelOrgEvent = (GetConfigHandlerGnrl)Delegate.Remove(_GetPruebasNivelOrgEvent, value); }
        }
        public event SaveHandlerGnrl SaveConfigPsiEvent
        {
            add { _SaveConfigPsiEvent = (SaveHandlerGnrl)Delegate.Combine(_SaveConfigPsiEvent, value); }
            remove { _SaveConfigPsiEvent = (SaveHandlerGnrl)Delegate.Remove(_SaveConfigPsiEvent, value); }
        }
        public event InsUpdHandlerGnrl InsertUpdateCompetenceConfigurationEvent
        {
            add { _InsertUpdateCompetenceConfigurationEvent = (InsUpdHandlerGnrl)Delegate.Combine(_InsertUpdateCompetenceConfigurationEvent, value); }
            remove { _InsertUpdateCompetenceConfigurationEvent = (InsUpdHandlerGnrl)Delegate.Remove(_InsertUpdateCompetenceConfigurationEvent, value); }
        }
        public event GetIdHandlerGnrl LoadSelectedCompetenceConfigurationEvent
        {
            add { _LoadSelectedCompetenceConfigurationEvent = (GetIdHandlerGnrl)Delegate.Combine(_LoadSelectedCompetenceConfigurationEvent, value); }
            remove { _LoadSelectedCompetenceConfigurationEvent = (GetIdHandlerGnrl)Delegate.Remove(_LoadSelectedCompetenceConfigurationEvent, value); }
        }
        public event InsertaNuevasPruebasGnrl InsertaNuevasPruebasEvent
        {
            add { _InsertaNuevasPruebasEvent = (InsertaNuevasPruebasGnrl)Delegate.Combine(_InsertaNuevasPruebasEvent, value); }
            remove { _InsertaNuevasPruebasEvent = (InsertaNuevasPruebasGnrl)Delegate.Remove(_InsertaNuevasPruebasEvent, value); }
        }
        public event ObtenerConfiguracionActualGnrl ObtieneConfiguracionActualEvent
        {
            add { _ObtieneConfiguracionActualEvent = (ObtenerConfiguracionActualGnrl)Delegate.Combine(_ObtieneConfiguracionActualEvent, value); }
            remove { _ObtieneConfiguracionActualEvent = (ObtenerConfiguracionActualGnrl)Delegate.Remove(_ObtieneConfiguracionActualEvent, value); }
        }
        /// <summary>
        /// Published as EnablePanelData but stored in _EnabledDataEvent. Its bool result decides
        /// whether Save is shown and enabled in Botones.
        /// </summary>
        public event EnabledData EnablePanelData
        {
            add { _EnabledDataEvent = (EnabledData)Delegate.Combine(_EnabledDataEvent, value); }
            remove { _EnabledDataEvent = (EnabledData)Delegate.Remove(_EnabledDataEvent, value); }
        }
        #endregion

        #region Properties (12)
        public Int32 CompanyID
        {
            get { return iCompanyID; }
            set { iCompanyID = value; }
        }
        public Int32 LevelOrgID
        {
            get { return iLevelOrgID; }
            set { iLevelOrgID = value; }
        }
        public Int32 PositionID
        {
            get { return iPositionID; }
            set { iPositionID = value; }
        }
        /// <summary>
        /// Not field-backed. Reading parses the competence dropdown's selected value, so an empty
        /// or non-numeric value throws. Writing selects the item with that value in the dropdown.
        /// </summary>
        public Int32 CompetenceID
        {
            get { return Int32.Parse(ddl_CompetencesConfigurations.SelectedValue); }
            set { ddl_CompetencesConfigurations.SelectedValue = value.ToString(); }
        }
        public Boolean ShowAllLevels
        {
            get { return lShowAllLevels; }
            set { lShowAllLevels = value; }
        }
        public Boolean ShowPosition
        {
            get { return lShowPosition; }
            set { lShowPosition = value; }
        }
        public Boolean DistributionEquitative
        {
            get { return lDistributionEquitative; }
            set { lDistributionEquitative = value; }
        }
        public DataTable Baremos
        {
            get { return mBaremos; }
            set { mBaremos = value; }
        }
        public DataTable Puestos
        {
            get { return mPuestos; }
            set { mPuestos = value; }
        }
        public DataTable NivelOrg
        {
            get { return mNivelOrg; }
            set { mNivelOrg = value; }
        }
        /// <summary>
        /// Holds the position's configuration as returned by _GetConfigPsiPuestoEvent, before rows
        /// are filtered by the active modules.
        /// </summary>
        public DataTable ConfPsi
        {
            get { return mConfPsi; }
            set { mConfPsi = value; }
        }
        public List<int> ConfiguracionBateriaAntes
        {
            get { return mConfigBateriaAntes; }
            set { mConfigBateriaAntes = value; }
        }
        public string CompaniesSession
        {
            get { return ((BasePage)this.Page).SingleCompanySelected(); }
        }

        /// <summary>
        /// Falls back to the user's own company when no single company is selected; otherwise it
        /// parses the selection, so "17" gives 17.
        /// </summary>
        public int SelectedCompanies
        {
            get { return CompaniesSession.Length > 0 ? int.Parse(CompaniesSession) : CurrentCompanyConfiguration.CompanyID; }
        }
        /// <summary>
        /// False only when the user's company is corporative and a different company is selected.
        /// For example, corporative company 3 with selection 8 gives false; a non-corporative
        /// company, or one that selects itself, gives true.
        /// </summary>
        public bool EsUsuarioEmpresaSeleccionada
        {
            get
            {
                return ((CurrentCompanyConfiguration.CompanyID != SelectedCompanies && CurrentCompanyConfiguration.IsCorporative) ? false : true);
            }
        }

        #endregion
        
        #region Events...
        /// <summary>
        /// The order matters on every request. The role code goes into hdf_1 first, because item
        /// binding reads it. InicializaValores then restores the IDs and flags, and only after that
        /// is the presenter built with this view and initialized, so it sees the current
        /// selections.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            hdf_1.Value = CurrentIdentity.Codigo_Rol.ToString();
            if (hdf_1.Value != ROL_DORBETRA_SA)
                btnReturn.Visible = false;
            else
                btnReturn.Visible = true;

            InicializaValores();
            objPresenter = new ConfigurationPsychometricsPresenter(this, IsPostBack);
            objPresenter.Initialize();

             // Only the first request loads the level configuration, the competence list and the
             // permissions; postbacks rely on view state and on the individual handlers.
             if (!IsPostBack)
             {
                GetOrgLevelPsicometricConfiguration();
                if (ShowCompetences)
                {
                    // Psicometría / Competencias
                    pnlCompetencesConfiguration.Visible = true;
                    ddl_CompetencesConfigurations.Visible = true;
                    // The competence list is filled before the stored configuration is selected in
                    // it, because SetSelectedCompetenceConfiguration looks the item up by its
                    // text.
                    _Fill_ddl_CompetencesConfigurationsEvent();
                    SetSelectedCompetenceConfiguration();
                    ValidarParrilla();
                }
                // Client-side handler that shows the wait indicator while the level change posts
                // back.
                ddl_Nivel_Org.Attributes.Add("onchange", "mostrarEspera();");
                PermisosCorporativo();
             }


            // The master page's company filter search is subscribed on every request, postbacks
            // included, because event handler attachments do not carry over between requests.
            ZalviTor.Resources.UIControls.Empresa_Corporativo_Control FilterEmpCor = (ZalviTor.Resources.UIControls.Empresa_Corporativo_Control)this.Master.Controls[0].FindControl("empCor");
            FilterEmpCor.EjecutaBuscar += new ExecuteSearchButtonHandler(EjecutaSearchCorporativo);
        }
        /// <summary>
        /// Buttons are enabled only when the user works on its own company, or on any company when
        /// its company is not corporative, and the company has the battery configuration action. In
        /// that case the EnabledData handler supplies the state; with the flag on but no handler
        /// attached, the buttons stay as they were. Both update panels are refreshed afterwards so
        /// the change reaches the browser on a partial postback.
        /// </summary>
        private void PermisosCorporativo()
        {
            if (EsUsuarioEmpresaSeleccionada)
            {
                // The action is looked up by its display name and converted with
                // Convert.ToBoolean, so a null value counts as false.
                if (System.Convert.ToBoolean(CurrentCompanyConfiguration.ActionsCompany["Configuración de Batería Psicométrica"]))
                {
                    if (_EnabledDataEvent != null)
                    {
                        Botones(_EnabledDataEvent());


                    }
                }
                else
                    Botones(false);
            }
            else
                Botones(false);

            up_pruebas.Update();
            up_NO.Update();
        }

        /// <summary>
        /// Position mode overrides valor. With cb_seleccionar_puesto checked, Save is shown and
        /// enabled when the central-corporate schema is off, or when it is on and the company is
        /// corporative. Every other case follows valor and queues the matching EnableDiv or
        /// DisableDiv client call.
        /// </summary>
        private void Botones(bool valor)
        {
            if (CurrentCompanyConfiguration.SchemaCentralCorp && CurrentCompanyConfiguration.IsCorporative && cb_seleccionar_puesto.Checked)
            {
                btn_Save.Enabled = true;
                btn_Save.Visible = true;
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "JScript", "EnableDiv();", true);
            }
            else if (!CurrentCompanyConfiguration.SchemaCentralCorp && cb_seleccionar_puesto.Checked)
            {
                btn_Save.Enabled = true;
                btn_Save.Visible = true;
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "JScript", "EnableDiv();", true);
            }
            else
            {
                btn_Save.Enabled = valor;
                btn_Save.Visible = valor;



                if (!valor)
                    ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "JScript", "DisableDiv();", true);
                else
                    ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "JScript", "EnableDiv();", true);
            }
        }
        /// <summary>
        /// Runs before the presenter exists. The save button's client onclick returns false, so a
        /// click shows the modal and calls the client SaveData function instead of posting the
        /// image button itself.
        /// </summary>
        private void InicializaValores()
        {
            btn_Save.Attributes.Add("onclick", "ShowModalPopup(); SaveData(); return false;");

            // For the role held in this constant, the company comes from the CompanyID request
            // parameter, with 0 when it does not parse, and is also stored in session. Every other
            // role works on its own company.
            if (CurrentIdentity.Codigo_Rol == ROL_DORBETRA_SA)
            {
                CompanyID = UIUtils.ParseInt(Request.Params["CompanyID"].ToString(), 0);
                AddSessionValue("CompanyID", CompanyID); 
                LnkModelRedirect.NavigateUrl = "~/EnterpriseDesign/Configurations/ModelDistributionByLevel.aspx";
                LnkModelRedirect.Visible = true;
            }
            else
                CompanyID = CurrentCompanyConfiguration.CompanyID;

            // Only postbacks read the controls, because on the first request the lists are not
            // filled yet. UIUtils.ParseInt yields 0 when a list has no selection.
            if (IsPostBack)
            {
                LevelOrgID = UIUtils.ParseInt(ddl_Nivel_Org.SelectedValue, 0);
                PositionID = UIUtils.ParseInt(ddl_Puesto.SelectedValue, 0);
                // CompetenceID's setter writes back to the dropdown, so this line reselects the
                // parsed value, or 0 when the value is not numeric.
                CompetenceID = UIUtils.ParseInt(ddl_CompetencesConfigurations.SelectedValue, 0);
                ShowAllLevels = cb_Todos.Checked;
                ShowPosition = cb_seleccionar_puesto.Checked;
                DistributionEquitative = cb_Prorrateo.Checked;
            }
        }
        /// <summary>
        /// Runs when the master filter searches for a company. The presenter reloads the lists, the
        /// level is reread from the refreshed dropdown, the message is cleared and the level
        /// configuration reloaded, and finally permissions are evaluated for the newly selected
        /// company.
        /// </summary>
        private void EjecutaSearchCorporativo()
        {
            objPresenter.ReloadDropDownList();
            LevelOrgID = Convert.ToInt32(ddl_Nivel_Org.SelectedValue);
            LtMessage.Text = "";
            UpdMessage.Update();
            GetOrgLevelPsicometricConfiguration();
            if (ShowCompetences)
            {
                SetSelectedCompetenceConfiguration();
                ValidarParrilla();
                ddl_CompetencesConfigurations.Enabled = true;
            }
            modalMessage.Hide();
            PermisosCorporativo();
        }
        /// <summary>
        /// Binding order: weight and spinner are locked while equal distribution is on, because
        /// Prorratear supplies those values.
        /// </summary>
        protected void GrdBaremos_ItemDataBound(Object sender, RepeaterItemEventArgs e)
        {
            // Any exception is swallowed, for example a null control in an item that lacks these
            // controls, so such items bind without these adjustments.
            try
            {
                NumericUpDownExtender NUE = (NumericUpDownExtender)(e.Item.FindControl("NUE"));
                NUE.Enabled = !cb_Prorrateo.Checked;

                TextBox TxtPeso = (TextBox)(e.Item.FindControl("TxtPeso"));
                TxtPeso.Enabled = !cb_Prorrateo.Checked;

                CheckBox ChkPrueba = (CheckBox)(e.Item.FindControl("ChkPrueba"));
                CheckBox Chk = (CheckBox)(e.Item.FindControl("Chk"));
                RadioButton Rbl = (RadioButton)(e.Item.FindControl("Rbl"));
                Label lblPrueba = (Label)(e.Item.FindControl("lblPrueba"));

                TextBox txtPeso = (TextBox)(e.Item.FindControl("TxtPeso"));


                // Roles other than the two held in these constants get a read-only view. The test
                // name moves to a label, the selection controls and the scale heading are hidden,
                // and an unchecked test also hides its label and weight, so only included tests
                // stay visible.
                if (hdf_1.Value != ROL_DORBETRA_SA && hdf_1.Value != ROL_FA)
                {
                    lblPrueba.Text = ChkPrueba.Text;
                    lblPrueba.Visible = true;
                    ChkPrueba.Visible = false;
                    Chk.Visible = false;
                    Rbl.Visible = false;
                    lblBaremos.Visible = false;
                    if (!ChkPrueba.Checked)
                    {
                        lblPrueba.Visible = false;
                        txtPeso.Visible = false;
                    }
                }
                else
                {
                    lblPrueba.Visible = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Any change of competence configuration rechecks which required tests are missing from
        /// the battery.
        /// </summary>
        protected void ddl_CompetencesConfigurations_Index_Changed(Object sender, EventArgs e)
        {
            CompetenceID = Convert.ToInt32(((DropDownList)sender).SelectedValue);
            ValidarParrilla();
        }
        /// <summary>
        /// Performs the same reload as the corporate search, but permissions here consult only the
        /// action flag. When that flag is false the buttons keep their previous state, and
        /// EsUsuarioEmpresaSeleccionada is not checked.
        /// </summary>
        protected void ddl_Nivel_Org_SelectedIndexChanged(Object sender, EventArgs e)
        {
            LevelOrgID = Convert.ToInt32(((DropDownList)sender).SelectedValue);
            LtMessage.Text = "";
            UpdMessage.Update();
            GetOrgLevelPsicometricConfiguration();
            if (ShowCompetences)
            {
                SetSelectedCompetenceConfiguration();
                ValidarParrilla();
                ddl_CompetencesConfigurations.Enabled = true;
            }
            if (System.Convert.ToBoolean(CurrentCompanyConfiguration.ActionsCompany["Configuración de Batería Psicométrica"]))
            {
                if (_EnabledDataEvent != null)
                {
                    Botones(_EnabledDataEvent());


                }
            }
            up_pruebas.Update();
            up_NO.Update();
            modalMessage.Hide();
        }
        /// <summary>
        /// The position's configuration is reloaded only when competences are shown; otherwise only
        /// PositionID changes.
        /// </summary>
        protected void ddl_Puesto_SelectedIndexChanged(Object sender, EventArgs e)
        {
            PositionID = Convert.ToInt32(((DropDownList)sender).SelectedValue);
            if (ShowCompetences)
            {
                GetPositionPsicometricConfiguration();
                ValidarParrilla();
            }
        }
        /// <summary>
        /// The checkbox's ValidationGroup carries the test id. For each repeater row whose
        /// HdfPrueba equals that id, the first table row of that test gets its operario column set
        /// to the checkbox state. Saving later reads this column to set UseCleaverOperario.
        /// </summary>
        public void rbt_Operario_CheckedChanged(Object sender, EventArgs e)
        {
            CheckBox chkOperario = (CheckBox)sender;
            Baremos = (DataTable)GetSessionValue("baremos");

            foreach (RepeaterItem item in GrdBaremos.Items)
            {
                HiddenField hd_prueba = (HiddenField)(item.FindControl("HdfPrueba"));

                Int32 iPrueba = UIUtils.ParseInt(hd_prueba.Value.ToString(), 0);

                if (iPrueba > 0 && iPrueba == Convert.ToInt32(chkOperario.ValidationGroup.ToString()))
                {
                    var query = Baremos.Select("id_prueba=" + iPrueba.ToString());
                    query[0]["operario"] = chkOperario.Checked;
                }
            }
        }
        /// <summary>
        /// GroupName has the form "testId|…", and only the part before the first '|' is used. The
        /// clicked scale becomes the single active one for its test: group "12|…" with text "B"
        /// sets activo=1 on test 12 rows whose codigo is B and 0 on every other row of test 12,
        /// leaving other tests untouched.
        /// </summary>
        public void rbt_Baremos_CheckedChanged(Object sender, EventArgs e)
        {
            RadioButton rbt_sender = (RadioButton)sender;
            Baremos = (DataTable)GetSessionValue("baremos");
            String[] groupNameParts = rbt_sender.GroupName.Split(new Char[] { '|' });
            for (Int32 i = 0; i < Baremos.Rows.Count; i++)
            {
                if (Baremos.Rows[i]["id_prueba"].ToString() == groupNameParts[0].ToString() && Baremos.Rows[i]["codigo"].ToString() == rbt_sender.Text)
                {
                    Baremos.Rows[i]["activo"] = 1;
                }
                else if (Baremos.Rows[i]["id_prueba"].ToString() == groupNameParts[0].ToString())
                    Baremos.Rows[i]["activo"] = 0;
            }

            AddSessionValue("baremos", Baremos);
            ActualizaBaremo();
            mpeMessage.Hide();
        }

        /// <summary>
        /// Including or excluding a test re-splits the weights when equal distribution is on
        /// (Prorratear ends with ActualizaBaremo); otherwise the grid is only synced.
        /// ValidarParrilla runs last, so when competences are shown its message replaces any total
        /// warning set by GetTotales.
        /// </summary>
        public void ChkPrueba_CheckedCahnged(Object sender, EventArgs e)
        {
            if (DistributionEquitative)
                Prorratear();
            else
                ActualizaBaremo();
            ValidarParrilla();
        }

        /// <summary>
        /// Turning position mode on fills the position list and loads the selected position's
        /// configuration, then re-evaluates permissions, because Botones depends on this checkbox.
        /// Turning it off returns to the level configuration, which also resets the position
        /// controls.
        /// </summary>
        protected void cb_seleccionar_puesto_CheckedChanged(Object sender, EventArgs e)
        {
            ShowPosition = ((CheckBox)sender).Checked;
            if (ShowPosition)
            {
                lbl_Puesto.Visible = true;
                ddl_Puesto.Visible = true;
                _FillPositionsDropDownListEvent();
                GetPositionPsicometricConfiguration();
                PermisosCorporativo();
            }
            else
            {
                lbl_Puesto.Visible = false;
                ddl_Puesto.Visible = false;
                
                if (ShowCompetences) ddl_CompetencesConfigurations.Enabled = true;
                GetOrgLevelPsicometricConfiguration();
            }       
        }
        
        /// <summary>
        /// When switched on, the weights are first spread equally and then synced again. When
        /// switched off, the rebind re-enables the weight boxes because item binding reads
        /// cb_Prorrateo, while the equal weights stay in place until edited.
        /// </summary>
        protected void cbDistribucionEquitativa_CheckedChanged(Object sender, EventArgs e)
        {
            DistributionEquitative = ((CheckBox)sender).Checked;
            if (lDistributionEquitative) Prorratear();
            ActualizaBaremo();
        }
        /// <summary>
        /// ShowAllLevels is set before the refill event is raised, so it is current when the
        /// handler runs; the level configuration is then reloaded for the refreshed selection.
        /// </summary>
        protected void cb_IncludeInactiveLevels_CheckedChanged(Object sender, EventArgs e)
        {
            ShowAllLevels = ((CheckBox)sender).Checked;
            _OrganizationalLevelsListDropDrownEvent();
            GetOrgLevelPsicometricConfiguration();
        }
        /// <summary>
        /// Save flow: capture the current battery, write the grid edits to the session table,
        /// validate, build the header object, save, and only after a positive id update the
        /// competence configuration and the new tests.
        /// </summary>
        protected void btnSaveData_Click(Object sender, EventArgs e)
        {
            // The existing battery is captured into ConfiguracionBateriaAntes ahead of the save
            // call. ActualizaBaremo then copies the grid's checkboxes and weights into the session
            // table, so validation and the save both see the edits and the total.
            ObtenerConfiguracionActual();
            ActualizaBaremo();
            if (!validarConfiguracion())
            {
                // A failed validation has already queued its alert; this call closes the client
                // modal opened by the button's onclick.
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", "HideModalPopup();", true);
                return;
            }

            try
            {
                ConfigPsicometrica objCPsi = new ConfigPsicometrica();
                objCPsi.Id_Empresa = CompanyID;
                // id_config holds "0" when the level or position has no configuration yet, which
                // gives Id_Config_Psi 0. A missing session value throws here and ends in the
                // generic error alert.
                objCPsi.Id_Config_Psi = UIUtils.ParseInt(GetSessionValue("id_config").ToString(),0);
                objCPsi.Id_Persona = CurrentUserID;
                objCPsi.Fecha = DateTime.Now;
                objCPsi.Bit_Prorrateada = lDistributionEquitative;
                // Level and position are exclusive. Position mode stores the position with level
                // 0; otherwise the level is stored with position 0.
                if (ShowPosition)
                {
                    objCPsi.Id_Nivel_Organizacional = 0;
                    objCPsi.Id_Puesto = PositionID;
                }
                else
                {
                    objCPsi.Id_Nivel_Organizacional = LevelOrgID;
                    objCPsi.Id_Puesto = 0;
                }
                ArrayList AlPruebas = new ArrayList();
                agregarPruebas(ref AlPruebas);
                DataTable dt_baremos = (DataTable)(GetSessionValue("baremos"));
                // True when any row of the test named Cleaver has operario=1 in the session table.
                objCPsi.UseCleaverOperario = dt_baremos.Select("operario=1 and prueba = 'Cleaver'").Length > 0;
                ArrayList ObjConfiguracion = new ArrayList(1);
                ObjConfiguracion.Add(objCPsi);

                // Both the edited table and the snapshot taken when the level loaded are passed. A
                // positive return is the saved configuration id; zero or less is reported as an
                // error.
                Int32 ConfigPsiID = _SaveConfigPsiEvent(ObjConfiguracion, AlPruebas, dt_baremos, (DataTable)GetSessionValue("baremos_ANT"));
                if (ConfigPsiID > 0)
                {

                    // The new id goes to the hidden field and to session, so a later save in the
                    // same session sends it as Id_Config_Psi.
                    this.hf_IdConfigPsi.Value = ConfigPsiID.ToString();
                    AddSessionValue("id_config", ConfigPsiID);
                    ActualizaBaremo();
                    if (ShowCompetences) Insert_Update_CompetenceConfiguration();
                    InsertaNuevasPruebas();
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", "alert('Configuración Guardada.');", true);
                }
                else
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", "alert('Error al Guardar la Configuración.');", true);
            }
            catch
            {
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", "alert('Error al Guardar la Configuración.');", true);
            }
            // Reached after both the success and the error alerts; only the validation failure
            // leaves earlier.
            mpeMessage.Hide();
        }
        protected void btnReturn_Click(Object sender, EventArgs e)
        {
            Response.Redirect(@"~\EnterpriseDesign\Security\Companies\Companies.aspx");
        }
        #endregion
        #region Methods...
        /// <summary>
        /// Writes each grid row back into the session table. For a row with a test name, every
        /// table row with that id_prueba gets existe 1 or 0 and peso from the textbox, or "0" when
        /// unchecked; test 4 checked with weight 25 sets existe=1 and peso=25 on all its scale
        /// rows. The table is then stored, rebound so the controls reflect it, and totalled.
        /// </summary>
        public void ActualizaBaremo()
        {
            DataTable dt_baremos = (DataTable)GetSessionValue("baremos");
            foreach (RepeaterItem item in GrdBaremos.Items)
            {
                CheckBox ChkPrueba = (CheckBox)(item.FindControl("ChkPrueba"));
                if (ChkPrueba.Text != "")
                {
                    HiddenField hd_prueba = (HiddenField)(item.FindControl("HdfPrueba"));
                    Int32 iPrueba = UIUtils.ParseInt(hd_prueba.Value.ToString(), 0);
                    for (Int32 i = 0; i < dt_baremos.Rows.Count; i++)
                    {
                        if (UIUtils.ParseInt(dt_baremos.Rows[i]["id_prueba"].ToString(), 0) == iPrueba)
                        {
                            dt_baremos.Rows[i]["existe"] = ChkPrueba.Checked ? 1 : 0;
                            TextBox TxtPeso = (TextBox)(item.FindControl("TxtPeso"));
                            dt_baremos.Rows[i]["peso"] = ChkPrueba.Checked ? TxtPeso.Text : "0";
                        }
                    }
                }
            }
            AddSessionValue("baremos", dt_baremos);
            GrdBaremos.DataSource = dt_baremos;
            GrdBaremos.DataBind();
            GetTotales();
        }
        /// <summary>
        /// Sums the weights of checked rows that have a test name, skipping empty weight boxes, and
        /// rounds to a whole number before the two-decimal round, so the shown total is always an
        /// integer. Three rows of 33.33 give 99.99, shown as 100. Math.Round uses banker's rounding
        /// by default, so 98.5 shows as 98 and 99.5 as 100.
        /// </summary>
        public void GetTotales()
        {
            Double totalPesos = 0.0;
            foreach (RepeaterItem item in GrdBaremos.Items)
            {
                CheckBox ChkPrueba = (CheckBox)(item.FindControl("ChkPrueba"));
                if (ChkPrueba.Checked && ChkPrueba.Text != "")
                {
                    TextBox TxtPeso = (TextBox)(item.FindControl("TxtPeso"));
                    if (TxtPeso.Text != "")
                        totalPesos = Convert.ToDouble(TxtPeso.Text) + totalPesos;
                }
            }
            Double ptotal = Math.Round(Math.Round(Convert.ToDouble(totalPesos)), 2);
            TxtTotal.Text = ptotal.ToString();
            // A total other than 100 adds the warning once, after a line break when text already
            // exists. A total of exactly 100 clears the whole message, including warnings placed
            // by other methods.
            if (TxtTotal.Text != "100")
            {
                String text = LtMessage.Text;
                Boolean bExiste = text.Contains("no da un total de 100");
                if (text.Length > 0) text = text + "</br>";
                if (!bExiste)
                {
                    LtMessage.Text = text + "&bull; La suma de la distribución de pesos asignada a la batería psicométrica, no da un total de 100. Verifique la suma nuevamente.";
                    UpdMessage.Update();
                }
                
            }
            else
            {
                LtMessage.Text = "";
                UpdMessage.Update();
            }
        }
        /// <summary>
        /// Counts the checked, named rows whose HdfPerfilable is not "False" and gives each one 100
        /// divided by that count, rounded to two decimals: 3 rows get 33.33 and 6 rows get 16.67,
        /// totalling 99.99 and 100.02, both shown as 100. Rows outside the count keep their weight.
        /// Every weight box is disabled, and ActualizaBaremo stores and totals the result.
        /// </summary>
        private void Prorratear()
        {
            Double totalPesos = 0.0, valorPeso = 0.0;
            foreach (RepeaterItem item in GrdBaremos.Items)
            {
                CheckBox ChkPrueba = (CheckBox)(item.FindControl("ChkPrueba"));
                HiddenField Hdf_perfilable = (HiddenField)(item.FindControl("HdfPerfilable"));
                
                if (ChkPrueba.Checked && ChkPrueba.Text != "" && Hdf_perfilable.Value.ToString() != "False")
                    totalPesos++;
            }
            valorPeso = Math.Round(100 / totalPesos,2);
            foreach (RepeaterItem item in GrdBaremos.Items)
            {
                TextBox TxtPeso = (TextBox)(item.FindControl("TxtPeso"));
                CheckBox ChkPrueba = (CheckBox)(item.FindControl("ChkPrueba"));
                HiddenField Hdf_perfilable = (HiddenField)(item.FindControl("HdfPerfilable"));
                if (ChkPrueba.Checked && ChkPrueba.Text != "" && Hdf_perfilable.Value.ToString() != "False")
                    TxtPeso.Text = valorPeso.ToString();
                TxtPeso.Enabled = false;
            }
            ActualizaBaremo();
        }
        /// <summary>
        /// With no active levels, an alert is queued, the grid is emptied, the total cleared and
        /// equal distribution turned off. Otherwise position mode is reset, its list cleared and
        /// hidden, before the two level events are raised, so the configuration that loads belongs
        /// to the level alone.
        /// </summary>
        private void GetOrgLevelPsicometricConfiguration()
        {
            if (ddl_Nivel_Org.Items.Count == 0)
            {
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "msjValidarNiveles", "alert('Ningún Nivel Organizacional se encuentra activo.\\nDebe activar al menos un Nivel Organizacional en el módulo\\nde Configuraciones>Niveles Organizacionales.');", true);
                GrdBaremos.DataSource = null;
                GrdBaremos.DataBind();
                TxtTotal.Text = string.Empty;
                lDistributionEquitative = false;
                cb_Prorrateo.Checked = lDistributionEquitative;
            }
            else
            {
                ShowPosition = false;
                cb_seleccionar_puesto.Checked = ShowPosition;
                PositionID = 0;
                ddl_Puesto.Items.Clear();
                ddl_Puesto.Visible = false;
                lbl_Puesto.Visible = false;

                _SetConfigByLevelOrganizationalAndCompanyEvent();
                _SetBaremosByLevelOrganizationalAndCompanyEvent();
            }

        }
        /// <summary>
        /// id_config is stored as a string, "0" when the level has no configuration.
        /// bit_prorrateada comes from the first row and must be a non-null boolean for the cast.
        /// ActualizaBaremo then syncs the session table with the grid as it currently stands.
        /// </summary>
        public void SetConfigByLevelOrganizationalAndCompany(DataTable data)
        {
            if (data.Rows.Count > 0)
                AddSessionValue("id_config", data.Rows[0]["id_configuracion_psi"].ToString());
            else
                AddSessionValue("id_config", "0");
            DistributionEquitative = false;

            if (data.Rows.Count > 0)
            {
                DistributionEquitative = (Boolean)data.Rows[0]["bit_prorrateada"];
            }
            cb_Prorrateo.Checked = DistributionEquitative;
            ActualizaBaremo();
        }
        public void SetBaremosByLevelOrganizationalAndCompany(DataTable data)
        {
            // Loads the level's tests and scales, drops tests whose modules are inactive, makes
            // sure some scales are active, snapshots the result, and binds a display version to
            // the grid.
            Baremos = data;

            //LLenado de Grid con Reglas de Negocio
            DataRow row = null;
            // A copy with all rows cleared keeps the column layout; only rows whose abreviatura is
            // among the values of CurrentModules are copied back in.
            DataTable table = Baremos.Copy();
            table.Rows.Clear();

            foreach (DataRow item in Baremos.Rows)
            {
                if (CurrentModules.ContainsValue(item["abreviatura"].ToString()))
                {
                    row = table.NewRow();
                    row.ItemArray = item.ItemArray;
                    table.Rows.Add(row);
                }
            }
            Baremos = table.Copy();

            //Validación de que se tengan al menos 3 pruebas activas.
            if (Baremos.Select("activo=1").Length < 3)
            {
                // When fewer than 3 rows are active, the first row of each consecutive run of a
                // test is activated if it has an equivalent scale (id_baremo_equivalente above 0)
                // and no row of that test is active yet. For test 5 with rows A then B and none
                // active, A is activated if its equivalent id is positive; B is never considered
                // because it follows a row of the same test.
                int previousTestID = 0;
                for (int i = 0; i < Baremos.Rows.Count; i++)
                {
                    if (previousTestID != UIUtils.ParseInt(Baremos.Rows[i]["id_prueba"].ToString(), 0))
                        if (UIUtils.ParseInt(Baremos.Rows[i]["id_baremo_equivalente"].ToString(), 0) > 0)
                            if (Baremos.Select("activo=1 and id_prueba=" + Baremos.Rows[i]["id_prueba"].ToString()).Length == 0)
                                Baremos.Rows[i]["activo"] = 1;
                    previousTestID = UIUtils.ParseInt(Baremos.Rows[i]["id_prueba"].ToString(), 0);
                }
            }

            // The snapshot for baremos_ANT is taken after the activation step and before the
            // display changes below; the save later receives it alongside the edited table.
            DataTable dt_baremos_ant = Baremos.Copy();
            AddSessionValue("baremos", Baremos);
            AddSessionValue("baremos_ANT", dt_baremos_ant);

            // For display, only the first row of each consecutive run of the same test name keeps
            // its name and weight; later rows get an empty name and a null weight. Several methods
            // here skip repeater rows whose test checkbox has no text.
            Baremos.AcceptChanges();
            string previousTestName = string.Empty;
            for (int i = 0; i < Baremos.Rows.Count; i++)
                if (previousTestName != Baremos.Rows[i]["prueba"].ToString())
                    previousTestName = Baremos.Rows[i]["prueba"].ToString();
                else
                {
                    Baremos.Rows[i]["peso"] = DBNull.Value;
                    Baremos.Rows[i]["prueba"] = string.Empty;
                }

            GrdBaremos.DataSource = Baremos;
            GrdBaremos.DataBind();
            GetTotales();
        }
        /// <summary>
        /// Items are appended, not replaced; the list is cleared in
        /// GetOrgLevelPsicometricConfiguration. PositionID takes the selected value, which is the
        /// first item after a fresh fill. With no positions, position mode is switched off and its
        /// controls hidden.
        /// </summary>
        public void FillPositionsDropDownList(Dictionary<string, string> data)
        {
            if (data.Count() > 0)
            {
                foreach (var item in data)
                {
                    ddl_Puesto.Items.Add(new ListItem { Text = item.Value, Value = item.Key });
                }
                ddl_Puesto.DataBind();
                PositionID = Convert.ToInt32(ddl_Puesto.SelectedValue);
            }
            else
            {
                lbl_Puesto.Visible = false;
                ddl_Puesto.Visible = false;
                ShowPosition = false;
                cb_seleccionar_puesto.Checked = ShowPosition;
            }

        }
        /// <summary>
        /// Loads the configuration of the selected position. This path neither refreshes
        /// baremos_ANT nor recomputes the total, so those keep the values from the last level load.
        /// </summary>
        private void GetPositionPsicometricConfiguration()
        {
            if (ddl_Nivel_Org.Items.Count == 0)
            {
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "msjValidarNiveles", "alert('Ningún Nivel Organizacional se encuentra activo.\\nDebe activar al menos un Nivel Organizacional en el módulo\\nde Configuraciones>Niveles Organizacionales.');", true);
                return;
            }

            if (ddl_Puesto.SelectedValue != "")
            {
                ConfPsi = _GetConfigPsiPuestoEvent();
                
                if (ShowCompetences)
                {
                    // The position's competence configuration is the first row's id_config_comp,
                    // with empty meaning 0. It is selected and the dropdown is disabled, so the
                    // competence follows the position until position mode is turned off.
                    DataTable data = _GetConfigCompByPuestoEvent();
                    CompetenceID = Convert.ToInt32(data.Rows[0]["id_config_comp"].ToString() != "" ? data.Rows[0]["id_config_comp"].ToString() : "0");
                    ddl_CompetencesConfigurations.SelectedValue = CompetenceID.ToString();
                    ddl_CompetencesConfigurations.Enabled = false;
                }

                DataTable psiConfiguration = _GetConfigPsiPuestoByIdPuestoEvent();

                // id_config is set the same way as for a level: the stored id, or "0" when the
                // position has none.
                if (psiConfiguration.Rows.Count > 0)
                    AddSessionValue("id_config", psiConfiguration.Rows[0]["id_configuracion_psi"].ToString());
                else
                    AddSessionValue("id_config", "0");
                DistributionEquitative = false;
                // ActualizaBaremo runs only when the position has a configuration, and it works on
                // the session table that still holds the previous load, because Baremos is
                // replaced only afterwards.
                if (psiConfiguration.Rows.Count > 0)
                {
                    DistributionEquitative = (Boolean)psiConfiguration.Rows[0]["bit_prorrateada"];
                    ActualizaBaremo();
                }
                cb_Prorrateo.Checked = DistributionEquitative;

                // The position table is filtered by active modules in the same way as the level
                // path, then stored as "baremos" and bound without the display blanking.
                Baremos = ConfPsi;

                //LLenado de Grid con Reglas de Negocio
                DataTable dt_intermedia = Baremos.Copy();
                dt_intermedia.Rows.Clear();
                foreach (DataRow dr in Baremos.Rows)
                {
                    if (CurrentModules.ContainsValue(dr["abreviatura"].ToString()))
                    {
                        DataRow drNuevo = dt_intermedia.NewRow();
                        drNuevo.ItemArray = dr.ItemArray;
                        dt_intermedia.Rows.Add(drNuevo);
                    }
                }
                Baremos = dt_intermedia.Copy();

                AddSessionValue("baremos", Baremos);

                GrdBaremos.DataSource = Baremos;
                GrdBaremos.DataBind();
            }
            else
            {
                // A Random seeded with 0 gives the same first value on every call, so this alert
                // always uses the same script key.
                Random Key = new Random(0);
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), Key.Next(5000).ToString(), "alert('No existen Puestos para este Nivel Organizacional.');", true);
            }
        }
        /// <summary>
        /// Runs only when competences are shown. It asks the presenter for the tests required at
        /// the level and lists those whose first session row has existe false, for example
        /// "…prueba(s) de:  Terman,Raven en la Batería." A missing competence selection replaces
        /// the lead text, and missing tests are still appended after it. LtMessage is set or
        /// cleared on every call, replacing any other text.
        /// </summary>
        private void ValidarParrilla()
        {    
            if (ShowCompetences)
            {

                string pruebasValidacion;
                bool lConfigCompetenceOK = true;

                pruebasValidacion = "Para ésta configuración se requiere seleccionar la(s) prueba(s) de:  ";
                if (CompetenceID == 0)
                {
                    pruebasValidacion = "Es necesario que seleccione una Configuración para realizar el Cálculo de Competencias";
                    lConfigCompetenceOK = false;
                } 

                //Se recupera el resultado de la consulta del Evento
                DataTable Pruebas = _GetPruebasNivelOrgEvent();

                DataTable dtBaremos = (DataTable)GetSessionValue("baremos");
                int iExisten = 0;
                for (int i = 0; i < Pruebas.Rows.Count; i++)
                {
                    int idPrueba = int.Parse(Pruebas.Rows[i]["id_prueba"].ToString());
                    DataRow[] drPruebas = dtBaremos.Select("id_prueba =" + idPrueba.ToString());
                    if (drPruebas != null && drPruebas.Count() > 0)
                        if (!bool.Parse(drPruebas[0]["existe"].ToString()))
                        {
                            pruebasValidacion += (iExisten == 0 ? "" : ",") + drPruebas[0]["prueba"].ToString();
                            iExisten++;
                            lConfigCompetenceOK = false;
                        }
                }
                pruebasValidacion += ' ' + "en la Batería.";

                if (!lConfigCompetenceOK)
                    LtMessage.Text = "&bull; " + pruebasValidacion;
                else
                    LtMessage.Text = string.Empty;

                UpdMessage.Update();
            }
        }
        /// <summary>
        /// Checks run in order, and the first failure queues an alert and returns false. A total of
        /// 0 means no weighted test. Other totals that are not 100 pass only with equal
        /// distribution on and a total of at least 99; because GetTotales shows whole numbers, 99
        /// passes under equal distribution and fails otherwise.
        /// </summary>
        private Boolean validarConfiguracion()
        {
            if (ddl_Nivel_Org.SelectedValue.Equals(""))
            {
                LevelOrgID = 0;
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", "alert('Favor de Seleccionar un Nivel Organizacional');", true);
                return false;
            }
            else if (float.Parse(TxtTotal.Text) != 100)
            {
                if (float.Parse(TxtTotal.Text) == 0)
                {
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje3", "alert('Es necesario que seleccione por lo menos una prueba, para que genere el reporte de psicometría.');", true);
                    return false;
                }
                else if (!DistributionEquitative || float.Parse(TxtTotal.Text) < 99)
                {
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje2", "alert('El total no es 100. Favor de Revisar los Pesos otorgados a las Pruebas.');", true);
                    return false;
                }
            }
            // Position mode needs a selected position; level mode needs a selected level.
            if (ShowPosition)
            {
                if (ddl_Puesto.SelectedValue.Equals(""))
                {
                    PositionID = 0;
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", "alert('Favor de Seleccionar un Puesto');", true);
                    return false;
                }
            }
            else
            {
                if (ddl_Nivel_Org.SelectedValue.Equals(""))
                {
                    LevelOrgID = 0;
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje", "alert('Favor de Seleccionar un Nivel Organizacional');", true);
                    return false;
                }
            }

            // The competence item's text names the test it requires. Fixed texts map directly, "--
            // Seleccione --" fails, and other texts are matched by substring, so a text containing
            // "Raven" needs Raven. If nothing matches, the required name stays empty and the loop
            // below checks nothing, because rows with empty text are excluded.
            if (ShowCompetences)
            {
                string CompetenceSelected = ddl_CompetencesConfigurations.SelectedItem.Text.Trim();
                string CompetenceRelatedTest = "";
                switch (CompetenceSelected)
                {
                    case "Configuración IA":
                        CompetenceRelatedTest = "Abstracta";
                        break;
                    case "Configuración TMN":
                        CompetenceRelatedTest = "Terman";
                        break;
                    case "Configuración BTA":
                        CompetenceRelatedTest = "Beta";
                        break;
                    case "Configuración RAV":
                        CompetenceRelatedTest = "Raven";
                        break;
                    case "Configuración BAR":
                        CompetenceRelatedTest = "Barsit";
                        break;
                    case "Configuración WON":
                        CompetenceRelatedTest = "Wonderlic";
                        break;
                    case "Configuración KOS":
                        CompetenceRelatedTest = "Kostick";
                        break;
                    case "-- Seleccione --":
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje12", "alert('Es necesario seleccionar una configuración de competencias.');", true);
                        return false;
                    default:
                        if (CompetenceSelected.IndexOf("Abstracta") != -1) 
                        {
                            CompetenceRelatedTest = "Abstracta"; 
                            break; 
                        }
                        if (CompetenceSelected.IndexOf("Terman") != -1) 
                        {
                            CompetenceRelatedTest = "Terman"; 
                            break; 
                        }
                        if (CompetenceSelected.IndexOf("Beta") != -1) 
                        {
                            CompetenceRelatedTest = "Beta"; 
                            break; 
                        }
                        if (CompetenceSelected.IndexOf("Raven") != -1) 
                        {
                            CompetenceRelatedTest = "Raven"; 
                            break; 
                        }
                        if (CompetenceSelected.IndexOf("Barsit") != -1) 
                        {
                            CompetenceRelatedTest = "Barsit"; 
                            break; 
                        }
                        if (CompetenceSelected.IndexOf("WON") != -1) 
                        {
                            CompetenceRelatedTest = "Wonderlic"; 
                            break; 
                        }
                        break;
                }

                // Every grid row labelled with the required test must be checked; "Configuración
                // TMN" fails when the Terman row is unchecked.
                foreach (RepeaterItem item in GrdBaremos.Items)
                {
                    CheckBox ChkPrueba = (CheckBox)(item.FindControl("ChkPrueba"));
                    if (ChkPrueba.Text == CompetenceRelatedTest && ChkPrueba.Text != string.Empty)
                    {
                        if (!ChkPrueba.Checked)
                        {
                            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "mensaje12", "alert('Necesita seleccionar la prueba relacionada a la configuración de competencias.');", true);
                            return false;
                        }

                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Builds one ConfigTestPsychometric per checked, named row, taking the test id from
        /// HdfPrueba and the weight parsed as a decimal from the weight box. ConfigPsiID is 0 in
        /// each, since the header's id is only known after the save call. A non-numeric weight
        /// throws, and the save handler's catch then reports a save error.
        /// </summary>
        private void agregarPruebas(ref ArrayList AlPruebas)
        {
            ConfigTestPsychometric objConfPrueba;
            string iPruebaID = "";
            foreach (RepeaterItem item in GrdBaremos.Items)
            {
                CheckBox ChkPrueba = (CheckBox)(item.FindControl("ChkPrueba"));
                if (ChkPrueba.Checked && ChkPrueba.Text != "")
                {
                    objConfPrueba = new ConfigTestPsychometric();
                    iPruebaID = ((HiddenField)(item.FindControl("HdfPrueba"))).Value;
                    objConfPrueba.ConfigPsiID = 0;
                    objConfPrueba.PruebaID = Convert.ToInt32(iPruebaID);
                    objConfPrueba.Peso = Decimal.Parse(((TextBox)(item.FindControl("txtPeso"))).Text);
                    AlPruebas.Add(objConfPrueba);
                }
            }
        }
        /// <summary>
        /// Binds the text to nombre and the value to id_nivel_organizacional, fills the description
        /// repeater from the same data, and takes LevelOrgID from the selection, which is the first
        /// level after binding. Empty data leaves the list and LevelOrgID unchanged, and
        /// GetOrgLevelPsicometricConfiguration treats an empty list as having no active levels.
        /// </summary>
        public void FillOrganizationalLevelsDropDownList(DataTable data)
        {
            if (data.Rows.Count > 0)
            {
                ddl_Nivel_Org.DataSource = data;
                ddl_Nivel_Org.DataMember = data.ToString();
                ddl_Nivel_Org.DataTextField = data.Columns["nombre"].ToString();
                ddl_Nivel_Org.DataValueField = data.Columns["id_nivel_organizacional"].ToString();
                ddl_Nivel_Org.DataBind();
                rep_descripcion_niveles.DataSource = data;
                rep_descripcion_niveles.DataBind();
                LevelOrgID = Convert.ToInt32(ddl_Nivel_Org.SelectedValue);
            }
        }
        /// <summary>
        /// True when at least one checked row has HdfPerfilable parsing as true. Rows without the
        /// hidden field are skipped, and a value other than True or False throws in Boolean.Parse.
        /// </summary>
        private Boolean VerifyTestsWithProfile()
        {
            int i = 0;
            bool result = false;
            foreach (RepeaterItem item in GrdBaremos.Items)
            {
                HiddenField HdfPerfilable = (HiddenField)(item.FindControl("HdfPerfilable"));
                CheckBox ChkPrueba = (CheckBox)(item.FindControl("ChkPrueba"));
                if (HdfPerfilable != null)
                {
                    if (Boolean.Parse(HdfPerfilable.Value)
                        && ChkPrueba.Checked)
                        i++;
                }
            }

            if (i > 0)
                result = true;

            return result;
        }
        /// <summary>
        /// The competence list is filled from the dictionary by SetDictionaryInList, using the
        /// Seleccione selection option.
        /// </summary>
        public void Fill_ddl_CompetencesConfigurations(Dictionary<string, string> data)
        {
            SetDictionaryInList(ddl_CompetencesConfigurations, data, SelectionOptions.Seleccione);
        }
        private string LoadSelectedCompetenceConfiguration()
        {
            return _LoadSelectedCompetenceConfigurationEvent();
        }
        /// <summary>
        /// The presenter returns the configuration's display text, so the item is found by text
        /// rather than value. An empty result selects the first item.
        /// </summary>
        private void SetSelectedCompetenceConfiguration()
        {
            String SelectedCompetenceConfiguration = LoadSelectedCompetenceConfiguration();
            if (SelectedCompetenceConfiguration != "")
            {
                ddl_CompetencesConfigurations.SelectedValue = ddl_CompetencesConfigurations.Items.FindByText(SelectedCompetenceConfiguration).Value;
            }
            else
            {
                ddl_CompetencesConfigurations.SelectedIndex = 0;
            }
        }
        private void Insert_Update_CompetenceConfiguration()
       {
            _InsertUpdateCompetenceConfigurationEvent();
        }
        private void InsertaNuevasPruebas()
        {
            _InsertaNuevasPruebasEvent();
        }
        private void ObtenerConfiguracionActual()
        {
            // The list from the presenter is kept as ConfiguracionBateriaAntes for the rest of the
            // save request.
            List<int> data = _ObtieneConfiguracionActualEvent();

            ConfiguracionBateriaAntes = data;
        }

        /// <summary>
        /// Maps column 0 to column 1 of each row. Dictionary.Add throws ArgumentException on a
        /// repeated key, so the first column must be unique; an empty table gives an empty
        /// dictionary.
        /// </summary>
        protected Dictionary<string, string> GetDictionary(DataTable data)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();

            if (data.Rows.Count > 0)
            {
                foreach (DataRow dr in data.Rows)
                {
                    dictionary.Add(dr[0].ToString(), dr[1].ToString());
                }
            }

            return dictionary;
        }
        #endregion

        /// <summary>
        /// On the first request only, a user whose id is missing from the active sessions reported
        /// by SecurityController is signed out, except for role code "PA". The session is
        /// abandoned, the forms authentication ticket removed and the browser sent to the login
        /// page; postbacks skip this check.
        /// </summary>
        protected override void OnLoadComplete(EventArgs e)
        {
            if (!IsPostBack)
            {
                SecurityController objCtrl = new SecurityController();
                Dictionary<Int32, String> ActiveSessions = objCtrl.GetActiveSessions();                
                if (CurrentCredentials != null)
                    if (!ActiveSessions.ContainsKey(CurrentCredentials.UserID) && CurrentCredentials.Codigo_Rol != "PA")
                    {
                        Session.Abandon();
                        System.Web.Security.FormsAuthentication.SignOut();
                        System.Web.Security.FormsAuthentication.RedirectToLoginPage();                  
                    }
           }
        }
    }
}
