/*
 * Declares a mail-configuration view: mail host, user, password, port, SSL flag and sender name,
 * plus application URLs. A handler of SaveMailConfig reads and writes these values. Port is a
 * string, so any numeric conversion happens outside this interface. EmailConfigurationExists is
 * write-only.
 */
using DORBETRA.Olympus.Views.ProcessTracking.Delegates;
using SecurityManager.Security;

namespace DORBETRA.Olympus.Views.CustomControls.Interfaces
{
    public interface IMailSettingsView
    {
        string HostName { get; set; }
        string UserName { get; set; }
        string Password { get; set; }
        bool EnableSsl { get; set; }
        string SenderName { get; set; }
        int CompanyID { get; }
        string Port { get; set; }
        bool EmailConfigurationExists { set; }
        int SelectedCompanies { get; }
        ICompanyConfiguration CurrentCompany { get; set; }
        string bit_links_app { get; set; }
        string UrlPyxoom { get; set; }
        string UrlInteractive { get; set; }
        string KeyCode { get; }

        event SaveHandler SaveMailConfig;
    }
}
