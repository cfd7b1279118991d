/*
 * Code-behind for a page that captures answers to the RAV test for one person process. On the
 * first load it copies ExamID and PersonProcessID from the query string into session. On every
 * request it builds three presenters: one over this view, one over the bctTaskRav task control,
 * and one over RedirectControl. The view presenter calls back into QuestionsAnswersRaven, which
 * labels the section tabs and writes a client-side JavaScript answers array into ltlAnswersJS.
 * Save, auto-save and calculate all go through callSaveSections, which needs more than three
 * answers; save, calculate and clear then rebind the page.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Configuration;
using AjaxControlToolkit;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using MultiLanguage.Utils;
using ZalviTor.CustomControls;
using System.Text;
using SecurityManager.Security;
using DORBETRA.Olympus.Application.Utils;
using DORBETRA.Olympus.Application;
namespace DORBETRA.Minoza.Application.ProcessTracking
{
public partial class RavenCapture : BasePage, IRavenCaptureView
{
    #region Constantes

    /// <summary>
    /// Session keys behind the view properties below. Each getter unboxes the stored object
    /// directly (long for ExamID, int otherwise), so it relies on the value having been stored
    /// earlier in the session.
    /// </summary>
    private const string SESSION_EXAMID = "Session.ExamID";
    private const string SESSION_CANDIDATEID = "Session.CandidateID";
    private const string SESSION_TESTID = "Session.TestID";
    private const string SESSION_QUESTIONARIE_ID = "Session.QuestionarieID";
    private const string SESSION_CALCULATED_TIMES = "Session.Calculated_Times";
    private const string SESSION_PROCESSID = "Session.PersonProcessID";
    private const string SESSION_VACANTID = "Session.VacantID";

    #endregion Constantes

    /// <summary>
    /// A page instance lives for one request, so these presenters are rebuilt in
    /// createPresenterObjects on every request, postbacks included.
    /// </summary>
    private RavenCapturePresenter _objPresenter;
    private RavenCaptureTasksPresenter objTaskPresenter;
    private RedirectCapturePagesPresenter objRedirectPresenter;

    #region Event Handlers

    protected void Page_Load(object sender, EventArgs e)
    {
        // The query string is read only on the first GET. Postbacks use the copies that the ExamID
        // and PersonProcessID setters put into session, with 0 as the fallback for a missing or
        // unparsable value.
        if (!IsPostBack)
        {

            ExamID = UIUtils.ParseInt(Request["ExamID"], 0);
            PersonProcessID = UIUtils.ParseInt(Request["PersonProcessID"], 0);

            // If the user cancels the confirm dialog it returns false, which stops the postback,
            // so btnClear_Click and Clean_Test never run.
            btnClear.Attributes.Add("onclick", "return confirm('" + MultiLangUtils.GetString("Alert.CleanResults") + "');");
        }

        // This runs on every request so the presenters already exist when button click handlers
        // fire later in the page lifecycle.
        createPresenterObjects();
    }

    private void createPresenterObjects()
    {
        _objPresenter = new RavenCapturePresenter(this);
        _objPresenter.InitializeView();

        //tasks
        objTaskPresenter = new RavenCaptureTasksPresenter(bctTaskRav);
        // On the first load, PersonProcessID read back here is the value that was just stored from
        // the query string.
        bctTaskRav.SetPresenter(objTaskPresenter, PersonProcessID);

        //redirect
        RedirectControl.PersonProcessID = PersonProcessID;

        RedirectControl.TestCode = "RAV";
        RedirectControl.CompanyID = CurrentCompanyConfiguration.CompanyID;
        RedirectControl.VacantID = VacantID;
        // A missing RecruiterId session value becomes 0; a present one is unboxed as int.
        RedirectControl.RecruiterID = (GetSessionValue("RecruiterId") == null ? 0 : (int)GetSessionValue("RecruiterId"));

        objRedirectPresenter = new RedirectCapturePagesPresenter(RedirectControl);
        RedirectControl.SetPresenter(objRedirectPresenter);
    }

    private void loadPageData()
    {
        // Rebinds the test through the presenter and reloads the task control, so the page shows
        // the stored state after a save, calculation or clear.
        _objPresenter.BindRavenCapture();
        bctTaskRav.LoadControl();
    }

    protected void btnSave_Click(Object sender, EventArgs e)
    {
        callSaveSections(false);
        loadPageData();
    }
    /// <summary>
    /// Auto-save stores the answers unfinished and skips loadPageData, so the current screen is not
    /// rebound.
    /// </summary>
    protected void btnAutoSave_Click(Object sender, EventArgs e)
    {
        callSaveSections(false);
    }

    protected void btnCalculate_Click(object sender, EventArgs e)
    {
        // The answers are saved with bFinish true. The success alert is registered only when the
        // save went ahead, but the page is rebound either way.
        if (callSaveSections(true))
        {
            ClientScript.RegisterStartupScript(this.GetType(), "resultsCalculated", "alert('Los resultados han sido calculados exitosamente.');", true);
        }
        loadPageData();

    }

    protected void btnClear_Click(object sender, EventArgs e)
    {
        _objPresenter.Clean_Test();
        loadPageData();
    }

    protected void btnUnlock_Click(object sender, ImageClickEventArgs e)
    {
        // The handler runs only if something has subscribed to UnlockExam. The redirect then
        // reloads the page as a fresh GET with the same IDs, so Page_Load reads them again.
        if (UnlockExam != null)
        {
            UnlockExam();

            this.ShowUnlockButton = false;

            Response.Redirect("RavenCapture.aspx?PersonProcessID=" + PersonProcessID + "&ExamID=" + ExamID);
        }
    }

    /// <summary>
    /// Builds script for the nested JavaScript array _qa[section][image][answer]. Slot 0 of each
    /// image holds the image URL, the position and the answer count. For example, rows (section 1,
    /// position 3, answer 1, id 50) and (1, 3, 2, 51) give _qa[1][3][0] = [url?posicion=3, '3',
    /// '2'], _qa[1][3][1][0] = 50 and _qa[1][3][2][0] = 51.
    /// </summary>
    private void loadScriptArray(DataTable answersTable)
    {
        int iPosicion;
        int iSeccion;
        // Because these start at 0, the first row opens a section or image only when its value is
        // not 0.
        int iLastSeccion = 0;
        int iLastPosicion = 0;
        int iCount;
        int iPregunta = 0;

        StringBuilder script = new StringBuilder(1024);
        script.AppendLine("<script type='text/javascript'>");

        script.AppendLine("//***********************************************");

        script.AppendLine("// Answers Array");

        script.AppendLine("//***********************************************");
        script.AppendFormat("var _qa = new Array({0});", 1);
        script.AppendLine();

        foreach (DataRow dr in answersTable.Rows)
        {
            // Rows must arrive grouped by section and then by image. A new section or image is
            // detected only by comparing with the previous row, so an ungrouped row would
            // redeclare and reset an array that was already filled.
            iSeccion = (int)dr["seccion_pos"];
            iPosicion = (int)dr["posicionamiento"];

            //start new section
            if (iLastSeccion != iSeccion)
            {
                script.AppendFormat("_qa[{0}] = new Array({1});", iSeccion, 1);
                script.AppendLine();
            }

            //start new image
            if (iLastPosicion != iPosicion)
            {
                script.AppendFormat("_qa[{0}][{1}] = new Array({2});", iSeccion, iPosicion, 1);
                script.AppendLine();
                //raven image
                script.AppendFormat("_qa[{0}][{1}][0] = new Array({2});", iSeccion, iPosicion, 2);
                script.AppendLine();
                script.AppendFormat("_qa[{0}][{1}][0][{2}] = '{3}';", iSeccion, iPosicion, 0,
                    "../../Resources/Handlers/RavenImage.ashx?posicion=" + iPosicion);
                script.AppendLine();
                script.AppendFormat("_qa[{0}][{1}][0][{2}] = '{3}';", iSeccion, iPosicion, 1,
                    iPosicion);
                script.AppendLine();
                // Counts every row that shares this row's id_preguntas_prueba; four such rows
                // write '4' into slot 2.
                iCount = answersTable.Select("id_preguntas_prueba= " + dr["id_preguntas_prueba"].ToString()).Length;
                script.AppendFormat("_qa[{0}][{1}][0][{2}] = '{3}';", iSeccion, iPosicion, 2, iCount);
                script.AppendLine();
                // The image bytes are stored under "Raven" plus the position only while that key
                // is empty, so the first bytes stored for a position stay for the rest of the
                // session.
                if (Session["Raven" + iPosicion.ToString()] == null)
                    Session.Add("Raven" + iPosicion.ToString(), (byte[])dr["imagen"]);
            }
            iPregunta = (int)dr["respuesta_pos"];

            //Question
            script.AppendFormat("_qa[{0}][{1}][{2}] = new Array({3});", iSeccion, iPosicion, iPregunta, 1);
            script.AppendLine();

            //Question ID
            script.AppendFormat("_qa[{0}][{1}][{2}][0] = {3};",
                        iSeccion, iPosicion, iPregunta, dr["id_respuestas_prueba"]);
            script.AppendLine();

            iLastSeccion = iSeccion;
            iLastPosicion = iPosicion;
        } // end foreach


        script.AppendLine("</script>");

        ltlAnswersJS.Text = script.ToString();
    }

    /// <summary>
    /// Saving needs more than three counted answers. With 3 answers it shows the Alert.CountAnswers
    /// message and returns false; with 4 it calls SaveAnswers(bFinish) and returns true. Only the
    /// calculate button passes true.
    /// </summary>
    private bool callSaveSections(bool bFinish)
    {
        int iAnswerCount = bctTaskRav.CountAnswers();

        if (iAnswerCount > 3)
        {
            bctTaskRav.SaveAnswers(bFinish);
            return true;
        }
        else
        {
            ShowMessage(MultiLanguage.Utils.MultiLangUtils.GetString("Alert.CountAnswers"));
            return false;
        }
    }

    #endregion Event Handlers

    #region IRavenCaptureView implementation

    public int VacantID
    {
        get
        {
            return (int)GetSessionValue(SESSION_VACANTID);
        }
        set
        {
            AddSessionValue(SESSION_VACANTID, value);
        }
    }
    public string TestTitle
    {
        set
        {
            lblTestTitle.Text = value;
        }
    }

    public event UnlockExamHandler UnlockExam;

    public int QuestionarieID
    {
        get
        {
            return (int)GetSessionValue(SESSION_QUESTIONARIE_ID);
        }
        set
        {
            AddSessionValue(SESSION_QUESTIONARIE_ID, value);
        }
    }

    public long ExamID
    {
        get
        {
            return (long)GetSessionValue(SESSION_EXAMID);
        }
        set
        {
            AddSessionValue(SESSION_EXAMID, value);
        }
    }

    public int TestID
    {
        get
        {
            return (int)GetSessionValue(SESSION_TESTID);
        }
        set
        {
            AddSessionValue(SESSION_TESTID, value);
        }
    }

    private int _autoSaveMinutes;

    /// <summary>
    /// Get and Set AutoSave Minutes.
    /// </summary>
    public int AutoSaveMiutes
    {
        get
        {
            // Zero or negative values fall back to 10 minutes. The backing field lives only on
            // this page instance, so a value must be set again on each request.
            return _autoSaveMinutes > 0 ? _autoSaveMinutes : 10; ;
        }
        set
        {
            _autoSaveMinutes = value;
        }
    }
    
    /// <summary>
    /// Each section row finds its tab by posicionamiento: position 2 looks up tpnTask2 in
    /// tcnSections, then the bctTaskRav control inside that tab. The tab header and that control
    /// receive the section's description, ID, short instructions, position, TestID and save time.
    /// questionsData arrives as object and is cast to DataTable for loadScriptArray.
    /// </summary>
    public void QuestionsAnswersRaven(object questionsData, DataTable sections, string time)
    {
        TabPanel tpnSection;
        IRavenCaptureTasksView objTask;

        foreach (DataRow dr in sections.Rows)
        {
            tpnSection = (TabPanel)tcnSections.FindControl("tpnTask" + dr["posicionamiento"].ToString());
            tpnSection.HeaderText = dr["seccion_descripcion"].ToString();

            objTask = (IRavenCaptureTasksView)tpnSection.FindControl("bctTaskRav");

            objTask.SectionID = (int)dr["id_seccion_cuestionario"];
            objTask.SectionShortInstructions = dr["instrucciones_cortas_texto"].ToString();
            objTask.SectionPosition = (int)dr["posicionamiento"];
            objTask.TestID = TestID;
            objTask.SaveTime = time;
        }

        loadScriptArray((DataTable)questionsData);
    }

    public bool PageIsPostBack
    {
        get
        {
            return IsPostBack;
        }
    }

    public string CandidateName
    {
        set
        {
            LblName.Text = value;
        }
    }

    public int Calculated_Times
    {
        get
        {
            return (int)GetSessionValue(SESSION_CALCULATED_TIMES);

        }
        set
        {
            AddSessionValue(SESSION_CALCULATED_TIMES, value);
        }

    }

    /// <summary>
    /// Disables the page in two ways. The ScriptManager runs DeactivateControls() as a startup
    /// script, and the literal sets the client variable _setDisable to the string '1'.
    /// </summary>
    public void SetDisable()
    {
        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Deshabilitar", "DeactivateControls();", true);
        StringBuilder script = new StringBuilder(100);
        script.AppendLine("<script type='text/javascript'>");
        script.AppendLine(" _setDisable='1';");
        script.AppendLine();
        script.AppendLine("</script>");
        LTSetDisable.Text = script.ToString();
    }

    public bool ShowUnlockButton
    {
        get
        {
            return btnUnlock.Visible;
        }
        set
        {
            btnUnlock.Visible = value;
        }
    }

    public int PersonProcessID
    {
        get
        {
            return (int)GetSessionValue(SESSION_PROCESSID);
        }
        set
        {
            AddSessionValue(SESSION_PROCESSID, value);
        }
    }

    #endregion IRavenCaptureView implementation
}
}
