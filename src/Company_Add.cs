/*
 * Holds one unit's link to another unit, with Type and Level defaulting to 1. It converts between
 * DataRow, list and DataTable form over the columns CompanyID, Type and Level.
 */
using System;
using System.Data;

namespace TortaVia.NetTrmp.Common.Model
{
    /// <summary>
    /// 单位关注单位模型
    /// </summary>
    [Serializable]
    public class Company_Add
    {
        /// <summary>
        /// These defaults apply only to instances built in code, because DataRowToModel overwrites
        /// both values from the row.
        /// </summary>
        public Company_Add() 
        {
           Type = 1;
            Level = 1;
        }
        /// <summary>
        /// 单位ID
        /// </summary>
        public string CompanyID { get; set; }
        /// <summary>
        /// 1好友，2关注，3组织
        /// </summary>
        public int Type { get; set; }
        /// <summary>
        /// 1系统2学员3单位4车队 
        /// 默认为1 表示添加的是单位
        /// </summary>
        public int Level { get; set; }


        /// <summary>
        /// Type and Level are read as int, so DBNull in either column throws InvalidCastException.
        /// A DBNull CompanyID gives null.
        /// </summary>
        public static T DataRowToModel<T>(System.Data.DataRow row) where T : Company_Add, new()
        {
            var model = new T();
            model.CompanyID = row.Field<string>("CompanyID");
            model.Type = row.Field<int>("Type");
            model.Level = row.Field<int>("Level") ;
            return model;
        }

        public static System.Collections.Generic.List<T> DataTableToList<T>(System.Data.DataTable dt) where T : Company_Add, new()
        {
            var modelList = new System.Collections.Generic.List<T>(dt.Rows.Count);
            for (int n = 0; n < dt.Rows.Count; n++)
            {
                modelList.Add(DataRowToModel<T>(dt.Rows[n]));
            }
            return modelList;
        }

        /// <summary>
        /// Each item becomes one row, in enumeration order. An empty sequence still yields a table
        /// with the three columns.
        /// </summary>
        public static System.Data.DataTable ListToTable<T>(System.Collections.Generic.IEnumerable<T> list) where T : Company_Add
        {
            var table = new System.Data.DataTable();
            table.Columns.Add("CompanyID", typeof(string));
            table.Columns.Add("Type", typeof(int));
            table.Columns.Add("Level", typeof(int));
            foreach (var m in list)
            {
                var row = table.NewRow();
                row.SetField<string>("CompanyID", m.CompanyID);
                row.SetField<int>("Type", m.Type);
                row.SetField<int>("Level", m.Level);
               
                table.Rows.Add(row);
            }
            return table;
        }
    }
}
