/*
 * Gathers license and media data for a license-information view. LoadLicenseInfo starts from the
 * company's module rows. Outside the cloud environment it replaces them with a lock-adjusted table
 * built from active users and per-user roles. For the lite product it appends an evaluation-limit
 * row, then hands the table to the view. InitializeMediaInfo joins the video list with its media
 * info into one delimited string for the view, and the two HASP checks forward to ModelBase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORBETRA.Olympus.Model.BusinessLogic;
using DORBETRA.Olympus.Views;
using DORBETRA.Olympus.Views.Common;
using DORBETRA.Olympus.Presenters.Utils;
using DORBETRA.Elrerio.Model;
using SecurityManager.Security;
using System.Security.Cryptography;
using System.Xml.XPath;
using System.Data;

namespace DORBETRA.Olympus.Presenters.Common
{
    public class LicenseInfoPresenter : BasePresenter
    {
        #region Members
        /// <summary>
        /// Rebuilt on each LoadLicenseInfo call; its CloudEnviroment and ProductLite flags choose
        /// which extra steps run.
        /// </summary>
        private SecurityController SecObj;
        private ILicenseInfoView objView;
        private Boolean blnIsPostBack;
        #endregion

        #region Constructor regions

        public LicenseInfoPresenter(ILicenseInfoView view, Boolean isPostBack)
            : base((IBaseView)view)
        {
            this.objView = view;
            this.blnIsPostBack = isPostBack;
        }

        #endregion

        #region Methods 
        /// <summary>
        /// Reloads the license table on every call, first load or postback alike.
        /// </summary>
        public void Initialize(Boolean isPostback)
        {
            LoadLicenseInfo();
        }

        public void InitializeMediaInfo()
        {
            ModelCloudMedia medio = new ModelCloudMedia();
            String URLSending = string.Empty;
            Dictionary<String, String> ListFileNames = medio.GetVideosList();
            Dictionary<String, String> listLinksandFilesNames = medio.GetInfoMedia(ListFileNames);
            // When the media lookup returns nothing, DataVideo on the view is left untouched.
            if (listLinksandFilesNames.Count() > 0)
            {
                String nameFile = "";
                foreach (KeyValuePair<String, String> value in listLinksandFilesNames)
                {
                    // Matches the file name by key ignoring case; with no match FirstOrDefault
                    // yields a default pair, so a null name is appended as empty text.
                    nameFile = ListFileNames.Where(p => p.Key.ToUpper() == value.Key.ToUpper()).FirstOrDefault().Value;
                    URLSending = URLSending + value.Key + "|" + value.Value + "|" + nameFile + "¬";
                }
                // Drops the trailing separator; for entries A->l1 (file f1) and B->l2 (file f2)
                // the result is A|l1|f1¬B|l2|f2.
                URLSending = URLSending.Substring(0, URLSending.Length - 1);
                objView.DataVideo = URLSending;
            }
            
        }

        public void LoadLicenseInfo()
        {
            var dataTable = new ModelEnterpriseDesign().GetInfoRolesByCompany(this.objView.CurrentCompanyConfiguration.CompanyID);//Obtengo los modulos del cliente tanto ACTIVOS como INACTIVOS

            SecObj = new SecurityController();

            if (!SecObj.CloudEnviroment)//Diferente de CLOUD (orbita)
            {
                var businessLogicData = new TrackingBusinessComponent();
                string strActiveUsers = businessLogicData.GetHaspActiveUsers();
                //obtengo licencias por puesto
                DataTable rols_usuario = new ModelEnterpriseDesign().GetInfoRolesUsers(this.objView.CurrentCompanyConfiguration.CompanyID);
                // The returned table replaces the module rows loaded above and is built from them,
                // the per-user roles and the active user count.
                dataTable = new ModelEnterpriseDesign().GetInfoRolesByCompany_Candado(dataTable, rols_usuario, strActiveUsers);
                //end Obtengo licencias por puesto
            }
            if (SecObj.ProductLite)
            {
                // Expects at least two pipe-separated integers, e.g. 50|12 gives 50 and 12 for the
                // new row; fewer parts or non-numeric text make this throw.
                String[] result = new ModelEnterpriseDesign().GetLimiteEvaluaciones(this.objView.CurrentCompanyConfiguration.CompanyID).Split('|');
                dataTable.Rows.Add(9,"EV","Evaluaciones",int.Parse(result[0]),int.Parse(result[1]), 2, 1, 1);
            }

            this.objView.LoadLicenseInfo(dataTable, string.Empty);
        }

        /// <summary>
        /// Verifica el candado de Hasp
        /// </summary>
        /// <returns></returns>
        public Boolean CheckHaspKey()
        {
            ModelBase mdlBase = new ModelBase();
            return mdlBase.CheckHaspKey();
        }

        public String CheckHaspKeyStatus()
        {
            ModelBase mdlBase = new ModelBase();
            return mdlBase.CheckHaspKeyStatus();
        }

        

        #endregion

    }
}
