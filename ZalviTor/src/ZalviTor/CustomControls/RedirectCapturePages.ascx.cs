/*
 * Navigation bar for the candidate capture pages. SetPresenter stores the presenter and
 * initializes it, and ButtonsVisibilityBind fills the DLbuttons2 repeater with one button per data
 * row. The buttons and image buttons send the browser to another page, building the query string
 * from the ids held in the properties. The properties are plain backing fields, so whoever uses
 * the control must set them before a click is handled, or the redirect URLs carry zeros.
 */
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using DORBETRA.Olympus.Presenters.ProcessTracking;
using DORBETRA.Olympus.Views.ProcessTracking.Interfaces;

namespace ZalviTor.CustomControls
{
    public partial class RedirectCapturePages : System.Web.UI.UserControl, IRedirectCapturePagesView
    {
        private DORBETRA.Olympus.Presenters.ProcessTracking.RedirectCapturePagesPresenter _controlObjPresenter;
        private int companyid;
        private int vacantid;
        private int languageId;
        private int _processid;
        private int? recruiterid;
        private int _candidateid;
        private int _examid;
        private string _testcode;
        private bool _IsEvent;
        private int _PersonId;

        public void SetPresenter(RedirectCapturePagesPresenter objPresenter)
        {
            _controlObjPresenter = objPresenter;
            // LanguageID is forced to 1 before Initialize runs, so the presenter starts with
            // language 1 whatever value was set earlier.
            LanguageID = 1;
            _controlObjPresenter.Initialize();
        }

        protected void DlButtonsCommand(object source, DataListCommandEventArgs e)
        {
            // The command name of the clicked repeater item becomes the test code. For example,
            // CommandName P3 with PersonProcessID 42 redirects to
            // Results_Per_Test.aspx?code=P3&PersonProcessID=42.
            Response.Redirect("Results_Per_Test.aspx?code="+e.CommandName+"&PersonProcessID=" + PersonProcessID);
        }
 
        protected void btnPsicometria_Click(object sender, ImageClickEventArgs e)
        {            
            // Sends both the person-process id and the person id, so the personal information page
            // can find the candidate and the process.
            Response.Redirect("Candidate_Personal_Information.aspx?PersonProcessID=" + PersonProcessID + "&PersonID=" + PersonID);
        }

        protected void btnCandidatos_Click(object sender, ImageClickEventArgs e)
        {
            // When IsEvento is false, the browser goes back to the vacancy's candidate list. A
            // null RecruiterID concatenates as empty text, which yields "RecruiterID=". When
            // IsEvento is true, the browser goes to the people search instead.
            if (!IsEvento)
                Response.Redirect("Candidates.aspx?VacantID=" + vacantid + "&RecruiterID=" + recruiterid);
            else
                Response.Redirect("../../PeopleSearch/Search.aspx");
        }  

        #region Propiedades

        public int ExamId
        {
            get { return _examid; }
            set
            {
                _examid = value;
            }
        }
         
        public int CandidateID
        {
            get { return _candidateid; }
            set
            {
                _candidateid = value;
            }
        }

        public string TestCode
        {
            get { return _testcode; }
            set
            {
                _testcode = value;
            }
        }

        public void ButtonsVisibilityBind(DataTable data)
        {
            // Rebinding replaces whatever rows the repeater showed before.
            DLbuttons2.DataSource = data;
            DLbuttons2.DataBind();
        }

        public int CompanyID
        {
            get { return companyid; }
            set
            {
                companyid = value;
            }
        }

        public int VacantID
        {
            get { return vacantid; }
            set
            {
                vacantid = value;
            }
        }

        public int? RecruiterID
        {
            get { return recruiterid; }
            set
            {
                recruiterid = value;
            }
        }


        public int LanguageID
        {
            get { return languageId; }
            set
            {
                languageId = value;
            }
        }

        public int PersonProcessID
        {
            get { return _processid; }
            set { _processid = value;}
        }

        public bool IsEvento
        {
            get { return _IsEvent; }
            set { _IsEvent = value;}
        }

        public int PersonID
        {
            get { return _PersonId; }
            set { _PersonId = value; }
        }

        #endregion Propiedades

        public string KeyCode
        {
            // The hosting page must derive from BasePage, or this cast throws
            // InvalidCastException.
            get { return ((DORBETRA.Olympus.Application.BasePage)Page).KeyCode; }
        }
    }
}
