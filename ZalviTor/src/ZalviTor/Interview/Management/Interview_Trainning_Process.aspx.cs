/*
 * Runs the interview page where competences are listed, each competence's central questions are
 * shown with expandable follow-up questions, and key elements are graded with one radio button per
 * evidence grade. The class is the view for a presenter that Page_Load creates on every request,
 * and ASP.NET runs postback event handlers after Load, so the presenter exists before any handler
 * runs. Handlers write the chosen ids into hidden fields and raise the view's events. The
 * presenter reads those ids back through the properties and pushes data in through the Get*
 * methods. Hidden fields and session carry state between postbacks.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using SecurityManager.Security;
using DORBETRA.Olympus.Application;
using DORBETRA.Olympus.Views.Interview.Delegates;
using DORBETRA.Olympus.Views.Interview.Interfaces;
using DORBETRA.Olympus.Presenters.Interview;

namespace ZalviTor.Interview.Management
{
    public partial class Interview_Trainning_Process : BasePage, IInterview_Training_Process
    {
        #region Private Members
        /// <summary>
        /// Session key under which the candidate's curriculum bytes are stored by the Curriculum
        /// property.
        /// </summary>
        private const string CURRICULUM = "CURRICULUM_";
        /// <summary>
        /// Rebuilt on every request in Page_Load, because handlers such as btn_SaveValues_Click
        /// call it directly.
        /// </summary>
        private Interview_Training_ProcessPresenter objPresenter;
        #endregion Private Members

        #region Page
        protected void Page_Load(object sender, EventArgs e)
        {
            // Adds a rendered HTML maxlength of 900 characters to each text box; it lives only in
            // the Attributes collection, so the server does not check the length on postback.
            txt_Fortalezas.Attributes.Add("maxlength", "900");
            txt_conclusiones.Attributes.Add("maxlength", "900");
            txt_oportunidades.Attributes.Add("maxlength", "900");

            // The presenter receives this view and the postback flag. Initialize runs before the
            // user control is configured below, so the hidden-field values read next are the ones
            // present after Initialize.
            objPresenter = new Interview_Training_ProcessPresenter(this, IsPostBack);

            objPresenter.Initialize();

            // The ids are passed on as parsed from the hidden fields; each getter returns 0 when
            // its field is empty.
            ucProfessionalInterview.IdModel = this.ModeloID;
            ucProfessionalInterview.PersonaProcesoID = this.PersonaProcesoID;
            ucProfessionalInterview.id_vacancy = this.VacanteID;
            ucProfessionalInterview.interviewer = this.InterviewerID;
            // ROL_CON comes from BasePage; users with that role code do not get the psychometrics
            // button.
            if (CurrentIdentity.Codigo_Rol == ROL_CON)
                btnPsicometria.Visible = false;
        }

        /// <summary>
        /// Stores the clicked competence id in hdn_competence, which id_var_competence reads, then
        /// asks for that competence's central questions and highlights the clicked repeater item.
        /// </summary>
        protected void GridCommand(object sender, CommandEventArgs e)
        {   
            hdn_competence.Value = e.CommandArgument.ToString();

            // When nothing is subscribed, the competence id is still stored but no questions are
            // loaded and the highlight is left unchanged.
            if (GetCentralQuestionEvent != null)
            {
                GetCentralQuestionEvent();

                // Every item is restyled on each click: the matching one gets the highlight colors
                // and all others are reset, so only one competence appears selected.
                foreach (RepeaterItem item in repCompetencesList.Items)
                {
                    if (((HiddenField)item.FindControl("hdnCompetenceID")) != null)
                    {
                        if (((HiddenField)item.FindControl("hdnCompetenceID")).Value.Equals(e.CommandArgument.ToString()))
                        {
                            ((Panel)item.FindControl("pnlCompetenceContainer")).BackColor = System.Drawing.Color.FromName("#1471a0");
                            ((LinkButton)((Panel)item.FindControl("pnlCompetenceContainer")).FindControl("id_1")).ForeColor = System.Drawing.Color.White;
                        }
                        else
                        {
                            ((Panel)item.FindControl("pnlCompetenceContainer")).BackColor = System.Drawing.Color.Transparent;
                            ((LinkButton)((Panel)item.FindControl("pnlCompetenceContainer")).FindControl("id_1")).ForeColor = System.Drawing.Color.FromName("#006699");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Toggles between long and short question text. The button image shows the mode that was
        /// not just chosen, and the central questions are rebound so that dtlEstados_ItemDataBound
        /// applies the new mode.
        /// </summary>
        protected void btn_pregLC_OnClick(object sender, EventArgs e)
        {
            ImageButton myBtn = (ImageButton)sender;

            // Any value other than "True", including an empty field on first use, counts as short
            // mode, so the first click switches to long.
            if (hdn_isPregLargas.Value == bool.TrueString)
            {
                myBtn.ImageUrl = "~/Resources/CSS/images/btn_preguntas_largas.png";
                hdn_isPregLargas.Value = bool.FalseString;
            }
            else
            {
                myBtn.ImageUrl = "~/Resources/CSS/images/btn_preguntas_cortas.png";
                hdn_isPregLargas.Value = bool.TrueString;
            }

            int competenceId = 0;

            // Questions are reloaded only when a competence has already been chosen, that is, when
            // hdn_competence holds an integer; otherwise only the mode and the image change.
            if (GetCentralQuestionEvent != null && int.TryParse(hdn_competence.Value, out competenceId))
            {
                GetCentralQuestionEvent();
            }


        }

        /// <summary>
        /// Saves every graded key element, recalculates the interview results, then opens the
        /// comments panel with cleared strength, opportunity and conclusion boxes.
        /// </summary>
        protected void btn_SaveValues_Click(object sender, EventArgs e)
        {
          

            String com_key_value;
            com_key_value = hdn_competence_key_SetValue.Value;
            int e_id_key_element = 0;
            int e_id_var_competence = 0;
            int e_id_evidence_grade = 0;

            // Entries are separated by '|' and each has three '-' parts: competence id, key
            // element id and radio id. For example, "12-5-rb4|3-7-rb1|" gives competence 12,
            // element 5 and grade 4, then competence 3, element 7 and grade 1.
            string[] com_key_value_collection = com_key_value.Split('|');
            if (com_key_value_collection.Length > 0)
            {
                // Stops one short of the last piece, which is the text after the final '|'; with a
                // trailing '|' that piece is empty.
                for (int i = 0; i < com_key_value_collection.Length - 1; i++)
                {
                    string ar_com_key_value = com_key_value_collection[i];
                    string[] res = ar_com_key_value.Split('-');
                    e_id_var_competence = int.Parse(res[0].ToString());
                    e_id_key_element = int.Parse(res[1].ToString());
                    // Drops the first two characters of the radio id, the "rb" prefix that
                    // GridViewTemplate gives each radio, so "rb4" becomes grade 4.
                    e_id_evidence_grade = int.Parse(res[2].Substring(2));

                    // Writing to these properties puts each value into its hidden field, where the
                    // subscriber reads it during the event. This also replaces hdn_competence with
                    // the competence of the last entry saved.
                    this.id_key_element = e_id_key_element;
                    this.id_var_competence = e_id_var_competence;
                    this.id_evidence_grade = e_id_evidence_grade;

                    // A malformed entry makes int.Parse throw part way through the loop, after the
                    // earlier entries were already raised.
                    if (SaveKeyElementbyCompetenceValue != null)
                        SaveKeyElementbyCompetenceValue();
                }

                // Called after all entries have been saved, so the results cover every grade in
                // this submission.
                objPresenter.CalculateInterviewResults();
                                       
                // Cancelling is no longer offered once grades have been saved.
                bnt_cancel.Visible = false;
                txt_conclusiones.Text = string.Empty;
                txt_Fortalezas.Text = string.Empty;
                txt_oportunidades.Text = string.Empty;

                LoadComments();

               
                // Calls the page's openDivComments script once the partial or full postback has
                // loaded.
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "openDivComments();", true);

                btn_eval.Enabled = false;
            }
            else
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('Error al Guardar');", true);           
        }

        private void LoadComments()
        {
            objPresenter.LoadComments();
        }


        /// <summary>
        /// Metodo que guarda la evaluación de una competencia para una entrevista
        /// </summary>
        protected void bnt_Save_Click(object sender, EventArgs e)
        {

          
            // Uses the same '|'-separated entry format and parsing as btn_SaveValues_Click, but
            // only saves the grades: it does not calculate results, reload comments or change any
            // controls.
            String com_key_value;
            com_key_value = hdn_competence_key_SetValue.Value;
            int e_id_key_element = 0;
            int e_id_var_competence = 0;
            int e_id_evidence_grade = 0;

            string[] com_key_value_collection = com_key_value.Split('|');
            if (com_key_value_collection.Length > 0)
            {
                for (int i = 0; i < com_key_value_collection.Length - 1; i++)
                {
                    string ar_com_key_value = com_key_value_collection[i];
                    string[] res = ar_com_key_value.Split('-');
                    e_id_var_competence = int.Parse(res[0].ToString());
                    e_id_key_element = int.Parse(res[1].ToString());
                    e_id_evidence_grade = int.Parse(res[2].Substring(2));



                    this.id_key_element = e_id_key_element;
                    this.id_var_competence = e_id_var_competence;
                    this.id_evidence_grade = e_id_evidence_grade;


                    if (SaveKeyElementbyCompetenceValue != null)
                    {
                        SaveKeyElementbyCompetenceValue();
                    }

                }
                // The success message is registered whether or not a subscriber handled the save
                // events.
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('Los datos se guardaron exitosamente!');", true);
            }
            else
            {
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('Error al Guardar');", true);
            }

          

        }



        /// <summary>
        /// Metodo que Cambia el estatus de una entrevista a cancelada.
        /// </summary>
        protected void bnt_cancel_Click(object sender, EventArgs e)
        {
            // Raises the cancellation and then sends the browser to the process-tracking
            // dashboard.
            if (Cancel_Interview != null)
            {
                Cancel_Interview();
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('Entrevista Cancelada Correctamente!');", true);
                Response.Redirect("../../ProcessTracking/General/Dashboard_S.aspx");
                btn_eval.Enabled = false;
            }

        }


        /// <summary>
        /// Metodo que guarda los comentarios de la entrevista.
        /// </summary>
        protected void btn_guarda_Click(object sender, EventArgs e)
        {
            // The subscriber reads the trimmed text through Notes, so the box is cleared only
            // after the event returns.
            if (SaveNotesByInterview != null)
            {
                SaveNotesByInterview();
                txt_comentarios.Text = "";
            }

            
        }



        /// <summary>
        /// Saves the strength, opportunity and conclusion texts exposed by Strengths, Opportunities
        /// and Conclussions, then closes the comments panel, passing it the interview id from the
        /// request.
        /// </summary>
        protected void btn_SaveComments_Click(object sender, EventArgs e)
        {
            if (SaveComments != null)
            {
                SaveComments();
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "closeDivComments('" + this.EntrevistaID.ToString() + "');", true);
            }

        } 
        #endregion Page

        #region Grid Command
        /// <summary>
        /// Selects a competence for the training view and always resets IsQuestionLarge to false
        /// before asking for its questions.
        /// </summary>
        protected void GridCommandCompetenceTraining(object sender, CommandEventArgs e)
        {
            hdn_competence.Value = e.CommandArgument.ToString();
            IsQuestionLarge = false;
            if (GetQuestionsCompetence != null)
            {
                GetQuestionsCompetence();
            }
        }
        #endregion Grid Command

        #region Datalist Command

        /// <summary>
        /// Only data rows start with the collapse icon hidden; header, footer and separator items
        /// are left as they are.
        /// </summary>
        protected void dtlQuestions_ItemDataBound(object sender, DataListItemEventArgs e)
        {


            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                (e.Item.FindControl("imgCollapse")).Visible = false;
            }


        }
        /// <summary>
        /// Handles the expand and collapse icons for a question row. The question id comes from the
        /// command argument.
        /// </summary>
        protected void dtlQuestions_ItemCommand(object source, DataListCommandEventArgs e)
        {

            DataTable Dt;
            DataTable Dt1;
            int idPregunta;
            switch (e.CommandName)
            {
                case "EXPAND":

                    (e.Item.FindControl("imgCollapse")).Visible = true;
                    (e.Item.FindControl("imgExpand")).Visible = false;
                    idPregunta = int.Parse(e.CommandArgument.ToString());
                    // The follow-up questions are loaded for the clicked question.
                    Dt = GetComplementaryQuestions(idPregunta);
                    // GetComplementaryQuestions and GetAdditionalQuestions are raised here without
                    // a subscriber check, so a handler must be attached before a row is expanded.
                    Dt1 = GetAdditionalQuestions(idPregunta);

                    ((GridView)e.Item.FindControl("gvwCiudades")).DataSource = Dt;
                    ((GridView)e.Item.FindControl("gvwCiudades")).DataBind();

                    ((GridView)e.Item.FindControl("gvwAdicionales")).DataSource = Dt1;
                    ((GridView)e.Item.FindControl("gvwAdicionales")).DataBind();

                    break;

                // Binding null empties both nested grids, so a later expand always fetches fresh
                // data.
                case "COLLAPSE":

                    (e.Item.FindControl("imgCollapse")).Visible = false;
                    (e.Item.FindControl("imgExpand")).Visible = true;
                    ((GridView)e.Item.FindControl("gvwCiudades")).DataSource = null;
                    ((GridView)e.Item.FindControl("gvwCiudades")).DataBind();

                    ((GridView)e.Item.FindControl("gvwAdicionales")).DataSource = null;
                    ((GridView)e.Item.FindControl("gvwAdicionales")).DataBind();

                    break;

                default:
                    break;
            }
        }


        protected void imMan_Click(object sender, ImageClickEventArgs e)
        {
            Response.Redirect("Interview_Capture.aspx");
        }

        protected void imd_Profesional_Click(object sender, ImageClickEventArgs e)
        {
            Response.Redirect("Professional_Interview_Intro.aspx");
        } 
        #endregion Datalist Command

        #region Datalist Command

        /// <summary>
        /// For each data row of the central questions, shows the long or the short text panel
        /// according to the mode stored in hdn_isPregLargas.
        /// </summary>
        protected void dtlEstados_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                (e.Item.FindControl("imgCollapse")).Visible = false;

                if (hdn_isPregLargas.Value == bool.TrueString)
                {
                    (e.Item.FindControl("pnlPreguntaLargaText")).Visible = true;
                    (e.Item.FindControl("pnlPreguntaCortaText")).Visible = false;
                }
                else
                {
                    (e.Item.FindControl("pnlPreguntaLargaText")).Visible = false;
                    (e.Item.FindControl("pnlPreguntaCortaText")).Visible = true;
                }
            }
        }



        /// <summary>
        /// Works like dtlQuestions_ItemCommand, but expanding also records the question id in
        /// hdn_questionId, which id_central_Question reads later. That id stays set after a
        /// collapse.
        /// </summary>
        protected void dtlEstados_ItemCommand(object source, DataListCommandEventArgs e)
        {

            DataTable Dt;
            DataTable Dt1;
            switch (e.CommandName)
            {
                case "EXPAND":
                    (e.Item.FindControl("imgCollapse")).Visible = true;
                    (e.Item.FindControl("imgExpand")).Visible = false;
                    hdn_questionId.Value  = e.CommandArgument.ToString();
                    Dt = GetComplementaryQuestions(int.Parse(hdn_questionId.Value));
                    Dt1 = GetAdditionalQuestions(int.Parse(hdn_questionId.Value));

                    ((GridView)e.Item.FindControl("gvwCiudades")).DataSource = Dt;
                    ((GridView)e.Item.FindControl("gvwCiudades")).DataBind();

                    ((GridView)e.Item.FindControl("gvwAdicionales")).DataSource = Dt1;
                    ((GridView)e.Item.FindControl("gvwAdicionales")).DataBind();


                    break;

                case "COLLAPSE":
                    (e.Item.FindControl("imgCollapse")).Visible = false;
                    (e.Item.FindControl("imgExpand")).Visible = true;


                    ((GridView)e.Item.FindControl("gvwCiudades")).DataSource = null;
                    ((GridView)e.Item.FindControl("gvwCiudades")).DataBind();

                    ((GridView)e.Item.FindControl("gvwAdicionales")).DataSource = null;
                    ((GridView)e.Item.FindControl("gvwAdicionales")).DataBind();

                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Sends the curriculum stored in session as a file download named from the hidden
        /// file-name field, then ends the response. When it holds no bytes, an alert is shown
        /// through the update panel instead.
        /// </summary>
        protected void imgCurri_Click(object sender, EventArgs e)
        {
            if (Curriculum.Length > 0)
            {
                Response.AddHeader("content-disposition", "attachment; filename=" + CurriculumFileName);
                Response.BinaryWrite(Curriculum);
                Response.End();
            }
            else
                ExecuteScriptInUpdatePanel("alert('La persona no cuenta con un curriculum registrado.');");
        }

        /// <summary>
        /// Opens the interview evaluation report for the current company and competence.
        /// isLargeQuestion is "0" only when hdn_isPregLargas reads "false" in any letter case, and
        /// "1" otherwise, including when the field is empty.
        /// </summary>
        protected void imgPrintCompetence_Click(object sender, ImageClickEventArgs e)
        {
            string reportParameters = "?companyId=" + this.CurrentCompanyConfiguration.CompanyID.ToString()
                + "&competenceId=" + HttpUtility.UrlEncode(hdn_competence.Value) +"&isLargeQuestion="
                +  (hdn_isPregLargas.Value.ToUpper().Equals("FALSE")? "0" : "1");


            // The whole URL is escaped for a JavaScript string, so quotes in the parameters cannot
            // end the OpenReport argument early.
            ExecuteScriptInUpdatePanel("OpenReport('" + HttpUtility.JavaScriptStringEncode("../../Reportes/ghEvaluacionEntrevista.ashx" + reportParameters) + "');");
        } 
        #endregion Datalist Command

        #region Properties


        public int PersonId
        {
            // An empty hidden field reads as 0; any other value must parse as an integer or the
            // getter throws.
            get { return hdn_id_persona.Value == "" ? 0 : int.Parse(hdn_id_persona.Value); }
            set { hdn_id_persona.Value = value.ToString(); } 
        }

        public int EntrevistaID
        {
            get
            {
                // Read from the request parameters on every access, with no default, so the page
                // depends on an id_interview value being present and numeric.
                return int.Parse(Request.Params["id_interview"]);
            }
        }
        public int ModeloID
        {
            get { return string.IsNullOrEmpty(hdn_modelo_id.Value)? 0 : int.Parse(hdn_modelo_id.Value); }
            set { hdn_modelo_id.Value = value.ToString(); }
        }
        
        public int PersonaProcesoID
        {
            get { return string.IsNullOrEmpty(hdn_persona_proceso_id.Value) ? 0 : int.Parse(hdn_persona_proceso_id.Value); }
            set { hdn_persona_proceso_id.Value = value.ToString(); }
        }
        
        public int InterviewerID
        {
            get { return string.IsNullOrEmpty(hdn_entrevistador_id.Value) ? 0 : int.Parse(hdn_entrevistador_id.Value); }
            set { hdn_entrevistador_id.Value = value.ToString(); }
        }
        public int VacanteID
        {
            get { return string.IsNullOrEmpty(hdn_vacante_id.Value) ? 0 : int.Parse(hdn_vacante_id.Value); }
            set { hdn_vacante_id.Value = value.ToString(); }
        }
        /// <summary>
        /// Unlike the id properties above, this getter and the three below have no empty check, so
        /// reading them before their hidden field is set throws.
        /// </summary>
        public int id_evidence_grade
        {

            get { return int.Parse(hdn_evidence_gradeId.Value); }
            set { hdn_evidence_gradeId.Value = value.ToString(); }
        }

        public int id_var_competence
        {
            get { return int.Parse(hdn_competence.Value); }
            set { hdn_competence.Value = value.ToString(); }
        }

        public int id_central_Question
        {
            get { return int.Parse(hdn_questionId.Value); }
        }

        public int id_key_element
        {
            get { return int.Parse(hdn_key_elemendId.Value); }
            set { hdn_key_elemendId.Value = value.ToString(); }
        }

        /// <summary>
        /// The setter stores bool.ToString, "True" or "False", which is exactly what bool.Parse in
        /// the getter accepts.
        /// </summary>
        public bool IsQuestionLarge
        {
            get { return bool.Parse(hdn_isLargeQuestion.Value); }
            set { hdn_isLargeQuestion.Value = value.ToString(); }
        }

        public String Notes
        {
            get { return txt_comentarios.Text.Trim(); }
        }

        public byte[] Curriculum
        {
            // Kept in session under CURRICULUM rather than in the page, so the bytes stay
            // available to imgCurri_Click on later postbacks.
            get { return (byte[])GetSessionValue(CURRICULUM); }
            set { AddSessionValue(CURRICULUM, value); }
        }

        public String Conclussions
        {
            get { return txt_conclusiones.Text; }
            set { txt_conclusiones.Text = value; }
        }

        public String Strengths
        {
            get { return txt_Fortalezas.Text; }
            set { txt_Fortalezas.Text = value; }
        }

        public String Opportunities
        {
            get { return txt_oportunidades.Text; }
            set { txt_oportunidades.Text = value; }
        }

        public String CurriculumFileName
        {
            get { return hdnCurriculumFileName.Value; }
            set { hdnCurriculumFileName.Value = value; }
        } 

        #endregion Properties

        #region Methods

        public void GetCompetencesList(object data)
        {
            repCompetencesList.DataSource = data;
            repCompetencesList.DataBind();
        }

        public void GetCentralQuestion(object data)
        {

            dtlEstados.DataSource = data;
            dtlEstados.DataBind();
        }

        public void GetSuggestionTraining(object data)
        {
            gvTraining.DataSource = data;
            gvTraining.DataBind();
        }

        public void GetSuggestionAplication(object data)
        {
            gvAplication.DataSource = data;
            gvAplication.DataBind();
        }

        public void GetSuggestionEvaluation(object data)
        {
            gvEvaluation.DataSource = data;
            gvEvaluation.DataBind();
        }

        public void GetComplementaryQuestion(object data)
        {
        }

        public void GetAdicionalQuestion(object data)
        {
            
        }


        public void GetElementsByCompetence(object data)
        {
            gvEvaluacion.DataSource = data;
            gvEvaluacion.DataBind();   
        }

        /// <summary>
        /// Adds one radio-button column to the evaluation grid for each evidence-grade row. The
        /// header shows grado_evidencia, and the radio's id is "rb" plus valor. These ids are the
        /// ones that the save handlers and GetElementsBoundByCompetence rely on.
        /// </summary>
        public void GetEvidenceGradeList(System.Data.DataTable data)
        {

            for (int i = 0; i < data.Rows.Count; i++)
            {
                TemplateField dynCol = new TemplateField();
                dynCol.HeaderTemplate = new GridViewTemplate(ListItemType.Header, data.Rows[i]["grado_evidencia"].ToString());
                dynCol.ItemTemplate = new GridViewTemplate(ListItemType.Item, data.Rows[i]["valor"].ToString());
                dynCol.ItemStyle.HorizontalAlign = HorizontalAlign.Center;
                gvEvaluacion.Columns.Add(dynCol);

            }
            // Rebinds so the new columns appear in every row before the competence labels are
            // adjusted below.
            gvEvaluacion.DataBind();

            
            string competencia = "";
            string nuevaCom = "";
            // Shows a competence label only on the first of consecutive rows with the same text.
            // For A, A, B the labels are visible, hidden, visible. A competence that appears again
            // after a different one is shown again.
            for (int i = 0; i < gvEvaluacion.Rows.Count; i++)
            {
                nuevaCom = ((Label)gvEvaluacion.Rows[i].Cells[1].FindControl("lblCompetence")).Text;
                if (nuevaCom != competencia)
                {
                    ((Label)gvEvaluacion.Rows[i].Cells[1].FindControl("lblCompetence")).Visible = true;
                }
                else
                {
                    ((Label)gvEvaluacion.Rows[i].Cells[1].FindControl("lblCompetence")).Visible = false;
                }

                competencia = ((Label)gvEvaluacion.Rows[i].Cells[1].FindControl("lblCompetence")).Text;
            }


        }

        /// <summary>
        /// Opens the candidate's personal information page for the current person process and
        /// person, both taken from the hidden fields.
        /// </summary>
        protected void btnPsicometria_Click(object sender, ImageClickEventArgs e)
        {
            Response.Redirect("~/ProcessTracking/CandidatesManagement/Candidate_Personal_Information.aspx?PersonProcessID="
                + PersonaProcesoID + "&PersonID=" + PersonId);
        }

        /// <summary>
        /// Restores saved grades into the evaluation grid. Each data row supplies the competence in
        /// column 0, the key element in column 2 and the grade in column 3. Every grid row whose
        /// hidden ids match both values gets the radio for that grade checked.
        /// </summary>
        public void GetElementsBoundByCompetence(DataTable data)
        {
            if (data.Rows.Count > 0)
            {
                int Competence_id = 0;
                int key_element = 0;
                int evidence_grade = 0;
                for (int i = 0; i < data.Rows.Count; i++)
                {
                    Competence_id = int.Parse(data.Rows[i][0].ToString());
                    key_element = int.Parse(data.Rows[i][2].ToString());
                    evidence_grade = int.Parse(data.Rows[i][3].ToString());

                    for (int x = 0; x < gvEvaluacion.Rows.Count; x++)
                    {
                        int key_element_grid = int.Parse(((HiddenField)gvEvaluacion.Rows[x].Cells[0].FindControl("hdfKeyElelementID")).Value);
                        int Competence_id_grid = int.Parse(((HiddenField)gvEvaluacion.Rows[x].Cells[0].FindControl("hdfVarCompetenceID")).Value);
                        if (key_element_grid == key_element && Competence_id == Competence_id_grid)
                        {
                            // Only grades 1, 2, 4 and 5 have radio ids handled here, found in
                            // cells 3 to 6; any other grade, for example 3, leaves the row
                            // unchecked.
                            switch (evidence_grade)
                            {
                                case 1:
                                    ((RadioButton)gvEvaluacion.Rows[x].Cells[3].FindControl("rb1")).Checked = true;
                                    break;

                                case 2:
                                    ((RadioButton)gvEvaluacion.Rows[x].Cells[4].FindControl("rb2")).Checked = true;
                                    break;
                                case 4:
                                    ((RadioButton)gvEvaluacion.Rows[x].Cells[5].FindControl("rb4")).Checked = true;
                                    break;
                                case 5:
                                    ((RadioButton)gvEvaluacion.Rows[x].Cells[6].FindControl("rb5")).Checked = true;
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
                // Runs only when at least one saved grade exists, so an interview that already has
                // grades cannot be cancelled from this page.
                bnt_cancel.Visible = false;
            }
        }


        public void GetNotesbyInterview(object data)
        {
            gvNotes.DataSource = data;
            gvNotes.DataBind();

        }

        public void GetQuestionCompetences(object data)
        {
            
        }
        public void GetAdicionalQuestions(object data)
        {
            
        }

        /// <summary>
        /// Fills the header from the first row only. Position and name are replaced only when
        /// non-empty, so an empty value keeps the text already shown.
        /// </summary>
        public void GetHeaderInfoByPersonProcess(DataTable data)
        {
            if (data.Rows.Count > 0)
            {
                if (data.Rows[0]["puesto"].ToString() != "")
                {
                    Lit_Puesto.Text = data.Rows[0]["puesto"].ToString();
                }
                if (data.Rows[0]["nombre_persona"].ToString() != "")
                {
                    lit_Candidato.Text = data.Rows[0]["nombre_persona"].ToString();
                }
                // The photo bytes go into session under CANDIDATE_PHOTO before the image is
                // pointed at the photo handler. A null or zero-length photo leaves the image
                // unchanged.
                if (data.Rows[0]["fotografia"] != DBNull.Value)
                {
                    if (((Byte[])data.Rows[0]["fotografia"]).Length > 0)
                    {

                        Session[CANDIDATE_PHOTO] = (Byte[])data.Rows[0]["fotografia"];
                        img_pic.ImageUrl = "~/Resources/Handlers/Photo.ashx";
                    }

                }
            }
        }

        public void VerifyInfoInterview(object data)
        {
        }
        #endregion Methods

        #region Events

        public event GetCentralQuestion GetCentralQuestionEvent;
        public event GetQuestionsCompetence GetQuestionsCompetence;
        public event SaveNotesByInterview SaveNotesByInterview;
        public event SaveKeyElementbyCompetenceValue SaveKeyElementbyCompetenceValue;
        public event Cancel_Interview Cancel_Interview;
        /// <summary>
        /// SaveComments reuses the SaveNotesByInterview delegate type, so both have the same
        /// signature.
        /// </summary>
        public event SaveNotesByInterview SaveComments;
        /// <summary>
        /// These two return the data table that the question lists bind directly into their nested
        /// grids.
        /// </summary>
        public event GetDataInfo GetComplementaryQuestions;
        public event GetDataInfo GetAdditionalQuestions;

        #endregion Events

        #region Extra Class
        /// <summary>
        /// Builds the dynamic evidence-grade columns: a literal with the grade name in the header,
        /// and in each row a radio button whose id is "rb" plus the grade value.
        /// </summary>
        public class GridViewTemplate : ITemplate
        {
            ListItemType templateType;
            string columnName;
            public GridViewTemplate(ListItemType type, string colname)
            {
                templateType = type;
                columnName = colname;
            }
            /// <summary>
            /// Any template type other than Header or Item adds no control to the cell.
            /// </summary>
            void ITemplate.InstantiateIn(Control container)
            {
                switch (templateType)
                {
                    case ListItemType.Header:
                        Literal lc = new Literal();
                        lc.Text = columnName;
                        container.Controls.Add(lc);
                        break;
                    case ListItemType.Item:
                        RadioButton rb = new RadioButton();
                        rb.ID = "rb" + columnName;
                        rb.Text = "";
                        rb.Checked = false;
                        // A GridView row is a naming container, and ASP.NET prefixes a radio
                        // button's group name with its naming container's id, so the shared name
                        // groups the radios within each row. This allows one grade per key
                        // element.
                        rb.GroupName = "mismo";
                        rb.Attributes.Add("runat", "server");
                        container.Controls.Add(rb);
                        break;
                }
            }
        }

        #endregion Extra
    }
}
