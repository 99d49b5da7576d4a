/*
 * Holds one password strength policy and converts it to and from ADO.NET rows. The constructor
 * gives a new policy a fresh Guid key, priority 0, a required change at first login, a 30-day
 * validity, all character categories allowed with 3 of them required, a minimum length of 8, the
 * local current time and a zero delete mark. DataRowToModel reads the twelve columns by name,
 * DataTableToList maps every row in order, and ListToTable writes the same twelve columns back, so
 * a policy can make a round trip through a DataTable.
 */
using System;
using System.Data;
namespace TortaVia.NetTrmp.Common.Model
{
	/// <summary>
	/// 密码口令强度策略表(PasswordSecurityStrategy) 实体类
	/// </summary>
	[Serializable]
	public partial class PasswordSecurityStrategy
	{
		#region 构造函数
		public PasswordSecurityStrategy()
		{
			this.StrategyId = Guid.NewGuid();
			this.StrategyPriority = 0;
			this.ChangePwdOnFirstLogin = 1;
			this.PwdValidDays = 30;
			// 15 sets the four low bits, all four categories the property comment lists.
			this.PwdCharCategories = 15;
			// Three of the allowed categories must appear by default, inside the 1 to 4 range the
			// property states.
			this.PwdCharCategoryCount = 3;
			this.PwdLength = 8;
			this.CreateTime = System.DateTime.Now;
			this.DelSign = 0;
		}
        #endregion
        
        #region 属性

		/// <summary>
		/// 策略Id
		/// </summary>
		public Guid StrategyId { get; set; }
		/// <summary>
		/// 策略名称
		/// </summary>
		public string StrategyTitle { get; set; }
		/// <summary>
		/// 优先级
		/// </summary>
		public int StrategyPriority { get; set; }
		/// <summary>
		/// 直接共享（若为是，则该强度设置可被其他组织机构直接使用）
		/// </summary>
		public Guid? DirectShare { get; set; }
		/// <summary>
		/// 首次登录修改密码（必须）
		/// </summary>
		public int ChangePwdOnFirstLogin { get; set; }
		/// <summary>
		/// 口令有效期（天）
		/// </summary>
		public int PwdValidDays { get; set; }
		/// <summary>
		/// 字符类别限制(数字|大写字母|小写字母|特殊字符)，取值0~15，serial(特殊字符)+nlowerletters+nupperletters+ndigits
		/// </summary>
		public int? PwdCharCategories { get; set; }
		/// <summary>
		/// 字符类别数要求 当字符类别限制设置为取值10时，取值范围1~4
		/// </summary>
		public int PwdCharCategoryCount { get; set; }
		/// <summary>
		/// 口令长度最小值
		/// </summary>
		public int PwdLength { get; set; }
		/// <summary>
		/// 创建时间
		/// </summary>
		public DateTime CreateTime { get; set; }
		/// <summary>
		/// 创建人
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
		public static T DataRowToModel<T>(DataRow row) where T: PasswordSecurityStrategy, new()
		{
			// All twelve properties are replaced from the row, so the constructor defaults only
			// matter for policies built in code.
			T model = new T();
			//从table中按字段名获取值
  			model.StrategyId = row.Field<Guid>("StrategyId");
			model.StrategyTitle = row.Field<string>("StrategyTitle");
			model.StrategyPriority = row.Field<int>("StrategyPriority");
			model.ChangePwdOnFirstLogin = row.Field<int>("ChangePwdOnFirstLogin");
			// DirectShare and PwdCharCategories are nullable, so a DBNull cell reads as null; the
			// other value-type columns throw InvalidCastException on DBNull.
			model.DirectShare = row.Field<Guid?>("DirectShare");
			model.PwdValidDays = row.Field<int>("PwdValidDays");
			model.PwdCharCategories = row.Field<int?>("PwdCharCategories");
			model.PwdCharCategoryCount = row.Field<int>("PwdCharCategoryCount");
			model.PwdLength = row.Field<int>("PwdLength");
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
		public static System.Collections.Generic.List<T> DataTableToList<T>(DataTable dt) where T: PasswordSecurityStrategy, new()
		{
			// Preallocated to the row count; an empty table returns an empty list.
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
		public static DataTable ListToTable<T>(System.Collections.Generic.IEnumerable<T> list) where T: PasswordSecurityStrategy
		{
			DataTable dt = new DataTable();
			dt.Columns.Add("StrategyId", typeof(System.Guid));
			dt.Columns.Add("StrategyTitle", typeof(string));
			dt.Columns.Add("StrategyPriority", typeof(int));
			dt.Columns.Add("ChangePwdOnFirstLogin", typeof(int));
			// The column type is plain Guid; a null DirectShare is still allowed because the
			// column accepts DBNull.
			dt.Columns.Add("DirectShare", typeof(System.Guid));
			dt.Columns.Add("PwdValidDays", typeof(int));
			dt.Columns.Add("PwdCharCategories", typeof(int));
			dt.Columns.Add("PwdCharCategoryCount", typeof(int));
			dt.Columns.Add("PwdLength", typeof(int));
			dt.Columns.Add("CreateTime", typeof(System.DateTime));
			dt.Columns.Add("Creator", typeof(string));
			dt.Columns.Add("DelSign", typeof(int));
			// An empty list returns a table with columns only; a null list throws
			// NullReferenceException.
			foreach (var i in list)
            {
				DataRow row = dt.NewRow();
				row.SetField<Guid>("StrategyId", i.StrategyId);
				// SetField matches columns by name, so this order differing from the column order
				// has no effect.
				row.SetField<int>("StrategyPriority", i.StrategyPriority);
				row.SetField<int>("ChangePwdOnFirstLogin", i.ChangePwdOnFirstLogin);
				row.SetField<string>("StrategyTitle", i.StrategyTitle);
				// SetField writes DBNull for a null Guid? or int?, which the nullable reads turn
				// back into null.
				row.SetField<Guid?>("DirectShare", i.DirectShare);
				row.SetField<int>("PwdValidDays", i.PwdValidDays);
				row.SetField<int?>("PwdCharCategories", i.PwdCharCategories);
				row.SetField<int>("PwdCharCategoryCount", i.PwdCharCategoryCount);
				row.SetField<int>("PwdLength", i.PwdLength);
				row.SetField<DateTime>("CreateTime", i.CreateTime);
				row.SetField<string>("Creator", i.Creator);
				row.SetField<int>("DelSign", i.DelSign);
				dt.Rows.Add(row);
			}
			return dt;
		}
        #endregion
    }
}
