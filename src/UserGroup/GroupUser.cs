using System;

namespace TortaVia.NetTrmp.Common.Model.UserGroup
{
    /// <summary>
    /// 组员信息
    /// </summary>
    [Serializable]
    public partial class GroupUser
    {
        // 与组关系   不能为空
        public Guid RelationId;

        // 组关系ID   不能为空
        public Guid? GroupId;

        // 组员ID      不能为空
        public string UserId;

        /// <summary>
        /// 发布人
        /// </summary>
        public string Creator;

        /// <summary>
        /// 发布时间  默认当前时间
        /// </summary>
        public DateTime? CreateTime = DateTime.Now;

        /// <summary>
        /// 删除标记
        /// </summary>
        public int? DeleteSign = 0;
    }
}
