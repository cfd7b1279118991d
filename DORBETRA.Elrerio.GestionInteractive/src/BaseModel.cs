using System;
using System.Web.Configuration;
using DORBETRA.Elrerio.Utility;

namespace DORBETRA.Elrerio.GestionInteractive.Models
{
    /// <summary>
    /// Base of the site's models: settings read from the application's config file.
    /// </summary>
    public class BaseModel
    {
        private bool? isCloudEnvironment;

        private bool? isActiveModuleWS;

        private bool? isSchemaCorp;

        protected static string GetAppSett(string key)
        {
            return WebConfigurationManager.AppSettings[key];
        }

        protected bool IsCloudEnvironment
        {
            get
            {
                if (isCloudEnvironment == null)
                {
                    this.isCloudEnvironment = Encryption.Decrypt(GetAppSett("EnviromentConfiguration")) == "Cloud";
                }
                return (bool)this.isCloudEnvironment;
            }
        }

        protected bool HasComp
        {
            get
            {
                return true;
            }
        }

        protected bool IsActiveModuleWS
        {
            get
            {
                if (this.isActiveModuleWS == null)
                {
                    this.isActiveModuleWS = Encryption.Encrypt("InProcess") == GetAppSett("ModuleWS");
                }
                return (bool)this.isActiveModuleWS;
            }
        }

        /// <summary>
        /// Corporate schema: the same setting and value that CompetencesModel.GetCompanyIdForCalculate reads.
        /// </summary>
        protected bool IsSchemaCorp
        {
            get
            {
                if (this.isSchemaCorp == null)
                {
                    this.isSchemaCorp = GetAppSett("CentralSchemaCorp") == "F8zd5JHs3BfsmGu4qTjZoQ==";
                }
                return (bool)this.isSchemaCorp;
            }
        }

        /// <summary>
        /// Folder where the results of a closed process are written as CSV: the setting DIR_CSV, stored
        /// encrypted as the main site keeps it; "false" turns it off.
        /// </summary>
        protected string DirProcessCSV
        {
            get
            {
                return Encryption.Decrypt(GetAppSett("DIR_CSV"));
            }
        }

        protected static DateTime MaxDate
        {
            get
            {
                return DateTime.ParseExact("31/12/9999", "dd/MM/yyyy", null);
            }
        }
    }
}
