/*
 * Serializable panel definition with name, photo path, hyperlink, permission string and order.
 * Every int and date field is nullable, so unset values stay null instead of 0, while PanelID
 * starts as Guid.Empty.
 */
using System;
namespace TortaVia.NetTrmp.Common.Model.QuicklyPanel
{
    /// <summary>
    /// QuicklyPanel:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class QuicklyPanel
    {
        public QuicklyPanel()
        { }
        #region Model
        public Guid PanelID;
        public string PanelName;
        public string PhotoPath;
        public string HyperLink;
        public int? DefaultShow;
        public int? OrderNum;
        public int? ModuleType;
        public string PermissionID;
        public int? DelSign;
        public DateTime? AddTime;
        #endregion Model
    }
}
