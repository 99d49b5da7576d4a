/*
 * Serializable permission row with module id, class, description, an AuthorizeURL list and a class
 * order. ClassOrder and the nullable GlobalFlag and AuthorizeFlag start at 0; other fields keep
 * their type defaults.
 */
using System;

namespace TortaVia.NetTrmp.Common.Model.Permission
{
    /// <summary>
    /// Permissions:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class Permissions
    {
        public Permissions()
        { }
        #region Model
        public int ID;
        public int MoudleID;
        public string Class;
        public string Description;
        /// <summary>
        /// 功能权限授权GUID列表
        /// </summary>
        public string AuthorizeURL;
        public int ClassOrder = 0;
        public Nullable<int> GlobalFlag = 0;

        public Nullable<int> AuthorizeFlag = 0;

        #endregion Model

    }
}
