using System;
using System.Text.RegularExpressions;

namespace TortaVia.NetTrmp.Common.Model
{	
	/// <summary>
	/// 员工表(People) 实体类
	/// 员工基本信息（例如人员信息，员工考核信息等）；
	/// </summary>
	[Serializable]
	public partial class People
	{
		#region 属性
		
		/// <summary>
		/// 用户名
		/// </summary>
		public string Username { get; set; }
		/// <summary>
		/// 姓名
		/// </summary>
		public string Name { get; set; }
		/// <summary>
		/// 密码
		/// </summary>
		public string Password { get; set; }
		/// <summary>
		/// 身份证号 带星号（已脱敏）
		/// </summary>
		public string IDCard { 
			// Masks characters at index 4 through 14 and keeps the rest. An 18-character ID keeps
			// its first 4 and last 3 characters, with 11 stars between. A value of 4 characters or
			// fewer is returned unchanged.
			get {
				if (!string.IsNullOrEmpty(_IDCard))
				{
					char[] chars = _IDCard.ToCharArray();
					for (int i = 0; i < chars.Length; i++)
					{
						if (i > 3 && i <= 14)
						{
							chars[i] = '*';
						}
					}
					return new string(chars);
				}
				// Null or empty values pass through unmasked.
				return _IDCard;
			}
			set {
				_IDCard = value;
			}
		}
		// 不做处理的字段值		
		private string _IDCard;
		
		/// <summary>
		/// 身份证号 不带星号
		/// </summary>
		public string RealIDCard { get {
				// Returns the stored value without the masking applied by IDCard.
				return _IDCard;
			} }
		
		/// <summary>
		/// 所属单位
		/// </summary>
		public string Company { get; set; }
		/// <summary>
		/// 工号
		/// </summary>
		public string WorkNo { get; set; }
		/// <summary>
		/// 工种（当设置为非一次性用户时，需要设置工种，如电焊工等）
		/// </summary>
		public string WorkType { get; set; }
		/// <summary>
		/// 部门（可选）
		/// </summary>
		public string Department { get; set; }
		/// <summary>
		/// 岗位 （可选）
		/// </summary>
		public string Job { get; set; }
		/// <summary>
		/// 邮箱
		/// </summary>
		public string Email { get; set; }
		/// <summary>
		/// 电话 带星号（已脱敏）
		/// </summary>
		public string Telephone { get {
				// An 11-digit mobile keeps its first 3 and last 4 digits, with 4 stars between.
				if (!string.IsNullOrWhiteSpace(_Telephone))
				{
					return Regex.Replace(_Telephone, "(\\d{3})\\d{4}(\\d{4})", "$1****$2");
				}
				return _Telephone;
			}
			set {
				_Telephone = value;
			}
		}
		// 不做处理的字段值		
		private string _Telephone;
		
		/// <summary>
		/// 电话 不带星号
		/// </summary>
		public string RealTelephone { get {
				// Returns the stored value without the masking applied by Telephone.
				return _Telephone;
			} }
		
		/// <summary>
		/// 学历（默认取值为高中，固定列表：小学、初中、高中、中专、大专、本科、硕士、博士）
		/// </summary>
		public string Degree { get; set; }
		/// <summary>
		/// 性别默认取值为男固定列表：男、女、未知
		/// </summary>
		public string sex { get; set; }
		/// <summary>
		/// 入职时间（默认为当前时间）
		/// </summary>
		public DateTime? JoinTime { get; set; }
		/// <summary>
		/// 出生时间
		/// </summary>
		public DateTime? BornTime { get; set; }
		/// <summary>
		/// 待定自我简介
		/// </summary>
		public string Info { get; set; }
		/// <summary>
		/// 民族 （固定列表：汉族、壮族、满族、回族、苗族、维吾尔族、土家族、彝族、蒙古族、藏族、布依族、侗族、瑶族、朝鲜族、白族、哈尼族）
		/// </summary>
		public string Nation { get; set; }
		/// <summary>
		/// 职务级别
		/// </summary>
		public string JobRank { get; set; }
		/// <summary>
		/// 职称级别
		/// </summary>
		public string PositionRank { get; set; }
		/// <summary>
		/// 岗位级别
		/// </summary>
		public string PositionLevel { get; set; }
		/// <summary>
		/// 岗位序列
		/// </summary>
		public string PositionSequence { get; set; }
		/// <summary>
		/// 建立群体
		/// </summary>
		public string SubGroup { get; set; }
		/// <summary>
		/// 照片
		/// </summary>
		public Guid? Photo { get; set; }
		/// <summary>
		/// 是否审核。0表示未审核；1表示已审核；
		/// </summary>
		public string Audited { get; set; } = "0";
		/// <summary>
		/// 实名制员工登记时间
		/// </summary>
		public DateTime RegTime { get; set; } = DateTime.Now;
		/// <summary>
		/// 管理人员类别0:非特殊岗位；1:专业管理人员；2:专职安全人员；3:持证人员
		/// </summary>
		public int? TrainManageType { get; set; } = 0;
		/// <summary>
		/// 技术工人类别 0:非特殊岗位；1:特殊工种；2:特有工种；3:特种作业人员；4:持证人员
		/// </summary>
		public int? TrainSkillType { get; set; } = 0;
		/// <summary>
		/// 经济性质，其中，3工程设计企业4工程监理企业5工程施工总承包企业6施工劳务企业7园林绿化企业8燃气经营企业9建设单位10项目管理企业12特种设备制造企业26工程造价咨询企业99汽车修理企业（1010维修企业1020运营企业1030保修企业）99物流运输企业（1010自有物流企业1020第三方物流企业）
		/// </summary>
		public int? CompanyAttribute { get; set; } = 0;
		/// <summary>
		/// 职工类别;1.购置建筑材料2.安全生产及文明施工3.二次搬运4.现场零星小票5.施工用水电
		/// </summary>
		public int? LaborCategory { get; set; } = 0;
		#endregion
	}
}
