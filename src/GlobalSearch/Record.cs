/*
 * Holds one search-history entry (user, related user, company, text, time and delete flag) and
 * converts it to and from ADO.NET rows by column name. DataRowToModel fills one object,
 * DataTableToArray runs it over every row in order, and ListToTable writes a table whose seven
 * columns carry the same names, so its output reads back through DataTableToArray.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace TortaVia.NetTrmp.Common.Model.GlobalSearch
{
    /// <summary>
    /// 搜索历史记录实体类
    /// </summary>
    [Serializable]
    public class Record
    {
        /// <summary>
        /// Objects made in code start with DelSign 0; rows loaded by DataRowToModel replace it.
        /// </summary>
        public Record() { DelSign = 0; }

        /// <summary>
        /// 唯一ID
        /// </summary>
        public Guid RecordID { get; set; }

        /// <summary>
        /// 用户名	
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 选人的用户名
        /// </summary>
        public string RelaName { get; set; }

        /// <summary>
        /// 公司ID
        /// </summary>
        public string CompnayID { get; set; }

        /// <summary>
        /// 搜索的文本内容
        /// </summary>
        public string SearchText { get; set; }

        /// <summary>
        /// 搜索时间
        /// </summary>
        public DateTime CreatTime { get; set; }

        /// <summary>
        /// 删除标志 0 未删除 1 删除
        /// </summary>
        public int DelSign { get; set; }

        /// <summary>
        /// 通过一行填充数据至对象
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public static T DataRowToModel<T>(DataRow row) where T : Record, new()
        {
            // The four string fields accept DBNull as null. RecordID, CreatTime and DelSign are
            // non-nullable, so Field<T> throws if those columns hold DBNull or a value of another
            // type. It also throws if any named column is absent.
            T t = new T();
            t.RecordID = row.Field<Guid>("RecordID");
            t.UserName = row.Field<string>("UserName");
            t.RelaName = row.Field<string>("RelaName");
            t.CompnayID = row.Field<string>("CompnayID");
            t.SearchText = row.Field<string>("SearchText");
            t.CreatTime = row.Field<DateTime>("CreatTime");
            t.DelSign = row.Field<int>("DelSign");
            return t;
        }

        /// <summary>
        /// 通过一个表填充数据至对象集合
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static T[] DataTableToArray<T>(DataTable dt) where T : Record, new()
        {
            // An empty table gives a zero-length array; a null table throws on dt.Rows.
            T[] list = new T[dt.Rows.Count];
            for (int i = 0; i < list.Length; i++)
            {
                list[i] = DataRowToModel<T>(dt.Rows[i]);
            }
            return list;
        }

        /// <summary>
        /// 转换成DataTable
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static DataTable ListToTable<T>(IEnumerable<T> list) where T : Record
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("RecordID", typeof(Guid));
            dt.Columns.Add("UserName", typeof(string));
            dt.Columns.Add("RelaName", typeof(string));
            dt.Columns.Add("CompnayID", typeof(string));
            dt.Columns.Add("SearchText", typeof(string));
            dt.Columns.Add("CreatTime", typeof(DateTime));
            dt.Columns.Add("DelSign", typeof(int));
            // Each item becomes one row in enumeration order; a null item throws when its first
            // property is read.
            foreach (T t in list)
            {
                DataRow row = dt.NewRow();
                row.SetField<Guid>("RecordID", t.RecordID);
                row.SetField<string>("UserName", t.UserName);
                row.SetField<string>("RelaName", t.RelaName);
                row.SetField<string>("CompnayID", t.CompnayID);
                row.SetField<string>("SearchText", t.SearchText);
                row.SetField<DateTime>("CreatTime", t.CreatTime);
                row.SetField<int>("DelSign", t.DelSign);
                dt.Rows.Add(row);
            }
            return dt;
        }
    }
}
