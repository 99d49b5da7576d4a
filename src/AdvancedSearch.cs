/*
 * Holds one saved advanced-search form definition and converts it to and from ADO.NET rows. The
 * constructor gives a new object a fresh Guid key, the "and" filter mode, the local current time
 * and a zero delete mark, ready to insert. DataRowToModel reads one row by column name,
 * DataTableToArray applies it to each row in order, and ListToTable builds the reverse table with
 * the same nine column names, so both directions agree.
 */
using System;
using System.Data;
namespace TortaVia.NetTrmp.Common.Model
{
	/// <summary>
	/// 高级搜索组件定义(AdvancedSearch) 实体类
	/// 高级搜索的表单弹窗定义表
	/// </summary>
	[Serializable]
	public partial class AdvancedSearch
	{
		#region 构造函数
		public AdvancedSearch()
		{
			this.Id = Guid.NewGuid();
			this.FilterMode = "and";
			this.CreateTime = System.DateTime.Now;
			this.DeleteSign = 0;
		}
        #endregion
        
        #region 属性

		/// <summary>
		/// 主键Id
		/// </summary>
		public Guid Id { get; set; }
		/// <summary>
		/// 标题（用于选择组件）
		/// </summary>
		public string Name { get; set; }
		/// <summary>
		/// 请求的URL地址
		/// </summary>
		public string RouteUrl { get; set; }
		/// <summary>
		/// 菜单标题
		/// </summary>
		public string RouteTitle { get; set; }
		/// <summary>
		/// 过滤模式(and或者or)
		/// </summary>
		public string FilterMode { get; set; }
		/// <summary>
		/// 搜索框的定义信息，TEXT格式存储，实际上是一个List，每一项为一个条件组，由Name与ISelectCondition列表构成
		/// </summary>
		public string Selections { get; set; }
		/// <summary>
		/// 创建人
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public string Creator { get; set; }
		/// <summary>
		/// 创建时间
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public DateTime CreateTime { get; set; }
		/// <summary>
		/// 删除标记
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		public int DeleteSign { get; set; }
		
		#endregion

		#region Convertors

		/// <summary>
		/// 从关系类型转换
		/// </summary>
		/// <param name="row"></param>
		/// <returns></returns>
		public static T DataRowToModel<T>(DataRow row) where T: AdvancedSearch, new()
		{
			// The new() constraint lets callers get a derived type back; every property is then
			// overwritten from the row, so no constructor default survives.
			T model = new T();
			//从table中按字段名获取值
  			model.Id = row.Field<Guid>("Id");
			// Field<string> gives null for a DBNull cell, while the Guid, DateTime and int reads
			// throw InvalidCastException on DBNull.
			model.Name = row.Field<string>("Name");
			model.RouteUrl = row.Field<string>("RouteUrl");
			model.RouteTitle = row.Field<string>("RouteTitle");
			model.FilterMode = row.Field<string>("FilterMode");
			model.Selections = row.Field<string>("Selections");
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
		public static T[] DataTableToArray<T>(DataTable dt) where T: AdvancedSearch, new()
		{
			// Sized to the row count, so an empty table yields an empty array and index i holds
			// row i.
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
		public static DataTable ListToTable<T>(System.Collections.Generic.IEnumerable<T> list) where T: AdvancedSearch
		{
			// New columns allow DBNull by default, so null strings from the objects are accepted.
			DataTable dt = new DataTable();
			dt.Columns.Add("Id", typeof(System.Guid));
			dt.Columns.Add("Name", typeof(string));
			dt.Columns.Add("RouteUrl", typeof(string));
			dt.Columns.Add("RouteTitle", typeof(string));
			dt.Columns.Add("FilterMode", typeof(string));
			dt.Columns.Add("Selections", typeof(string));
			dt.Columns.Add("Creator", typeof(string));
			dt.Columns.Add("CreateTime", typeof(System.DateTime));
			dt.Columns.Add("DeleteSign", typeof(int));
			// An empty list returns the column-only table; a null list throws
			// NullReferenceException.
			foreach (var i in list)
            {
				DataRow row = dt.NewRow();
				row.SetField<Guid>("Id", i.Id);
				row.SetField<string>("Name", i.Name);
				row.SetField<string>("RouteUrl", i.RouteUrl);
				row.SetField<string>("RouteTitle", i.RouteTitle);
				row.SetField<string>("FilterMode", i.FilterMode);
				row.SetField<string>("Selections", i.Selections);
				row.SetField<string>("Creator", i.Creator);
				row.SetField<DateTime>("CreateTime", i.CreateTime);
				row.SetField<int>("DeleteSign", i.DeleteSign);
				// NewRow only makes a detached row with this schema; Add attaches it.
				dt.Rows.Add(row);
			}
			return dt;
		}
        #endregion
    }
}
