/*
 * Serializable record of one IP range keeping each bound twice, as a long (IP_nStart, IP_nEnd) and
 * as a string (IP_Start, IP_End); nothing here keeps the two forms in agreement.
 */
using System;
namespace TortaVia.NetTrmp.Common.Model.DirectShare
{
    /// <summary>
    /// DirectShare_IP:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class DirectShare_IP
    {
        public DirectShare_IP()
        { }
        #region Model
        public Guid SelfID;
        /// <summary>
        /// Nullable, so a range can exist with no ID set.
        /// </summary>
        public Nullable<Guid> ID;
        //0 小于  1 大于或等于
        public long IP_nStart;
        //0 小于或等于 1 大于
        public long IP_nEnd;
        public string IP_Start;
        public string IP_End;
        #endregion Model
    }
}
