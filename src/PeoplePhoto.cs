using System;
namespace TortaVia.NetTrmp.Common.Model
{
	#region 实体模型(PeoplePhoto)

    /// <summary>
    /// 人员图片信息表(PeoplePhoto) 实体类
    /// </summary>
    [Serializable]
    public partial class PeoplePhoto
    {
        /// <summary>
        /// 照片ID
        /// </summary>
        public Guid ID { get; set; }
        /// <summary>
        /// 用户名
        /// </summary>
        public string Username { get; set; }
        /// <summary>
        /// 简历照片（历史遗留字段，勿删）
        /// </summary>
        public Guid? Photo { get; set; }
        /// <summary>
        /// 审核状态（0未审核，1待审核，2审核成功，3审核失败，4创建时等待审核）
        /// </summary>
        public int AuditState { get; set; } = 0;
    }
    #endregion
}
