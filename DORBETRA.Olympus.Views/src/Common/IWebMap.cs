/*
 * Declares a menu-loading delegate and a view that receives menu rows as a DataTable.
 */
using System.Data;

namespace DORBETRA.Olympus.Views.Common
{
    public delegate void LoadMenusHandler(int userID, bool showPsychometrics, bool showCompetences, bool showInterview);

    public interface IWebMap
    {
        void SetDataMenusBD(DataTable dtMenus);
    }
}
