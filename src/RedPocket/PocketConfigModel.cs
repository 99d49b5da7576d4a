namespace TortaVia.NetTrmp.Common.Model.RedPocket
{
    /// <summary>
    /// 支付配置实体类
    /// </summary>
    public class PocketConfigModel
    {
        #region 新版
        /// <summary>
        /// 接口协议
        /// </summary>
        public string Protocol { get; set; }
        /// <summary>
        /// 网关地址
        /// </summary>
        public string GatewayHost { get; set; }
        /// <summary>
        /// 签名类型
        /// </summary>
        public string SignType { get; set; }
        /// <summary>
        /// 应用ID
        /// </summary>
        public string AppId { get; set; }
        /// <summary>
        /// 应用私钥
        /// </summary>
        public string MerchantPrivateKey { get; set; }
        /// <summary>
        /// 应用公钥证书
        /// </summary>
        public string MerchantCertPath { get; set; }
        /// <summary>
        /// 支付宝公钥证书
        /// </summary>
        public string AlipayCertPath { get; set; }
        /// <summary>
        /// 支付宝CA根证书
        /// </summary>
        public string AlipayRootCertPath { get; set; }
        /// <summary>
        /// 回调地址
        /// </summary>
        public string NotifyUrl { get; set; }
        /// <summary>
        /// 回调参数加密串
        /// </summary>
        public string EncryptKey { get; set; }

        #endregion

    }
}
