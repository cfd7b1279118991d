/*
 * Shows the user's warning types as a checklist and saves the ticked ones. The presenter fills the
 * list through BindWarningTypesByUser once LoadNotifications is called, and each row's
 * "aviso_activo" flag sets its tick. SaveNotifications joins the ticked values with pipes into
 * WarningTypesByUserForSave and then raises SaveWarningTypes, whose handler reads that property.
 */
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates;
using DORBETRA.Olympus.Views.Interview.Delegates;
using System;
using System.Data;
using DORBETRA.Olympus.Views.Interview.Interfaces;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using View.CustomControls.Interfaces;
using Presenter.EnterpriseDesign.Catalogs;
using DORBETRA.Olympus.Application;
using DORBETRA.Olympus.Presenters.CustomControls;

namespace DORBETRA.Olympus.Application.Resources.UIControls
    {
    public partial class NotificationsControl : UserControl, INotificationsControlView
        {

        /// <summary>
        /// Holds the pipe-joined values for the save handler; it starts as null on each request.
        /// </summary>
        private string strWarningTypesByUser;
        private DORBETRA.Olympus.Presenters.CustomControls.NotificationsControlPresenter objPresenter;
    
        public event DORBETRA.Olympus.Views.EnterpriseDesign.Delegates.SaveHandler SaveWarningTypes;


        /// <summary>
        /// Does nothing unless a handler is attached; for example, ticking values 3 and 7 builds
        /// "3|7|" (null plus "3|" gives "3|"), and the trailing pipe is then cut to leave "3|7".
        /// </summary>
        public  void SaveNotifications()
        {
            if (SaveWarningTypes != null)
            {
                foreach (ListItem item in cblDashboard.Items)
                {
                    if (item.Selected)
                        WarningTypesByUserForSave = (WarningTypesByUserForSave + item.Value + "|");
                }

                // The value stays null when nothing is ticked, so the trim is skipped.
                if(WarningTypesByUserForSave != null)
                    WarningTypesByUserForSave = WarningTypesByUserForSave.Substring(0, WarningTypesByUserForSave.Length - 1);
                
                SaveWarningTypes();


                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "Mensaje", "alert('Datos Guardados con Exito!');", true);
            }
        }


        public void LoadNotifications()
        {

            // Page_Load only creates the presenter, so loading the data waits until this method is
            // called.
            objPresenter = new NotificationsControlPresenter(this);
            objPresenter.Initialize();
        } 

    
        #region Eventos de la pagina

        protected void Page_Load(object sender, EventArgs e)
        {
             objPresenter = new NotificationsControlPresenter(this); 
        }

        #endregion

        #region INotificationsControlView Members

        public int UserID
        {
          get
            {
                return ((BasePage)Page).CurrentIdentity.UserID;
            }
        }

        public bool PageIsPostBack
        {
            get { return IsPostBack; }
        }

        public string WarningTypesByUserForSave
        {
            get { return strWarningTypesByUser; }
            set { strWarningTypesByUser = value; }
        }
     
   
        /// <summary>
        /// The checklist items are assumed to match the table rows one for one and in order; each
        /// "aviso_activo" value must be a non-null boolean, or the cast throws.
        /// </summary>
        public void BindWarningTypesByUser(DataTable data)
            {

            int i = 0;

            cblDashboard.DataSource = data;
            cblDashboard.DataBind();

            for (i = 0; i < cblDashboard.Items.Count; i++)
                {
                cblDashboard.Items[i].Selected = (bool)data.Rows[i]["aviso_activo"];
                }


            }

        #endregion

        }
    }
