/*
 * Serializable pairing of an ID Guid with an MSId Guid, with no logic beyond the default
 * constructor.
 */
using System;
namespace TortaVia.NetTrmp.Common.Model.DirectShare
{
    /// <summary>
    /// DirectShare_MSType:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class DirectShare_MSType
    {
        public DirectShare_MSType()
        { }
        #region Model
        public Guid ID;
        public Guid MSId;
        #endregion Model

    }
}
