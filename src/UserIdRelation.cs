/*
 * Maps a user account name to a numeric user id, with a delete mark, and converts that pair to and
 * from ADO.NET rows. The constructor only zeroes DelSign, leaving Username null and UserId 0.
 * DataRowToModel reads the three columns by name, DataTableToArray maps each row by index, and
 * ListToTable writes them back with matching names.
 */
using System;
using System.Data;
namespace TortaVia.NetTrmp.Common.Model
{
	/// <summary>
	/// 用户ID关联表(UserIdRelation) 实体类
	/// </summary>
	[Serializable]
	public partial class UserIdRelation
	{
		#region 构造函数
		public UserIdRelation()
		{
			this.DelSign = 0;
		}
        #endregion
        
        #region 属性

		/// <summary>
		/// 用户账号（对应于people表的Username字段）
		/// </summary>
		public string Username { get; set; }
		/// <summary>
		/// 用户ID
		/// </summary>
		public Int32 UserId { get; set; }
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
		public static T DataRowToModel<T>(DataRow row) where T: UserIdRelation, new()
		{
			T model = new T();
			//从table中按字段名获取值
  			model.Username = row.Field<string>("Username");
			// UserId and DelSign are non-nullable, so a DBNull there throws InvalidCastException;
			// a DBNull Username becomes null.
			model.UserId = row.Field<Int32>("UserId");
			model.DelSign = row.Field<int>("DelSign");
			
			return model;
		}
		
		/// <summary>
		/// 从返回的数据类型转换为实体对象表
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static T[] DataTableToArray<T>(DataTable dt) where T: UserIdRelation, new()
		{
			// Sized to the row count; an empty table gives an empty array.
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
		public static DataTable ListToTable<T>(System.Collections.Generic.IEnumerable<T> list) where T: UserIdRelation
		{
			DataTable dt = new DataTable();
			dt.Columns.Add("Username", typeof(string));
			dt.Columns.Add("UserId", typeof(Int32));
			dt.Columns.Add("DelSign", typeof(int));
			// A null list throws; an empty one returns the three columns with no rows.
			foreach (var i in list)
            {
				DataRow row = dt.NewRow();
				row.SetField<string>("Username", i.Username);
				row.SetField<Int32>("UserId", i.UserId);
				row.SetField<int>("DelSign", i.DelSign);
				dt.Rows.Add(row);
			}
			return dt;
		}
        #endregion
    }
}
