/*
 * Records one password change (who changed which user's password, and when) and converts it to and
 * from ADO.NET rows. The constructor sets a new Guid key, the local current time and a zero delete
 * mark. DataRowToModel reads the five columns by name, DataTableToList collects one model per row
 * in row order, and ListToTable builds a five-column table with matching names.
 */
using System;
using System.Data;
namespace TortaVia.NetTrmp.Common.Model
{
	/// <summary>
	/// 密码修改记录表(PasswordModifyRecord) 实体类
	/// 修改记录（HistoryRecord参数会根据修改后的密码，与该表修改时间为条件，
	/// 从本表取PwdModifyDays条记录作为密码凭证记录传入密码强度判断程序）；
	/// </summary>
	[Serializable]
	public partial class PasswordModifyRecord
	{
		#region 构造函数
		public PasswordModifyRecord()
		{
			this.RecordId = Guid.NewGuid();
			this.CreateTime = System.DateTime.Now;
			this.DelSign = 0;
		}
        #endregion
        
        #region 属性

		/// <summary>
		/// 记录Id
		/// </summary>
		public Guid RecordId { get; set; }
		/// <summary>
		/// 用户名
		/// </summary>
		public string UserId { get; set; }
		/// <summary>
		/// 修改时间
		/// </summary>
		public DateTime CreateTime { get; set; }
		/// <summary>
		/// 修改人
		/// </summary>
		public string Creator { get; set; }
		/// <summary>
		/// 删除标记
		/// </summary>
		public int DelSign { get; set; }
		
		#endregion

		#region Convertors

		/// <summary>
		/// 从关系类型转换
		/// </summary>
		/// <param name="row"></param>
		/// <returns></returns>
		public static T DataRowToModel<T>(DataRow row) where T: PasswordModifyRecord, new()
		{
			// Each property is overwritten from the row; a DBNull in RecordId, CreateTime or
			// DelSign throws InvalidCastException, while UserId and Creator become null.
			T model = new T();
			//从table中按字段名获取值
  			model.RecordId = row.Field<Guid>("RecordId");
			model.UserId = row.Field<string>("UserId");
			model.CreateTime = row.Field<DateTime>("CreateTime");
			model.Creator = row.Field<string>("Creator");
			model.DelSign = row.Field<int>("DelSign");
			
			return model;
		}
		
		/// <summary>
		/// 从返回的数据类型转换为实体对象表
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static System.Collections.Generic.List<T> DataTableToList<T>(DataTable dt) where T: PasswordModifyRecord, new()
		{
			// Capacity is set to the row count so adding never resizes; an empty table gives an
			// empty list.
			System.Collections.Generic.List<T> modelList = new System.Collections.Generic.List<T>(dt.Rows.Count);
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				modelList.Add(DataRowToModel<T>(dt.Rows[i]));
			}
			return modelList;
		}

		/// <summary>
		/// 从列表转换为DataTable
		/// </summary>
		/// <param name="list"></param>
		/// <returns></returns>
		public static DataTable ListToTable<T>(System.Collections.Generic.IEnumerable<T> list) where T: PasswordModifyRecord
		{
			DataTable dt = new DataTable();
			dt.Columns.Add("RecordId", typeof(System.Guid));
			dt.Columns.Add("UserId", typeof(string));
			dt.Columns.Add("CreateTime", typeof(System.DateTime));
			dt.Columns.Add("Creator", typeof(string));
			dt.Columns.Add("DelSign", typeof(int));
			// Columns are looked up by name, so SetField order does not matter; a null list throws
			// NullReferenceException.
			foreach (var i in list)
            {
				DataRow row = dt.NewRow();
				row.SetField<Guid>("RecordId", i.RecordId);
				row.SetField<string>("UserId", i.UserId);
				row.SetField<DateTime>("CreateTime", i.CreateTime);
				row.SetField<string>("Creator", i.Creator);
				row.SetField<int>("DelSign", i.DelSign);
				// Add attaches the detached row made by NewRow.
				dt.Rows.Add(row);
			}
			return dt;
		}
        #endregion
    }
}
