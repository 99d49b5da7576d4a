/*
 * Serializable grant of a PermissionID to a Username; RoleID is nullable and starts at 0.
 */
using System;
namespace TortaVia.NetTrmp.Common.Model.Permission
{
    [Serializable]
    public class UserPermission
    {
        public UserPermission()
        { }
        #region Model
        public int ID;
        public string Username;
        public int PermissionID;
        public Nullable<int> RoleID = 0;
        #endregion Model
    }
}
