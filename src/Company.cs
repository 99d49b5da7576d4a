/*
 * Maps a unit record between ADO.NET rows and objects. DataRowToModel reads one DataRow into a new
 * Company or subclass instance, and DataTableToList applies it to every row in order. ListToTable
 * goes the other way: it builds a new DataTable with the same nine column names and types, so its
 * output can be read back by DataTableToList. Clone gives a field-by-field copy of the instance.
 */
using System;
using System.Data;

namespace TortaVia.NetTrmp.Common.Model
{
    /// <summary>
    /// 单位模型
    /// </summary>
    [Serializable]
    public class Company
    {
        /// <summary>
        /// 单位ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 单位名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 父ID
        /// </summary>
        public string Parent { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserID { get; set; }

        /// <summary>
        /// 业务外网连接ID
        /// </summary>
        public string LinkId { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 有效状态 
        /// </summary>
        public int State { get; set; }

        /// <summary>
        /// 1联盟单位 2培训基地 3 服务面向单位 4车队
        /// 不填则显示全部
        /// </summary> 
        public int? CompanyType {get;set;}
        
        /// <summary>
        /// 排序
        /// </summary>
        public int OrderIndex { get; set; }

        /// <summary>
        /// Each column is read by name, and a missing column throws ArgumentException. The string
        /// columns and CompanyType give null for DBNull. State and OrderIndex are read as int, so a
        /// DBNull in either throws InvalidCastException rather than becoming 0.
        /// </summary>
        public static T DataRowToModel<T>(System.Data.DataRow row) where T : Company, new()
        {
            var model = new T();
            model.ID = row.Field<string>("ID");
            model.Name = row.Field<string>("Name");
            model.Parent = row.Field<string>("Parent");
            model.UserID = row.Field<string>("UserID");
            model.LinkId = row.Field<string>("LinkId");
            model.Description = row.Field<string>("Description");
            model.State = row.Field<int>("State");
            model.CompanyType = row.Field<int?>("CompanyType");
            model.OrderIndex = row.Field<int>("OrderIndex");
           
            return model;
        }

        /// <summary>
        /// The list is presized to the row count, so an empty table gives an empty list. Any row
        /// that fails conversion stops the whole call.
        /// </summary>
        public static System.Collections.Generic.List<T> DataTableToList<T>(System.Data.DataTable dt) where T : Company, new()
        {
            var modelList = new System.Collections.Generic.List<T>(dt.Rows.Count);
            for (int n = 0; n < dt.Rows.Count; n++)
            {
                modelList.Add(DataRowToModel<T>(dt.Rows[n]));
            }
            return modelList;
        }

        public static System.Data.DataTable ListToTable<T>(System.Collections.Generic.IEnumerable<T> list) where T : Company
        {
            var table = new System.Data.DataTable();
            table.Columns.Add("ID", typeof(string));
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Parent", typeof(string));
            table.Columns.Add("UserID", typeof(string));
            table.Columns.Add("LinkId", typeof(string));
            table.Columns.Add("Description", typeof(string));
            table.Columns.Add("State", typeof(int));
            // The column is int while the property is int?. SetField with a null value stores
            // DBNull, which DataRowToModel reads back as null.
            table.Columns.Add("CompanyType", typeof(int));
            table.Columns.Add("OrderIndex", typeof(int));
            foreach (var m in list)
            {
                var row = table.NewRow();
                row.SetField<string>("ID", m.ID);
                row.SetField<string>("Name", m.Name);
                row.SetField<string>("Parent", m.Parent);
                row.SetField<string>("UserID", m.UserID);
                row.SetField<string>("LinkId", m.LinkId);
                row.SetField<string>("Description", m.Description);
                row.SetField<int>("State", m.State);
                row.SetField<int?>("CompanyType", m.CompanyType);
                row.SetField<int>("OrderIndex", m.OrderIndex);
                table.Rows.Add(row);
            }
            return table;
        }
        /// <summary>
        /// 克隆此对象
        /// </summary>
        /// <returns>克隆得到的对象</returns>
        public Company Clone()
        {
            // MemberwiseClone keeps the runtime type, so cloning a subclass yields that subclass
            // typed as Company. All members are strings and ints, so the copy shares no mutable
            // state with the original.
            return MemberwiseClone() as Company;
        }
    }
}
