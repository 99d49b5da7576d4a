/*
 * Serializable pairing of an ID Guid with a Company string that stays null until assigned.
 */
using System;
namespace TortaVia.NetTrmp.Common.Model.DirectShare
{
    /// <summary>
    /// DirectShare_com:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class DirectShare_com
    {
        public DirectShare_com()
        { }

        public Guid ID;
        public string Company;
    }
}
