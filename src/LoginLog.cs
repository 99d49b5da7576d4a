using System;

namespace TortaVia.NetTrmp.Common.Model
{
    /// <summary>
    /// 登录日志
    /// </summary>
    [Serializable]
    public class LoginLog
    {
        /// <summary>
        /// LoginTime and LogoutTime are kept as strings, so they are neither parsed nor checked as
        /// times here.
        /// </summary>
        public LoginLog()
        { }
        #region Model
        /// <summary>
        /// 主键
        /// </summary>
        public Guid Auto_ID;
        /// <summary>
        /// 用户名
        /// </summary>
        public string Username;
        /// <summary>
        /// 系统代码
        /// </summary>
        public int SystemCode;
        /// <summary>
        /// 登录时间
        /// </summary>
        public string LoginTime;
        /// <summary>
        /// 用户IP
        /// </summary>
        public string User_IP;
        /// <summary>
        /// 退出时间
        /// </summary>
        public string LogoutTime;
        #endregion Model
    }
}
