/*
 * Serializable link between an ID Guid and a Username string, which is null until assigned since
 * no default is given.
 */
using System;
namespace TortaVia.NetTrmp.Common.Model.DirectShare
{
    /// <summary>
    /// DirectShare_user:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class DirectShare_user
    {
        public DirectShare_user()
        { }
        #region Model
        public Guid ID;
        public string Username;
        #endregion Model
    }
}
