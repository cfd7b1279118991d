/*
 * Writes a question's grid of squares into the page as inline JavaScript. The host passes a
 * presenter to LoadControl, and the presenter's Initialize then calls TableBind. Each row of the
 * table supplies an x and y position and a value, which become entries in the script array
 * _squaresArray.
 */
namespace OlympusInteractive.CustomControls
{
    using System;
    using System.Data;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using DORBETRA.Olympus.Presenters.Interactive;
    using System.Text;
    using DORBETRA.Olympus.Views.Interactive.Interfaces;
    /// <summary>
    ///		Summary description for CompleteSquareControl.
    /// </summary>
    public partial class CompleteSquareControl : UserControl, ICompleteSquareControl
    {
        private int _questionId = 0;
        private CompleteSquareControlPresenter _objPresenter;

        /// <summary>
        /// The presenter is created by the host, and this control only stores it and starts it.
        /// </summary>
        public void LoadControl(CompleteSquareControlPresenter objPresenter)
        {
            _objPresenter = objPresenter;
            _objPresenter.Initialize();
        }

        #region Properties

        public int QuestionID
        {
            get { return _questionId; }
            set { _questionId = value; }
        }

        /// <summary>
        /// Exposes the control's postback state through the interface so the presenter can read it.
        /// </summary>
        public bool PageIsPostBack
        {
            get { return IsPostBack; }
        }

        #endregion

        #region Implementation of ICompleteSquareControl

        public void TableBind(DataTable TableObject)
        {
            StringBuilder sbScript = new StringBuilder(1024);
            sbScript.AppendLine("<script type='text/javascript'>");
            sbScript.AppendLine("//***********************************************");
            sbScript.AppendLine("// Squares ");
            sbScript.AppendLine("//***********************************************");

            sbScript.AppendFormat("var _idquestion;", new object[0]);
            sbScript.AppendLine();

            // The question ID is read from the first column of the first row, so an empty table
            // throws here.
            sbScript.AppendFormat("var _idquestion={0}; ", TableObject.Rows[0][0]);
            sbScript.AppendLine();

            // Only outer slots 0, 1 and 2 get inner arrays, so posicionx must be 0–2. The length 2
            // is no limit, since JavaScript arrays grow on assignment.
            sbScript.AppendLine("var _squaresArray = new Array(2);");
            sbScript.AppendFormat("_squaresArray[0] = new Array(2);", new object[0]);
            sbScript.AppendLine();

            sbScript.AppendFormat("_squaresArray[1] = new Array(2);", new object[0]);
            sbScript.AppendLine();


            sbScript.AppendFormat("_squaresArray[2] = new Array(2);", new object[0]);
            sbScript.AppendLine();

            foreach (DataRow dtr in TableObject.Rows)
            {
                // Values are JavaScript-string-encoded so quotes or line breaks cannot end the
                // quoted literal; positions are written unencoded. Example: x 1, y 0 and value "A"
                // give _squaresArray[1][0] = 'A';.
                sbScript.AppendFormat("_squaresArray[{0}][{1}] = '{2}';", dtr["posicionx"], dtr["posiciony"].ToString(), HttpUtility.JavaScriptStringEncode(dtr["valor"].ToString()));
                sbScript.AppendLine();
            }

            sbScript.AppendLine("</script>");
            // The literal outputs the script block as it is.
            ltlAnswersJS.Text = sbScript.ToString();
        }

        #endregion
    }
}
