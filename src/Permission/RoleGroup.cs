/*
 * Serializable role row holding a name, applied range, permissions text and remark; the nullable
 * IsActive starts at 1 while other fields keep their type defaults.
 */
using System;
namespace TortaVia.NetTrmp.Common.Model.Permission
{
    /// <summary>
    /// RoleGroup:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class RoleGroup
    {
        public RoleGroup()
        { }
        #region Model
        public int RoleID;
        public string Name;
        public string AppliedRange;
        public string Permissions;
        public string Remark;
        public Nullable<int> IsActive = 1;
        #endregion Model

    }
}
