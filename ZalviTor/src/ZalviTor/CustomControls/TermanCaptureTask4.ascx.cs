/*
 * Shows one section of answer entries and hands capture work to a presenter, reading a second "B"
 * answer set alongside the main one. The first request writes a placeholder span table into
 * ltlQuestionArea, sized by section position, and hidden fields carry section ID and position
 * across posts. SetPresenter must come first, because LoadControl, SaveAnswers and CountAnswers
 * call the stored presenter's Task4 methods. Question rows enter through QuestionsAnswersTerman,
 * which binds them and registers letter-mapping scripts for type 13. Both answer readers return
 * three-element arrays with no server-side letter conversion.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;
using DORBETRA.Olympus.Application.Utils;
using MultiLanguage.Utils;


namespace ZalviTor.CustomControls
{
  /// <summary>
  /// Terman Capture task Control class.
  /// </summary>
  public class TermanCaptureTask4 : UserControl, ITermanCaptureTasksView
  {
    #region fields

    /// <summary>
    /// Defines the number of questions this controls supports.
    /// </summary>
    private int _numberOfQuestions;

    /// <summary>
    /// The Control's Presener.
    /// </summary>
    private DORBETRA.Olympus.Presenters.ProcessTracking.TermanCaptureTasksPresenter _controlObjPresenter;

    /// <summary>
    /// These protected fields are bound by ASP.NET to the markup controls that have matching IDs.
    /// </summary>
    protected ImageButton btnUnlock;
    protected UpdateProgress updPrgSaveSection;
    protected Label lblShortInstruct;
    protected Literal ltlQuestionArea;
    protected DataList dliAnswers;
    protected UpdatePanel udpSaveSection;
    protected ImageButton btnSaveSection;
    protected HiddenField hdnSectionID;
    protected HiddenField hdnSectionPos;

    #endregion

    #region event handling

    #region Page events

    /// <summary>
    /// Handles the Page's Load event
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
      // Runs only on the first request; loadScript reads SectionPosition, so hdnSectionPos must be
      // set by now, or the fallback position 0 yields only three answer rows.
      if (!this.IsPostBack)
      {
        loadScript();
      }
    }

    #endregion

    #region Controls events

    #region btnSaveSection

    /// <summary>
    /// btnSaveSection_Click event handler 
    /// </summary>
    protected void btnSaveSection_Click(object sender, EventArgs e)
    {
      // Delegates to the presenter's SaveAnswers_Task4 through SaveAnswers.
      SaveAnswers();
    }

    #endregion

    #region btnUnlock

    protected void btnUnlock_Click(object sender, ImageClickEventArgs e)
    {
      // Unlocking and the redirect happen only when the host has attached a handler; otherwise the
      // click has no effect.
      if (UnlockSection != null)
      {
        UnlockSection();
        // Reopens the capture page, passing along this request's PersonProcessID and EXAMID;
        // Response.Redirect ends the response here.
        Response.Redirect("TermanCapture.aspx?PersonProcessID=" + HttpContext.Current.Request["PersonProcessID"] + "&EXAMID=" + HttpContext.Current.Request["EXAMID"]);
      }
    }

    #endregion

    #endregion

    #region delegate / event handling for exam submition

    /// <summary>
    /// Raised only from btnUnlock_Click.
    /// </summary>
    public event DORBETRA.Olympus.Views.ProcessTracking.Delegates.UnlockSectionHandler UnlockSection;

    /// <summary>
    /// Write-only; shows or hides the unlock button.
    /// </summary>
    public bool ShowUnlockSectionButton
    {
      set
      {
        this.btnUnlock.Visible = value;
      }
    }

    #endregion
    
    #endregion
    
    #region public methods

    /// <summary>
    /// Sets the controls presenter.
    /// </summary>
    public void SetPresenter(DORBETRA.Olympus.Presenters.ProcessTracking.TermanCaptureTasksPresenter objPresenter)
    {
      // Stores the presenter before calling InitializeView; LoadControl, SaveAnswers and
      // CountAnswers use this field unchecked, so this call has to precede them.
      _controlObjPresenter = objPresenter;
      _controlObjPresenter.InitializeView();
    }

    #endregion

    #region ITermanCaptureTasksView members

    /// <summary>
    /// Loads the data into de control form the Presenter.
    /// </summary>
    public void LoadControl()
    {
      //Call the to the presenter to bind data into the Terman Capture Task ctl.
      _controlObjPresenter.BindTermanCapture_Task4();
    }

    /// <summary>
    /// Binds the rows to dliAnswers and then registers the client letter functions; anything but a
    /// DataTable makes the cast throw.
    /// </summary>
    public void QuestionsAnswersTerman(Object data)
    {
      this.dliAnswers.DataSource = data;
      this.dliAnswers.DataBind();
      RegisterLetterToValScripts((DataTable)data);
    }

    /// <summary>
    /// Saves Answers (Terman Capture),
    /// </summary>
    public void SaveAnswers()
    {
      // Uses the presenter's Task4 save path.
      this._controlObjPresenter.SaveAnswers_Task4();
    }
    /// <summary>
    /// Count the number of answers.
    /// </summary>
    public int CountAnswers()
    {
      // The count comes from the presenter's Task4 counter.
      return this._controlObjPresenter.CountAnswersTask4();
    }
    #endregion

    #region public properties

    public string SectionTitle
    {
      set
      {
      }
    }

    /// <summary>
    /// sets the field: SectionShortInstructions
    /// </summary>
    public string SectionShortInstructions
    {
      set
      {
        this.lblShortInstruct.Text = value;
      }
    }

    public string SectionLongInstructions
    {
      set
      {
      }
    }
    /// <summary>
    /// Stored as text in a hidden field so it survives postbacks, and parsed back with
    /// UIUtils.ParseInt using 0 as the fallback argument.
    /// </summary>
    public int SectionPosition
    {
      get
      {
        return UIUtils.ParseInt(this.hdnSectionPos.Value, 0);
      }
      set
      {
        this.hdnSectionPos.Value = value.ToString();
      }
    }
    /// <summary>
    /// Round-trips the same way; it forms the hidden answer field names in both answer readers.
    /// </summary>
    public int SectionID
    {
      get
      {
        return UIUtils.ParseInt(this.hdnSectionID.Value, 0);
      }
      set
      {
        this.hdnSectionID.Value = value.ToString();
      }
    }

    /// <summary>
    /// Positions 1 and 7 allow 4 answers, 2 allows 3, 4 and 9 allow 5, and every other position
    /// allows 2; for example, position 6 gives 2.
    /// </summary>
    public int MaxAnswer
    {
      get
      {
        int maxAnswer = 1;
        switch (this.SectionPosition)
        {
          case 1: maxAnswer = 4; break;
          case 2: maxAnswer = 3; break;
          case 4: maxAnswer = 5; break;
          case 7: maxAnswer = 4; break;
          case 9: maxAnswer = 5; break;
          default: maxAnswer = 2; break;
        }
        return maxAnswer;
      }
    }
    public int NumberOfQuestions
    {
      get
      {
        return _numberOfQuestions;
      }
      set
      {
        _numberOfQuestions = value;
      }
    }
    /// <summary>
    /// Passes the control's IsPostBack through the view interface.
    /// </summary>
    public bool PageIsPostBack
    {
      get
      {
        return this.IsPostBack;
      }
    }
    /// <summary>
    /// Casts the host page to ITermanCaptureView, so a page without that interface throws
    /// InvalidCastException; LanguageID and KeyCode follow the same rule.
    /// </summary>
    public long ExamID
    {
      get
      {
        return ((ITermanCaptureView)Page).ExamID;
      }
    }
    public int LanguageID
    {
      get
      {
        return ((ITermanCaptureView)Page).LanguageID;
      }
    }
    /// <summary>
    /// Element 0 is read from hdnanswer{SectionID}_{questionPos}, and elements 1 and 2 from keys
    /// built the same way, answer{SectionPosition}_{questionPos}. Example: SectionID 12, position 4
    /// and questionPos "7" read hdnanswer12_7 into element 0 and answer4_7 into elements 1 and 2.
    /// </summary>
    public string[] GetValueAnswer(string questionPos)
    {
      string[] respValue = new string[3];
      string hdnAnswer = "hdnanswer" + SectionID.ToString() + "_";
      string txtAnswer = "answer" + SectionPosition.ToString() + "_";
      string lblAnswer = "answer" + SectionPosition.ToString() + "_";
      respValue[0] = Request[hdnAnswer + questionPos];
      respValue[1] = Request[txtAnswer + questionPos];
      respValue[2] = Request[lblAnswer + questionPos];
      // With no hidden value, all three elements become empty strings, so no null is ever
      // returned.
      if (String.IsNullOrEmpty(respValue[0]))
      {
        respValue[0] = "";
        respValue[1] = "";
        respValue[2] = "";
      }
      return respValue;

    }
    /// <summary>
    /// Same as GetValueAnswer but with "B" in every key: SectionID 12, position 4 and questionPos
    /// "7" read hdnanswerB12_7 and answerB4_7.
    /// </summary>
    public string[] GetValueAnswerB(string questionPos)
    {
      string[] respValue = new string[3];
      string hdnAnswer = "hdnanswerB" + SectionID.ToString() + "_";
      string txtAnswer = "answerB" + SectionPosition.ToString() + "_";
      string lblAnswer = "answerB" + SectionPosition.ToString() + "_";
      respValue[0] = Request[hdnAnswer + questionPos];
      respValue[1] = Request[txtAnswer + questionPos];
      respValue[2] = Request[lblAnswer + questionPos];
      // An empty or missing hidden B value blanks all three elements.
      if (String.IsNullOrEmpty(respValue[0]))
      {
        respValue[0] = "";
        respValue[1] = "";
        respValue[2] = "";
      }
      return respValue;

    }
    /// <summary>
    /// Only the exact uppercase letters "A" to "E" map to 1 to 5; anything else, null included,
    /// returns -1.
    /// </summary>
    public int GetRespValueAnswer(string letter)
    {
      int retValue;
      switch (letter)
      {
        case "A": retValue = 1; break;
        case "B": retValue = 2; break;
        case "C": retValue = 3; break;
        case "D": retValue = 4; break;
        case "E": retValue = 5; break;
        default: retValue = -1; break;
      }
      return retValue;
    }
    /// <summary>
    /// Decides by the first row's id_tipo_pregunta alone; with no rows, or a type other than "13",
    /// no script is registered.
    /// </summary>
    public void RegisterLetterToValScripts(DataTable questiosData)
    {
      if (questiosData.Rows.Count > 0)
      {
        string idTypeQuestion = questiosData.Rows[0]["id_tipo_pregunta"].ToString();
        switch (idTypeQuestion)
        {
          case "13":
            System.Text.StringBuilder funcGetValFromLetter = new System.Text.StringBuilder(1024);
            System.Text.StringBuilder funcGetLetterFromVal = new System.Text.StringBuilder(1024);
            // The client getValueFromLetter returns 1 for the localized true letter, 2 for the
            // false letter and -1 for anything else.
            funcGetValFromLetter.AppendLine("function getValueFromLetter(val) ");
            funcGetValFromLetter.AppendLine("{");
            funcGetValFromLetter.AppendLine("\tvar numVal = 0;");
            funcGetValFromLetter.AppendLine("\tswitch (val) {");
            // Both letters are looked up in resources whose key ends in the question type, so only
            // the type-13 strings are used.
            funcGetValFromLetter.AppendFormat("\t\tcase '{0}': numVal = 1; break;", MultiLangUtils.GetString("Label.BinaryQuestLetr.True." + idTypeQuestion));
            funcGetValFromLetter.AppendLine();
            funcGetValFromLetter.AppendFormat("\t\tcase '{0}': numVal = 2; break;", MultiLangUtils.GetString("Label.BinaryQuestLetr.False." + idTypeQuestion));
            funcGetValFromLetter.AppendLine();
            funcGetValFromLetter.AppendLine("\t\tdefault: numVal = -1; break;");
            funcGetValFromLetter.AppendLine("\t}");
            funcGetValFromLetter.AppendLine("\treturn numVal;");
            funcGetValFromLetter.AppendLine("}");
            // The fixed keys keep each function to a single copy even when several of these
            // controls share a page; the true argument adds script tags.
            if (!Page.ClientScript.IsClientScriptBlockRegistered("getValueFromLetter"))
            {
              Page.ClientScript.RegisterClientScriptBlock(Page.GetType(), "getValueFromLetter", funcGetValFromLetter.ToString(), true);
            }

            // The client getLetterFromVal reverses the mapping: 1 and 2 give the letters, and any
            // other value gives an empty string.
            funcGetLetterFromVal.AppendLine("function getLetterFromVal(val) ");
            funcGetLetterFromVal.AppendLine("{");
            funcGetLetterFromVal.AppendLine("\tvar letter = '';");
            funcGetLetterFromVal.AppendLine("\tswitch (val) {");
            funcGetLetterFromVal.AppendFormat("\t\tcase 1: letter = '{0}'; break;", MultiLangUtils.GetString("Label.BinaryQuestLetr.True." + idTypeQuestion));
            funcGetLetterFromVal.AppendLine();
            funcGetLetterFromVal.AppendFormat("\t\tcase 2: letter = '{0}'; break;", MultiLangUtils.GetString("Label.BinaryQuestLetr.False." + idTypeQuestion));
            funcGetLetterFromVal.AppendLine();
            funcGetLetterFromVal.AppendLine("\t\tdefault: letter = ''; break;");
            funcGetLetterFromVal.AppendLine("\t}");
            funcGetLetterFromVal.AppendLine("\treturn letter;");
            funcGetLetterFromVal.AppendLine("}");
            if (!Page.ClientScript.IsClientScriptBlockRegistered("getLetterFromVal"))
            {
              Page.ClientScript.RegisterClientScriptBlock(Page.GetType(), "getLetterFromVal", funcGetLetterFromVal.ToString(), true);
            }
            break;
        }
      }
    }
    #endregion

    #region private methods
    /// <summary>
    /// loads the Answer script
    /// </summary>
    private void loadScript()
    {
      // Produces an HTML table of empty spans whose IDs end in the section position. Example:
      // position 9 gives spnQuestionNum9 and lnkAnswer1_9 through lnkAnswer5_9, while position 2
      // stops at lnkAnswer3_2.
      System.Text.StringBuilder sbScript = new System.Text.StringBuilder(1024);
      sbScript.AppendLine("<table class=" + '"' + "regular-label" + '"' + ">");
      sbScript.AppendLine("<tr>");
      sbScript.AppendLine("<td><span id=" + '"' + "spnQuestionNum" + this.SectionPosition.ToString() + '"' + "> </span></td>");
      sbScript.AppendLine("</tr>");
      sbScript.AppendLine("<tr>");
      sbScript.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" + '"' + "lnkAnswer1_" + this.SectionPosition.ToString() + '"' + "></span></td>");
      sbScript.AppendLine("</tr>");
      sbScript.AppendLine("<tr>");
      sbScript.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" + '"' + "lnkAnswer2_" + this.SectionPosition.ToString() + '"' + "></span></td>");
      sbScript.AppendLine("</tr>");
      sbScript.AppendLine("<tr>");
      sbScript.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" + '"' + "lnkAnswer3_" + this.SectionPosition.ToString() + '"' + "></span></td>");
      sbScript.AppendLine("</tr>");
      sbScript.AppendLine("<tr>");
      // The fourth answer span is added for positions 1, 4, 7 and 9 only.
      if (this.SectionPosition == 1 || this.SectionPosition == 4 || this.SectionPosition == 7 || this.SectionPosition == 9)
      {
        sbScript.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" + '"' + "lnkAnswer4_" + this.SectionPosition.ToString() + '"' + "></span></td>");
        sbScript.AppendLine("</tr>");
      }
      // The fifth answer span is added for positions 4 and 9 only.
      if (this.SectionPosition == 4 || this.SectionPosition == 9)
      {
        sbScript.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" + '"' + "lnkAnswer5_" + this.SectionPosition.ToString() + '"' + "></span></td>");
        sbScript.AppendLine("</tr>");
      }
      sbScript.AppendLine("</table>");
      ltlQuestionArea.Text = sbScript.ToString();
    }

    #endregion

    #region ITermanCaptureTasksView Members
    /// <summary>
    /// Read from the host page, the same way as ExamID.
    /// </summary>
    public string KeyCode
    {
      get { return ((ITermanCaptureView)Page).KeyCode; }
    }
    #endregion
  }
}
