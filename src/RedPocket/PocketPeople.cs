/*
 * Holds one participant tied to an application ID and maps it to and from ADO.NET rows. It carries
 * identity, company, integral, state, order, price, a note, the delete flag and creation data.
 * DataRowToModel reads thirteen named columns, DataTableToArray applies it to each row in order,
 * and ListToTable writes the same thirteen columns with matching types so its output can be read
 * back.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace TortaVia.NetTrmp.Common.Model.RedPocket
{
    /// <summary>
    /// 参与人数据实体类
    /// </summary>
    [Serializable]
    public class PocketPeople
    {
        public PocketPeople() { }

        /// <summary>
        /// 唯一ID
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 红包应用ID
        /// </summary>
        public Guid AppId { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// 真实姓名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 公司
        /// </summary>
        public string Company { get; set; }

        /// <summary>
        /// 积分
        /// </summary>
        public double integral { get; set; }

        /// <summary>
        /// 状态(0-正常 1-未签到)
        /// </summary>
        public int State { get; set; }

        /// <summary>
        /// 删除状态(1-已删除 0-未删除)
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
        /// 排序值
        /// </summary>
        public int OrderIndex { get; set; }

        /// <summary>
        /// 红包价值
        /// </summary>
        public decimal? Price { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Decription { get; set; }

        /// <summary>
        /// 通过一行填充数据至对象
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public static T DataRowToModel<T>(DataRow row) where T : PocketPeople, new()
        {
            // Field<T> casts the stored object directly, so integral must be stored as double and
            // Price as decimal. A float or decimal integral column throws. DBNull in integral, Id,
            // AppId, State, DeleteSign or OrderIndex also throws. Price and AddTime may be DBNull
            // and become null.
            T list = new T();
            list.Id = row.Field<Guid>("Id");
            list.AppId = row.Field<Guid>("AppId");
            list.Username = row.Field<string>("Username");
            list.Name = row.Field<string>("Name");
            list.Company = row.Field<string>("Company");
            list.integral = row.Field<double>("integral");
            list.State = row.Field<int>("State");
            list.DeleteSign = row.Field<int>("DeleteSign");
            list.AddTime = row.Field<DateTime?>("AddTime");
            list.Creator = row.Field<string>("Creator");
            // OrderIndex is non-nullable, so every row must carry a value; these conversions keep
            // row order and do not sort by it.
            list.OrderIndex = row.Field<int>("OrderIndex");
            list.Price = row.Field<decimal?>("Price");
            list.Decription = row.Field<string>("Decription");
            return list;
        }

        /// <summary>
        /// 通过一个表填充数据至对象集合
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static T[] DataTableToArray<T>(DataTable dt) where T : PocketPeople, new()
        {
            // An empty table yields an empty array; element order follows row order.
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
        public static DataTable ListToTable<T>(IEnumerable<T> list) where T : PocketPeople
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Id", typeof(Guid));
            dt.Columns.Add("AppId", typeof(Guid));
            dt.Columns.Add("Username", typeof(string));
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Company", typeof(string));
            // integral and Price keep different numeric types here, double and decimal, matching
            // what DataRowToModel asks for.
            dt.Columns.Add("integral", typeof(double));
            dt.Columns.Add("State", typeof(int));
            dt.Columns.Add("DeleteSign", typeof(int));
            dt.Columns.Add("AddTime", typeof(DateTime));
            dt.Columns.Add("Creator", typeof(string));
            dt.Columns.Add("OrderIndex", typeof(int));
            // The column is decimal, and a null Price is written as DBNull through
            // SetField<decimal?>.
            dt.Columns.Add("Price", typeof(decimal));
            dt.Columns.Add("Decription", typeof(string));
            // An empty sequence gives a table with columns and no rows; a null item throws when
            // its Id is read.
            foreach (T t in list)
            {
                DataRow row = dt.NewRow();
                row.SetField<Guid>("Id", t.Id);
                row.SetField<Guid>("AppId", t.AppId);
                row.SetField<string>("Username", t.Username);
                row.SetField<string>("Name", t.Name);
                row.SetField<string>("Company", t.Company);
                row.SetField<double>("integral", t.integral);
                row.SetField<int>("State", t.State);
                row.SetField<int>("DeleteSign", t.DeleteSign);
                row.SetField<DateTime?>("AddTime", t.AddTime);
                row.SetField<string>("Creator", t.Creator);
                row.SetField<int>("OrderIndex", t.OrderIndex);
                row.SetField<decimal?>("Price", t.Price);
                row.SetField<string>("Decription", t.Decription);
                dt.Rows.Add(row);
            }
            return dt;
        }
    }
}
