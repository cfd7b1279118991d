/*
 * Presenter for the interactive welcome screen: Initialize fills the view's title and instructions
 * from the user's welcome rows, and GetTests counts the tests returned for the person's process in
 * the current company.
 */
using System.Data;
using DORBETRA.Olympus.Views.Interactive.Interfaces;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Model.Utils;

namespace DORBETRA.Olympus.Presenters.Interactive
{
    public class WelcomePresenter : InteractiveBasePresenter
    {
        #region Declaration
        private bool blnIsPostBack;
        IWelcomeView _objWelcomeView;
        private ModelPsychometric objModel;
        #endregion

        public WelcomePresenter(IWelcomeView view, bool isPostBack) : base(view)
        {
            blnIsPostBack = isPostBack;
            _objWelcomeView = view;
            objModel = new ModelPsychometric();
        }

        public void Initialize()
        {
            GetInstructionsMessage();
        }

        public void GetInstructionsMessage()
        {
            DataTable dt = objModel.GetWelcomeInformation(_objWelcomeView.CurrentIdentity.UserID);
            // Column 0 holds a key and column 1 its text; rows with other keys are skipped, and if
            // a key repeats, the last row wins.
            foreach (DataRow dr in dt.Rows)
            {
                if (dr[0].ToString() == "interactive_bienvenida")
                    _objWelcomeView.strTitleMessage = dr[1].ToString();
                else if (dr[0].ToString() == "interactive_instrucciones_bienvenida")
                    _objWelcomeView.strInstructionsMessage = dr[1].ToString();
            }
        }

        public int GetTests()
        {

            // The ID is stored in the inherited PersonProcessID before use, so it stays set on the
            // presenter after this call.
            PersonProcessID = objModel.GetPersonProcessID(_objWelcomeView.CurrentIdentity.Id_Persona, _objWelcomeView.CurrentCompanyConfiguration.CompanyID);
            DataTable dt = objModel.GetTotalTests(_objWelcomeView.CurrentIdentity.Id_Persona, PersonProcessID);
            return dt.Rows.Count;
        }
    }
}
