/*
 * Serializable group record kept in public fields; new instances start active, not deleted,
 * stamped with local creation time.
 */
using System;

namespace TortaVia.NetTrmp.Common.Model.UserGroup
{
    [Serializable]
    public class UserGroup
    {
        public Guid GroupId;
        public string GroupName;
        public string CompanyId;
        public string Creator;
        public int? IsActive = 1;
        public DateTime? CreateTime = DateTime.Now;
        public int? DeleteSign = 0;
    }
}
