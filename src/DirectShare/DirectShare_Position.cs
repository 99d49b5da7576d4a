/*
 * Pairs an ID with a PositionId; each new instance gets a fresh random ID, while PositionId stays
 * Guid.Empty until assigned.
 */
using System;
namespace TortaVia.NetTrmp.Common.Model.DirectShare
{
    /// <summary>
    /// DirectShare_Position:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class DirectShare_Position
    {
        public DirectShare_Position()
        { }
        #region Model
        public Guid ID = Guid.NewGuid();
        public Guid PositionId = Guid.Empty;
        #endregion Model
    }
}
