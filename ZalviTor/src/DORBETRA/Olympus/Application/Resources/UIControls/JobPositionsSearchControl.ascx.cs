/*
 * A search panel for job positions, with a bulk import of positions from a tab-separated file. Its
 * filter values, selection and paging state live in form controls and hidden fields, so they
 * survive postbacks. The control's own fields are rebuilt on every request. Searches are raised as
 * events for any attached handler, and results come back through the bind methods that fill the
 * grid, pager and lists. An uploaded file is parsed into a stack of registers held in the ASP.NET
 * cache for the session. A later button click pops each register and passes it to the presenter
 * created in Page_Load.
 */
using DORBETRA.Olympus.Presenters.JobPosition;
using DORBETRA.Olympus.Views.JobDesign.Delegates;
using DORBETRA.Olympus.Views.JobDesign.Interfaces;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces.Security;
using SecurityManager.Security;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Caching;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace DORBETRA.Olympus.Application.Resources.UIControls
{
  public class JobPositionsSearchControl : UserControl, IJobPositionSearchControlView
  {
    private const string DELETE_FILTER = "DELETE_FILTER";
    private const string EXECUTE_FILTER = "EXECUTE_FILTER";
    private const string NO_JOBPOSITON_TEXT = "-- Sin puesto superior --";
    /// <summary>
    /// Two hours, the same span the AttachedDocument setter passes as a literal to the cache
    /// expiration.
    /// </summary>
    private const int TIME_CACHE_HOUR = 2;
    /// <summary>
    /// Zero means no default level; EnableOrganizationalLevelSearch branches on that.
    /// </summary>
    private int intOrganizationalLevelID;
    private bool blnUseForEmployees;
    /// <summary>
    /// Defaults to true, so grid names render as working links unless a host turns this off before
    /// the rows are bound.
    /// </summary>
    private bool blnEnableEditionLink = true;
    private bool blnShowAvailablePlaces;
    /// <summary>
    /// Prefix of the per-session cache key; the AttachedDocument property writes the same text as a
    /// literal.
    /// </summary>
    private const string ATTACHEDDOCUMENT_FILE = "StrmSvc";
    protected Panel pnlSearchPanelBar;
    protected Label lblSearchPanelText;
    protected Image imgClosePanel;
    protected UpdatePanel udpOrganizationalLevel;
    protected Label lblJobPositionNameText;
    protected TextBox txtJobPositionName;
    protected Label lblCodeText;
    protected TextBox txtCode;
    protected Label lblOrganizationalLevelText;
    protected DropDownList ddlOrganizationalLevel;
    protected Label lblOrganizationalLevelHelp;
    protected Panel pnlOrganizationalLevelHelp_;
    protected UpdatePanel udpOrganizationalLevelHelp;
    protected GridView dtgOrganizationalLevels;
    protected AjaxControlToolkit.PopupControlExtender ppcOrganizationalsLevelsHelp;
    protected CheckBox chkAllLevels;
    protected Label lblTypeText;
    protected DropDownList ddlJobPositionType;
    protected Label lblSegment;
    protected DropDownList ddlSegment;
    protected Label lblAdministrativesElementsText;
    protected HiddenField hdfAdministrativesElements;
    protected HiddenField hdfAdministrativeElementID;
    protected ImageButton btnNewJobPosition;
    protected ImageButton btnSearch;
    protected Image btnClearControls;
    protected HiddenField hdnForConsultancy;
    protected UpdatePanel udpJobPositions;
    protected Panel panJobPositions;
    protected HiddenField hdfSelectedJobPositionID;
    protected HiddenField hdfSelectedJobPositionName;
    protected HiddenField hdnSelectedParameters;
    protected HiddenField hdnUseLoadElements;
    protected HiddenField hdnShowPsiPanel;
    protected HiddenField hdnCurrentPageJP;
    protected HiddenField hdnTotalRegisters;
    protected HiddenField hdnRegistersSelected;
    protected HiddenField hdnFiltersJP;
    protected HiddenField hdIsCloud;
    protected Label lblTotalRegisters;
    protected HtmlGenericControl divJobs;
    protected ImageButton btnClose;
    protected AjaxControlToolkit.AsyncFileUpload fuAddFileJob;
    protected Button btnProcessFile;
    protected AjaxControlToolkit.ModalPopupExtender mpeJobs;
    protected LinkButton lnkJobMassive;
    protected GridView dtgJobPositions;
    protected Panel pnlPagerJP;
    protected LinkButton lnkBackPageJP;
    protected DropDownList ddlSelectedPageJP;
    protected LinkButton lnkNextPageJP;
    /// <summary>
    /// Created again in every Page_Load, so it holds no state between requests.
    /// </summary>
    private JobPositionSearchControlPresenter objPresenter;
    private IDorbetraIdentity objCurrentUser;
    private ICompanyConfiguration objCurrentCompany;
    /// <summary>
    /// Set only through IsPagePostBack and kept apart from the page's own IsPostBack flag.
    /// </summary>
    private bool blnIsPostBack;

    public string IsCloud
    {
      get
      {
        return this.hdIsCloud.Value;
      }
      set
      {
        this.hdIsCloud.Value = value;
      }
    }

    public string SelectedJobPositionID
    {
      get
      {
        if (this.hdfSelectedJobPositionID.Value.Equals(string.Empty))
          return string.Empty;
        return this.hdfSelectedJobPositionID.Value;
      }
      set
      {
        this.hdfSelectedJobPositionID.Value = value;
      }
    }

    /// <summary>
    /// With nothing selected this yields the placeholder text, or an empty string when the control
    /// serves employees.
    /// </summary>
    public string SelectedJobPositionName
    {
      get
      {
        if (this.hdfSelectedJobPositionName.Value.Equals(string.Empty))
        {
          string noSelectionText = string.Empty;
          if (!this.UseForEmployees)
            noSelectionText = "-- Sin puesto superior --";
          return noSelectionText;
        }
        return this.hdfSelectedJobPositionName.Value;
      }
      set
      {
        this.hdfSelectedJobPositionName.Value = value;
      }
    }

    /// <summary>
    /// Toggles the grid's generated Select column; IsForTracking reads the same flag back.
    /// </summary>
    public bool ShowAutoGenerateSelectButton
    {
      get
      {
        return this.dtgJobPositions.AutoGenerateSelectButton;
      }
      set
      {
        this.dtgJobPositions.AutoGenerateSelectButton = value;
      }
    }

    public bool IsForTracking
    {
      get
      {
        return this.ShowAutoGenerateSelectButton;
      }
    }

    /// <summary>
    /// Setter only; it shows or hides the grid's first column, so it depends on the column order in
    /// the markup.
    /// </summary>
    public bool ShowAgregateJobPosition
    {
      set
      {
        this.dtgJobPositions.Columns[0].Visible = value;
      }
    }

    public bool ShowNewJobPositionButton
    {
      set
      {
        this.btnNewJobPosition.Visible = value;
      }
    }

    public int DefaultOrganizationalLevelID
    {
      get
      {
        return this.intOrganizationalLevelID;
      }
      set
      {
        this.intOrganizationalLevelID = value;
      }
    }

    public bool EnableEditionLink
    {
      get
      {
        return this.blnEnableEditionLink;
      }
      set
      {
        this.blnEnableEditionLink = value;
      }
    }

    public string SelectedParameters
    {
      get
      {
        return this.hdnSelectedParameters.Value;
      }
      set
      {
        this.hdnSelectedParameters.Value = value;
      }
    }

    /// <summary>
    /// An empty hidden field reads as false; any other content must be "True" or "False" for
    /// bool.Parse.
    /// </summary>
    public bool UseLoadElements
    {
      get
      {
        if (this.hdnUseLoadElements.Value.Equals(string.Empty))
          return false;
        return bool.Parse(this.hdnUseLoadElements.Value);
      }
      set
      {
        this.hdnUseLoadElements.Value = value.ToString();
      }
    }

    /// <summary>
    /// An empty field reads as page 1, so a fresh search starts on the first page.
    /// </summary>
    public int CurrentPageJP
    {
      get
      {
        if (this.hdnCurrentPageJP.Value.Equals(string.Empty))
          return 1;
        return int.Parse(this.hdnCurrentPageJP.Value);
      }
      set
      {
        this.hdnCurrentPageJP.Value = value.ToString();
      }
    }

    public int TotalRowsJP
    {
      get
      {
        if (this.hdnTotalRegisters.Value.Equals(string.Empty))
          return 0;
        return Convert.ToInt32(this.hdnTotalRegisters.Value);
      }
      set
      {
        this.hdnTotalRegisters.Value = value.ToString();
      }
    }

    /// <summary>
    /// Read-only; nothing in this class writes hdnRegistersSelected.
    /// </summary>
    public string JobPositionsSelected
    {
      get
      {
        return this.hdnRegistersSelected.Value;
      }
    }

    /// <summary>
    /// Casts the hosting page to BasePage, so the control works only on pages of that type.
    /// </summary>
    public List<int> SelectedCompanies
    {
      get
      {
        return ((BasePage) this.Page).SelectedCompaniesCorporation();
      }
    }

    /// <summary>
    /// Index 0 is the "all" entry from BindSegmentList and reads as null, meaning no segment
    /// filter. Setting null writes an empty string as the selected value.
    /// </summary>
    public int? SegmentID
    {
      get
      {
        if (this.ddlSegment.SelectedIndex == 0)
          return new int?();
        return new int?(int.Parse(this.ddlSegment.SelectedValue));
      }
      set
      {
        this.ddlSegment.SelectedValue = value.ToString();
      }
    }

    /// <summary>
    /// Copies the filters into the form controls first, so the search handler reads them through
    /// the view properties. A type of "0" clears the type filter, while "true" or "false" is parsed
    /// and selected. An element id of 0 is stored as "0" and read back as null.
    /// </summary>
    public void ExecuteSearch(string jobPositionName, string jobPositionCode, int organizationLevelID, bool allOrganitationalLevels, string jobPositionType, int administrativeElementID)
    {
      this.JobPositionName = jobPositionName;
      this.JobPositionCode = jobPositionCode;
      this.OrganizationalLevelID = new int?(organizationLevelID);
      this.AllOrganizationalsLevels = allOrganitationalLevels;
      this.JobPositionType = jobPositionType != "0" ? new bool?(bool.Parse(jobPositionType)) : new bool?();
      this.AdministrativeElementID = new int?(administrativeElementID);
      if (this.SearchJobPositions != null)
        this.SearchJobPositions();
      // Refreshes the results panel so the new grid reaches the browser during a partial postback.
      this.udpJobPositions.Update();
    }

    /// <summary>
    /// Re-raises the search with the filters already on the form and leaves the panel refresh to
    /// the caller.
    /// </summary>
    public void ReloadJobPositions()
    {
      if (this.SearchJobPositions == null)
        return;
      this.SearchJobPositions();
    }

    /// <summary>
    /// With a default level set, it selects that level and locks the list; with none, it resets to
    /// the first item and unlocks it.
    /// </summary>
    public void EnableOrganizationalLevelSearch()
    {
      if (this.DefaultOrganizationalLevelID != 0)
      {
        bool defaultLevelFound = false;
        foreach (ListItem listItem in this.ddlOrganizationalLevel.Items)
        {
          if (listItem.Value == this.DefaultOrganizationalLevelID.ToString())
          {
            this.ddlOrganizationalLevel.SelectedValue = this.DefaultOrganizationalLevelID.ToString();
            defaultLevelFound = true;
            break;
          }
        }
        // When the default level is missing from the loaded items, all levels are switched on and
        // the list reloaded before selecting it again. If no handler is attached, no second
        // selection is made.
        if (!defaultLevelFound)
        {
          this.chkAllLevels.Checked = true;
          if (this.SearchOrganizationalLevels != null)
          {
            this.SearchOrganizationalLevels();
            this.ddlOrganizationalLevel.SelectedValue = this.DefaultOrganizationalLevelID.ToString();
          }
        }
        this.ddlOrganizationalLevel.Enabled = false;
      }
      else
      {
        this.ddlOrganizationalLevel.SelectedIndex = 0;
        this.ddlOrganizationalLevel.Enabled = true;
      }
    }

    /// <summary>
    /// Resets name, code, level, type and the chosen position, then re-runs the search with the
    /// emptied filters. The segment and administrative element are left as they are.
    /// </summary>
    public void ClearControls()
    {
      this.txtJobPositionName.Text = "";
      this.txtCode.Text = "";
      this.ddlOrganizationalLevel.SelectedIndex = 0;
      this.ddlJobPositionType.SelectedIndex = 0;
      this.dtgJobPositions.SelectedIndex = -1;
      this.SelectedJobPositionID = string.Empty;
      this.SelectedJobPositionName = string.Empty;
      if (this.SearchJobPositions != null)
        this.SearchJobPositions();
      this.udpJobPositions.Update();
    }

    /// <summary>
    /// An unparseable hidden id becomes 0, so the script always gets a number before it calls
    /// CreateBreadCrumb in the browser.
    /// </summary>
    public void LoadElements()
    {
      int administrativeElementID;
      int.TryParse(this.hdfAdministrativeElementID.Value, out administrativeElementID);
      ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "scrShowMessageInUpdatePanel", "temporal = " + administrativeElementID.ToString() + "; CreateBreadCrumb();", true);
    }

    /// <summary>
    /// CurrentUser must already be set here, since it is read before the presenter is built. The
    /// presenter is recreated and initialised on every request, and only the first load sets the
    /// corporate column's visibility.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
      // Users whose role code is "CON" get consultancy mode, kept in a hidden field.
      if (this.CurrentUser.Codigo_Rol.Equals("CON"))
        this.ForConsultancy = true;
      this.btnClearControls.Attributes.Add("onclick", "ClearControls();");
      this.imgClosePanel.Attributes.Add("onclick", "DisplaySearchPanel();");
      this.objPresenter = new JobPositionSearchControlPresenter((IJobPositionSearchControlView) this, this.IsPostBack);
      this.objPresenter.Initialize();
      if (this.IsPostBack)
        return;
      this.dtgJobPositions.Columns[1].Visible = this.CurrentCompany.IsCorporative;
    }

    /// <summary>
    /// Also called with null arguments by EjecutaBusquedaCorporativo; neither argument is used.
    /// After the search, the breadcrumb script is emitted only when UseLoadElements is on.
    /// </summary>
    protected void btnSearch_Click(object sender, ImageClickEventArgs e)
    {
      if (this.SearchJobPositions != null)
        this.SearchJobPositions();
      if (!this.UseLoadElements)
        return;
      this.LoadElements();
    }

    protected void chkAllLevels_OnCheckedChanged(object sender, EventArgs e)
    {
      if (this.SearchOrganizationalLevels == null)
        return;
      this.SearchOrganizationalLevels();
    }

    /// <summary>
    /// The id, name and parameters come from controls inside the selected row's second cell. The
    /// parameters hold the "profile,level" pair written in RowDataBound.
    /// </summary>
    protected void dtgJobPositions_SelectedIndexChanged(object sender, EventArgs e)
    {
      GridViewRow selectedRow = this.dtgJobPositions.SelectedRow;
      this.SelectedJobPositionID = ((TextBox) selectedRow.Cells[1].FindControl("hdfJobPositionID")).Text;
      this.SelectedJobPositionName = ((HyperLink) selectedRow.Cells[1].FindControl("colJobPositionName")).Text;
      this.SelectedParameters = ((HiddenField) selectedRow.Cells[1].FindControl("hdnParameters")).Value;
    }

    /// <summary>
    /// Choosing the page already shown does nothing. Otherwise the page is stored before the paged
    /// search reads it.
    /// </summary>
    protected void ddlSelectedPageJP_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.CurrentPageJP == Convert.ToInt32(this.ddlSelectedPageJP.SelectedValue))
        return;
      this.CurrentPageJP = int.Parse(this.ddlSelectedPageJP.SelectedValue);
      if (this.SearchJobPositionsByPage == null)
        return;
      this.SearchJobPositionsByPage();
    }

    /// <summary>
    /// Moves one page back or forward and keeps the dropdown in step. From page 3 of 5,
    /// "NEXT_PAGE_JP" gives page 4. Back stops at page 1, and next stops when the page equals the
    /// dropdown's item count, which takes one item per page.
    /// </summary>
    protected void OnCommand(object sender, CommandEventArgs e)
    {
      string commandName = e.CommandName;
      if (commandName == null)
        return;
      switch (commandName)
      {
        case "BACK_PAGE_JP":
          if (this.CurrentPageJP == 1)
            break;
          --this.CurrentPageJP;
          this.ddlSelectedPageJP.SelectedValue = this.CurrentPageJP.ToString();
          if (this.SearchJobPositionsByPage == null)
            break;
          this.SearchJobPositionsByPage();
          break;
        case "NEXT_PAGE_JP":
          if (this.CurrentPageJP == this.ddlSelectedPageJP.Items.Count)
            break;
          ++this.CurrentPageJP;
          this.ddlSelectedPageJP.SelectedValue = this.CurrentPageJP.ToString();
          if (this.SearchJobPositionsByPage == null)
            break;
          this.SearchJobPositionsByPage();
          break;
      }
    }

    /// <summary>
    /// Relative redirect, resolved against the current page's folder.
    /// </summary>
    protected void btnNewJobPosition_Click(object sender, EventArgs e)
    {
      this.Response.Redirect("JobPosition.aspx");
    }

    /// <summary>
    /// Header and footer rows are skipped. For each data row the profile id and level id are joined
    /// as "12,3" into hdnParameters. The name stays a link only when editing is enabled; otherwise
    /// the link is hidden and disabled and the plain label shown.
    /// </summary>
    protected void dtgJobPositions_RowDataBound(object sender, GridViewRowEventArgs e)
    {
      if (e.Row.RowType != DataControlRowType.DataRow)
        return;
      string profileID = DataBinder.Eval(e.Row.DataItem, "id_perfil").ToString();
      string organizationalLevelID = DataBinder.Eval(e.Row.DataItem, "id_nivel_organizacional").ToString();
      HiddenField parametersField = (HiddenField) e.Row.FindControl("hdnParameters");
      if (parametersField != null)
        parametersField.Value = profileID + "," + organizationalLevelID;
      HyperLink jobPositionNameLink = (HyperLink) e.Row.FindControl("colJobPositionName");
      if (jobPositionNameLink != null && this.EnableEditionLink)
      {
        jobPositionNameLink.Enabled = true;
      }
      else
      {
        jobPositionNameLink.Attributes.Add("style", "display: none;");
        jobPositionNameLink.Enabled = false;
        Label jobPositionNameLabel = (Label) e.Row.FindControl("lblJobPositionName");
        if (jobPositionNameLabel == null)
          return;
        jobPositionNameLabel.Attributes.Add("style", "display: block;");
      }
    }

    /// <summary>
    /// Reads the upload with the system's default encoding and splits each line on tabs. A line
    /// whose first field is "GIRO" replaces the header list, so later rows map against the newest
    /// headers. A line with no tab, or an empty first field, is skipped. Parse errors reach the
    /// inner catch shown below.
    /// </summary>
    protected void fuAddFileJob_UploadedComplete(object sender, AjaxControlToolkit.AsyncFileUploadEventArgs e)
    {
      try
      {
        Stack<JobPositionRegister> fileOrderJobs = new Stack<JobPositionRegister>();
        try
        {
          Stack<JobPositionRegister> jobPositionRegisterStack = new Stack<JobPositionRegister>();
          Stream fileContent = this.fuAddFileJob.FileContent;
          StreamReader streamReader = new StreamReader(fileContent, Encoding.Default);
          List<JobPositionHeader> jobPositionHeaderList = new List<JobPositionHeader>();
          while (!streamReader.EndOfStream)
          {
            string line = streamReader.ReadLine();
            string[] fields = line.Split('\t');
            // A line without any tab yields an empty first field and is skipped, even if it has
            // text.
            int firstTabIndex = line.IndexOf("\t");
            string firstField = firstTabIndex < 0 ? string.Empty : line.Substring(0, firstTabIndex);
            if (firstField == "GIRO")
              jobPositionHeaderList = this.GenerateJobHeaders(fields);
            else if (firstField != "")
            {
              JobPositionRegister jobDetails = this.GenerateJobRegister(fields, jobPositionHeaderList);
              jobPositionRegisterStack.Push(jobDetails);
            }
          }
          streamReader.Close();
          fileContent.Close();
          // Pouring one stack into the other reverses it, so the first data row ends up on top.
          // For rows A, B, C the first stack has C on top and fileOrderJobs has A on top, and
          // ProccesRegisterJobs saves them in file order.
          while (jobPositionRegisterStack.Count > 0)
            fileOrderJobs.Push(jobPositionRegisterStack.Pop());
          // Assigned only after the whole file parses.
          this.AttachedDocument = fileOrderJobs;
        }
        catch (Exception exc)
        {
          // A line that can't be read leaves no rows to process, not an earlier upload's, and
          // says why.
          this.AttachedDocument = new Stack<JobPositionRegister>();
          ((BasePage) this.Page).ShowMessage(exc.Message);
        }
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// Popping empties the very stack held in the cache, so pressing the button again saves nothing
    /// until a new file is uploaded.
    /// </summary>
    private void ProccesRegisterJobs(Stack<JobPositionRegister> stkJobs)
    {
      while (stkJobs.Count > 0)
      {
        JobPositionRegister job = stkJobs.Pop();
        this.objPresenter.SaveJobPositionMassive(job);
      }
    }

    /// <summary>
    /// Null when this session has uploaded nothing or the two-hour cache entry has expired.
    /// </summary>
    protected void btnProcessFile_Click(object sender, EventArgs e)
    {
      Stack<JobPositionRegister> stkJobs = this.AttachedDocument;
      if (stkJobs == null)
        return;
      this.ProccesRegisterJobs(stkJobs);
    }

    /// <summary>
    /// Records each non-empty header with its column index, keeping the gaps. "GIRO\tPUESTO\t\tV1"
    /// gives entries at 0, 1 and 3, so data cells line up by position.
    /// </summary>
    private List<JobPositionHeader> GenerateJobHeaders(string[] sJobcolumns)
    {
      List<JobPositionHeader> jobPositionHeaderList = new List<JobPositionHeader>();
      for (int index = 0; index < sJobcolumns.Length; ++index)
      {
        if (sJobcolumns[index] != string.Empty)
        {
          JobPositionHeader jobPositionHeader = new JobPositionHeader();
          jobPositionHeader.header = sJobcolumns[index];
          jobPositionHeader.position = index;
          jobPositionHeaderList.Add(jobPositionHeader);
        }
      }
      return jobPositionHeaderList;
    }

    /// <summary>
    /// Columns 0 to 2 fill the three fixed fields. From column 3, a header containing an uppercase
    /// 'V' adds a psychometric entry with an integer value. A non-empty next cell marks that entry
    /// as key. A header containing a lowercase 'c' adds a competence entry with a decimal value.
    /// The next two cells mark it as key and as basic. Empty cells add nothing.
    /// </summary>
    private JobPositionRegister GenerateJobRegister(string[] sJobItems, List<JobPositionHeader> headers)
    {
      JobPositionRegister jobPositionRegister = new JobPositionRegister();
      jobPositionRegister.arrayDetailPsychometric = new List<VarPsychometricDetail>();
      jobPositionRegister.arrayDetailCompetence = new List<VarCompetenceDetail>();
      for (int i = 0; i < sJobItems.Length; ++i)
      {
        switch (i)
        {
          case 0:
            jobPositionRegister.Giro = sJobItems[i];
            break;
          case 1:
            jobPositionRegister.Puesto = sJobItems[i];
            break;
          case 2:
            jobPositionRegister.Nivel = sJobItems[i];
            break;
          default:
            // With "V1" at column 3 and a row holding "7" then "x", this adds V1 with value 7 and
            // IsKey true. A header containing both letters adds both kinds of entry.
            if (headers.Find(p => p.position == i).header != null && headers.Find(p => p.position == i).header.IndexOf('V') != -1 && sJobItems[i] != string.Empty)
            {
              List<VarPsychometricDetail> psychometricDetailList = jobPositionRegister.arrayDetailPsychometric;
              VarPsychometricDetail psychometricDetail = new VarPsychometricDetail();
              psychometricDetail.Code = headers.Find(p => p.position == i).header;
              psychometricDetail.Valor = int.Parse(sJobItems[i]);
              int keyMark = sJobItems[i + 1].Length > 0 ? 1 : 0;
              psychometricDetail.IsKey = keyMark != 0;
              psychometricDetailList.Add(psychometricDetail);
            }
            if (headers.Find(p => p.position == i).header != null && headers.Find(p => p.position == i).header.IndexOf('c') != -1 && sJobItems[i] != string.Empty)
            {
              List<VarCompetenceDetail> competenceDetailList = jobPositionRegister.arrayDetailCompetence;
              VarCompetenceDetail competenceDetail = new VarCompetenceDetail();
              competenceDetail.Code = headers.Find(p => p.position == i).header;
              competenceDetail.Valor = decimal.Parse(sJobItems[i]);
              int keyMark = sJobItems[i + 1].Length > 0 ? 1 : 0;
              competenceDetail.IsKey = keyMark != 0;
              int basicMark = sJobItems[i + 2].Length > 0 ? 1 : 0;
              competenceDetail.IsBasic = basicMark != 0;
              competenceDetailList.Add(competenceDetail);
              break;
            }
            break;
        }
      }
      return jobPositionRegister;
    }

    /// <summary>
    /// The key joins the prefix with the session id, so each session sees only its own upload. The
    /// entry expires two hours after it is set, with no sliding renewal.
    /// </summary>
    public Stack<JobPositionRegister> AttachedDocument
    {
      get
      {
        return (Stack<JobPositionRegister>) HttpContext.Current.Cache["StrmSvc" + this.Session.SessionID];
      }
      set
      {
        if (HttpContext.Current.Cache["StrmSvc" + this.Session.SessionID] != null)
          HttpContext.Current.Cache.Remove("StrmSvc" + this.Session.SessionID);
        HttpContext.Current.Cache.Insert("StrmSvc" + this.Session.SessionID, (object) value, (CacheDependency) null, DateTime.Now.AddHours(2.0), Cache.NoSlidingExpiration);
      }
    }

    /// <summary>
    /// Assigned from outside the control; Page_Load reads its role code.
    /// </summary>
    public IDorbetraIdentity CurrentUser
    {
      get
      {
        return this.objCurrentUser;
      }
      set
      {
        this.objCurrentUser = value;
      }
    }

    public ICompanyConfiguration CurrentCompany
    {
      get
      {
        return this.objCurrentCompany;
      }
      set
      {
        this.objCurrentCompany = value;
      }
    }

    public bool IsPagePostBack
    {
      get
      {
        return this.blnIsPostBack;
      }
      set
      {
        this.blnIsPostBack = value;
      }
    }

    /// <summary>
    /// Unlike the other flags here, an empty field reads as true.
    /// </summary>
    public bool ShowPsiPanel
    {
      get
      {
        if (this.hdnShowPsiPanel.Value.Equals(string.Empty))
          return true;
        return bool.Parse(this.hdnShowPsiPanel.Value);
      }
      set
      {
        this.hdnShowPsiPanel.Value = value.ToString();
      }
    }

    public int? OrganizationalLevelID
    {
      get
      {
        if (this.ddlOrganizationalLevel.SelectedIndex == 0)
          return new int?();
        return new int?(int.Parse(this.ddlOrganizationalLevel.SelectedValue));
      }
      set
      {
        this.ddlOrganizationalLevel.SelectedValue = value.Value.ToString();
      }
    }

    /// <summary>
    /// Both "0" and an empty field read as null. The setter needs a non-null value.
    /// </summary>
    public int? AdministrativeElementID
    {
      get
      {
        if (this.hdfAdministrativeElementID.Value.Equals("0") || this.hdfAdministrativeElementID.Value.Equals(string.Empty))
          return new int?();
        return new int?(int.Parse(this.hdfAdministrativeElementID.Value));
      }
      set
      {
        this.hdfAdministrativeElementID.Value = value.Value.ToString();
      }
    }

    public string JobPositionName
    {
      get
      {
        // Text is returned trimmed and HTML-encoded, and the setter decodes it. "R&D" goes out as
        // "R&amp;D" and is shown again as "R&D".
        return this.Server.HtmlEncode(this.txtJobPositionName.Text.Trim());
      }
      set
      {
        this.txtJobPositionName.Text = this.Server.HtmlDecode(value);
      }
    }

    /// <summary>
    /// Trimmed and HTML-encoded on read, decoded on write, like JobPositionName.
    /// </summary>
    public string JobPositionCode
    {
      get
      {
        return this.Server.HtmlEncode(this.txtCode.Text.Trim());
      }
      set
      {
        this.txtCode.Text = this.Server.HtmlDecode(value);
      }
    }

    /// <summary>
    /// Write-only; the decoded text goes into a hidden field for the page's script.
    /// </summary>
    public string AdministrativesElements
    {
      set
      {
        this.hdfAdministrativesElements.Value = this.Server.HtmlDecode(value);
      }
    }

    public bool AllOrganizationalsLevels
    {
      get
      {
        return this.chkAllLevels.Checked;
      }
      set
      {
        this.chkAllLevels.Checked = value;
      }
    }

    /// <summary>
    /// Index 0 reads as null. The setter lowercases because bool.ToString gives "True" while the
    /// list values are parsed from "true" or "false".
    /// </summary>
    public bool? JobPositionType
    {
      get
      {
        if (this.ddlJobPositionType.SelectedIndex == 0)
          return new bool?();
        return new bool?(bool.Parse(this.ddlJobPositionType.SelectedValue));
      }
      set
      {
        if (!value.HasValue)
          this.ddlJobPositionType.SelectedIndex = 0;
        else
          this.ddlJobPositionType.SelectedValue = value.Value.ToString().ToLower();
      }
    }

    /// <summary>
    /// A plain field, so the host must set it on every request; it changes
    /// SelectedJobPositionName's empty-selection text.
    /// </summary>
    public bool UseForEmployees
    {
      get
      {
        return this.blnUseForEmployees;
      }
      set
      {
        this.blnUseForEmployees = value;
      }
    }

    public bool ShowAvailablePlaces
    {
      get
      {
        return this.blnShowAvailablePlaces;
      }
      set
      {
        this.blnShowAvailablePlaces = value;
      }
    }

    /// <summary>
    /// Read from a hidden field so the mode set in Page_Load holds across postbacks.
    /// </summary>
    public bool ForConsultancy
    {
      get
      {
        if (this.hdnForConsultancy.Value.Equals(string.Empty))
          return false;
        return bool.Parse(this.hdnForConsultancy.Value);
      }
      set
      {
        this.hdnForConsultancy.Value = value.ToString();
      }
    }

    /// <summary>
    /// An empty field reads as ",,,,", five empty comma-separated slots.
    /// </summary>
    public string FiltersJPSearched
    {
      get
      {
        if (this.hdnFiltersJP.Value.Length == 0)
          return ",,,,";
        return this.hdnFiltersJP.Value;
      }
      set
      {
        this.hdnFiltersJP.Value = value;
      }
    }

    /// <summary>
    /// Each raise point checks for a handler first, so the control does nothing when none is
    /// attached.
    /// </summary>
    public event JobPositionsSearchHandler SearchJobPositions;

    public event JobPositionsSearchHandler SearchJobPositionsByPage;

    public event OrganizationalLevelSearchHandler SearchOrganizationalLevels;

    public event JobPositionsSearchHandler SearchSegment;

    /// <summary>
    /// TotalRowsJP must be set before binding, because the count label and the pager both read it.
    /// A total of 0 shows "0 registro(s) encontrado(s)." and hides the pager.
    /// </summary>
    public void JobPositionsBind(DataTable data)
    {
      this.dtgJobPositions.DataSource = (object) data;
      this.dtgJobPositions.DataBind();
      this.lblTotalRegisters.Text = this.TotalRowsJP.ToString() + " registro(s) encontrado(s).";
      if (this.TotalRowsJP > 0)
        this.pnlPagerJP.Visible = true;
      else
        this.pnlPagerJP.Visible = false;
    }

    /// <summary>
    /// Runs the same path as the search button, then refreshes the results panel.
    /// </summary>
    public void EjecutaBusquedaCorporativo()
    {
      this.btnSearch_Click((object) null, (ImageClickEventArgs) null);
      this.udpJobPositions.Update();
    }

    /// <summary>
    /// Keys become item values and values become the shown text; the item count also bounds the
    /// next-page command.
    /// </summary>
    public void ddlSelectedPageJP_Bind(Dictionary<string, string> dPages)
    {
      this.ddlSelectedPageJP.Items.Clear();
      foreach (KeyValuePair<string, string> keyValuePair in dPages)
        this.ddlSelectedPageJP.Items.Add(new ListItem(keyValuePair.Value, keyValuePair.Key));
      this.ddlSelectedPageJP.DataBind();
    }

    public void OrganizationalsLevelsBind(object data)
    {
      this.dtgOrganizationalLevels.DataSource = data;
      this.dtgOrganizationalLevels.DataBind();
    }

    public void OrganizationalsLevelsBindForCombo(Dictionary<string, string> data)
    {
      this.ddlOrganizationalLevel.Items.Clear();
      this.ddlOrganizationalLevel.Items.Add(new ListItem("-- Todos --", "0"));
      foreach (KeyValuePair<string, string> keyValuePair in data)
        this.ddlOrganizationalLevel.Items.Add(new ListItem(keyValuePair.Value, keyValuePair.Key));
      this.ddlOrganizationalLevel.DataBind();
    }

    /// <summary>
    /// BasePage fills the list with a leading "all" option, which SegmentID treats as no segment
    /// filter.
    /// </summary>
    public void BindSegmentList(Dictionary<string, string> data)
    {
      ((BasePage) this.Page).SetDictionaryInList((ListControl) this.ddlSegment, data, SelectionOptions.Todos);
    }
  }
}
