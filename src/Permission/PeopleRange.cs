/*
 * Serializable record tying a Username and CompanyID to an ApplyRange string; the strings default
 * to empty rather than null, ID to 0 and the nullable Flag to 0.
 */
using System;

namespace TortaVia.NetTrmp.Common.Model.Permission
{
    [Serializable]
    public class PeopleRange
    {
        /// <summary>
        /// ID
        /// </summary>
        public int ID = 0;

        public string Username = string.Empty;

        /// <summary>
        /// 公司ID
        /// </summary>
        public string CompanyID = string.Empty;

        /// <summary>
        /// 适用范围
        /// </summary>
        public string ApplyRange = string.Empty;

        public Nullable<int> Flag = 0;

    }
}
