/*
 * Holds a person's username, name and payment account with creator, add time and delete flag, and
 * maps the record to and from ADO.NET rows. DataRowToModel fills six properties from named
 * columns, DataTableToArray applies it to each row in order, and ListToTable writes those same six
 * columns. RealAplipayAccount is read or written by neither direction, so it stays null on objects
 * built from rows and is dropped when a list becomes a table.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace TortaVia.NetTrmp.Common.Model.RedPocket
{
    /// <summary>
    /// 红包-真实人员支付宝账号表
    /// </summary>
    [Serializable]
    public class PocketAplipay
    {
        public PocketAplipay() { }

        /// <summary>
        /// 删除标记(1-已删除 0-未删除)
        /// </summary>
        public int DeleteSign { get; set; }

        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime? AddTime { get; set; }

        /// <summary>
        /// 添加人
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// 真实人员姓名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 支付宝账号
        /// </summary>
        public string AplipayAccount { get; set; }

        /// <summary>
        /// 支付宝账号显示设置为星号的
        /// </summary>
        public string RealAplipayAccount { get; set; }

        /// <summary>
        /// 通过一行填充数据至对象
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public static T DataRowToModel<T>(DataRow row) where T : PocketAplipay, new()
        {
            // AddTime is nullable and accepts DBNull. A DBNull or non-int value in DeleteSign
            // makes Field<int> throw. The strings come back null.
            T list = new T();
            list.DeleteSign = row.Field<int>("DeleteSign");
            list.AddTime = row.Field<DateTime?>("AddTime");
            list.Creator = row.Field<string>("Creator");
            list.Username = row.Field<string>("Username");
            list.Name = row.Field<string>("Name");
            list.AplipayAccount =row.Field<string>("AplipayAccount");
            return list;
        }

        /// <summary>
        /// 通过一个表填充数据至对象集合
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static T[] DataTableToArray<T>(DataTable dt) where T : PocketAplipay, new()
        {
            // An empty table yields an empty array; order follows dt.Rows.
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
        public static DataTable ListToTable<T>(IEnumerable<T> list) where T : PocketAplipay
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("DeleteSign", typeof(int));
            // The column is plain DateTime; a null AddTime is stored as DBNull through
            // SetField<DateTime?>.
            dt.Columns.Add("AddTime", typeof(DateTime));
            dt.Columns.Add("Creator", typeof(string));
            dt.Columns.Add("Username", typeof(string));
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("AplipayAccount", typeof(string));
            // Each item adds one row; an empty sequence returns a table with the columns but no
            // rows.
            foreach (T t in list)
            {
                DataRow row = dt.NewRow();
                row.SetField<int>("DeleteSign", t.DeleteSign);
                row.SetField<DateTime?>("AddTime", t.AddTime);
                row.SetField<string>("Creator", t.Creator);
                row.SetField<string>("Username", t.Username);
                row.SetField<string>("Name", t.Name);
                row.SetField<string>("AplipayAccount", t.AplipayAccount);
                dt.Rows.Add(row);
            }
            return dt;
        }
    }
}
