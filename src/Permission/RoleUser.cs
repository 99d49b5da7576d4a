/*
 * Serializable link of a Username to an integer RoleID, with its own integer ID; no defaults are
 * set.
 */
using System;
namespace TortaVia.NetTrmp.Common.Model.Permission
{
    /// <summary>
    /// RoleUser:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class RoleUser
    {
        public RoleUser()
        { }
        #region Model
        public int ID;
        public int RoleID;
        public string Username;
        #endregion Model

    }
}
