/*
 * Pairs a numeric user id with an account name, for both MongoDB documents and ADO.NET rows.
 * BsonId makes UserAccount the document's _id, and BsonIgnoreExtraElements lets documents with
 * additional fields still deserialize. DataRowToModel, DataTableToArray and ListToTable convert
 * the two columns by name in each direction.
 */
using MongoDB.Bson.Serialization.Attributes;
using System;
using System.Data;
namespace TortaVia.NetTrmp.Common.Model
{
	/// <summary>
	/// 用户标识对照表(UserIdentifier) 实体类
	/// </summary>
	[Serializable]
	[BsonIgnoreExtraElements]
	public partial class UserIdentifier
	{
		#region 构造函数
		/// <summary>
		/// Leaves UserId at 0 and UserAccount null until set.
		/// </summary>
		public UserIdentifier()
		{
		}
        #endregion
        
        #region 属性

		/// <summary>
		/// 用户ID
		/// </summary>
		public Int32 UserId { get; set; }
		/// <summary>
		/// 用户账号（对应于people表的Username字段）
		/// </summary>
		[BsonId]
		public string UserAccount { get; set; }
		
		#endregion

		#region Convertors

		/// <summary>
		/// 从关系类型转换
		/// </summary>
		/// <param name="row"></param>
		/// <returns></returns>
		public static T DataRowToModel<T>(DataRow row) where T: UserIdentifier, new()
		{
			T model = new T();
			//从table中按字段名获取值
  			model.UserId = row.Field<Int32>("UserId");
			// A DBNull UserAccount becomes null, but a DBNull UserId throws InvalidCastException.
			model.UserAccount = row.Field<string>("UserAccount");
			
			return model;
		}
		
		/// <summary>
		/// 从返回的数据类型转换为实体对象表
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static T[] DataTableToArray<T>(DataTable dt) where T: UserIdentifier, new()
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
		public static DataTable ListToTable<T>(System.Collections.Generic.IEnumerable<T> list) where T:UserIdentifier
		{
			DataTable dt = new DataTable();
			dt.Columns.Add("UserId", typeof(Int32));
			dt.Columns.Add("UserAccount", typeof(string));
			// A null list throws; an empty one returns the two columns with no rows.
			foreach (var i in list)
            {
				DataRow row = dt.NewRow();
				row.SetField<Int32>("UserId", i.UserId);
				row.SetField<string>("UserAccount", i.UserAccount);
				dt.Rows.Add(row);
			}
			return dt;
		}
        #endregion
    }
}
