using System;

namespace TortaVia.NetTrmp.Common.Model
{
    /// <summary>
    /// LoginTime is a string while LastTime is a DateTime. LastTime is DateTime.MinValue until set,
    /// and no format is imposed on LoginTime here.
    /// </summary>
    [Serializable]
    public class Online
    {
        #region Model

        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// 系统ID
        /// </summary>
        public int SystemCode { get; set; }

        /// <summary>
        /// 登录时间
        /// </summary>
        public string LoginTime { get; set; }

        /// <summary>
        /// 用户IP
        /// </summary>
        public string User_IP { get; set; }

        /// <summary>
        /// 动作范畴
        /// </summary>
        public int ActionCategory { get; set; }

        /// <summary>
        /// 操作项
        /// </summary>
        public string Actions { get; set; }

        /// <summary>
        /// 最后活动时间
        /// </summary>
        public DateTime LastTime { get; set; }

        #endregion Model
    }
}
