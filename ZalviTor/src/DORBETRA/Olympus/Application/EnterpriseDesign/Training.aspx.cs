/*
 * Code-behind for a training page that builds its presenter and calls Inititalize on every
 * request, then registers the client InitUI startup script, also on postbacks. DataVideo exposes
 * the hdnVideo hidden field to the view interface, and it reads an empty string when the field is
 * unset.
 */
using System;
using System.Web;
using System.Web.UI;
using DORBETRA.Olympus.Application.Utils;
using System.Web.UI.WebControls;
using DORBETRA.Olympus.Presenters.EnterpriseDesign;
using DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces;
using MultiLanguageControls;
using DORBETRA.Olympus.Views;

using ZalviTor.Resources.UIControls;

namespace DORBETRA.Olympus.Application.EnterpriseDesign
{
    public partial class Training : BasePage, ITrainingView
    {

        #region Attributes

        TrainingPresenter objPresenter;
        
        #endregion Attributes

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            objPresenter = new TrainingPresenter(this, this.IsPostBack);
            objPresenter.Inititalize();

            // The script is registered under the key "JScript", so it runs once per response.
            ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "JScript", "InitUI();", true);
        }
        #endregion Events

        #region Properties

        public string DataVideo
        {
            get { return hdnVideo.Value.Equals(String.Empty) ? "" : hdnVideo.Value; }
            set { hdnVideo.Value = value.ToString(); }
        }

        #endregion Properties

    }
}
