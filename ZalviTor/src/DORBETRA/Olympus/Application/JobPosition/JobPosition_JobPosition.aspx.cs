/*
 * Code-behind for a job-position edit page. On the first request it copies query-string values
 * into page properties and shows status messages. It then checks the psychometric and competence
 * profiles against the error and warning text carried in hidden fields. It also turns DataTables
 * returned by optional search delegates into delimited strings for hidden fields, and builds
 * accordion header tables. The DataTable fields are shared state: each Get method refills one from
 * its delegate and reads it straight away. ConfigurePage must run on each request so that the
 * PreRender handler is attached.
 */
#region Using Directives
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using BASE = DORBETRA.Olympus.Application;
using view = DORBETRA.Olympus.Views.JobDesign;
using DORBETRA.Olympus.Views.JobDesign.Interfaces;
using DORBETRA.Olympus.Views.JobDesign.Delegates;
using DORBETRA.Olympus.Presenters;
using DORBETRA.Olympus.Application.Resources.UIControls;
#endregion

namespace DORBETRA.Olympus.Application.JobPosition {
    public partial class JobPosition_JobPosition : BASE.BasePage, IJobPositionView {
        /// <summary>
        /// Reset to false by ConfigurePage on every request, so a value set during one request
        /// never carries into the next postback.
        /// </summary>
        private bool bFromDDL = false;
        /// <summary>
        /// ShowBasicCompetence reads through this presenter, so the presenter must be assigned
        /// before that property is used.
        /// </summary>
        private JobPositionPresenter objPresenter;

        #region Psicometria
        /// <summary>
        /// Each table here is filled by a matching delegate call in one of the Get methods and read
        /// right after; if the delegate is null, the field keeps whatever it held before.
        /// </summary>
        private DataTable dtPsycometricProfile;
        private DataTable dtCompetenceProfile;
        private DataTable dtCleaverQuestionnaire;
        private DataTable dtConfigPsi;
        /// <summary>
        /// Shared by GetCleaverDescriptors and MakePsycometricString, and overwritten by each call,
        /// including once per test inside MakePsycometricString's loop.
        /// </summary>
        private DataTable dtDescriptoresPsi;
        private DataTable dtVariables;
        private DataTable dtCuestionario;
        private DataTable dtJobAnalisis;
        private DataTable dtPerfilesClasicos;
        private DataTable dtCleaverPercentiles;
        #endregion Psicometria

        #region Delegates
        /// <summary>
        /// Delegate hooks assigned elsewhere; the methods that use them check for null first and
        /// then fall back on the previously loaded table.
        /// </summary>
        private OrganizationalLevelSearchHandler SearchOrganizationalLevelsData;
        private SearchProfileInfo SearchConfigPsi;
        private SearchDataHandler SearchDescriptorsByProduct;


        private SearchProfileInfo SearchConfigCompetence;
        private SearchProfileInfo SearchBasedCompetenceReports;
        private SearchProfileInfo SearchDescriptorsCompetence;
        private SearchDataHandler SearchDescriptorsCompetenceByProduct;

        private ValidateHandler ValidateProfiles;
        private JobPositionsSearchHandler JPSearch;

        private SearchDataHandler SearchCompetenceTypes;
        private SearchDataHandler SearchCompetenceDescriptors;
        private SearchDataHandler SearchInterviewForm;

        private FiltersDeleteHandler DeleteFilters;
        private VerifyData VerifiyData;
        #endregion Delegates

        #region Controls
        /// <summary>
        /// Protected fields tied by ID to server controls in the page markup; a field and its
        /// markup control must keep the same ID.
        /// </summary>
        protected Label lblPageTitle;
        protected Panel PsycometricErrorDisplay;
        protected Literal ltrPsiErrors;
        protected Panel CompetenceErrorDisplay;
        protected Label lblCompetenceErrors;
        protected Panel warningDisplay;
        protected Label lblPsycometricWarnings;
        protected Panel CompetenceWarningDisplay;
        protected Label lblCompetenceWarnings;
        protected Button btnHideFilter;
        protected Panel pnlBlock;
        protected Label lblMessage;
        protected System.Web.UI.WebControls.Image imgLoader;
        protected AjaxControlToolkit.ModalPopupExtender modalMessage;
        protected Panel pnlJobPositionData;
        protected HiddenField hdnShowPsiPanel;
        protected HtmlTableRow rowJPinfo;
        protected Label lblPersonUpd;
        protected Label lblCompanyOwner;
        protected Label lblJobPositionCodeText;
        protected TextBox txtJobPositionCode;
        protected RequiredFieldValidator rfvJobPositionCode;
        protected HiddenField hdfJobPositionCode;
        protected TextBox txtJobPositionDescription;
        protected TextBox txtJobPositionName;
        protected RequiredFieldValidator rfvJobPositionName;
        protected UpdatePanel udpOrganizationalLevel;
        protected DropDownList ddlOrganizationalLevel;
        protected RequiredFieldValidator rfvOrganizationalLevel;
        protected HiddenField hf_SelectedOrgLevel;
        protected Label lblOrganizationalLevelHelp;
        protected Panel pnlOrganizationalLevelHelp;
        protected UpdatePanel udpOrganizationalLevelHelp;
        protected GridView dtgOrganizationalLevels;
        protected AjaxControlToolkit.PopupControlExtender ppcOrganizationalsLevelsHelp;
        protected AjaxControlToolkit.AnimationExtender aniOrganizationalsLevelsHelp;
        protected CheckBox chkAllLevels;
        protected DropDownList ddlSegment;
        /// <summary>
        /// Hidden fields keep job-position identifiers and flags across postbacks, because their
        /// values are posted back with the form.
        /// </summary>
        protected HiddenField hdfJP_AdministrativesElements;
        protected HiddenField hdfJP_AdministrativeElementID;
        protected HiddenField hdfJobPositionID;
        protected HiddenField hdfJobPositionTmpId;
        protected HiddenField hdfJobPositionStatusID;
        protected HiddenField hdfJobPositionGeneric;
        protected HiddenField hdfProfileID;
        protected HiddenField hdfFirstTime;
        protected HiddenField hf_ClasicoSeleccionado;
        protected ImageButton btnCancelJobPosition;
        protected ImageButton btnSaveJobPosition;
        protected CustomValidator cv_cProfile;
        protected Panel pnlHeadJobPosition;
        protected Panel pnlHeadJobPosition_Title;
        protected Label lblHeadJobPosition_Title;
        protected JobPositionsSearchControl jobPositionSearch;
        protected ImageButton btnCancelHeadJobPosition;
        protected HiddenField hdnForConsultancy;
        protected UpdatePanel upProfile;
        protected Panel PsycometricProfile;
        protected HtmlGenericControl divPsycometricOptions;
        protected UpdatePanel up_opciones;
        protected AjaxControlToolkit.ModalPopupExtender modHeadJobPosition;
        protected ImageButton btn_copy_ComparativoPsi1;
        protected ImageButton btn_remove_ComparativoPsi1;
        protected Label lbl_comparativoPsi1;
        protected ImageButton btn_add_ComparativoPsi1;
        protected ImageButton btn_copy_ComparativoPsi2;
        protected ImageButton btn_remove_ComparativoPsi2;
        protected Label lbl_comparativoPsi2;
        protected ImageButton btn_add_ComparativoPsi2;
        protected ImageButton btn_copy_ComparativoPsi3;
        protected ImageButton btn_remove_ComparativoPsi3;
        protected Label lbl_comparativoPsi3;
        protected ImageButton btn_add_ComparativoPsi3;
        protected UpdatePanel upPsycometricProfile;
        protected HtmlTable tablePsycometricProfile;
        protected UpdatePanel up_cb;
        protected DropDownList ddl_Cleaver_Job_Analisis;
        protected CheckBox cb_Basado;
        /// <summary>
        /// hf_Pruebas and hf_Descriptores receive the strings built by MakePsycometricString;
        /// hf_Descriptores_Cleaver and hf_PercentilesCleaver receive those built by
        /// GetCleaverDescriptors and GetCleaverPercentiles.
        /// </summary>
        protected HiddenField hf_Pruebas;
        protected HiddenField hf_Descriptores;
        protected HiddenField hf_Descriptores_Cleaver;
        protected HiddenField hf_Chart;
        protected HiddenField hf_Graficas;
        protected HiddenField hf_PercentilesCleaver;
        protected HiddenField hf_cadena_cuestionario;
        protected HiddenField hf_PerfilBuscado;
        protected HiddenField hf_Comparativo;
        protected HiddenField hf_CompareValues1;
        protected HiddenField hf_CompareValues2;
        protected HiddenField hf_CompareValues3;
        /// <summary>
        /// Read by PsycometricErrors and PsycometricWarnings; an empty value means nothing to
        /// report.
        /// </summary>
        protected HiddenField hf_Errors;
        protected HiddenField hf_Warnings;
        protected HiddenField hf_addPsycometric;
        protected HiddenField hf_PsycometricProfile;
        protected HiddenField hf_CleaverQuestionnaire;
        protected HiddenField hf_serie;
        protected HiddenField hf_ClasicProfileID;
        protected HiddenField hf_ClasicProfileDetail;
        protected HiddenField hf_AllCharts;
        protected HiddenField hf_LifoQuestionnaire;
        protected Panel pnlOpciones_Cleaver;
        protected Panel Opciones_Cleaver_Header;
        protected Label Label1;
        protected HtmlImage btn_perfiles_clasicos;
        protected AjaxControlToolkit.ModalPopupExtender mpePerfilesClasicos;
        protected HtmlImage btn_cuestionario_cleaver;
        protected AjaxControlToolkit.ModalPopupExtender mpeCuestionarioCleaver;
        protected Panel pnlPerfiles_Clasicos;
        protected Panel pnlPerfiles_Clasicos_Header;
        protected Label Label3;
        protected Repeater rep_perfiles_clasicos;
        protected Panel pnlCuestionario_Cleaver;
        protected Label lblInstrucciones;
        protected Repeater rep_Cuestionario;
        protected Repeater repLifoQuestionnaire;
        protected Panel CompetenceProfile;
        protected HtmlGenericControl divCompetenceOptions;
        protected UpdatePanel UpdatePanel1;
        protected ImageButton btn_copy_ComparativoComp1;
        protected ImageButton btn_remove_ComparativoComp1;
        protected Label lbl_comparativoComp1;
        protected ImageButton btn_add_ComparativoComp1;
        protected ImageButton btn_copy_ComparativoComp2;
        protected ImageButton btn_remove_ComparativoComp2;
        protected Label lbl_comparativoComp2;
        protected ImageButton btn_add_ComparativoComp2;
        protected ImageButton btn_copy_ComparativoComp3;
        protected ImageButton btn_remove_ComparativoComp3;
        protected Label lbl_comparativoComp3;
        protected ImageButton btn_add_ComparativoComp3;
        protected UpdatePanel upCompetenceProfile;
        protected HtmlTable tableCompetenceProfile;
        protected UpdatePanel up_comp_op;
        protected HiddenField hf_TiposComp;
        /// <summary>
        /// Read by CompetenceErrors and CompetenceWarnings, which VerifyInvalidProfile uses to
        /// decide what competence panels to show.
        /// </summary>
        protected HiddenField hf_CompetenceErrors;
        protected HiddenField hf_CompetenceWarnings;
        protected HiddenField hf_addCompetence;
        protected HiddenField hf_CompetenceProfile;
        protected HiddenField hf_serieComp;
        protected HiddenField hf_descriptoresCompetencias;
        protected HiddenField hf_ComparativoComp1;
        protected HiddenField hf_ComparativoComp2;
        protected HiddenField hf_ComparativoComp3;
        protected HiddenField hdnPerfilEditado;
        protected SecurityManager.Security.SecurityWebControl SecurityWebControl1;
        #endregion Controls

        private string strTemp1;
        private string strTemp2;
        private string strTemp3;
        private int iTemp;

        #region Props

        /// <summary>
        /// Asks the presenter on every read; the value is not cached on the page.
        /// </summary>
        private bool ShowBasicCompetence {
            get { return objPresenter.GetShowBasicCompetence(); }
        }

        /// <summary>
        /// Returns the constant 1 regardless of page state.
        /// </summary>
        private int CurrentActionType {
            get { return 1; }
        }


        #endregion Props

        #region Methods

        #region Psychometrics, Competences and Questionnaires Actions

        #region Psychometrics
        /// <summary>
        /// Raw posted text; VerifyInvalidProfile splits it into lines at "\r\n" or "\n\r" breaks.
        /// </summary>
        public string PsycometricErrors {
            get { return hf_Errors.Value; }
        }

        /// <summary>
        /// The posted warning code is passed through ProfileWarnings.GetCompleteMessage, and
        /// VerifyInvalidProfile tests the result for emptiness.
        /// </summary>
        public string PsycometricWarnings {
            get { return ProfileWarnings.GetCompleteMessage(hf_Warnings.Value); }
        }
        #endregion Psychometrics

        #region Competences
        public string CompetenceErrors {
            get { return hf_CompetenceErrors.Value; }
        }

        public string CompetenceWarnings {
            get { return ProfileWarnings.GetCompleteMessage(hf_CompetenceWarnings.Value); }
        }
        #endregion Competences

        #endregion Psychometrics, Competences and Questionnaires Actions

        #region Events Methods

        /// <summary>
        /// Set the properties from the Request.
        /// </summary>
        private void SetRequestData() {
            //Establecer valores para las propiedades
            JobPositionID = Request["JOBPOSITION_ID"] == null ? 0 : int.Parse(Request["JOBPOSITION_ID"].ToString());
            // JOBPOSITION_ID and TID default to 0 when absent; when present, int.Parse needs them
            // to be integer strings.
            JobPositionTmpId = Request["TID"] == null ? 0 : int.Parse(Request["TID"].ToString());
            // A missing value or "0" falls back to the current company; for example,
            // SelectedProfileCompanyId=0 gives CurrentCompanyConfiguration.CompanyID, while 15
            // gives 15.
            SelectedProfileCompanyId = Request["SelectedProfileCompanyId"] == null || Request["SelectedProfileCompanyId"] == "0"
                ? CurrentCompanyConfiguration.CompanyID : int.Parse(Request["SelectedProfileCompanyId"].ToString());

            // Psychometric warnings apply only when the value is non-empty and ShowPsychometrics
            // is on. SH="1" shows the panel, any other SH hides it, and a missing SH leaves the
            // panel style unchanged.
            if ((Request["PROFILE_WARNINGS"] != null && !string.IsNullOrEmpty(Request["PROFILE_WARNINGS"])) && ShowPsychometrics) {
                if (Request["SH"] != null) {
                    if (Request["SH"].ToString().Equals("1")) warningDisplay.Attributes.Add("style", "display:block");
                    else warningDisplay.Attributes.Add("style", "display:none");
                }
                // The query-string text is HTML-encoded before it is completed, so markup passed
                // in the URL shows as text in the label.
                lblPsycometricWarnings.Text = ProfileWarnings.GetCompleteMessage(HttpUtility.HtmlEncode(Request["PROFILE_WARNINGS"].ToString()));
            }

            // Competence warnings show when either competences or interviews are enabled; unlike
            // the psychometric case, there is no SH switch and the panel is always made visible.
            if ((Request["COMPETENCE_WARNINGS"] != null && !string.IsNullOrEmpty(Request["COMPETENCE_WARNINGS"]))
                && (ShowCompetences || ShowInterview)) {
                CompetenceWarningDisplay.Attributes.Add("style", "display:block");
                lblCompetenceWarnings.Text = ProfileWarnings.GetCompleteMessage(HttpUtility.HtmlEncode(Request["COMPETENCE_WARNINGS"].ToString()));
            }

            // Only the presence of each status flag matters, not its value; each flag is checked
            // on its own, so several flags in one URL lead to several ShowMessage calls.
            if (Request["SAVED"] != null)
                ShowMessage("El puesto ha sido registrado");

            if (Request["UPDATED"] != null) {
                ShowMessage("El puesto ha sido actualizado");
            }
            if (Request["CANCELED"] != null)
                ShowMessage("El alta o modificación del puesto ha sido cancelado");

            if (Request["FORSAVED"] != null)
                ShowMessage("El puesto ha sido registrado y queda en espera de que sea autorizado por corporativo");

            if (Request["FORUPDATED"] != null)
                ShowMessage("El puesto ha sido actualizado y queda en espera de que sea autorizado por corporativo");
        }

        /// <summary>
        /// Use a custom validator for the Psicometric Profile
        /// </summary>
        /// <param name="source">The control</param>
        /// <param name="args">The arguments</param>
        protected void ValidateProfile(object source, ServerValidateEventArgs args) {
            // The profile is valid when VerifyInvalidProfile finds no errors; the call also
            // updates the error and warning panels as a side effect.
            args.IsValid = !VerifyInvalidProfile();
        }

        /// <summary>
        /// Configure the page by adding events, security validation, attributes
        /// </summary>
        private void ConfigurePage() {
            // First request only: SetRequestData runs before the hidden-field defaults are set,
            // and on postbacks those fields keep their posted values.
            if (!IsPostBack) {
                SetRequestData();
                hdfFirstTime.Value = "1";
                hf_addPsycometric.Value = "F";
                hf_addCompetence.Value = "F";

                // Generic job positions are read-only: the data panel is disabled, and the save
                // button and organizational-level help are hidden.
                pnlJobPositionData.Enabled = JobPositionGeneric ? false : true;
                btnSaveJobPosition.Visible = JobPositionGeneric ? false : true;
                lblOrganizationalLevelHelp.Visible = JobPositionGeneric ? false : true;

                // With automatic codes, the code box is disabled and its required validator is
                // turned off, so the placeholder "Automático" never counts as a user-entered code.
                if (UseAutomaticCode) {
                    this.txtJobPositionCode.Enabled = false;
                    this.txtJobPositionCode.Text = string.Empty;
                    this.rfvJobPositionCode.Enabled = false;
                    this.txtJobPositionCode.Text = "Automático";
                }

                // Only the role code "CON" sets ForConsultancy; any other role leaves it as it
                // was.
                if (CurrentCredentials.Codigo_Rol.Equals("CON"))
                    ForConsultancy = true;
            }

            // Event subscriptions do not last between requests, so the PreRender handler is
            // attached on every request, postbacks included.
            this.PreRender += new EventHandler(JobPosition_JobPosition_PreRender);
            bFromDDL = false;
        }

        /// <summary>
        /// Create the default item for a list
        /// </summary>
        /// <param name="listControl"></param>
        private void CreateDefaultItem(ListControl listControl) {
            // The value "0" marks the no-selection entry. If this runs before a DataBind, the
            // binding clears the item unless AppendDataBoundItems is set, so call it after
            // binding.
            ListItem defaultItem = new ListItem("-- Seleccione --", "0");
            listControl.Items.Insert(0, defaultItem);
            listControl.SelectedIndex = 0;
        }

        /// <summary>
        /// Clear the differents controls of the page
        /// </summary>
        private void ClearControls() {
            txtJobPositionCode.Text = string.Empty;
            txtJobPositionName.Text = string.Empty;
            txtJobPositionDescription.Text = string.Empty;
            // Index 0 is the "-- Seleccione --" entry when the list was prepared by
            // CreateDefaultItem.
            ddlOrganizationalLevel.SelectedIndex = 0;
            hdfJobPositionGeneric.Value = string.Empty;
            hdfJobPositionID.Value = string.Empty;
            hdfJP_AdministrativeElementID.Value = string.Empty;

        }


        /*Se cambio para que ahora no sólo incluyera los perfiles de personalidad, si no tambien los de competencias*/
        public bool VerifyInvalidProfile() {
            // Returns true when errors were found. Psychometric errors count only while
            // ShowPsiPanel is on, competence errors always count, and warnings only toggle panels
            // and never change the result.
            bool bProfileHasErrors = false;
            if (PsycometricErrors.Length > 0) {
                if (ShowPsiPanel) {
                    PsycometricErrorDisplay.Attributes.Add("style", "display:block");
                    // Empty entries are removed so doubled breaks add no blank lines; for example,
                    // "A\r\nB\n\rC" gives A, B and C, each encoded and followed by <br>.
                    string[] splittedMessages = PsycometricErrors.Split(new string[] { "\n\r", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    ltrPsiErrors.Text = string.Empty;
                    foreach (string message in splittedMessages) {
                        // A Literal renders its text as raw HTML, so each message is encoded
                        // before the <br> tag is appended.
                        ltrPsiErrors.Text += HttpUtility.HtmlEncode(message) + "<br>";
                    }
                    bProfileHasErrors = true;
                } else {
                    PsycometricErrorDisplay.Attributes.Add("style", "display:none");
                }
            } else {
                PsycometricErrorDisplay.Attributes.Add("style", "display:none");
                ltrPsiErrors.Text = "";
            }

            if (!CompetenceErrors.Equals(string.Empty)) {
                CompetenceErrorDisplay.Attributes.Add("style", "display:block");
                // Competence errors go into a Label as one encoded string, without splitting into
                // lines.
                lblCompetenceErrors.Text = HttpUtility.HtmlEncode(CompetenceErrors);
                bProfileHasErrors = true;
            } else {
                CompetenceErrorDisplay.Attributes.Add("style", "display:none");
                lblCompetenceErrors.Text = "";
            }

            // In effect the psychometric warning panel shows when the completed warning text is
            // non-empty and ShowPsiPanel is on; otherwise it is hidden.
            if (!PsycometricWarnings.Equals(string.Empty) ||
                (!string.IsNullOrEmpty(PsycometricWarnings) && ShowPsychometrics)) {
                if (ShowPsiPanel) {
                    warningDisplay.Attributes.Add("style", "display:block");
                    lblPsycometricWarnings.Text = PsycometricWarnings;
                } else {
                    warningDisplay.Attributes.Add("style", "display:none");
                }
            } else {
                warningDisplay.Attributes.Add("style", "display:none");
                lblPsycometricWarnings.Text = "";
            }

            // In effect the competence warning panel shows whenever the completed competence
            // warning text is non-empty; there is no panel switch here.
            if (!CompetenceWarnings.Equals(string.Empty) || 
                (!string.IsNullOrEmpty(CompetenceWarnings) && (ShowCompetences || ShowInterview))) {
                CompetenceWarningDisplay.Attributes.Add("style", "display:block");
                lblCompetenceWarnings.Text = CompetenceWarnings;
            } else {
                CompetenceWarningDisplay.Attributes.Add("style", "display:none");
                lblCompetenceWarnings.Text = "";
            }

            return bProfileHasErrors;
        }

        #endregion Events Methods

        #region HelpMethods

        #region Psycometrics

        #region Cleaver

        /// <summary>
        /// Get the psycometric profiles to base the profile to create or update.
        /// </summary>
        private void GetBasedPsiProfile() {
            // When SearchPsiProfile is null, dtBasadoPsi keeps its previous value.
            if (SearchPsiProfile != null) {
                dtBasadoPsi = SearchPsiProfile();
            }

        }

        /// <summary>
        /// Get the max of Cleaver variables to create the Descriptors
        /// </summary>
        private void GetCleaverDescriptors() {
            // Builds "id|zona|interpretacion" entries joined by "#"; for example, rows (5,A,x) and
            // (6,B,y) give "5|A|x#6|B|y".
            String values = "";
            if(SearchCleaverDescriptors != null)
                dtDescriptoresPsi = SearchCleaverDescriptors();
            
            if (dtDescriptoresPsi.Rows.Count > 0) {
                foreach (DataRow row in dtDescriptoresPsi.Rows) {
                    //id_var + "|" + Zona + "|" + Interpretacion + "#"
                    values += row["id_var_psicometrica"].ToString() + "|" + row["zona"].ToString() + "|" + row["interpretacion"].ToString() + "#";
                }
            }
            // Drops the trailing separator; an empty table leaves the hidden field set to "".
            if (values.Length > 0)
                values = values.Substring(0, values.Length - 1);

            hf_Descriptores_Cleaver.Value = values;
        }

        /// <summary>
        /// Get the Cleaver Percentiles
        /// </summary>
        private void GetCleaverPercentiles() {
            // Builds "valor,porcentaje" pairs joined by "|"; for example, rows (10,25) and (20,50)
            // give "10,25|20,50".
            if(SearchCleaverPercentiles != null)
                dtCleaverPercentiles = SearchCleaverPercentiles();

            String values = "";

            foreach (DataRow row in dtCleaverPercentiles.Rows) {
                //variable_valor + "," + porcentaje_tamano + "|"
                values += row["variable_valor"].ToString() + "," + row["porcentaje_tamano"].ToString() + "|";
            }
            if (values.Length > 0)
                values = values.Substring(0, values.Length - 1);

            hf_PercentilesCleaver.Value = values;
        }

        /// <summary>
        /// Get the Classic Profiles
        /// </summary>
        private void GetClassicProfiles() {
            // Binds the classic profiles repeater to whatever table is current after the optional
            // delegate call.
            if(SearchClassicProfiles != null)
                dtPerfilesClasicos = SearchClassicProfiles();

            rep_perfiles_clasicos.DataSource = dtPerfilesClasicos;
            rep_perfiles_clasicos.DataMember = dtPerfilesClasicos.ToString();
            rep_perfiles_clasicos.DataBind();
        }
        /// <summary>
        /// Get the questionnaire of Cleaver
        /// </summary>
        /// <param name="idPrueba"></param>
        /// <param name="jobPositionID"></param>
        private void GetCleaverQuestionnaire(Int32 idPrueba, Int32 jobPositionID) {
            // Only idPrueba is passed to the delegate; the questionnaire row count is saved in
            // Session so later requests can know how many questions were shown.
            if(SearchTestQuestionnaire != null)
                dtCuestionario = SearchTestQuestionnaire(idPrueba);

            Session["sv_iNumeroPreguntas"] = dtCuestionario.Rows.Count;

            rep_Cuestionario.DataSource = dtCuestionario;
            rep_Cuestionario.DataMember = dtCuestionario.ToString();
            rep_Cuestionario.DataBind();
        }


        /// <summary>
        /// Get the analisis of Cleaver
        /// </summary>
        private void GetAnalysis() {
            if(SearchCleaverAnalysis != null)
                dtJobAnalisis = SearchCleaverAnalysis();
            
            // The dropdown shows the rango_sup column as text and uses factor as the value;
            // DataColumn.ToString gives the column name for a plain column.
            ddl_Cleaver_Job_Analisis.DataSource = dtJobAnalisis;
            ddl_Cleaver_Job_Analisis.DataMember = dtJobAnalisis.ToString();
            ddl_Cleaver_Job_Analisis.DataTextField = dtJobAnalisis.Columns["rango_sup"].ToString();
            ddl_Cleaver_Job_Analisis.DataValueField = dtJobAnalisis.Columns["factor"].ToString();
            ddl_Cleaver_Job_Analisis.DataBind();
        }

        #endregion Cleaver

        /// <summary>
        /// Create the string with the tests
        /// </summary>
        private void MakePsycometricString() {
            // Needs dtConfigPsi loaded first. When it has no rows, nothing is written and both
            // hidden fields keep their earlier values.
            if (dtConfigPsi.Rows.Count > 0) {
                String pruebas = "";
                String descriptores = "";
                //PruebasPsicométricas
                foreach (DataRow row in dtConfigPsi.Rows) {
                    //La ID_PRUEBA va para poder mostrar los descriptores de cada prueba

                    pruebas += row["id_prueba"].ToString() + "|" + row["prueba"].ToString() + "|" + row["abreviatura"].ToString() 
                        + "|" + row["num_variables"].ToString() + "#";
                    // Overwrites the shared descriptor table on every iteration, so after the loop
                    // it holds only the last test's descriptors.
                    if (SearchDescriptors != null)
                        dtDescriptoresPsi = SearchDescriptors(int.Parse(row["id_prueba"].ToString()));
                    if (dtDescriptoresPsi.Rows.Count > 0) {
                        foreach (DataRow rowDesc in dtDescriptoresPsi.Rows) {
                            //variable + "|" + valor + "|" + descriptor + "#"
                            descriptores += rowDesc["id_var_psicometrica"].ToString() + "|" + rowDesc["rango"].ToString() + "|" + rowDesc["descriptor"].ToString() + "#";
                        }
                    }
                }

                if (pruebas.Length > 0)
                    pruebas = pruebas.Substring(0, pruebas.Length - 1);
                hf_Pruebas.Value = pruebas;

                if (descriptores.Length > 0)
                    descriptores = descriptores.Substring(0, descriptores.Length - 1);
                hf_Descriptores.Value = descriptores;

            }//if(dtConfigPsi.Rows.Count > 0)
        }

        #endregion Psycometrics


        #region Complements Methods

        #region User Interface

        /// <summary>
        /// Generate the headers for the differents tests
        /// </summary>
        /// <param name="strNombrePrueba">Test Name</param>
        /// <param name="strPrueba">Test abbreviation</param>
        /// <param name="iNumVar">Test Variables</param>
        /// <returns>Table with header.</returns>
        private HtmlTable GeneratePsychometryHeaders(String strNombrePrueba, String strPrueba, int iNumVar) {

            // Returns a one-row table: an image cell that calls the client function img_click with
            // the abbreviation, and a label cell with the upper-cased test name.
            HtmlTable tblHeader = new HtmlTable();
            tblHeader.Attributes["Class"] = "header-accordion";

            HtmlTableCell td;
            HtmlTableRow tr = new HtmlTableRow();

            HtmlImage img = new HtmlImage();
            // The image ID is built from the abbreviation so client script can find it; two
            // headers with the same abbreviation on one page would produce duplicate IDs.
            img.ID = "img_" + strPrueba;
            img.Src = "~/Resources/Images/display-panel.png";
            // "return false" stops the image's default click behaviour after the panel toggles.
            img.Attributes.Add("onclick", "img_click('" + strPrueba + "');return false;");
            img.Attributes.Add("style", "padding-left:3px");
            td = new HtmlTableCell();
            td.Width = "14px";
            td.Align = "Center";
            td.Controls.Add(img);
            tr.Cells.Add(td);

            Label lbl = new Label();
            // Compares the abbreviation with the enum member's name, "P3", and in that case uses
            // the fixed caption "INT. ABS." instead of the test name.
            if (strPrueba.Equals(AbreviaturaPrueba.P3.ToString()))
                lbl.Text = "INT. ABS.";
            else
                lbl.Text = strNombrePrueba.ToUpper();
            lbl.Width = 640;
            lbl.Attributes.Add("onclick", "img_click('" + strPrueba + "'); return false;");
            td = new HtmlTableCell();
            td.Width = "140px";
            td.Attributes.Add("style", "padding-left:5px");
            td.Controls.Add(lbl);
            tr.Cells.Add(td);

            tblHeader.Rows.Add(tr);
            // Full width with zero padding and spacing, so the header fills the accordion row.
            tblHeader.Width = "100%";
            tblHeader.CellPadding = 0;
            tblHeader.CellSpacing = 0;

            return tblHeader;
        }

        #endregion User Interface

        #endregion Complements Methods

        #endregion HelpMethods

        #endregion Methods
    }
}
