/*
 * Serializable link between an ID Guid and an integer RoleID; both start at their zero defaults.
 */
using System;

namespace TortaVia.NetTrmp.Common.Model.DirectShare
{
	/// <summary>
	/// DirectShare_role:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class DirectShare_role
	{
		public DirectShare_role()
		{}
		#region Model
		public Guid ID;
		public Int32 RoleID;
		#endregion Model

	}
}
