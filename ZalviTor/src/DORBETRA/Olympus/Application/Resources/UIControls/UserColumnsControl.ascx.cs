/*
 * Shows a checkbox list of columns a user can turn on and saves the user's choice. Page_Load
 * builds a presenter over this view and initializes it. On the first request, for roles other than
 * "CN", it raises SearchUserColumns, then ticks boxes from dtUserColumns. UserColumnsBind filters
 * the incoming rows by feature flags on the page, keeps the visible rows in dtUserColumns and
 * binds them to the list. Save joins the ticked values into UserColumnsForSave and raises
 * SaveUserColumns.
 */
#region Using Directives
using System;
using System.Data;
using System.Linq;

using System.Web.UI;
using System.Web.UI.WebControls;
using SecurityManager.Security;

using DORBETRA.Olympus.Views.CustomControls;
using DORBETRA.Olympus.Presenters.CustomControls;
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;


using DORBETRA.Olympus.Views.CustomControls.Interfaces;
#endregion


namespace DORBETRA.Olympus.Application.Resources.UIControls
{
    public class UserColumnsControl : UserControl, IUserColumnsControl
    {

        #region Properties

        #region Attributes
        /// <summary>
        /// Created in every Page_Load with this control as its view, so it is rebuilt on each
        /// request.
        /// </summary>
        private UserColumnsControlPresenter objPresenter;
        private IDorbetraIdentity objCurrentUser;
        private ICompanyConfiguration objCurrentCompany;
        private string strUserColumns;
        private DataTable objUserColumnsSource;

        private bool blnIsPostBack;
        private bool blnShowBtnSave;

        protected UpdatePanel upPersonColumns;
        protected CheckBoxList cblPersonasEvaluadas;
        protected Button btnGuardarColumnas;

        public IDorbetraIdentity CurrentUser
        {
            get { return objCurrentUser; }
            set { objCurrentUser = value; }
        }

        public ICompanyConfiguration CurrentCompany
        {
            get { return objCurrentCompany; }
            set { objCurrentCompany = value; }
        }

        public bool IsPagePostBack
        {
            get { return blnIsPostBack; }
            set { blnIsPostBack = value; }
        }
        #endregion

        #region Functions
        /// <summary>
        /// Syncs the ticked state of the list with the bit_activo flag of each row in
        /// dtUserColumns, so dtUserColumns must be set before this runs.
        /// </summary>
        private void CheckUncheckUserColumns()
        {
            foreach (DataRow row in dtUserColumns.Rows)
            {
                // Rows whose codigo has no matching list item are skipped, for example columns
                // that UserColumnsBind removed.
                if (cblPersonasEvaluadas.Items.FindByValue(row["codigo"].ToString()) != null)
                {
                    if ((bool)row["bit_activo"]) { cblPersonasEvaluadas.Items.FindByValue(row["codigo"].ToString()).Selected = true; }
                    else { cblPersonasEvaluadas.Items.FindByValue(row["codigo"].ToString()).Selected = false; }
                }
            }
        }

        /// <summary>
        /// Builds a '|'-separated list of ticked values, hands it to subscribers through
        /// UserColumnsForSave, and then shows a confirmation alert.
        /// </summary>
        public void Save()
        {
            foreach (ListItem li in cblPersonasEvaluadas.Items)
            {
                // Each ticked value gets a trailing separator. Ticking "CC" and "EC" gives
                // "CC|EC|".
                if (li.Selected) UserColumnsForSave += li.Value + "|";
            }
            // Drops the last separator, so "CC|EC|" becomes "CC|EC". When nothing is ticked, the
            // value is left as it was and is not trimmed.
            if (UserColumnsForSave != null) UserColumnsForSave = UserColumnsForSave.Substring(0, UserColumnsForSave.Length - 1);

            SaveUserColumns();
            ScriptManager.RegisterStartupScript(Page, this.GetType(), "Mensaje", "alert('La información ha sido guardada.');", true);
        }
        #endregion

        #endregion

        #region Event handling
        protected void Page_Load(object sender, EventArgs e)
        {
            objPresenter = new UserColumnsControlPresenter(this, this.IsPostBack);

            objPresenter.Initialize();

            // Loading and ticking happen only on the first request. On postbacks the list keeps
            // its posted state.
            if (!this.IsPostBack)
            {
                if (!this.CurrentUser.Codigo_Rol.Equals("CN"))
                {
                    SearchUserColumns();

                    CheckUncheckUserColumns();
                    // The save button's visibility comes from ShowBtnSave, which is read here
                    // after the search step.
                    btnGuardarColumnas.Visible = ShowBtnSave;
                }
            }
        }

        protected void btnGuardarColumnas_Click(object sender, EventArgs e)
        {
            Save();
        }
        #endregion

        #region IUserColumnsControl Members


        public string UserColumnsForSave
        {
            get { return strUserColumns; }
            set { strUserColumns = value; }
        }

        public DataTable dtUserColumns
        {
            get { return objUserColumnsSource; }
            set { objUserColumnsSource = value; }
        }

        public bool ShowBtnSave
        {
            get { return blnShowBtnSave; }
            set { blnShowBtnSave = value; }
        }

        /// <summary>
        /// Marks which rows to hide in bit_remover, keeps only the rows that stay visible, and
        /// binds them. The flags are written into the caller's own rows.
        /// </summary>
        public void UserColumnsBind(DataTable data)
        {
            DataTable mySourcesTable = data.Copy();
            mySourcesTable.Rows.Clear();
            
            foreach (DataRow row in data.Rows)
            {
                // "VC" is always hidden. This check is separate from the chain below, and none of
                // the codes in that chain is "VC".
                if (row["codigo"].ToString() == "VC") row["bit_remover"] = true;
                // Each group of codes follows one page flag. With ShowPsychometrics false, a row
                // with code CP gets bit_remover = true. Rows outside all three groups keep the
                // bit_remover they came with.
                if (row["codigo"].ToString().Equals(PsiUserColumns.CLP.ToString()) ||
                row["codigo"].ToString().Equals(PsiUserColumns.CP.ToString()) ||
                row["codigo"].ToString().Equals(PsiUserColumns.EP.ToString()) ||
                row["codigo"].ToString().Equals(PsiUserColumns.PP.ToString()) ||
                row["codigo"].ToString().Equals(PsiUserColumns.RIP.ToString()) ||
                row["codigo"].ToString().Equals(PsiUserColumns.RP.ToString())) row["bit_remover"] = ((BasePage)Page).ShowPsychometrics ? false : true;
                else if (row["codigo"].ToString().Equals(CompUserColumns.CC.ToString()) ||
                    row["codigo"].ToString().Equals(CompUserColumns.CLC.ToString()) ||
                    row["codigo"].ToString().Equals(CompUserColumns.EC.ToString()) ||
                    row["codigo"].ToString().Equals(CompUserColumns.IDS.ToString()) ||
                    row["codigo"].ToString().Equals(CompUserColumns.RC.ToString()) ||
                    row["codigo"].ToString().Equals(CompUserColumns.REC.ToString())) row["bit_remover"] = ((BasePage)Page).ShowCompetences ? false : true;
                else if (row["codigo"].ToString().Equals(IntUserColumns.CE.ToString()) ||
                    row["codigo"].ToString().Equals(IntUserColumns.CLE.ToString()) ||
                    row["codigo"].ToString().Equals(IntUserColumns.EE.ToString()) ||
                    row["codigo"].ToString().Equals(IntUserColumns.RE.ToString()) ||
                    row["codigo"].ToString().Equals(IntUserColumns.REN.ToString()) ||
                    row["codigo"].ToString().Equals(IntUserColumns.RPE.ToString())) row["bit_remover"] = ((BasePage)Page).ShowInterview ? false : true;
            }
            // Commits the flag edits, so the copy taken next holds them as current values.
            data.AcceptChanges();

            // CopyToDataTable throws when no row is left with bit_remover = 0, so an empty table with
            // the same columns is used then.
            DataRow[] visibleRows = data.Copy().Select("bit_remover = 0");
            mySourcesTable = visibleRows.Length > 0 ? visibleRows.CopyToDataTable() : data.Clone();
            // The filtered rows are kept so that CheckUncheckUserColumns only works on columns
            // that appear in the list.
            dtUserColumns = mySourcesTable.Copy();

            this.cblPersonasEvaluadas.DataSource = mySourcesTable;
            this.cblPersonasEvaluadas.DataBind();
        }

        /// <summary>
        /// Save raises SaveUserColumns and Page_Load raises SearchUserColumns.
        /// </summary>
        public event SaveUserColumnsHandler SaveUserColumns;
        public event SaveUserColumnsHandler SaveUserColumnsDocuments;
        public event SearchUserColumnsHandler SearchUserColumns;
        public event SearchUserColumnsHandler SearchUserColumnsDocuments;


        #endregion
    }
}
