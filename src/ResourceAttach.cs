/*
 * Links one attachment file to a resource, with its category, parent id and sort index, and
 * converts it to and from ADO.NET rows. The constructor sets a new Guid key, the local current
 * time and a zero delete mark. DataRowToModel reads the nine columns by name, DataTableToArray
 * maps every row by index, and ListToTable writes the same nine columns, so a record survives a
 * round trip.
 */
using System;
using System.Data;
namespace TortaVia.NetTrmp.Common.Model
{
	/// <summary>
	/// 资源附件关系表(ResourceAttach) 实体类
	/// </summary>
	[Serializable]
	public partial class ResourceAttach
	{
		#region 构造函数
		public ResourceAttach()
		{
			this.AttachId = Guid.NewGuid();
			this.CreateTime = System.DateTime.Now;
			this.DeleteSign = 0;
		}
        #endregion
        
        #region 属性

		/// <summary>
		/// 关系Id
		/// </summary>
		public Guid AttachId { get; set; }
		/// <summary>
		/// 附件文件名
		/// </summary>
		public string AttachFileName { get; set; }
		/// <summary>
		/// 资源Id
		/// </summary>
		public Guid? ResourceId { get; set; }
		/// <summary>
		/// 资源类型(Sys_ResourceCategory)
		/// </summary>
		public int? ResourceCategory { get; set; }
		/// <summary>
		/// 父资源ID
		/// </summary>
		public Guid? FId { get; set; }
		/// <summary>
		/// 排序字段
		/// </summary>
		public int? OrderIndex { get; set; }
		/// <summary>
		/// 创建人
		/// </summary>
		public string Creator { get; set; }
		/// <summary>
		/// 创建时间
		/// </summary>
		public DateTime CreateTime { get; set; }
		/// <summary>
		/// 删除标记
		/// </summary>
		public int DeleteSign { get; set; }
		
		#endregion

		#region Convertors

		/// <summary>
		/// 从关系类型转换
		/// </summary>
		/// <param name="row"></param>
		/// <returns></returns>
		public static T DataRowToModel<T>(DataRow row) where T: ResourceAttach, new()
		{
			// Every property, including the generated AttachId, is replaced by the row's value.
			T model = new T();
			//从table中按字段名获取值
  			model.AttachId = row.Field<Guid>("AttachId");
			model.AttachFileName = row.Field<string>("AttachFileName");
			// ResourceId, ResourceCategory, FId and OrderIndex are nullable reads, so DBNull
			// becomes null; AttachId, CreateTime and DeleteSign throw InvalidCastException on
			// DBNull.
			model.ResourceId = row.Field<Guid?>("ResourceId");
			model.ResourceCategory = row.Field<int?>("ResourceCategory");
			model.FId = row.Field<Guid?>("FId");
			model.OrderIndex = row.Field<int?>("OrderIndex");
			model.Creator = row.Field<string>("Creator");
			model.CreateTime = row.Field<DateTime>("CreateTime");
			model.DeleteSign = row.Field<int>("DeleteSign");
			
			return model;
		}
		
		/// <summary>
		/// 从返回的数据类型转换为实体对象表
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static T[] DataTableToArray<T>(DataTable dt) where T: ResourceAttach, new()
		{
			// Sized to the row count, so an empty table yields an empty array.
			T[] modelList = new T[dt.Rows.Count];
			for (int i = 0; i < modelList.Length; i++)
			{
				modelList[i] = DataRowToModel<T>(dt.Rows[i]);
			}
			return modelList;
		}

		/// <summary>
		/// 从列表转换为DataTable
		/// </summary>
		/// <param name="list"></param>
		/// <returns></returns>
		public static DataTable ListToTable<T>(System.Collections.Generic.IEnumerable<T> list) where T: ResourceAttach
		{
			DataTable dt = new DataTable();
			dt.Columns.Add("AttachId", typeof(System.Guid));
			dt.Columns.Add("AttachFileName", typeof(string));
			// Columns are declared with non-nullable types but accept DBNull by default, which is
			// where null values from the nullable properties go.
			dt.Columns.Add("ResourceId", typeof(System.Guid));
			dt.Columns.Add("ResourceCategory", typeof(int));
			dt.Columns.Add("FId", typeof(System.Guid));
			dt.Columns.Add("OrderIndex", typeof(int));
			dt.Columns.Add("Creator", typeof(string));
			dt.Columns.Add("CreateTime", typeof(System.DateTime));
			dt.Columns.Add("DeleteSign", typeof(int));
			// A null list throws NullReferenceException; an empty one returns a table with columns
			// only.
			foreach (var i in list)
            {
				DataRow row = dt.NewRow();
				row.SetField<Guid>("AttachId", i.AttachId);
				row.SetField<string>("AttachFileName", i.AttachFileName);
				// SetField stores DBNull when the nullable value is null.
				row.SetField<Guid?>("ResourceId", i.ResourceId);
				row.SetField<int?>("ResourceCategory", i.ResourceCategory);
				row.SetField<Guid?>("FId", i.FId);
				row.SetField<int?>("OrderIndex", i.OrderIndex);
				row.SetField<string>("Creator", i.Creator);
				row.SetField<DateTime>("CreateTime", i.CreateTime);
				row.SetField<int>("DeleteSign", i.DeleteSign);
				// Add attaches the row that NewRow only created.
				dt.Rows.Add(row);
			}
			return dt;
		}
        #endregion
    }
}
