using System;

namespace TortaVia.NetTrmp.Common.Model
{
    /// <summary>
    /// Flag defaults to 1. The listed codes 1, 2 and 4 are separate bits, so one int can carry
    /// several of them.
    /// </summary>
    [Serializable]
    public class Moudle
    {
        #region Model

        /// <summary>
        /// ID
        /// </summary>
        public int ID;

        /// <summary>
        /// 模块名称
        /// </summary>
        public string MoudleName;

        /// <summary>
        /// 模块代码
        /// </summary>
        public string Code;

        /// <summary>
        /// 默认页
        /// </summary>
        public string DefaultPage;

        /// <summary>
        /// 标志
        /// 1	指挥教练模拟训练系统
        /// 2	模拟训练终端
        /// 4	值班领导席代操作终端
        /// </summary>
        public int Flag = 1;

        #endregion Model
    }
}
