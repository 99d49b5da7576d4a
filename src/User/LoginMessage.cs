/*
 * Carries a login event (system code, username and login Guid) plus a static type tag equal to the
 * class's full name.
 */
using TortaVia.NetTrmp.Common.Enums;
using System;

namespace TortaVia.NetTrmp.Common.Model.User
{
    public class LoginMessage
    {
        #region 属性

        public static string MessageTypeId { get; } = typeof(LoginMessage).FullName;

        public SystemCode SystemCode { get; set; }

        public string Username { get; set; }

        public Guid LoginID { get; set; }

        #endregion
    }
}
