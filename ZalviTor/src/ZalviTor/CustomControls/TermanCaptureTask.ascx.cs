/*
 * Renders one section of answer entries and passes all capture work to a presenter. On the first
 * request it writes a table of empty placeholder spans into ltlQuestionArea, with as many answer
 * rows as the section position allows. Section ID and position live in hidden fields, so they come
 * back with every post. LoadControl, SaveAnswers and CountAnswers all go through the presenter
 * stored by SetPresenter, so SetPresenter has to run first. Question rows arrive through
 * QuestionsAnswersTerman, which binds them and, for question type 13, registers client functions
 * that map localized letters to numbers.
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
  /// Questionnaire Question Control class.
  /// </summary>
  public class TermanCaptureTask : System.Web.UI.UserControl, ITermanCaptureTasksView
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
    /// ASP.NET wires these protected fields to the markup controls that carry the same IDs.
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

    /// <summary>
    /// Determines if the controls must disable (be read only) or not (be editable).
    /// </summary>
    public bool ShouldDisable { get; set; }

    #region Page events

    /// <summary>
    /// Handles the Page's Load event
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
      // The placeholder table is built only on the first request and reads SectionPosition from
      // hdnSectionPos, so that field must already hold the position by Load; an unset position
      // falls back to 0 and gives only the three base rows.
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
      // Saving is done entirely by the presenter stored in SetPresenter.
      SaveAnswers();
    }

    #endregion

    #region btnUnlock

    protected void btnUnlock_Click(object sender, ImageClickEventArgs e)
    {
      // With no handler attached, the click does nothing: it neither unlocks nor redirects.
      if (UnlockSection != null)
      {
        UnlockSection();
        // Reloads the capture page with the current request's PersonProcessID and EXAMID;
        // Response.Redirect ends the response, so nothing after it runs.
        Response.Redirect("TermanCapture.aspx?PersonProcessID=" + HttpContext.Current.Request["PersonProcessID"] + "&EXAMID=" + HttpContext.Current.Request["EXAMID"]);
      }
    }

    #endregion

    #endregion

    #region delegate / event handling for exam submition

    /// <summary>
    /// Raised only by btnUnlock_Click; the host subscribes whatever unlocking should happen.
    /// </summary>
    public event DORBETRA.Olympus.Views.ProcessTracking.Delegates.UnlockSectionHandler UnlockSection;

    /// <summary>
    /// Write-only switch for the unlock button's visibility.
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
      // Must be called before LoadControl, SaveAnswers or CountAnswers, which all dereference this
      // field without a check; the field is stored before InitializeView runs.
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
      _controlObjPresenter.BindTermanCapture();
    }

    /// <summary>
    /// Binds the question rows to dliAnswers and then registers the letter scripts; data must be a
    /// DataTable, since the cast throws for any other type.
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
      this._controlObjPresenter.SaveAnswers();
    }
    /// <summary>
    /// Count the number of answers.
    /// </summary>
    public int CountAnswers()
    {
      return this._controlObjPresenter.CountAnswersTask();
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
    /// Kept in a hidden field so the value posts back with the form; it is read through
    /// UIUtils.ParseInt with 0 as the fallback argument, and GetValueAnswer and loadScript build
    /// element names from it.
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
    /// Also round-trips through a hidden field; GetValueAnswer uses it, not the position, in the
    /// hidden answer field name.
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
    /// Maps section position to an answer count: 1→4, 2→3, 4→5, 7→4, 9→5, any other→2, so position
    /// 3 gives 2. The starting value of 1 is always overwritten, and positions 1, 4, 7 and 9 are
    /// the ones loadScript gives extra rows.
    /// </summary>
    public int MaxAnswer
    {
      get
      {
        int maxAnswer = 1;
        switch (this.SectionPosition)
        {
          // En esta sección dice que en la posición 1 el máximo son 4 respuestas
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
    /// Exposes the control's IsPostBack through the view interface.
    /// </summary>
    public bool PageIsPostBack
    {
      get
      {
        return this.IsPostBack;
      }
    }
    /// <summary>
    /// Read from the host page; the cast throws InvalidCastException if the page does not implement
    /// ITermanCaptureView, and LanguageID and KeyCode work the same way.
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
    /// Reads one question's answer from the posted form: element 0 comes from
    /// hdnanswer{SectionID}_{questionPos} and element 1 from answer{SectionPosition}_{questionPos}.
    /// Example: SectionID 12, position 3 and questionPos "5" read hdnanswer12_5 and answer3_5.
    /// </summary>
    public string[] GetValueAnswer(string questionPos)
    {
      string[] respValue = new string[2];
      string hdnAnswer = "hdnanswer" + SectionID.ToString() + "_";
      string txtAnswer = "answer" + SectionPosition.ToString() + "_";
      respValue[0] = Request[hdnAnswer + questionPos];
      respValue[1] = Request[txtAnswer + questionPos];
      // A missing or empty hidden value blanks both elements, so callers get empty strings, never
      // null, and any typed text is dropped.
      if (String.IsNullOrEmpty(respValue[0]))
      {
        respValue[0] = "";
        respValue[1] = "";
      }
      else
      {
        // For positions 3 and 4, element 1 is replaced by the hidden letter's number as text: "1"
        // for the localized true letter, "2" for the false one and "-1" otherwise.
        if (SectionPosition == 3 || SectionPosition == 4)
        {
          //Puede ser buena o mala:
          respValue[1] = getValueFromLetter(respValue[0]).ToString();
        }
      }
      return respValue;

    }
    /// <summary>
    /// Returns a two-element array whose entries are both null.
    /// </summary>
    public string[] GetValueAnswerB(string questionPos)
    {
      return new string[2];
    }
    /// <summary>
    /// Maps exactly "A" to "E" onto 1 to 5; lowercase letters, other strings and null all fall to
    /// the default, -1.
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
    /// Only the first row's id_tipo_pregunta is checked, so every row is treated as that type; an
    /// empty table or any type other than "13" registers nothing.
    /// </summary>
    public void RegisterLetterToValScripts(DataTable questiosData)
    {
      if(questiosData.Rows.Count > 0)
      {
        //Determina el tipo de pregunta
        string idTypeQuestion = questiosData.Rows[0]["id_tipo_pregunta"].ToString();
        switch (idTypeQuestion)
        {
          //Solo para preguntas de tipo 13
          case "13":
            //Obtiene las letras por idioma
            System.Text.StringBuilder funcGetValFromLetter = new System.Text.StringBuilder(1024);
            System.Text.StringBuilder funcGetLetterFromVal = new System.Text.StringBuilder(1024);
            // Builds a client getValueFromLetter that mirrors the server-side one: the true letter
            // gives 1, the false letter gives 2 and anything else gives -1.
            funcGetValFromLetter.AppendLine("function getValueFromLetter(val) ");
            funcGetValFromLetter.AppendLine("{");
            funcGetValFromLetter.AppendLine("\tvar numVal = 0;");
            funcGetValFromLetter.AppendLine("\tswitch (val) {");
            // The letters come from resources keyed with the question type, which is
            // Label.BinaryQuestLetr.True.13 here; these are the same keys loadBinaryLetters uses.
            funcGetValFromLetter.AppendFormat("\t\tcase '{0}': numVal = 1; break;", MultiLangUtils.GetString("Label.BinaryQuestLetr.True." + idTypeQuestion));
            funcGetValFromLetter.AppendLine();
            funcGetValFromLetter.AppendFormat("\t\tcase '{0}': numVal = 2; break;", MultiLangUtils.GetString("Label.BinaryQuestLetr.False." + idTypeQuestion));
            funcGetValFromLetter.AppendLine();
            funcGetValFromLetter.AppendLine("\t\tdefault: numVal = -1; break;");
            funcGetValFromLetter.AppendLine("\t}");
            funcGetValFromLetter.AppendLine("\treturn numVal;");
            funcGetValFromLetter.AppendLine("}");
            // Each block is registered under a fixed key, so several of these controls on one page
            // emit each function only once; the final true makes ASP.NET wrap the code in script
            // tags.
            if (!Page.ClientScript.IsClientScriptBlockRegistered("getValueFromLetter"))
            {
              Page.ClientScript.RegisterClientScriptBlock(Page.GetType(), "getValueFromLetter", funcGetValFromLetter.ToString(), true);
            }

            // getLetterFromVal is the inverse: 1 gives the true letter, 2 gives the false letter,
            // and anything else gives an empty string.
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
    #region data conversions for Binary questions
    /// <summary>
    /// Localized letters cached per control instance by loadBinaryLetters; null means not loaded
    /// yet.
    /// </summary>
    private string _trueAnswer = null;
    private string _falseAnswer = null;
    /// <summary>
    /// Server-side twin of the client getValueFromLetter: a case-sensitive comparison with the
    /// cached letters gives 1 or 2, and -1 for anything else; the starting 0 is never returned.
    /// </summary>
    private int getValueFromLetter(string letter)
    {
      loadBinaryLetters();
      int retValue = 0;
      if (letter == _trueAnswer)
      {
        retValue = 1;
      }
      else
        if (letter == _falseAnswer)
        {
          retValue = 2;
        }
        else
        {
          retValue = -1;
        }
      return retValue;
    }
    private void loadBinaryLetters()
    {
      // Each lookup happens at most once per instance; a lookup that returned null is retried on
      // the next call.
      if (_trueAnswer == null)
      {
        _trueAnswer = MultiLangUtils.GetString("Label.BinaryQuestLetr.True.13");
      }
      if (_falseAnswer == null)
      {
        _falseAnswer = MultiLangUtils.GetString("Label.BinaryQuestLetr.False.13");
      }
    }
    #endregion

    /// <summary>
    /// loads the Answer script
    /// </summary>
    private void loadScript()
    {
      // Writes HTML, not script: a table holding a question-number span and answer spans whose IDs
      // end in the section position. Example: position 4 yields spnQuestionNum4 and lnkAnswer1_4
      // through lnkAnswer5_4; positions 1 and 7 stop at lnkAnswer4_, and all other positions stop
      // at lnkAnswer3_.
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
      // A fourth answer row is added only for positions 1, 4, 7 and 9.
      if (this.SectionPosition == 1 || this.SectionPosition == 4 || this.SectionPosition == 7 || this.SectionPosition == 9)
      {
        sbScript.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" + '"' + "lnkAnswer4_" + this.SectionPosition.ToString() + '"' + "></span></td>");
        sbScript.AppendLine("</tr>");
      }
      // A fifth row is added only for positions 4 and 9, the same positions to which MaxAnswer
      // gives 5 answers.
      if (this.SectionPosition == 4 || this.SectionPosition == 9)
      {
        sbScript.AppendLine("<td style=" + '"' + "padding-left:25px" + '"' + "><span id=" + '"' + "lnkAnswer5_" + this.SectionPosition.ToString() + '"' + "></span></td>");
        sbScript.AppendLine("</tr>");
      }
      sbScript.AppendLine("</table>");
      ltlQuestionArea.Text = sbScript.ToString();
    }

    #endregion

    protected void dliAnswers_ItemDataBound(object sender, DataListItemEventArgs e)
    {
      if (ShouldDisable)
      {
        string ctlId;
        foreach (Control ctl in e.Item.Controls)
        {
          ctlId = ctl.ClientID;
        }
      }
    }

    #region ITermanCaptureTasksView Members
    /// <summary>
    /// Taken from the host page, like ExamID.
    /// </summary>
    public string KeyCode
    {
      get { return ((ITermanCaptureView)Page).KeyCode; }
    }
    #endregion
  }
}
