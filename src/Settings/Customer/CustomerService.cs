namespace TortaVia.NetTrmp.Common.Model.Settings.Customer
{
    /// <summary>
    /// 客服信息实体类
    /// </summary>
    public class CustomerService
    {
        /// <summary>
        /// 手机号
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// 邮箱
        /// </summary>
        public string Mail { get; set; }
    }
}
