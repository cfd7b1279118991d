/*
 * Builds the menu table for a user from the model and then fills gaps in the menu hierarchy.
 * GetMenusData loads the menus allowed for the user. It asks GetParentMenus to walk up from every
 * row and collect parent menus that the result lacks. It then appends those parents and re-sorts
 * by the "orden" column. The model instance created in the constructor serves both the initial
 * load and each parent lookup.
 */
namespace DORBETRA.Olympus.Presenters.Common
{
    using DORBETRA.Olympus.Views.Common;
    using DORBETRA.Elrerio.Model;
    using System.Data;

    /// <summary>
    /// Clase para traer el menú dinámicamente.
    /// </summary>
    public class WebMapPresenter
    {
        #region Private global

        private IWebMap objWebMap;
        private ModelBase objModel;

        #endregion

        #region Public methods

        /// <summary>
        /// Constructor del WebMapPresenter.
        /// </summary>
        /// <param name="webMap"></param>
        public WebMapPresenter(IWebMap webMap)
        {
            this.objWebMap = webMap;
            this.objModel = new ModelBase();
        }

        /// <summary>
        /// Obtener los menús de TAM.
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public DataTable GetMenusData(int userID, bool showPsychometrics, bool showCompetences, bool showInterview)
        {
            DataTable dtMenus = this.objModel.GetMenusSystem(userID, showPsychometrics,showCompetences,showInterview);
            // Clone copies only the schema, so the collected parents share dtMenus' columns and
            // can be copied back through ItemArray.
            DataTable dtMenusFaltantes = dtMenus.Clone();
            dtMenusFaltantes.Rows.Clear();
            foreach (DataRow dr in dtMenus.Rows)
            {
                dtMenusFaltantes = this.GetParentMenus(dtMenusFaltantes, dr, dtMenus, userID);
            }
            if (dtMenusFaltantes.Rows.Count > 0)
            {
                foreach (DataRow dr in dtMenusFaltantes.Rows)
                {
                    // Parents are copied into new rows because a DataRow already attached to one
                    // table cannot be added to another table.
                    DataRow nr = dtMenus.NewRow();
                    nr.ItemArray = dr.ItemArray;
                    dtMenus.Rows.Add(nr);
                }
                dtMenus.AcceptChanges();
                // Sorting happens only when parents were added; otherwise the rows keep the order
                // the model returned.
                dtMenus = new System.Data.DataView(dtMenus) { Sort = "orden" }.ToTable();
            }
            return dtMenus;
        }

        private DataTable GetParentMenus(DataTable dtMenusFaltantes, DataRow dr, DataTable dtMenus, int userID)
        {            
            int id_menu_padre = dr.Field<int>("id_menu_padre");
            // Zero marks a top-level menu, so nothing above it needs fetching.
            if (id_menu_padre == 0)
                return dtMenusFaltantes;

            if (dtMenus.Select("id_menu = " + id_menu_padre).Length > 0)
                return dtMenusFaltantes;

            // Checking the collected table too keeps a parent shared by several children from
            // being fetched and added twice.
            if (dtMenusFaltantes.Select("id_menu = " + id_menu_padre).Length > 0)
                return dtMenusFaltantes;

            // A child with a non-empty complemento_url passes that value with "2" appended; an
            // empty one passes "#1".
            string complemento_url = dr.Field<string>("complemento_url").Length>0 ? dr.Field<string>("complemento_url") + "2" : "#1";
            DataRow drParentMenu = this.objModel.GetMenuSystem(id_menu_padre, dr.Field<string>("url"), complemento_url, dtMenusFaltantes.NewRow(),userID);
            // The model signals an unknown parent with id_menu 0, which stops the climb.
            if (drParentMenu.Field<int>("id_menu") == 0)
                return dtMenusFaltantes;

            dtMenusFaltantes.Rows.Add(drParentMenu);

            // Recurses on the new parent, so a chain 12 → 7 → 3 → 0 adds 7 and 3 when neither is
            // in dtMenus, and stops at the zero.
            dtMenusFaltantes = this.GetParentMenus(dtMenusFaltantes, drParentMenu, dtMenus, userID);

            return dtMenusFaltantes;
        }

        #endregion
    }

}
