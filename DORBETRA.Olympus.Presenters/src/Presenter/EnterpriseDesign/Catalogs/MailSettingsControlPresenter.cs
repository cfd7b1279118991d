/*
 * Loads and saves a company's outgoing mail settings and two login page URLs for a settings view.
 * The constructor hooks SaveMailConfiguration to the view's save event, so the view decides when
 * saving happens. Initialize loads the stored settings only on the first request. If either URL is
 * still empty after loading, GetKey builds it from values in a local-machine registry key and this
 * host's first IP address, filling only the fields that are empty.
 */
using DORBETRA.Olympus.Views.CustomControls.Interfaces;
using DORBETRA.Elrerio.Model;
using System.Data;

using DORBETRA.Olympus.Presenters;

namespace Presenter.EnterpriseDesign.Catalogs
{
    public class MailSettingsControlPresenter 
    {
        #region Variables
        /// <summary>
        /// Fixed at construction, so a presenter created on a postback never loads the stored
        /// settings through Initialize.
        /// </summary>
        bool blnIsPostBack;
        IMailSettingsView objView;
        ModelEnterpriseDesign objMailSettingsBusinessComponent;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructs the object of the presenter class.
        /// </summary>
        /// <param name="view">IMailSettingsView</param>
        /// <param name="isPostBack">True if it is PostBack</param>
        public MailSettingsControlPresenter(IMailSettingsView view, bool isPostBack)
        {
            objView = view;
            blnIsPostBack = isPostBack;

            objMailSettingsBusinessComponent = new ModelEnterpriseDesign();
            // Each time the view raises the event, whatever its fields hold at that moment is
            // written.
            objView.SaveMailConfig += new DORBETRA.Olympus.Views.ProcessTracking.Delegates.SaveHandler(SaveMailConfiguration);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Initializes the parameters and loads the information.
        /// </summary>
        public void Initialize()
        {
            if (!blnIsPostBack)
            {
                LoadMailConfiguration();
            }
        }
        /// <summary>
        /// Loads the Mail Configuration Details.
        /// </summary>
        public void LoadMailConfiguration()
        {
            DataTable dtbMailDetails = objMailSettingsBusinessComponent.GetMailConfiguration(objView.SelectedCompanies, objView.KeyCode);
            // This is read whether or not a mail settings row exists.
            objView.bit_links_app = objMailSettingsBusinessComponent.GetParamLinks(objView.SelectedCompanies, objView.KeyCode);

            if (dtbMailDetails.Rows.Count > 0)
            {
                // bool.Parse accepts only "True" or "False", ignoring case and surrounding spaces.
                // Any other text, including the empty string from a null column, throws
                // FormatException.
                objView.EnableSsl = bool.Parse(dtbMailDetails.Rows[0]["ssl"].ToString());
                objView.HostName = dtbMailDetails.Rows[0]["host"].ToString();
                objView.Password = ModelBase.sEncrypt(dtbMailDetails.Rows[0]["password"].ToString());
                objView.Port = dtbMailDetails.Rows[0]["puerto"].ToString();
                objView.SenderName = dtbMailDetails.Rows[0]["sender"].ToString();
                objView.UserName = dtbMailDetails.Rows[0]["usuario"].ToString();
                objView.EmailConfigurationExists = true;
                objView.UrlInteractive = dtbMailDetails.Rows[0]["ubicacion_int"].ToString();
                objView.UrlPyxoom = dtbMailDetails.Rows[0]["ubicacion"].ToString();
            }
            else
            {
                // With no stored row, the fields are cleared and EmailConfigurationExists is
                // false.
                objView.EnableSsl = false;
                objView.HostName = "";
                objView.Password = "";
                objView.SenderName = "";
                objView.UserName = "";
                objView.UrlInteractive = "";
                objView.UrlPyxoom = "";
                objView.EmailConfigurationExists = false;
            }

            // Either empty URL triggers GetKey. Because GetKey fills only empty fields, a URL that
            // was loaded from the database is kept.
            if (objView.UrlInteractive == "" || objView.UrlPyxoom == "")
                GetKey();
        }

        private void GetKey()
        {
            string myIP = GetIPAddress();
            string strUrlPyxoom = string.Empty;
            string strUrlInteractive = string.Empty;

            // The key is opened read-only. When it is absent the result is null, and neither URL
            // changes.
            Microsoft.Win32.RegistryKey myKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Pyxoom", false);
            string strPyxoom_targetVDir = "";
            string strInteractive_targetVDir = "";
            string strPyxoom_port = "";
            if (myKey != null)
            {
                // A missing value reads as "None", which the checks below treat as not set.
                strPyxoom_targetVDir = myKey.GetValue("Pyxoom_targetVDir", "None").ToString();
                strInteractive_targetVDir = myKey.GetValue("Interactive_targetVDir", "None").ToString();
                strPyxoom_port = myKey.GetValue("Pyxoom_port", "None").ToString();
                myKey.Close();

                // With a port, both URLs take the form IP, colon, port, then the directory and
                // /Common/login.aspx. For example, port 8080 and directory app give
                // ":8080/app/Common/login.aspx" after the IP.
                if (strPyxoom_port != "None")
                {
                    strUrlPyxoom = "http://" + myIP + ":" + strPyxoom_port + "/" + strPyxoom_targetVDir + "/Common/login.aspx";
                    strUrlInteractive = "http://" + myIP + ":" + strPyxoom_port + "/" + strInteractive_targetVDir + "/Common/login.aspx";
                }
                else
                {
                    // Without a port, each URL is built only when its own directory value is set;
                    // the other stays empty.
                    if (strPyxoom_targetVDir != "None")
                        strUrlPyxoom = "http://" + myIP + "/" + strPyxoom_targetVDir + "/Common/login.aspx";
                    if (strInteractive_targetVDir != "None")
                        strUrlInteractive = "http://" + myIP + "/" + strInteractive_targetVDir + "/Common/login.aspx";
                }

                // Only URLs the view still has empty are overwritten.
                if (strUrlPyxoom != string.Empty && objView.UrlPyxoom == "")
                    objView.UrlPyxoom = strUrlPyxoom;
                if (strUrlInteractive != string.Empty && objView.UrlInteractive == "")
                    objView.UrlInteractive = strUrlInteractive;
            }


        }

        public string GetIPAddress()
        {
            System.Net.IPHostEntry hostEntry;
            string strHost = System.Net.Dns.GetHostName();
            hostEntry = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());
            // The first entry of the host's resolved address list is used and returned as text.
            System.Net.IPAddress ipAddress = hostEntry.AddressList[0];
            return ipAddress.ToString();
        }

        /// <summary>
        /// Saves the Mail Configuration Details.
        /// </summary>
        public void SaveMailConfiguration()
        {
            // The save is keyed by CompanyID and KeyCode, while the load uses SelectedCompanies
            // with KeyCode.
            objMailSettingsBusinessComponent.SaveData(objView.CompanyID, objView.Port, objView.HostName, objView.UserName, objView.Password, objView.EnableSsl, objView.SenderName, objView.KeyCode, objView.UrlPyxoom, objView.UrlInteractive);
        }
        #endregion
    }
}
