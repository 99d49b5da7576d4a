using System;

namespace TortaVia.NetTrmp.Common.Model
{
    /// <summary>
    /// 扩展属性
    /// </summary>
    [Serializable]
    public class ExtendedProperties
    {
        /// <summary>
        /// 扩展属性ID
        /// </summary>
        public Guid PropertyId;
        /// <summary>
        /// 扩展属性名称
        /// </summary>
        public string PropertyName;
        /// <summary>
        /// 关联资源，此处为空表示属于系统标签
        /// </summary>
        public string RelatedResource;
        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator;
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? UpdateTime;
        /// <summary>
        /// 删除标志，0：正常；1：删除
        /// </summary>
        public int DeleteSign = 0;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime = DateTime.Now;
        /// <summary>
        /// 重要性级别：0，1~100
        /// </summary>
        public int? SignificanceLevel = 100;
        /// <summary>
        /// 排序索引号
        /// </summary>
        public int? OrderIndex = 0;
        /// <summary>
        /// 是否允许多选,默认为1
        /// </summary>
        public int? AllowMulti = 1;
        /// <summary>
        /// 显示必选，默认为0
        /// </summary>
        public int? IsMandatory = 0;

        /// <summary>
        /// Field initialisers run before this body. CreateTime is the local time at construction,
        /// and SignificanceLevel, OrderIndex, AllowMulti and IsMandatory start at 100, 0, 1 and 0.
        /// </summary>
        public ExtendedProperties()
        {
            // -1 marks a property usable by every customer.
            CreateCustomer = -1;
            // Empty rather than null. Several customers are joined in order with <sep/>.
            RelatedCustomers = "";
        }

        /// <summary>
        /// 关联的客户机构
        /// 此属性用于兼容以前一个标签只能创建自一个机构，
        /// 现在一个标签多个机构使用（如文章分类标签，只用于网络课程，则“文章中心/网络课程”所在客户时我们需要多个文章分类标签可用）
        /// </summary>
        public string RelatedCustomers { get; set; } // 多个机构时，按顺序用<sep/>分隔

        /// <summary>
        /// 所属客户机构，值为-1时，表示不属于任何客户（即任何客户都可以使用）
        /// </summary>
        public int CreateCustomer { get; set; }
    }
}
