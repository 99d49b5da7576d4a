/*
 * Holds a short person summary (username, real name, company id and name, photo) and copies it to
 * and from ADO.NET rows through the DataRow indexer. DataRowToModel and ListToTable handle four
 * string columns, Photo being left out of both, and DataTableToArray collects one model per row
 * into a List.
 */
using System;
using System.Data;
namespace TortaVia.NetTrmp.Common.Model
{
	/// <summary>
	/// 员工表(PeopleSimple) 实体类
	/// 员工基本信息（例如人员信息，员工考核信息等）；
	/// </summary>
	[Serializable]
	public partial class PeopleSimple
	{
		#region 属性

		/// <summary>
		/// 用户名
		/// </summary>
		public virtual string Username { get; set; }
		/// <summary>
		/// 实名
		/// </summary>
		public virtual string Realname { get; set; }
		/// <summary>
		/// 公司Id
		/// </summary>
		public virtual string CompanyId { get; set; }
		/// <summary>
		/// 公司名称
		/// </summary>
		public virtual string CompanyName { get; set; }
		/// <summary>
		/// 照片
		/// </summary>
		public virtual string Photo { get; set; }

		#endregion

		#region Convertors

		/// <summary>
		/// 从关系类型转换
		/// </summary>
		/// <param name="row"></param>
		/// <returns></returns>
		public static T DataRowToModel<T>(DataRow row) where T : PeopleSimple, new()
		{
			T model = new T();
			//从table中按字段名获取值
			model.Username = row["Username"] as string;
			// The property Realname reads the column named "RealName"; as string turns DBNull, or
			// a cell of any non-string type, into null instead of throwing.
			model.Realname = row["RealName"] as string;
			model.CompanyId = row["CompanyId"] as string;
			model.CompanyName = row["CompanyName"] as string;
			return model;
		}

		/// <summary>
		/// 从返回的数据类型转换为实体对象表
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static System.Collections.Generic.List<T> DataTableToArray<T>(DataTable dt) where T : PeopleSimple, new()
		{
			// Rows are added in order, so index i of the list is row i; an empty table gives an
			// empty list.
			System.Collections.Generic.List<T> modelList = new System.Collections.Generic.List<T>();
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
		public static DataTable ListToTable<T>(System.Collections.Generic.IEnumerable<T> list) where T : PeopleSimple
		{
			DataTable dt = new DataTable();
			dt.Columns.Add("Username", typeof(string));
			dt.Columns.Add("RealName", typeof(string));
			dt.Columns.Add("CompanyId", typeof(string));
			dt.Columns.Add("CompanyName", typeof(string));
			// A null list throws NullReferenceException; an empty one yields the four columns and
			// no rows.
			foreach (var i in list)
			{
				DataRow row = dt.NewRow();
				row["Username"] = i.Username;
				row["RealName"] = i.Realname;
				row["CompanyId"] = i.CompanyId;
				row["CompanyName"] = i.CompanyName;
				dt.Rows.Add(row);
			}
			return dt;
		}
		#endregion
	}
}
