using System;
namespace TortaVia.NetTrmp.Common.Model.DirectShare
{
    /// <summary>
    /// DirectShare:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class DirectShare
    {
        public DirectShare()
        { }
        #region Model
        public Guid ID;
        //0: 为文件 1：为文件夹
        public int Type = 1;
        public Nullable<int> ReferenceCount = 0;
        /// <summary>
        /// 文件MD5指纹值||文件夹全路径
        /// ContentMd5Code holds an MD5 for a file but a full path for a folder, so its format
        /// depends on Type.
        /// </summary>
        public string ContentMd5Code = String.Empty;
        #endregion Model

    }
}
