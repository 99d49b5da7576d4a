using System;

namespace TortaVia.NetTrmp.Common.Model
{
    /// <summary>
    /// 扩展属性值
    /// </summary>
    [Serializable]
    public class ExtendedPropertyContext
    {
        /// <summary>
        /// 值ID
        /// </summary>
        public Guid ContextId = Guid.NewGuid();
        /// <summary>
        /// 值名称
        /// </summary>
        public string ContextName = string.Empty;
        /// <summary>
        /// 父值ID
        /// </summary>
        public Guid? ParentContext = Guid.Empty;
        /// <summary>
        /// 排序索引
        /// </summary>
        public int? OrderIndex = 0;
        /// <summary>
        /// 扩展属性ID
        /// </summary>
        public Guid PropertyId;
        /// <summary>
        /// 查询ID
        /// </summary>
        public string QueryId = string.Empty;
        /// <summary>
        /// 直接共享ID
        /// </summary>
        public Guid? DirectShare = Guid.Empty;
        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator = string.Empty;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime = DateTime.Now;
        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime? UpdateTime;
        /// <summary>
        /// 删除标志，0：正常；1：删除
        /// </summary>
        public int DeleteSign = 0;

        /// <summary>
        /// Field initialisers run first. Every new instance gets a fresh random ContextId,
        /// CreateTime is the local time at construction, and ParentContext and DirectShare are
        /// Guid.Empty rather than null. Code loading an existing value must overwrite ContextId, or
        /// the object keeps the new random one.
        /// </summary>
        public ExtendedPropertyContext()
        {
            // -1 marks a value usable by every customer, the same convention as
            // ExtendedProperties.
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
    /// <summary>
    /// 资源与扩展属性关系
    /// </summary>
    [Serializable]
    public class ResourcePropertyContextRelation
    {
        /// <summary>
        /// 标识
        /// </summary>
        public Guid RelationId;
        /// <summary>
        /// 资源ID
        /// </summary>
        public Guid? ResourceId;
        /// <summary>
        /// 资源类型，值可以为
        /// 0：网络课程
        /// 1：课件资源
        /// 8：音视频等资源
        /// </summary>
        public int? ResourceCategory = 0;
        /// <summary>
        /// 属性值
        /// </summary>
        public Guid? PropertyContext;
        /// <summary>
        /// 属性ID
        /// </summary>
        public Guid? PropertyId;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime = DateTime.Now;
        /// <summary>
        /// 创建人
        /// </summary>
        public string Creator;
        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime? UpdateTime;
        /// <summary>
        /// 删除标志，0：正常；1：删除
        /// </summary>
        public int? DeleteSign = 0;
    }
}
