/*
 * Code-behind for a page that shows one person's result for one test. On each request it creates
 * its presenter with itself as the view and the postback flag. It then reads the person-process id
 * and test code from session, sizes the results grid from the "width" query value and calls
 * Initialize. The presenter fills the labels and grids through the view's properties and Bind
 * methods. A repeater button saves its command name and the current person-process id to session,
 * then redirects to the normalization report.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

using DORBETRA.Olympus.Presenters.Reports;

using SecurityManager.Security;
using DORBETRA.Olympus.Views.Reports.Interfaces;

namespace DORBETRA.Olympus.Application.Reports
{
    public partial class Results_Per_Test : BasePage, IResult_Per_TestView
    {
        #region lAttributes
        private DORBETRA.Olympus.Presenters.Reports.Result_Per_Test_Presenter objPresenter;
        private int _examid;
        private int _personprocessid;
        private string _testcode;

        #endregion

        #region Protected Methods
        protected void Page_Load(object sender, EventArgs e)
        {
            objPresenter = new DORBETRA.Olympus.Presenters.Reports.Result_Per_Test_Presenter(this, IsPostBack);
            // The unboxing cast needs the stored session value to be a boxed int; any other stored
            // type throws InvalidCastException.
            PersonProcessID = (int)GetSessionValue("PersonProcessID");
            TestCode = GetSessionValue("CODE").ToString();

            // Only the exact value "99" is read as a percentage (99%); any other value is parsed
            // as pixels, e.g. width=600 gives 600px, and a missing or non-numeric width makes
            // int.Parse throw.
            if (Request["width"] == "99")
            {
                Grddatos.Width = Unit.Percentage(double.Parse(Request["width"]));
            }
            else
            {
                Grddatos.Width = Unit.Pixel(int.Parse(Request["width"]));
            }
            // Runs last so the presenter can read PersonProcessID and TestCode, which are already
            // set from session.
            objPresenter.Initialize();
        }

        protected void DlButtonsCommand(object source, CommandEventArgs e)
        {
            // The clicked button's command name becomes the test code handed to the next page
            // through session.
            AddSessionValue("code", e.CommandName);
            AddSessionValue("PersonProcessID", PersonProcessID);
            Response.Redirect("Reporte_Normalizacion.aspx?width=600");
        }


        #endregion

        #region Public Methods

        public int ExamId
        {
            get { return _examid; }
            set { _examid = value; }
        }

        public int PersonProcessID
        {
            get { return _personprocessid; }
            set { _personprocessid = value; }
        }

        public string TestCode
        {
            get { return _testcode; }
            set { _testcode = value; }
        }
        public void ButtonsVisibilityBind(System.Data.DataTable data)
        {
            this.DLbuttons2.DataSource = data;
            this.DLbuttons2.DataBind();
        }
        public string Position
        {
            get
            {
                return this.LblPosition.Text;
            }
            set
            {
                this.LblPosition.Text = value;
            }
        }

        public string Name
        {
            get
            {
                return this.LblName.Text;
            }
            set
            {
                this.LblName.Text = value;
            }
        }

        public string Age
        {
            get
            {
                return this.LblAge.Text;
            }
            set
            {
                this.LblAge.Text = value;
            }
        }

        public string AppliedDate
        {
            get
            {
                return this.LblAppliedDate.Text;
            }
            set
            {
                this.LblAppliedDate.Text = value;
            }
        }

        public string Baremo
        {
            get
            {
                return this.LblBaremo.Text;
            }
            set
            {
                this.LblBaremo.Text = value;
            }
        }

        public string Sexo
        {
            get
            {
                return this.LblSexo.Text;
            }
            set
            {
                this.LblSexo.Text = value;
            }
        }

        public string TestName
        {
            get
            {
                return this.lblTestName.Text;
            }
            set
            {
                this.lblTestName.Text = value;
            }
        }

        public void TestBind(System.Data.DataTable data)
        {
            // The column is removed from the caller's own DataTable, not a copy, so the caller
            // sees it gone too; tables without the column bind unchanged.
            if (data.Columns.Contains("calculo")) data.Columns.Remove("calculo");
            this.Grddatos.DataSource = data;
            this.Grddatos.DataBind();
        }

        public void CleaverBind(System.Data.DataTable data)
        {
            this.gvCleaver.DataSource = data;
            this.gvCleaver.DataBind();
        }


        #endregion

    }
}
