/*
 * Runs the page for registering and editing personal development courses by organizational level,
 * passing itself and the postback flag to a presenter on every request. The page raises two
 * events, one to reload the course list and one to save the typed description, and exposes two
 * bind methods that fill the grid and the level combo. Hidden fields carry the selected course id,
 * level id and description between client and server, and btnExtraeInfo copies them into the
 * visible controls. After a successful save the fields reset to id "0", so the next save counts as
 * new.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DORBETRA.Olympus.Presenters;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using DORBETRA.Olympus.Presenters.EnterpriseDesign;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;

namespace DORBETRA.Olympus.Application.EnterpriseDesign
{
    /// <summary>
    /// Structure of Class RegisterPersonalDevelopmentCourses,
    /// implements the methods of interface IRegisterPersonalDevelopmentCoursesView
    /// </summary>
    public class RegisterPersonalDevelopmentCourses : BasePage, IRegisterPersonalDevelopmentCoursesView
    {

        #region Controls

        protected Label lblPageTitle;
        protected UpdatePanel updALL;
        protected HiddenField hdfLevelOrgId;
        /// <summary>
        /// Holds the id of the course being edited; "0" marks a new course in the save handler's
        /// message choice.
        /// </summary>
        protected HiddenField hdfCourseId;
        protected HiddenField hdfDescCourse;
        protected DropDownList ddlLevelOrg;
        protected CustomValidator TypeValidator;
        protected TextBox txtDescCourse;
        protected RequiredFieldValidator rfvFirstLastName;
        protected ImageButton btnSaveCourse;
        protected Button btnExtraeInfo;
        protected Label lblTotalRegisters;
        protected GridView gdvCources;

        #endregion

        #region objects

        private RegisterPersonalDevelopmentCoursesPresenter objPresenter;

        #endregion

        #region Events

        /// <summary>
        /// Raised directly with no null check, so a handler must be attached before saving or
        /// paging runs.
        /// </summary>
        public event GetPersonalDevelopmentCoursesHandler GetPersonalDevelopmentCoursesEvent;

        public event SavePersonalDevelopmentCoursesHandler SavePersonalDevelopmentCourses;

        #endregion

        #region Propierties

        /// <summary>
        /// Property LevelOrgID
        /// </summary>
        public int LevelOrgID
        {
            get
            {
                // An empty hidden value maps to 0; any other text goes through Convert.ToInt32 and
                // must be numeric.
                return hdfLevelOrgId.Value.Equals("") ? 0 : Convert.ToInt32(hdfLevelOrgId.Value);
            }
        }

        /// <summary>
        /// Property PersonalDevelopmentCourseID
        /// </summary>
        public int PersonalDevelopmentCourseID
        {
            get
            {
                return hdfCourseId.Value.Equals("") ? 0 : Convert.ToInt32(hdfCourseId.Value);
            }
        }

        #endregion

        #region Page Level

        /// <summary>
        /// Handles Page Load event.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Rebuilt on each request because page instances do not survive between requests, with
            // IsPostBack telling first load apart from postbacks.
            objPresenter = new RegisterPersonalDevelopmentCoursesPresenter(this, Page.IsPostBack);
        }

        #endregion

        #region buttons Events

        /// <summary>
        /// Handles On Click Event from button btnSaveCourse.
        /// </summary>
        protected void btnSaveCourse_OnClick(object sender, ImageClickEventArgs e)
        {
      
                // A false result takes the else branch, which reports the course as already
                // existing for the selected level.
                if (SavePersonalDevelopmentCourses(txtDescCourse.Text))
                {
                    // Reloads the grid so the saved or updated course shows up at once.
                    GetPersonalDevelopmentCoursesEvent();
                    // Read before InitializeControls resets the id; moving the reset earlier would
                    // make every save report as new.
                    if (hdfCourseId.Value.Equals("0"))
                    {
                        ScriptManager.RegisterStartupScript(Page, GetType(), "mensaje", "alert('Curso de desarrollo personal guardado con éxito');", true);
                    }
                    else
                    {
                        ScriptManager.RegisterStartupScript(Page, GetType(), "mensaje", "alert('Curso de desarrollo personal actualizado con éxito');", true);
                    }                    
                    InitializeControls();
                }
                else
                {
                    // JavaScriptStringEncode escapes the level text so quotes in it cannot break
                    // the single-quoted alert string.
                    ScriptManager.RegisterStartupScript(Page, GetType(), "mensaje", "alert('El curso de desarrollo personal ya existe para el nivel organizacional " + HttpUtility.JavaScriptStringEncode(ddlLevelOrg.SelectedItem.Text) + "');", true);

                }
        }

        /// <summary>
        /// Copies the hidden level id and description into the dropdown and textbox, loading the
        /// selected row for editing.
        /// </summary>
        protected void btnExtraeInfo_Click(object sender, EventArgs e)
        {
            ddlLevelOrg.SelectedValue = hdfLevelOrgId.Value;
            txtDescCourse.Text = hdfDescCourse.Value;
        }

        #endregion

        #region GridEvents

        /// <summary>
        /// Handles row data bound event.
        /// </summary>
        protected void gdvCourses_onRowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // Both ids come from the bound row's data columns and are passed into the client
                // click script below.
                int courseId = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "id_curso_desarrollo").ToString());
                int levelOrgId = Convert.ToInt32(DataBinder.Eval(e.Row.DataItem, "id_nivel_organizacional").ToString());
                Label courseDescription = (Label)e.Row.FindControl("lblCurso");

                // For example, course 5 at level 2 gives onclick "SelectedRegisterGrid(5,2,'<label
                // client id>');", with the label's ClientID as the third argument.
                if (courseDescription != null)
                    courseDescription.Attributes.Add("onclick", "SelectedRegisterGrid(" + courseId + "," + levelOrgId + ",'" + courseDescription.ClientID + "');");
            }
        }

        protected void gdvCourses_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Setting the new page index alone shows nothing new; the grid must be rebound, so the
            // list is reloaded.
            gdvCources.PageIndex = e.NewPageIndex;
            GetPersonalDevelopmentCoursesEvent();
        }


        #endregion

        #region Metodos

        /// <summary>
        /// Inicializa los campos de la pantalla
        /// </summary>
        private void InitializeControls()
        {
            // Resetting to "0" and empty text returns the form to new-course mode, which the save
            // handler checks.
            hdfCourseId.Value = "0";
            hdfLevelOrgId.Value = "0";
            hdfDescCourse.Value = "";
            ddlLevelOrg.SelectedValue = "0";
            txtDescCourse.Text = "";
        }

        #endregion

        #region Methods

        /// <summary>
        /// Method for Bind grid with the table Objects.
        /// </summary>
        public void PersonalDevelopmentCoursesBind(DataTable dtPersonalDevelopmentCourses)
        {
            gdvCources.DataSource = dtPersonalDevelopmentCourses;
            gdvCources.DataBind();

            // With 3 rows the label reads "3" followed by DEFAULT_FOUND_REGISTER_TEXT; an empty
            // table uses the fixed zero text instead.
            if (dtPersonalDevelopmentCourses.Rows.Count > 0)
                lblTotalRegisters.Text = dtPersonalDevelopmentCourses.Rows.Count + DEFAULT_FOUND_REGISTER_TEXT;
            else
                lblTotalRegisters.Text = " 0 registro(s) encontrado(s).";
        }

        /// <summary>
        /// Metodo que llena el Combo de Niveles organizacionales
        /// </summary>
        public void LevelOrganizationalsComboBind(Dictionary<string, string> data)
        {
            // Fills the level combo from the dictionary through the base page helper with the
            // SelectionOptions.Ninguno option.
            SetDictionaryInList(ddlLevelOrg, data, SelectionOptions.Ninguno);
        }

        #endregion

    }
}
