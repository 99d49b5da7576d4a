/*
 * Serializable per-user panel entry holding a Username, an optional PanelID, and nullable OrderNum
 * and ModuleType that stay null unless assigned.
 */
using System;
namespace TortaVia.NetTrmp.Common.Model.QuicklyPanel
{
    /// <summary>
    /// PersonalPanel:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class PersonalPanel
    {
        public PersonalPanel()
        { }
        #region Model
        public Guid ID;
        public string Username;
        public Guid? PanelID;
        public int? OrderNum;
        public int? ModuleType;
        #endregion Model

    }
}
