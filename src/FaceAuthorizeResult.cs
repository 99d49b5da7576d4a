/*
 * Holds one face-authorization result for a user at a site, including the photo bytes pushed for
 * authorization, and converts it to and from ADO.NET rows. The constructor sets a new Guid key,
 * site type 0, authorization state 0, the local current time and a zero delete mark.
 * DataRowToModel reads a row by column name, DataTableToArray maps every row by index, and
 * ListToTable builds a nine-column table the other way with matching names.
 */
using System;
using System.Data;
namespace TortaVia.NetTrmp.Common.Model
{
	/// <summary>
	/// 人脸授权结果表(FaceAuthorizeResult) 实体类
	/// </summary>
	[Serializable]
	public partial class FaceAuthorizeResult
	{
		#region 构造函数
		public FaceAuthorizeResult()
		{
			this.ResultId = Guid.NewGuid();
			this.ProjType = 0;
			this.AuthorizeState = 0;
			this.CreateTime = System.DateTime.Now;
			this.DeleteSign = 0;
		}
        #endregion
        
        #region 属性

		/// <summary>
		/// 授权结果Id
		/// </summary>
		public Guid ResultId { get; set; }
		/// <summary>
		/// 用户名
		/// </summary>
		public string Username { get; set; }
		/// <summary>
		/// 场站Id
		/// </summary>
		public Guid ProjId { get; set; }
		/// <summary>
		/// 场站类型 0工地、1仓库、2工厂
		/// </summary>
		public int ProjType { get; set; }
		/// <summary>
		/// 场站名称
		/// </summary>
		public string ProjName { get; set; }
		/// <summary>
		/// 推送给人脸机授权的员工照片，此照片来自"人员搜索时选择的照片"
		/// </summary>
		public byte[] Photo { get; set; }
		/// <summary>
		/// 授权结果。0表示授权中；1表示已授权；2表示解除授权
		/// </summary>
		public int AuthorizeState { get; set; }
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
		public static T DataRowToModel<T>(DataRow row) where T: FaceAuthorizeResult, new()
		{
			// All nine properties are read from the row, replacing the constructor defaults,
			// including the generated ResultId.
			T model = new T();
			//从table中按字段名获取值
  			model.ResultId = row.Field<Guid>("ResultId");
			model.Username = row.Field<string>("Username");
			// ProjId, ProjType, AuthorizeState, CreateTime and DeleteSign are non-nullable reads,
			// so a DBNull in any of them throws InvalidCastException.
			model.ProjId = row.Field<Guid>("ProjId");
			model.ProjType = row.Field<int>("ProjType");
			model.ProjName = row.Field<string>("ProjName");
			// A byte[] cell comes back as an array reference, and DBNull becomes null, so Photo
			// may be null.
			model.Photo = row.Field<byte[]>("Photo");
			model.AuthorizeState = row.Field<int>("AuthorizeState");
			model.CreateTime = row.Field<DateTime>("CreateTime");
			model.DeleteSign = row.Field<int>("DeleteSign");
			
			return model;
		}
		
		/// <summary>
		/// 从返回的数据类型转换为实体对象表
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static T[] DataTableToArray<T>(DataTable dt) where T: FaceAuthorizeResult, new()
		{
			// Preallocated to the row count; an empty table gives an empty array.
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
		public static DataTable ListToTable<T>(System.Collections.Generic.IEnumerable<T> list) where T: FaceAuthorizeResult
		{
			DataTable dt = new DataTable();
			dt.Columns.Add("ResultId", typeof(System.Guid));
			dt.Columns.Add("Username", typeof(string));
			dt.Columns.Add("ProjId", typeof(System.Guid));
			dt.Columns.Add("ProjType", typeof(int));
			dt.Columns.Add("ProjName", typeof(string));
			// Typed as byte[] so SetField can store the photo array directly; a null Photo is
			// stored as DBNull.
			dt.Columns.Add("Photo", typeof(byte[]));
			dt.Columns.Add("AuthorizeState", typeof(int));
			dt.Columns.Add("CreateTime", typeof(System.DateTime));
			dt.Columns.Add("DeleteSign", typeof(int));
			// An empty list gives a table with columns only; a null list throws.
			foreach (var i in list)
            {
				DataRow row = dt.NewRow();
				row.SetField<Guid>("ResultId", i.ResultId);
				row.SetField<string>("Username", i.Username);
				row.SetField<Guid>("ProjId", i.ProjId);
				row.SetField<int>("ProjType", i.ProjType);
				row.SetField<string>("ProjName", i.ProjName);
				row.SetField<byte[]>("Photo", i.Photo);
				row.SetField<int>("AuthorizeState", i.AuthorizeState);
				row.SetField<DateTime>("CreateTime", i.CreateTime);
				row.SetField<int>("DeleteSign", i.DeleteSign);
				dt.Rows.Add(row);
			}
			return dt;
		}
        #endregion
    }
}
