/*
 * Holds one claim record for an application and maps it to and from ADO.NET rows. It carries the
 * pay date, the business and fund order numbers, the claiming username, the delete flag and
 * creation data. DataRowToModel reads nine named columns, DataTableToArray calls it once per row
 * in order, and ListToTable builds a table with the same nine columns so the result reads back
 * through DataTableToArray.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace TortaVia.NetTrmp.Common.Model.RedPocket
{
    /// <summary>
    /// 领取记录数据实体类
    /// </summary>
    [Serializable]
    public class PocketRecord
    {
        public PocketRecord() { }

        /// <summary>
        /// 唯一ID
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 红包应用ID
        /// </summary>
        public Guid AppId { get; set; }

        /// <summary>
        /// 领取时间
        /// </summary>
        public DateTime payDate { get; set; }

        /// <summary>
        /// 交易协议号
        /// </summary>
        public string outBizNo { get; set; }

        /// <summary>
        /// 支付宝支付单号
        /// </summary>
        public string payFundOrderId { get; set; }

        /// <summary>
        /// 领取人的用户名
        /// </summary>
        public string Username { get; set; }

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
        /// 通过一行填充数据至对象
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public static T DataRowToModel<T>(DataRow row) where T : PocketRecord, new()
        {
            // payDate is a non-nullable DateTime while AddTime is nullable. DBNull is accepted in
            // AddTime but makes Field<DateTime> throw for payDate, and the same holds for Id,
            // AppId and DeleteSign. The two order numbers are strings and come back null when the
            // column holds DBNull.
            T list = new T();
            list.Id = row.Field<Guid>("Id");
            list.AppId = row.Field<Guid>("AppId");
            list.payDate = row.Field<DateTime>("payDate");
            list.outBizNo = row.Field<string>("outBizNo");
            list.payFundOrderId = row.Field<string>("payFundOrderId");
            list.Username = row.Field<string>("Username");
            list.DeleteSign = row.Field<int>("DeleteSign");
            list.AddTime = row.Field<DateTime?>("AddTime");
            list.Creator = row.Field<string>("Creator");
            return list;
        }

        /// <summary>
        /// 通过一个表填充数据至对象集合
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static T[] DataTableToArray<T>(DataTable dt) where T : PocketRecord, new()
        {
            // A zero-row table gives a zero-length array, and row i becomes element i.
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
        public static DataTable ListToTable<T>(IEnumerable<T> list) where T : PocketRecord
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Id", typeof(Guid));
            dt.Columns.Add("AppId", typeof(Guid));
            // payDate gets a value on every row since its property cannot be null; an unset one is
            // written as DateTime.MinValue.
            dt.Columns.Add("payDate", typeof(DateTime));
            dt.Columns.Add("outBizNo", typeof(string));
            dt.Columns.Add("payFundOrderId", typeof(string));
            dt.Columns.Add("Username", typeof(string));
            dt.Columns.Add("DeleteSign", typeof(int));
            // Same column type as payDate, but a null AddTime is written as DBNull.
            dt.Columns.Add("AddTime", typeof(DateTime));
            dt.Columns.Add("Creator", typeof(string));
            // Rows are added in enumeration order; an empty sequence returns just the columns.
            foreach (T t in list)
            {
                DataRow row = dt.NewRow();
                row.SetField<Guid>("Id", t.Id);
                row.SetField<Guid>("AppId", t.AppId);
                row.SetField<DateTime>("payDate", t.payDate);
                row.SetField<string>("outBizNo", t.outBizNo);
                row.SetField<string>("payFundOrderId", t.payFundOrderId);
                row.SetField<string>("Username", t.Username);
                row.SetField<int>("DeleteSign", t.DeleteSign);
                row.SetField<DateTime?>("AddTime", t.AddTime);
                row.SetField<string>("Creator", t.Creator);
                dt.Rows.Add(row);
            }
            return dt;
        }
    }
}
