namespace TortaVia.NetTrmp.Common.Enums
{
    /// <summary>
    /// 系统代码
    /// </summary>
    public enum SystemCode
    {
    }
}
