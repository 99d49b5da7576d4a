/*
 * Holds one search keyword with its company, search count, creation time and delete flag, and maps
 * it to and from ADO.NET rows by fixed column names. DataRowToModel reads one row,
 * DataTableToArray applies it to every row in order, and ListToTable builds a table with the same
 * six columns, so a table produced by ListToTable can be read back by DataTableToArray. The
 * generic parameter lets a subtype be filled with these base fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace TortaVia.NetTrmp.Common.Model.GlobalSearch
{
    /// <summary>
    /// 搜索记录关键字实体类
    /// </summary>
    [Serializable]
    public class KeyRecord
    {
        /// <summary>
        /// DelSign starts at 0 for objects built in code; DataRowToModel overwrites it from the
        /// row.
        /// </summary>
        public KeyRecord() { DelSign = 0; }

        /// <summary>
        /// 唯一ID
        /// </summary>
        public Guid KeyID { get; set; }

        /// <summary>
        /// 公司ID
        /// </summary>
        public string CompanyID { get; set; }

        /// <summary>
        /// 关键字
        /// </summary>
        public string KeyName { get; set; }

        /// <summary>
        /// 搜索次数
        /// </summary>
        public int? Count { get; set; }

        /// <summary>
        /// 添加时间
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
        public static T DataRowToModel<T>(DataRow row) where T : KeyRecord, new()
        {
            // Field<T> throws when a named column is missing. For the non-nullable KeyID,
            // CreatTime and DelSign it also throws on DBNull or on a stored value of another type.
            // Count and the two strings come back null instead.
            T t = new T();
            t.KeyID = row.Field<Guid>("KeyID");
            t.KeyName = row.Field<string>("KeyName");
            t.CompanyID = row.Field<string>("CompanyID");
            t.Count = row.Field<int?>("Count");
            t.CreatTime = row.Field<DateTime>("CreatTime");
            t.DelSign = row.Field<int>("DelSign");
            return t;
        }

        /// <summary>
        /// 通过一个表填充数据至对象集合
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static T[] DataTableToArray<T>(DataTable dt) where T : KeyRecord, new()
        {
            // The array is sized from the row count, so an empty table yields an empty array and
            // element i mirrors row i.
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
        public static DataTable ListToTable<T>(IEnumerable<T> list) where T : KeyRecord
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("KeyID", typeof(Guid));
            dt.Columns.Add("KeyName", typeof(string));
            dt.Columns.Add("CompanyID", typeof(string));
            // DataColumn cannot be typed int?, so a null Count is written into this int column as
            // DBNull.
            dt.Columns.Add("Count", typeof(int));
            dt.Columns.Add("CreatTime", typeof(DateTime));
            dt.Columns.Add("DelSign", typeof(int));
            foreach (T t in list)
            {
                DataRow row = dt.NewRow();
                row.SetField<Guid>("KeyID", t.KeyID);
                row.SetField<string>("CompanyID", t.CompanyID);
                row.SetField<string>("KeyName", t.KeyName);
                row.SetField<int?>("Count", t.Count);
                row.SetField<DateTime>("CreatTime", t.CreatTime);
                row.SetField<int>("DelSign", t.DelSign);
                dt.Rows.Add(row);
            }
            return dt;
        }
    }
}
