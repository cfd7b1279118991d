#region Librerías Heredadas

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Olympus.Application.Utils;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using DORBETRA.Olympus.Application.Resources.UIControls;
using System.Web.UI;
using System.Web.UI.WebControls;

#endregion

namespace DORBETRA.Olympus.Application.ProcessTracking
{
    public partial class VacancyInformation : BasePage, IVacancyInformationView
    {
        //Enumeración de elementos de la interfaz
        private enum VacancyElements { Recruiters, Interviewers };
        
        #region Titulos para las variables de sesion

        /// <summary>
        /// This is the session key for the interviewers table. InterviewersInformationBind and the
        /// add and delete handlers write it; the add, the duplicate check and the delete read it.
        /// </summary>
        private const string INTERVIEWERS_DATA_SOURCE = "INTERVIEWERS_DATA_SOURCE_"; 
        #endregion
        #region Declaración de variables

        //Variable referente al DataSource
        DataTable objDataSource;
        //Objeto instancia del presentador
        VacancyInformationPresenter objPresenter;

        #endregion

        #region Métodos de la vista

        /// <summary>
        /// Método encargado de configurar la página
        /// </summary>
        private void ConfigurePage()
        {
            //Se guarda la indentificación de la vacante
            hdfVacancyID.Value = Server.HtmlEncode(Request.QueryString["VacancyID"].ToString());

        }

        /// <summary>
        /// Método encargado de cargar la información general de la vacante
        /// </summary>
        private void LoadVacancyInformation()
        {
            // VacancyInformationSource is a plain field, so on each request it is null until
            // assigned through the view property. When it is null, nothing on the page is filled.
            // When it is set, it must hold at least one row: only Rows[0] is read, and an empty
            // table throws.
            if (VacancyInformationSource != null)
            {
                // fast_tracking must hold boolean text. bool.Parse accepts only "True" or "False",
                // so a DBNull, which prints as an empty string, throws FormatException. The
                // checkbox set here later decides the editing layout in btnEditInformation_Click.
                chkFastTracking.Checked = bool.Parse(VacancyInformationSource.Rows[0]["fast_tracking"].ToString());
                //Esconder los controles por tipo de seguimiento
                ShowFullControls(chkFastTracking.Checked);

                //Página 1: Presentación
                hdfJobPositionID.Value = VacancyInformationSource.Rows[0]["id_puesto"].ToString();
                lblJobPositionName.Text = VacancyInformationSource.Rows[0]["nombre_puesto"].ToString();
                lblOrganizationalLevel.Text = VacancyInformationSource.Rows[0]["nombre_nivel_organizacional"].ToString();
                lblVacancyID.Text = VacancyInformationSource.Rows[0]["id_vacante"].ToString();
                lblVacancyAlias.Text = VacancyInformationSource.Rows[0]["descripcion_vacante"].ToString();
                // The ids below are kept in hidden fields because this method only runs on the
                // first request. The edit postback reads them back to preselect the current
                // status, head and general responsible. For example, hdfStatusID holding "2" makes
                // the edit button select the status item valued "2".
                hdfStatusID.Value = VacancyInformationSource.Rows[0]["id_estatus"].ToString();
                lblStatus.Text = VacancyInformationSource.Rows[0]["estatus"].ToString();
                hdfRecruiterID.Value = VacancyInformationSource.Rows[0]["id_reclutador"].ToString();
                hdfGeneralResponsibleID.Value = VacancyInformationSource.Rows[0]["id_responsable"].ToString();
                lblGeneralResponsible.Text = VacancyInformationSource.Rows[0]["nombre_responsable_general"].ToString();
                hdfVacancyHeadID.Value = VacancyInformationSource.Rows[0]["id_jefe_vacante"].ToString();
                lblVacancyHead.Text = VacancyInformationSource.Rows[0]["nombre_jefe_vacante"].ToString();
                lblAssignedWorkplaces.Text = VacancyInformationSource.Rows[0]["total_plazas"].ToString();
                lblActiveWorkplaces.Text = VacancyInformationSource.Rows[0]["plazas_activas"].ToString();
                lblBusyWorkplaces.Text = VacancyInformationSource.Rows[0]["plazas_cubiertas"].ToString();

                //Página 2: Información general de proceso
                lblTotalDays.Text = VacancyInformationSource.Rows[0]["total_dias"].ToString() + " días";
                lblCurrentDays.Text = VacancyInformationSource.Rows[0]["dias_transcurridos"].ToString();
                // The progress block below colours the bar by porcentaje_avance. From 0 to 80
                // inclusive it is green, above 80 up to 100 inclusive it is yellow, and anything
                // else, negative values included, is red. For example, 80 is green, 80.5 and 100
                // are yellow, and 100.1 and -1 are red.
                lblExcedentDays.Text = VacancyInformationSource.Rows[0]["dias_vencidos"].ToString();

                //Se hace el calculo del porcentaje de avance
                double porcentajeAvance = double.Parse(VacancyInformationSource.Rows[0]["porcentaje_avance"].ToString());

                //Y se pasa como parámetro al ProgressBar
                webProgressBar.ProgressPercentage = porcentajeAvance;

                //Se asigna el estilo de la barra de progreso
                if (porcentajeAvance >= 0 && porcentajeAvance <= 80)
                    webProgressBar.ProgressBarStyle = "progress-bar-green";
                else if (porcentajeAvance > 80 && porcentajeAvance <= 100)
                    webProgressBar.ProgressBarStyle = "progress-bar-yellow";
                else
                    webProgressBar.ProgressBarStyle = "progress-bar-red";

                // The cast needs fecha_activacion to hold a DateTime; a DBNull throws
                // InvalidCastException. In a custom format the "/" is replaced by the current
                // culture's date separator. So 5 March 2011 shows as 05/03/2011 only where that
                // separator is "/".
                lblActivationDate.Text = ((DateTime)VacancyInformationSource.Rows[0]["fecha_activacion"]).ToString("dd/MM/yyyy");
                // fecha_meta has the same rules: it must hold a DateTime, and the separator
                // follows the current culture.
                lblEndDate.Text = ((DateTime)VacancyInformationSource.Rows[0]["fecha_meta"]).ToString("dd/MM/yyyy");
                lblCandidatesTotal.Text = VacancyInformationSource.Rows[0]["total_candidatos"].ToString();
                lblContractedCandidates.Text = VacancyInformationSource.Rows[0]["candidatos_contratados"].ToString();
                lblDiscardedCandidates.Text = VacancyInformationSource.Rows[0]["candidatos_descartados"].ToString();
                lblInProcessCandidates.Text = VacancyInformationSource.Rows[0]["candidatos_en_proceso"].ToString();
                lblPendingCandidates.Text = VacancyInformationSource.Rows[0]["candidatos_en_bolsa"].ToString();

                //Página 3: Configuración de la vacante
                if (!chkFastTracking.Checked)
                {
                    //Entonces si se busca información del reclutador y del jefe de vacante
                    pnlRecruiters.Visible = true;
                    // Normal tracking shows the recruiters panel and hides the candidates
                    // shortcut. It then asks for the recruiters and for the interviewers already
                    // assigned. Each search runs only if a handler is subscribed.
                    hplCandidatesPage.Visible = false;

                    if (SearchRecruiters != null)
                        SearchRecruiters();

                    if (SearchInterviewersHeads != null)
                            SearchInterviewersHeads();
                }
                else
                {
                    //Se esconde el panel que contiene la información del reclutador y se activa el acceso directo a los candidatos
                    pnlRecruiters.Visible = false;
                    hplCandidatesPage.Visible = true;
                    // Fast tracking links straight to the candidates page. The query names are
                    // VacantID and RecruiterID, and RecruiterID carries the signed-in user's
                    // Id_Persona rather than hdfRecruiterID. For example, vacancy 15 and person
                    // 200 give Candidates.aspx?VacantID=15&RecruiterID=200 under
                    // ~/ProcessTracking/CandidatesManagement. The HyperLink resolves the "~" when
                    // rendering.
                    hplCandidatesPage.NavigateUrl = "~/ProcessTracking/CandidatesManagement/Candidates.aspx?VacantID="
                                                   + VacancyID.ToString() + "&RecruiterID=" + CurrentIdentity.Id_Persona;
                }

                //Se verifica si el usuario de la sesión es el responsable general de la vacante
                if (VacancyInformationSource.Rows[0]["responsable_general"].ToString().Equals("True"))
                {
                    // The checks compare against the exact strings "True" and "False" that a
                    // boolean column prints. The general responsible always gets the edit button
                    // and an enabled recruiters grid, whatever the other flags say. When no branch
                    // matches, the button and the grid keep the state set in the markup.
                    btnEditInformation.Visible = true;
                    dtgRecruiters.Enabled = true;
                }
                else if (VacancyInformationSource.Rows[0]["jefe_vacante"].ToString().Equals("True")
                    && VacancyInformationSource.Rows[0]["responsable_general"].ToString().Equals("False")
                    && VacancyInformationSource.Rows[0]["id_reclutador"].ToString().Equals("0"))
                {
                    // A vacancy head who is not the general responsible, on a vacancy whose
                    // id_reclutador is "0", gets no edit button. The recruiters grid is disabled
                    // and drawn in grey.
                    btnEditInformation.Visible = false;
                    dtgRecruiters.Enabled = false;
                    dtgRecruiters.ForeColor = Color.Gray;
                    foreach (Control objCtrl in dtgRecruiters.Controls)
                    {
                        dtgRecruiters.Enabled = false;
                    }
                }
                else if (VacancyInformationSource.Rows[0]["jefe_vacante"].ToString().Equals("True")
                    && VacancyInformationSource.Rows[0]["responsable_general"].ToString().Equals("False")
                    && !VacancyInformationSource.Rows[0]["id_reclutador"].ToString().Equals("0"))
                {
                    // The same head on a vacancy whose recruiter id is anything other than "0"
                    // still cannot edit, but keeps the recruiters grid enabled.
                    btnEditInformation.Visible = false;
                    dtgRecruiters.Enabled = true;
                }

                // Status ids "3" and "4" are compared as text. They disable the edit button after
                // its visibility was decided, so the button can still be shown but not clicked.
                if (VacancyInformationSource.Rows[0]["id_estatus"].ToString().Equals("4") ||
                    VacancyInformationSource.Rows[0]["id_estatus"].ToString().Equals("3"))
                    btnEditInformation.Enabled = false;

                // id_requisicion is tested against DBNull before parsing, because a null prints as
                // an empty string that int.Parse rejects. Without a requisition the link is hidden
                // and the requisition control is never loaded.
                if (VacancyInformationSource.Rows[0]["id_requisicion"] != DBNull.Value)
                {
                    ctrlRequisition.RequisitionID = int.Parse(VacancyInformationSource.Rows[0]["id_requisicion"].ToString());
                    ctrlRequisition.LoadRequisition();
                }
                else
                    lnkRequisition.Visible = false;

                // ShowInterview is checked for both tracking types, so it can hide the
                // interviewers panel on fast and normal vacancies alike.
                if (!ShowInterview)
                    pnlEntrevistadores.Visible = false;
            }
        }

        /// <summary>
        /// Método encargado de mostrar / esconder controles por tipo de seguimiento
        /// </summary>
        /// <param name="isFastTracking">Indica si el seguimiento de la vacante es rápido</param>
        private void ShowFullControls(bool isFastTracking)
        {
            // Fast tracking hides the vacancy head and the three workplace counts together with
            // their captions. The labels are still filled afterwards, only not rendered. Both
            // branches set every flag, so calling again with the other value fully restores the
            // layout.
            if (isFastTracking)
            {
                lblVacancyHeadText.Visible = false;
                lblVacancyHead.Visible = false;
                lblAssignedWorkplacesText.Visible = false;
                lblAssignedWorkplaces.Visible = false;
                lblActiveWorkplacesText.Visible = false;
                lblActiveWorkplaces.Visible = false;
                lblBusyWorkplacesText.Visible = false;
                lblBusyWorkplaces.Visible = false;
            }
            else
            {
                lblVacancyHeadText.Visible = true;
                lblVacancyHead.Visible = true;
                lblAssignedWorkplacesText.Visible = true;
                lblAssignedWorkplaces.Visible = true;
                lblActiveWorkplacesText.Visible = true;
                lblActiveWorkplaces.Visible = true;
                lblBusyWorkplacesText.Visible = true;
                lblBusyWorkplaces.Visible = true;
            }
        }

        /// <summary>
        /// Busca que el jefe de vacante ya esté en el control de lista de selección, en caso de que no sea así
        /// muestra todos los empleados de la unidad administrativa del jefe de vacante.
        /// </summary>
        /// <param name="headID">Identificador del jefe de vacante actual</param>
        private void SearchCurrentVacancyHead(string headID)
        {
            //Se recorre el dropdown buscando el jefe de vacante actual
            bool isInList = false;

            // This is the first pass over the list as it was last bound. The id from
            // hdfVacancyHeadID is compared as text, so "07" would not match an item valued "7".
            foreach (ListItem objItem in ddlVacancyHead.Items)
            {
                if (objItem.Value.Equals(headID))
                {
                    isInList = true;
                    break;
                }
            }

            //En caso de no haberse encontrado se le indica al
            //control que muestre todos los empleados de la unidad administrativa
            if (!isInList)
            {
                if (SearchVacancyHeads != null)
                {
                    // The checkbox is set before the search is raised, so AllVacancyHeads already
                    // reports the widened scope when the handler runs. It also stays checked on
                    // screen. If no handler is attached, the checkbox is left alone and the second
                    // pass scans the same items as the first.
                    chkAllVacancyHead.Checked = true;
                    SearchVacancyHeads();
                }

                // This is the second pass over the refreshed list. SelectedValue is assigned below
                // only when the id was found, because ListControl throws
                // ArgumentOutOfRangeException when a value missing from a filled list is assigned.
                // If the id is still missing, the previous selection stays.
                foreach (ListItem objItem in ddlVacancyHead.Items)
                {
                    if (objItem.Value.Equals(headID))
                    {
                        isInList = true;
                        break;
                    }
                }
            }

            //Finalmente se selecciona en el control el valor deseado
            if (isInList)
                ddlVacancyHead.SelectedValue = headID;
        }

        /// <summary>
        /// Busca que el responsable general ya esté en el control de lista de selección, en caso de que no sea así
        /// muestra todos los empleados de la unidad administrativa del responsable general.
        /// </summary>
        /// <param name="responsibleID">Identificador del responsable general actual</param>
        private void SearchCurrentGeneralResponsibles(string responsibleID)
        {
            //Se recorre el dropdown buscando el responsable general actual
            bool isInList = false;

            foreach (ListItem objItem in ddlGeneralResponsible.Items)
            {
                if (objItem.Value.Equals(responsibleID))
                {
                    isInList = true;
                    break;
                }
            }

            //En caso de no haberse encontrado se le indica al
            //control que muestre todos los empleados de la unidad administrativa
            if (!isInList)
            {
                if (SearchGeneralResponsibles != null)
                {
                    // As with the vacancy head, the checkbox is set first so that AllResponsibles
                    // reports the widened scope while SearchGeneralResponsibles runs. With no
                    // handler the second pass repeats the first.
                    chkAllResponsibles.Checked = true;
                    SearchGeneralResponsibles();
                }

                // This second pass guards the same ArgumentOutOfRangeException as the head search.
                // An id that is still absent leaves the current selection as it is.
                foreach (ListItem objItem in ddlGeneralResponsible.Items)
                {
                    if (objItem.Value.Equals(responsibleID))
                    {
                        isInList = true;
                        break;
                    }
                }
            }

            //Finalmente se selecciona en el control el valor deseado
            if (isInList)
                ddlGeneralResponsible.SelectedValue = responsibleID;
        }

        #endregion

        #region Eventos de los controles

        /// <summary>
        /// Evento Load de la página
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // ConfigurePage runs only on the first request. It copies the VacancyID query value
            // into hdfVacancyID, and every later postback reads the id from that hidden field
            // instead of the query string. A missing VacancyID throws when ToString is called on
            // null. A non-numeric one makes the VacancyID property throw later.
            if (!IsPostBack)
                ConfigurePage();

            //Se invoca el método de inicialización del presentador
            objPresenter = new VacancyInformationPresenter(this, IsPostBack);
            // The presenter is rebuilt on every request, first load and postback alike, because
            // the page instance and the subscriptions to its events do not outlive a request.
            // Every event this page raises stays null unless something subscribes during the
            // current request. LoadVacancyInformation is called only after Initialize.
            objPresenter.Initialize();

            //Se cargan los datos iniciales
            if (!IsPostBack)
                LoadVacancyInformation();
        }

        /// <summary>
        /// Evento que desencadena la búsqueda de los responsables generales
        /// </summary>
        protected void chkAllResponsibles_CheckedChanged(object sender, EventArgs e)
        {
            if (SearchGeneralResponsibles != null)
                SearchGeneralResponsibles();
        }

        /// <summary>
        /// Evento que desencadena la búsqueda de los jefes de vacante
        /// </summary>
        protected void chkAllVacancyHead_CheckedChanged(object sender, EventArgs e)
        {
            // Each toggle re-raises the search so the list follows the checkbox. Unlike
            // SearchCurrentVacancyHead, this does not restore the previous selection afterwards.
            if (SearchVacancyHeads != null)
                SearchVacancyHeads();
        }

        /// <summary>
        /// Evento que invoca el método para poder editar los datos de las vacantes
        /// </summary>
        protected void btnEditInformation_Click(object sender, EventArgs e)
        {
            // In fast tracking the head selector is neither refreshed nor shown. VacancyHeadID
            // then returns null only if ddlVacancyHead has no items; otherwise it returns whatever
            // item is selected there.
            if (chkFastTracking.Checked)
            {
                pnlVacancyHead.Visible = false;
            }
            else
            {
                // The list of heads is refreshed before SearchCurrentVacancyHead scans it. The
                // current head is looked for in fresh data first, and the search is widened to the
                // whole administrative unit only if the head is absent.
                if (SearchVacancyHeads != null)
                    SearchVacancyHeads();

                //Se busca entre los valores del listado para seleccionar el jefe de vacante por default.
                SearchCurrentVacancyHead(hdfVacancyHeadID.Value);

                //Se muestra el control para que el usuario pueda añadir o eliminar jefes de vacante
                lblVacancyHead.Visible = false;
                pnlVacancyHead.Visible = true;
            }

            //Se muestran los elementos para agregar/borrar entrevistadores
            if (SearchInterviewers != null)
                SearchInterviewers();

            pnlInterviewers.Visible = true;
            // Column 2 of dtgInterviewers is made visible only in edit mode. The index is tied to
            // the column order in the markup.
            dtgInterviewers.Columns[2].Visible = true;

            //Se habilita la caja de texto para que el usuario pueda escribir el alias de la vacante
            txtAlias.Text = lblVacancyAlias.Text;
            // The textbox starts from the label text, so saving without typing keeps the alias.
            // VacancyAlias returns it trimmed.
            txtAlias.Visible = true;
            lblVacancyAlias.Visible = false;

            //Se busca entre los valores del listado para seleccionar el responsable de la vacante por default.
            if (SearchGeneralResponsibles != null)
                SearchGeneralResponsibles();

            //Se busca entre los valores del listado para seleccionar el responsable de la vacante por default.
            SearchCurrentGeneralResponsibles(hdfGeneralResponsibleID.Value);

            //Se muestra el control para que el usuario pueda editar
            lblGeneralResponsible.Visible = false;
            pnlGeneralResponsible.Visible = true;

            //Se muestra el control para que el usuario pueda cambiar el estatus de la vacante
            lblStatus.Visible = false;
            ddlStatus.Visible = true;
            // hdfStatusID must match a value already bound in ddlStatus. ListControl throws
            // ArgumentOutOfRangeException when a value missing from a filled list is assigned.
            ddlStatus.SelectedValue = hdfStatusID.Value;

            //Se esconde el botón de edición y de guardado
            btnEditInformation.Visible = false;
            // Edit mode ends either through the reload after saving or through
            // btnCancelEdition_Click, which reverses each visibility change made here.
            btnSaveVacancy.Visible = true;
            btnCancelEdition.Visible = true;
        }

        /// <summary>
        /// Evento que invoca el método para poder guardar los datos de las vacantes
        /// </summary>
        protected void btnSaveVacancy_Click(object sender, EventArgs e)
        {
            if (SaveHandler != null)
                SaveHandler();
            // The message and redirect script is queued after SaveHandler returns. Setting
            // window.location issues a new GET, so Page_Load takes the first-request path and
            // reloads every label and hidden field from fresh data.
            ExecuteScriptInUpdatePanel("ShowMessage('La vacante ha sido actualizada.'); window.location='VacancyInformation.aspx?VacancyID=" + VacancyID.ToString() + "'");
        }

        /// <summary>
        /// Evento que invoca el método para cancelar la edición de las vacantes
        /// </summary>
        protected void btnCancelEdition_Click(object sender, EventArgs e)
        {
            //Se selecciona el valor readonly del jefe de vacante
            chkAllVacancyHead.Checked = false;
            // Cancel unchecks both "all" boxes so the next edit starts again from the narrower
            // lists. It also shows again every label that the edit button hid.
            pnlVacancyHead.Visible = false;
            lblVacancyHead.Visible = true;

            //Se selecciona el valor readonly del nombre de la vacante
            txtAlias.Visible = false;
            lblVacancyAlias.Visible = true;

            //Se selecciona el valor readonly del responsable de la vacante
            lblGeneralResponsible.Visible = true;
            chkAllResponsibles.Checked = false;
            pnlGeneralResponsible.Visible = false;

            //Se selecciona el valor readonly del status de la vacante
            lblStatus.Visible = true;
            ddlStatus.Visible = false;

            //Se muestra el botón de edición y se esconden los botones de guardado y cancelación
            btnEditInformation.Visible = true;
            btnSaveVacancy.Visible = false;
            // Interviewers added or removed while editing live only in the session table. The
            // search below brings back the assigned interviewers, and the session copy changes
            // only when its result is bound through InterviewersInformationBind.
            btnCancelEdition.Visible = false;

            //Se esconden los elementos para agregar/borrar entrevistadores
            pnlInterviewers.Visible = false;

            //Se vuelven a cargar los entrevistadores
            if (SearchInterviewersHeads != null)
                SearchInterviewersHeads();
        }

        /// <summary>
        /// Evento RowDataBound del control dtgRecruiters. Actualiza los componentes WebUserControl
        /// WebProgressBar de cada fila, con los datos de porcentaje de días
        /// </summary>
        protected void dtgRecruiters_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // Header, footer and pager rows carry no DataItem, so only data rows are read. Each
            // row needs id_reclutador, id_vacante, porcentaje_avance, total_dias and
            // dias_transcurridos. A missing column makes DataBinder.Eval throw, and a null
            // porcentaje_avance makes double.Parse throw.
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                string recruiterID = DataBinder.Eval(e.Row.DataItem, "id_reclutador").ToString();
                string vacancyID = DataBinder.Eval(e.Row.DataItem, "id_vacante").ToString();
                // The value goes through ToString and back through double.Parse, both under the
                // current culture, so a numeric column round-trips even where the decimal mark is
                // a comma.
                double percentage = double.Parse(DataBinder.Eval(e.Row.DataItem, "porcentaje_avance").ToString());
                string totalDays = DataBinder.Eval(e.Row.DataItem, "total_dias").ToString();
                string currentDays = DataBinder.Eval(e.Row.DataItem, "dias_transcurridos").ToString();
                //Se accesa a los controles de la pantalla para actualizar el ProgressBar
                WebProgressBar objWebProgressBar = (WebProgressBar)e.Row.FindControl("webProgressBar");

                // A row template without a control named "webProgressBar" is left untouched
                // instead of failing.
                if (objWebProgressBar != null)
                {
                    objWebProgressBar.ProgressPercentage = percentage;

                    // The value "-1" in dias_transcurridos is tested before any percentage band.
                    // It always paints the bar red and shows "No Calculado", whatever
                    // porcentaje_avance holds. Otherwise the text is elapsed over total days: 12
                    // of 30 days at 40 percent gives a green bar labelled "12 / 30".
                    if (currentDays == "-1")
                        objWebProgressBar.ProgressBarStyle = "progress-bar-red";
                    else if (percentage >= 0 && percentage <= 80)
                        objWebProgressBar.ProgressBarStyle = "progress-bar-green";
                    else if (percentage > 80 && percentage <= 100)
                        objWebProgressBar.ProgressBarStyle = "progress-bar-yellow";
                    else
                        objWebProgressBar.ProgressBarStyle = "progress-bar-red";

                    objWebProgressBar.ProgressBarText = currentDays == "-1" ? "No Calculado" : currentDays + " / " + totalDays;
                }
            }
        }

        /// <summary>
        /// Evento que invoca el método para añadir un nuevo entrevistador en el control de lista.
        /// </summary>
        protected void btnAddInterviewer_Click(object sender, EventArgs e)
        {
            //Se valida que se haya seleccionado un entrevistador del DropDown
            if (ddlInterviewers.SelectedIndex == 0)
            {
                // Index 0 is treated as no selection. InterviewersBind is the only binder here
                // that passes SelectionOptions.Seleccione.
                ExecuteScriptInUpdatePanel("ShowMessage('Seleccione un entrevistador.');");
                return;
            }

            // InterviewersDataSource must already be in session, written there by
            // InterviewersInformationBind; calling Copy on a null table throws. Ids already
            // present are rejected, so this button never adds the same interviewer twice.
            if (!VerifyExistingElements(ddlInterviewers.SelectedValue, VacancyElements.Interviewers))
            {
                // The new row is built on a copy, and its values are given by position. The
                // session table's columns must therefore be the id, the name and a boolean, in
                // that order, and the DataTable converts the id text to the column type. This
                // local hides the field of the same name.
                DataTable objDataSource = InterviewersDataSource.Copy();

                //Se añade un nuevo elemento al datasource del control de lista
                objDataSource.Rows.Add(ddlInterviewers.SelectedValue, ddlInterviewers.SelectedItem.Text, true);

                //Se vuelve a guardar en la sesión el datasource actualizado
                InterviewersDataSource = objDataSource.Copy();

                //Se refresca el control de lista
                InterviewersInformationBind(InterviewersDataSource);
            }
            else
                ExecuteScriptInUpdatePanel("ShowMessage('El entrevistador seleccionado ya existe');");
        }

        /// <summary>
        /// Método que verifica que el entrevistador o reclutador ya se encuentren en el control de lista.
        /// </summary>
        /// <param name="elementID">Identificador del elemento a agregar en la lista.</param>
        /// <param name="vacancyElement">Elemento de la interfaz de la vacante</param>
        /// <returns>Verdadero si el elemento ya existe en la lista del control. De lo contrario falso</returns>
        private bool VerifyExistingElements(string elementID, VacancyElements vacancyElement)
        {
            // The result is true only when the id is already in the interviewers table. The
            // recruiter case always returns false, since a vacancy has a single recruiter.
            bool result = false;

            switch (vacancyElement)
            {
                case VacancyElements.Recruiters:
                    //Sólo puede haber un reclutador. No se necesita verificar su existencia.
                    break;

                case VacancyElements.Interviewers:
                    DataTable objInterviewersDataSource = InterviewersDataSource.Copy();

                    //Se verifica si el elemento ya existe en la lista
                    foreach (DataRow objItem in objInterviewersDataSource.Rows)
                    {
                        // Column 0 holds the interviewer id and is compared as text with the
                        // dropdown value. The copy is only read here.
                        if (objItem[0].ToString() == elementID)
                        {
                            result = true;
                            break;
                        }
                    }

                    break;
            }

            return result;
        }

        /// <summary>
        /// Evento que desencadena la ejecución de los métodos de agregar/eliminar un nuevo entrevistador o reclutador del 
        /// control de lista respectivo.
        /// </summary>
        /// <param name="sender">Objeto que desencadena el envento</param>
        /// <param name="e">Datos del comando aplicado</param>
        protected void OnCommand(object sender, CommandEventArgs e)
        {
            switch (e.CommandName)
            {
                case "DELETE_INTERVIEWER":
                    {
                        //Se manda llamar el método para saber si se puede eliminar el entrevistador (si no tiene eventos asoaciados)

                        Entrevistador = int.Parse(e.CommandArgument.ToString());
                        // Entrevistador is written to the hidden field before the event is raised,
                        // because InterviewerCanBeDeleted reads it back to find the row to drop. A
                        // CommandArgument that is not an integer throws in int.Parse before
                        // anything is raised. With no handler attached, nothing is removed and no
                        // message is shown.
                        if (InterviewerCanBeDeletedEvent != null)
                            InterviewerCanBeDeletedEvent();
                       
                        break;
                    }
            }
        }

        /// <summary>
        /// Evento que muestra un mensaje si el entrevistador no puede ser eliminado
        /// </summary>
        /// <param name="SePuedeBorrar"></param>
        public void InterviewerCanBeDeleted(bool SePuedeBorrar)
        {
            // When the answer is false, the session table is left untouched and only the message
            // is shown.
            if (!SePuedeBorrar)
                ExecuteScriptInUpdatePanel("ShowMessage('El entrevistador no puede ser removido, tiene entrevistas asignadas.');");
            else
            {
                // A copy is edited and written back, so the table in session is replaced rather
                // than changed in place.
                DataTable objInterviewersDataSource = InterviewersDataSource.Copy();

                //Se verifica el elemento a eliminar de la lista por medio de su ID
                foreach (DataRow objItem in objInterviewersDataSource.Rows)
                {
                    // The id to drop is the one OnCommand stored in hdnEntrevistador. It is
                    // compared as text with column 0.
                    if (objItem[0].ToString() == Entrevistador.ToString())
                    {
                        // The row is removed from the copy taken above, and the loop stops right
                        // away. Changing a DataRowCollection while foreach walks it makes the next
                        // step of the enumeration throw InvalidOperationException. Only the first
                        // row whose id matches is removed.
                        objInterviewersDataSource.Rows.Remove(objItem);
                        break;
                    }
                }

                //Se vuelve a guardar en la sesión el datasource actualizado
                InterviewersDataSource = objInterviewersDataSource.Copy();
                //Se refresca el control de lista
                InterviewersInformationBind(InterviewersDataSource);
            }
        }
      

        #endregion


        #region Implementación de métodos, propiedades y eventos de la interfaz IVacancyInformationView

        /// <summary>
        /// Evento encargado de guardar los datos de la vacante
        /// </summary>
        public event VacancySaveHandler SaveHandler;

        /// <summary>
        /// Evento que desencadena la búsqueda de los reclutadores bajo la unidad administrativa
        /// </summary>
        public event VacancySearchHandler SearchRecruiters;
        /// <summary>
        /// Evento que desencadena la búsqueda de los responsables generales bajo la unidad administrativa
        /// </summary>
        public event VacancySearchHandler SearchGeneralResponsibles;

        /// <summary>
        /// Evento que desencadena la búsqueda de los jefes de vacante bajo la unidad administrativa
        /// </summary>
        public event VacancySearchHandler SearchVacancyHeads;

         /// <summary>
        /// Evento que desencadena la búsqueda de los entrevistadores asignados a la vacante
        /// </summary>
        public event VacancySearchHandler SearchInterviewersHeads;

        /// <summary>
        /// Evento que desencadena la búsqueda los entrevistadores validos para la unidad administrativa
        /// </summary>
        public event VacancySearchHandler SearchInterviewers; 

            /// <summary>
        /// Propiedad que guarda el alias (nombre) de la vacante
        /// </summary>
        public string VacancyAlias
        {
            get
            {
                // The alias is trimmed, so one made only of spaces reaches the presenter as an
                // empty string.
                return txtAlias.Text.Trim();
            }
        }

        /// <summary>
        /// Propiedad que guarda el identificador del estatus actual de la vacante
        /// </summary>
        public int VacancyStatusID
        {
            get
            {
                // An empty or non-numeric selected value throws FormatException, so the status
                // list must carry numeric values.
                return int.Parse(ddlStatus.SelectedValue);
            }
        }

        /// <summary>
        /// Propiedad que guarda el identificador de la vacante en sesión
        /// </summary>
        public int VacancyID
        {
            get
            {
                // The id is read from the hidden field filled on the first request, so it works on
                // postbacks without the query string. On a fresh request before ConfigurePage has
                // run, the field is empty and this throws.
                return int.Parse(hdfVacancyID.Value);
            }
        }

        /// <summary>
        /// Propiedad que guarda el identificador del jefe de la vacante
        /// </summary>
        public int? VacancyHeadID
        {
            get
            {
                // The result is null only when the heads list is empty. With items present, the
                // selected value must be numeric or int.Parse throws.
                if (ddlVacancyHead.Items.Count > 0)
                    return int.Parse(ddlVacancyHead.SelectedValue);
                else
                    return null;
            }
        }

        /// <summary>
        /// Propiedad que guarda el identificador del responsable de la vacante
        /// </summary>
        public int GeneralResponsibleID
        {
            get
            {
                // Unlike VacancyHeadID, this has no empty-list case: an empty
                // ddlGeneralResponsible yields an empty SelectedValue, which throws.
                return int.Parse(ddlGeneralResponsible.SelectedValue);
            }
        }

        /// <summary>
        /// Propiedad que guarda el identificador del puesto de la vacante
        /// </summary>
        public int JobPositionID
        {
            get
            {
                return int.Parse(hdfJobPositionID.Value);
            }
        }

        /// <summary>
        /// Propiedad que guarda el identificador del entrevistador seleccionado
        /// </summary>
        public int Entrevistador
        {
            // The field is empty until OnCommand stores an id, so reading it before then throws
            // FormatException.
            get { return int.Parse(hdnEntrevistador.Value); }
            set { hdnEntrevistador.Value = value.ToString(); }
        }

        /// <summary>
        /// Propiedad que guarda el datasource de los datos de la vacante
        /// </summary>
        public DataTable VacancyInformationSource
        {
            get
            {
                // The field does not survive postbacks and must be assigned again in each request
                // that reads it.
                return objDataSource;
            }
            set
            {
                objDataSource = value;
            }
        }

        /// <summary>
        /// Propiedad que indica si la búsqueda de jefe de vacante es por unidad administrativa predefinida o
        /// toda la organización.
        /// </summary>
        public bool AllVacancyHeads
        {
            get
            {
                // This reports the checkbox, which SearchCurrentVacancyHead sets to true before
                // raising SearchVacancyHeads.
                return chkAllVacancyHead.Checked;
            }
        }

        /// <summary>
        /// Propiedad que indica si la búsqueda de los responsables generales es por unidad administrativa predefinida o
        /// toda la organización.
        /// </summary>
        public bool AllResponsibles
        {
            get
            {
                // This reports the checkbox, which SearchCurrentGeneralResponsibles sets to true
                // before raising SearchGeneralResponsibles.
                return chkAllResponsibles.Checked;
            }
        }

        /// <summary>
        /// Método encargado de cargar los entrevistadores en el dropdown
        /// </summary>
        /// <param name="data">El datasource con los valores a mostrar</param>
        public void InterviewersBind(Dictionary<string, string> data)
        {
            // Only this list is bound with SelectionOptions.Seleccione. btnAddInterviewer_Click
            // treats index 0 as no interviewer chosen.
            SetDictionaryInList(ddlInterviewers, data, SelectionOptions.Seleccione);
        }

        /// <summary>
        /// Método encargado de llamar a la utilidad de configuración del datasource
        /// </summary>
        /// <param name="listControl">El control de lista al cuál se le asignará datasource</param>
        /// <param name="dictionary">El datasource en sí</param>
        /// <param name="option">Opción de selección (puede ser seleccione, Id-Seleccione, etc)</param>
        public void SetDictionaryInList(ListControl listControl, Dictionary<string, string> dictionary, SelectionOptions option)
        {
            UIUtils.SetDictionaryInList(listControl, dictionary, option);
        }

        /// <summary>
        /// Método encargado de cargar los jefes de vacante en el dropdown
        /// </summary>
        /// <param name="data">El datasource con los valores a mostrar</param>
        public void VacancyHeadsBind(Dictionary<string, string> data)
        {
            SetDictionaryInList(ddlVacancyHead, data);
        }

        /// <summary>
        /// Método encargado de cargar los estatus que tienen la vacante en el dropdown
        /// </summary>
        /// <param name="data">El datasource con los valores a mostrar</param>
        public void VacancyStatusBind(Dictionary<string, string> data)
        {
            SetDictionaryInList(ddlStatus, data);
        }

        /// <summary>
        /// Método encargado de cargar los responsables generales en el dropdown
        /// </summary>
        /// <param name="data">El datasource con los valores a mostrar</param>
        public void GeneralResponsiblesBind(Dictionary<string, string> data)
        {
            SetDictionaryInList(ddlGeneralResponsible, data);
        }

        /// <summary>
        /// Método encargado de cargar la información de los reclutadores
        /// </summary>
        /// <param name="data">El datasource con los valores a mostrar</param>
        public void RecruitersInformationBind(object data)
        {
            dtgRecruiters.DataSource = data;
            // Each DataBind raises dtgRecruiters_RowDataBound once per row, which styles each
            // recruiter's progress bar.
            dtgRecruiters.DataBind();
        }

        /// <summary>
        /// Método encargado de cargar la información de los Entrevistadores
        /// </summary>
        /// <param name="data">El datasource con los valores a mostrar</param>
        public void InterviewersInformationBind(DataTable data)
        {
            // Binding also replaces the session table, so whatever dtgInterviewers shows is what
            // later adds, duplicate checks and deletes work from. The same DataTable instance is
            // stored, not a copy.
            dtgInterviewers.DataSource = data;
            dtgInterviewers.DataBind();

            //Se guarda en sesión el datasource de los entrevistadores seleccionados al momento
            InterviewersDataSource = data;
        }

        /// <summary>
        /// Propiedad que indica si la búsqueda de los entrevistadores es por unidad administrativa predefinida o
        /// toda la organización.
        /// </summary>
        public bool AllInterviewers
        {
            get
            {
                return chkAllInterviewers.Checked;
            }
        }

         /// <summary>
        /// Evento que desencadena la búsqueda los entrevistadores validos para la unidad administrativa
        /// </summary>
        protected void chkAllInterviewers_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling refreshes the interviewer choices only. Rows already in dtgInterviewers and
            // in the session table are kept.
            if (SearchInterviewers != null)
                SearchInterviewers();
        }

        /// <summary>
        /// Propiedad que guarda el datasource de los entrevistadores del control de lista. Se almacena en sesión.
        /// </summary>
        public DataTable InterviewersDataSource
        {
            get
            {
                // The stored value is cast straight to DataTable, so anything else kept under this
                // key throws InvalidCastException.
                return (DataTable)GetSessionValue(INTERVIEWERS_DATA_SOURCE);
            }
            set
            {
                AddSessionValue(INTERVIEWERS_DATA_SOURCE, value);
            }
        }

        /// <summary>
        /// Evento que desencadena la búsqueda de los entrevistadores para eliminarlo.
        /// </summary>
        public event VacancySearchHandler InterviewerCanBeDeletedEvent;
        #endregion
    }
}

namespace DORBETRA.Olympus.Application.ProcessTracking
{
    /* Código generado por el Diseñador Web Forms. */
    public partial class VacancyInformation
    {
        
        /// <summary>
        /// lblPageTitle control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblPageTitle;
        
        /// <summary>
        /// lnkRequisition control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.LinkButton lnkRequisition;
        
        /// <summary>
        /// pnlRequisition control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel pnlRequisition;
        
        /// <summary>
        /// ctrlRequisition control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::DORBETRA.Olympus.Application.Resources.UIControls.RequisitionControl ctrlRequisition;
        
        /// <summary>
        /// btnCloseRequisition control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button btnCloseRequisition;
        
        /// <summary>
        /// modRequisition control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::AjaxControlToolkit.ModalPopupExtender modRequisition;
        
        /// <summary>
        /// udpInformation control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.UpdatePanel udpInformation;
        
        /// <summary>
        /// btnEditInformation control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.ImageButton btnEditInformation;
        
        /// <summary>
        /// btnSaveVacancy control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.ImageButton btnSaveVacancy;
        
        /// <summary>
        /// btnCancelEdition control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.ImageButton btnCancelEdition;
        
        /// <summary>
        /// lblJobPositionInformationText control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblJobPositionInformationText;
        
        /// <summary>
        /// hdfJobPositionID control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.HiddenField hdfJobPositionID;
        
        /// <summary>
        /// lblJobPositionNameText control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblJobPositionNameText;
        
        /// <summary>
        /// lblJobPositionName control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblJobPositionName;
        
        /// <summary>
        /// lblOrganizationalLevelText control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblOrganizationalLevelText;
        
        /// <summary>
        /// lblOrganizationalLevel control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblOrganizationalLevel;
        
        /// <summary>
        /// lblAdministrativeElementText control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblAdministrativeElementText;
        
        /// <summary>
        /// lblAdministrativeElement control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblAdministrativeElement;
        
        /// <summary>
        /// lblGeneralInformationText control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblGeneralInformationText;
        
        /// <summary>
        /// lblVacancyIDText control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblVacancyIDText;
        
        /// <summary>
        /// lblVacancyID control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblVacancyID;
        
        /// <summary>
        /// hdfVacancyID control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.HiddenField hdfVacancyID;
        
        /// <summary>
        /// chkFastTracking control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.CheckBox chkFastTracking;
        
        /// <summary>
        /// lblVacancyAliasText control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblVacancyAliasText;
        
        /// <summary>
        /// lblVacancyAlias control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblVacancyAlias;
        
        /// <summary>
        /// txtAlias control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txtAlias;
        
        /// <summary>
        /// lblStatusText control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblStatusText;
        
        /// <summary>
        /// hdfStatusID control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.HiddenField hdfStatusID;
        
        /// <summary>
        /// lblStatus control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblStatus;
        
        /// <summary>
        /// ddlStatus control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.DropDownList ddlStatus;
        
        /// <summary>
        /// rfvStatus control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvStatus;
        
        /// <summary>
        /// lblGeneralResponsibleText control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblGeneralResponsibleText;
        
        /// <summary>
        /// hdfRecruiterID control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.HiddenField hdfRecruiterID;
        
        /// <summary>
        /// hdfGeneralResponsibleID control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.HiddenField hdfGeneralResponsibleID;
        
        /// <summary>
        /// lblGeneralResponsible control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblGeneralResponsible;
        
        /// <summary>
        /// pnlGeneralResponsible control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel pnlGeneralResponsible;
        
        /// <summary>
        /// udpGeneralResponsible control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.UpdatePanel udpGeneralResponsible;
        
        /// <summary>
        /// ddlGeneralResponsible control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.DropDownList ddlGeneralResponsible;
        
        /// <summary>
        /// chkAllResponsibles control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.CheckBox chkAllResponsibles;
        
        /// <summary>
        /// rfvGeneralResponsible control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvGeneralResponsible;
        
        /// <summary>
        /// lblVacancyHeadText control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblVacancyHeadText;
        
        /// <summary>
        /// hdfVacancyHeadID control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.HiddenField hdfVacancyHeadID;
        
        /// <summary>
        /// lblVacancyHead control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblVacancyHead;
        
        /// <summary>
        /// pnlVacancyHead control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel pnlVacancyHead;
        
        /// <summary>
        /// udpVacancyHead control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.UpdatePanel udpVacancyHead;
        
        /// <summary>
        /// ddlVacancyHead control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.DropDownList ddlVacancyHead;
        
        /// <summary>
        /// chkAllVacancyHead control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.CheckBox chkAllVacancyHead;
        
        /// <summary>
        /// rfvVacancyHead control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvVacancyHead;
        
        /// <summary>
        /// lblAssignedWorkplacesText control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblAssignedWorkplacesText;
        
        /// <summary>
        /// lblAssignedWorkplaces control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblAssignedWorkplaces;
        
        /// <summary>
        /// lblActiveWorkplacesText control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblActiveWorkplacesText;
        
        /// <summary>
        /// lblActiveWorkplaces control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblActiveWorkplaces;
        
        /// <summary>
        /// lblBusyWorkplacesText control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblBusyWorkplacesText;
        
        /// <summary>
        /// lblBusyWorkplaces control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblBusyWorkplaces;
        
        /// <summary>
        /// lblCalendarInformation control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblCalendarInformation;
        
        /// <summary>
        /// lblProgressAdvantageText control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblProgressAdvantageText;
        
        /// <summary>
        /// webProgressBar control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::DORBETRA.Olympus.Application.Resources.UIControls.WebProgressBar webProgressBar;
        
        /// <summary>
        /// lblTotalDaysText control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblTotalDaysText;
        
        /// <summary>
        /// lblTotalDays control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblTotalDays;
        
        /// <summary>
        /// lblActivationDateText control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblActivationDateText;
        
        /// <summary>
        /// lblActivationDate control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblActivationDate;
        
        /// <summary>
        /// lblCurrentDaysText control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblCurrentDaysText;
        
        /// <summary>
        /// lblCurrentDays control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblCurrentDays;
        
        /// <summary>
        /// lblEndDateText control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblEndDateText;
        
        /// <summary>
        /// lblEndDate control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblEndDate;
        
        /// <summary>
        /// lblExcedentDaysText control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblExcedentDaysText;
        
        /// <summary>
        /// lblExcedentDays control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblExcedentDays;
        
        /// <summary>
        /// lblCandidatesText control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblCandidatesText;
        
        /// <summary>
        /// lblCandidatesTotal control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblCandidatesTotal;
        
        /// <summary>
        /// lblInProcessCandidates control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblInProcessCandidates;
        
        /// <summary>
        /// lblContractedCandidates control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblContractedCandidates;
        
        /// <summary>
        /// lblDiscardedCandidates control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblDiscardedCandidates;
        
        /// <summary>
        /// lblPendingCandidates control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblPendingCandidates;
        
        /// <summary>
        /// hplCandidatesPage control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.HyperLink hplCandidatesPage;
        
        /// <summary>
        /// pnlEntrevistadores control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel pnlEntrevistadores;
        
        /// <summary>
        /// Label2 control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label Label2;
        
        /// <summary>
        /// hdnEntrevistador control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.HiddenField hdnEntrevistador;
        
        /// <summary>
        /// pnlInterviewers control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel pnlInterviewers;
        
        /// <summary>
        /// lblStep3_InterviewerNameText control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblStep3_InterviewerNameText;
        
        /// <summary>
        /// ddlInterviewers control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.DropDownList ddlInterviewers;
        
        /// <summary>
        /// rfvInterviewers control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvInterviewers;
        
        /// <summary>
        /// btnAddInterviewer control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.ImageButton btnAddInterviewer;
        
        /// <summary>
        /// chkAllInterviewers control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.CheckBox chkAllInterviewers;
        
        /// <summary>
        /// dtgInterviewers control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.GridView dtgInterviewers;
        
        /// <summary>
        /// pnlRecruiters control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel pnlRecruiters;
        
        /// <summary>
        /// lblRecruitersText control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lblRecruitersText;
        
        /// <summary>
        /// dtgRecruiters control.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.GridView dtgRecruiters;
    }
}
