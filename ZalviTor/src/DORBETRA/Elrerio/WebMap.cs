using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using System.Collections.Generic;

using DORBETRA.Olympus.Views.Common;
using SecurityManager.Security;
using DORBETRA.Olympus.Presenters.Common;
using DORBETRA.Olympus.Application;

namespace DORBETRA.Elrerio
{
    /// <summary>
    /// Summary description for WebMap
    /// </summary>
    public class WebMap : StaticSiteMapProvider, IWebMap
    {
        #region Constantes
        /// <summary>
        /// Identificador con el que se guarda el id del usuario actual
        /// </summary>
        private const string USER_ID = "UserID";
        /// <summary>
        /// Both keys are suffixed with the session id to read values stored for this session only.
        /// </summary>
        private const string CURRENT_USER = "CURRENT_IDENTITY_";
        private const string CURRENT_MODULES = "CURRENT_MODULES_";
        #endregion

        #region Variables de Clase
        /// <summary>
        /// Objeto donde se guarda le sitemap
        /// </summary>
        private SiteMapNode parentNode;

        private WebMapPresenter objPresenter;
        
        private DataTable dtMenus;
        #endregion Variables de Clase

        #region Propiedades
        private SiteMapNode ParentNode
        {
            get { return parentNode; }
            set { this.parentNode = value; }
        }

        private DataTable DtMenus
        {
            get { return dtMenus; }
            set { this.dtMenus = value; }
        }
        #endregion Propiedades

        /// <summary>
        /// The identity is read from the session under CURRENT_USER plus the session id; without
        /// one the role is null and the user id check decides. The SA role gets an empty map
        /// before any menu is loaded.
        /// </summary>
        public override SiteMapNode BuildSiteMap()
        {
            //Para el rol SA se devuelve un mapa vacío
            IDorbetraIdentity identity = HttpContext.Current.Session[CURRENT_USER + HttpContext.Current.Session.SessionID] as IDorbetraIdentity;
            string rol = identity != null ? identity.Codigo_Rol : null;
            if (rol == "SA")
            {
                return new SiteMapNode(this, "SiteMap-", "");
            }            

            objPresenter = new WebMapPresenter(this);
            
            // The provider is one instance shared by all requests. The lock keeps Clear and
            // AddNode from different users' requests from interleaving; the reads below take it
            // too, so what a request reads is its own user's map.
            lock (this)
            {
                if (HttpContext.Current.Session[USER_ID] != null)
                {
                    //SiteMapNode del usuario en Session.
                    int userID = Convert.ToInt32(HttpContext.Current.Session[USER_ID].ToString());
                    // Only the menu table is cached per user. The nodes are rebuilt from it on
                    // every call.
                    if (HttpContext.Current.Session["WebSiteMap_" + userID.ToString()] != null) //debe almacenarlo cuando carga y recargarlo si es válido.
                        return GetSiteMap((DataTable)HttpContext.Current.Session["WebSiteMap_" + userID.ToString()], userID);  
                    return LoadDataMenus();
                }
                return new SiteMapNode(this, "SiteMap-", "");
            }
        }

        private SiteMapNode LoadDataMenus(){
            bool ps = false;
            bool comp = false;
            bool ent = false;
            if (HttpContext.Current.Session[USER_ID] != null)
            {
                //Implementamos la carga del menú dependiendo del Módulo Asignado al usuario
                int userID = Convert.ToInt32(HttpContext.Current.Session[USER_ID]);

                // Without the module list, all three flags stay false when menus are requested.
                if (HttpContext.Current.Session[CURRENT_MODULES + HttpContext.Current.Session.SessionID] != null)
                {
                    Dictionary<String, String> modules = (Dictionary<String, String>)HttpContext.Current.Session[CURRENT_MODULES + HttpContext.Current.Session.SessionID];
                    ps = modules.ContainsValue(BasePage.Modules.PSI.ToString());
                    comp = modules.ContainsValue(BasePage.Modules.COMP.ToString());
                    ent = modules.ContainsValue(BasePage.Modules.ENT.ToString());
                }
                //Carga de Datos 
                DataTable dtNodes = objPresenter.GetMenusData(userID, ps, comp, ent);
                ParentNode = GetSiteMap(dtNodes, userID);              
            }
            return ParentNode;
        }

        private SiteMapNode GetSiteMap(DataTable dtNodes, int userID)
        {
            // The shared node collection is cleared first, so nodes from a previous build do not
            // remain.
            Clear();  
            //Mandar el nombre de la pagina y el Tittle
            ParentNode = new SiteMapNode(this, "SiteMap-" + userID.ToString(), "#" + userID.ToString(), "");           
            loadSubMenus(dtNodes, ParentNode, "0");

            HttpContext.Current.Session["WebSiteMap_" + userID.ToString()] = dtNodes;

            return ParentNode;
        }       

        public void SetDataMenusBD(DataTable dtMns)
        {
            this.dtMenus = dtMns;
        }

        private void loadSubMenus(DataTable dtMenus, SiteMapNode smnMnuPrincipal, string menuPadre)
        {
            string sTituloMenu = string.Empty;

            // Root menus have id_menu_padre 0. Each row's id_menu then selects its children
            // recursively.
            DataRow[] daRows = dtMenus.Select("id_menu_padre = " + menuPadre);

            if (daRows != null && daRows.Count() > 0)
            {
                foreach (DataRow row in daRows)
                {
                    sTituloMenu = row["url"].ToString().Replace("\\", @"/");
                    // The key keeps the raw url, while the url swaps backslashes for slashes. For
                    // example, "Admin\Events.aspx" plus "?x=1" gives "Admin/Events.aspx?x=1".
                    // AddNode throws if two nodes share a url or key.
                    SiteMapNode smSubMenu = new SiteMapNode(this,
                        row["url"].ToString() + row["complemento_url"].ToString(), sTituloMenu + row["complemento_url"].ToString(),
                        row["title"].ToString(), row["description"].ToString());
                   
                    this.AddNode(smSubMenu, smnMnuPrincipal);

                    loadSubMenus(dtMenus, smSubMenu, row["id_menu"].ToString());
                }
            }
        }

        protected override SiteMapNode GetRootNodeCore()
        {
            // The map is rebuilt on every request for the root node.
            return this.BuildSiteMap();
        }

        // Each read rebuilds the map for the requesting user (BuildSiteMap) and looks it up under
        // the same lock, so another user's request cannot clear and refill it in between.
        public override SiteMapNodeCollection GetChildNodes(SiteMapNode node)
        {
            lock (this) { return base.GetChildNodes(node); }
        }

        public override SiteMapNode GetParentNode(SiteMapNode node)
        {
            lock (this) { return base.GetParentNode(node); }
        }

        public override SiteMapNode FindSiteMapNode(string rawUrl)
        {
            lock (this) { return base.FindSiteMapNode(rawUrl); }
        }
    }
}
