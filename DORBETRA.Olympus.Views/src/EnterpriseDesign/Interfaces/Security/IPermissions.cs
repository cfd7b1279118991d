/*
 * Declares a view for assigning page permissions to a user. It binds users to a combo and pages to
 * a tree, exposes the chosen permissions as a DataTable, and raises PermissionsSave.
 */
using System.Collections.Generic;
using DORBETRA.Olympus.Views.EnterpriseDesign.Delegates; 
using System.Data;

namespace DORBETRA.Olympus.Views.EnterpriseDesign.Interfaces.Security
{
    public interface IPermissions:IBaseView
    {
        int userId { get; }
        DataTable SelectedPermissions { get; }
        void UsersComboBind(Dictionary<string, string> userList);
        void PermissionsTreeBind(DataTable DtPages);
        event PermissionsSaveHandler PermissionsSave;

    }
 }
