/*
 * Holds one application record and maps it to and from ADO.NET rows. It carries a named activity,
 * the claimant and company, a reason, start and end times, custom people times, a relate-activity
 * flag and an approval state. DataRowToModel reads fifteen named columns, DataTableToArray runs it
 * over every row in order, and ListToTable builds a table with the same fifteen columns and types,
 * so its output reads back through DataTableToArray. The generic T lets a subclass be filled with
 * these base fields.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace TortaVia.NetTrmp.Common.Model.RedPocket
{
    /// <summary>
    /// 红包-应用
    /// </summary>
    [Serializable]
    public class PocketApplication
    {
        public PocketApplication() { }

        /// <summary>
        /// 唯一ID
        /// </summary>
        public Guid ID { get; set; }

        /// <summary>
        /// 活动名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 领取人用户名
        /// </summary>
        public string ApplyUsername { get; set; }

        /// <summary>
        /// 领取人姓名
        /// </summary>
        public string ApplyName { get; set; }

        /// <summary>
        /// 公司
        /// </summary>
        public string Company { get; set; }

        /// <summary>
        /// 申请理由
        /// </summary>
        public string Reason { get; set; }

        /// <summary>
        /// 删除标记(1-已删除 0-未删除)
        /// </summary>
        public int DeleteSign { get; set; }

        /// <summary>
        /// 添加人
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime? AddTime { get; set; }

        /// <summary>
        /// 活动结束时间
        /// </summary>
        public DateTime? EndTime { get; set; }

        /// <summary>
        /// 是否关联活动(1-关联 0-单独设置)
        /// </summary>
        public int IsRelateActivity { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 自定义人员开始时间
        /// </summary>
        public DateTime? PeopleStartTime { get; set; }

        /// <summary>
        /// 自定义人员结束时间
        /// </summary>
        public DateTime? PeopleEndTime { get; set; }

        /// <summary>
        /// 是否通过(0-申请中 1-通过 2-不通过 3-重新申请中)
        /// </summary>
        public int? isPass { get; set; }

        /// <summary>
        /// 通过一行填充数据至对象
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public static T DataRowToModel<T>(DataRow row) where T : PocketApplication, new()
        {
            // Only ID, DeleteSign, IsRelateActivity and StartTime are non-nullable, so DBNull in
            // those columns makes Field<T> throw. AddTime, EndTime, the two people times and
            // isPass become null. A row whose isPass is DBNull therefore loads as null, which is
            // distinct from the 0 state.
            T list = new T();
            list.ID = row.Field<Guid>("ID");
            list.Name = row.Field<string>("Name");
            list.ApplyUsername = row.Field<string>("ApplyUsername");
            list.ApplyName = row.Field<string>("ApplyName");
            list.Company = row.Field<string>("Company");
            list.Reason = row.Field<string>("Reason");
            list.DeleteSign = row.Field<int>("DeleteSign");
            list.Creator = row.Field<string>("Creator");
            list.AddTime = row.Field<DateTime?>("AddTime");
            list.EndTime = row.Field<DateTime?>("EndTime");
            list.IsRelateActivity = row.Field<int>("IsRelateActivity");
            list.StartTime = row.Field<DateTime>("StartTime");
            list.PeopleStartTime = row.Field<DateTime?>("PeopleStartTime");
            list.PeopleEndTime = row.Field<DateTime?>("PeopleEndTime");
            list.isPass = row.Field<int?>("isPass");
            return list;
        }

        /// <summary>
        /// 通过一个表填充数据至对象集合
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static T[] DataTableToArray<T>(DataTable dt) where T : PocketApplication, new()
        {
            // Row i maps to element i; a zero-row table gives a zero-length array.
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
        public static DataTable ListToTable<T>(IEnumerable<T> list) where T : PocketApplication
        {
            // Column names must match the strings in DataRowToModel, including the lower-case
            // isPass, for a table built here to load back.
            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(Guid));
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("ApplyUsername", typeof(string));
            dt.Columns.Add("ApplyName", typeof(string));
            dt.Columns.Add("Company", typeof(string));
            dt.Columns.Add("Reason", typeof(string));
            dt.Columns.Add("DeleteSign", typeof(int));
            dt.Columns.Add("Creator", typeof(string));
            // Nullable DateTime properties get plain DateTime columns, since DataColumn takes no
            // nullable types; SetField<DateTime?> turns null into DBNull.
            dt.Columns.Add("AddTime", typeof(DateTime));
            dt.Columns.Add("EndTime", typeof(DateTime));
            dt.Columns.Add("IsRelateActivity", typeof(int));
            dt.Columns.Add("StartTime", typeof(DateTime));
            dt.Columns.Add("PeopleStartTime", typeof(DateTime));
            dt.Columns.Add("PeopleEndTime", typeof(DateTime));
            // isPass likewise gets an int column, and a null isPass is stored as DBNull.
            dt.Columns.Add("isPass", typeof(int));
            // An empty sequence returns a table with all fifteen columns and no rows.
            foreach (T t in list)
            {
                DataRow row = dt.NewRow();
                row.SetField<Guid>("ID", t.ID);
                row.SetField<string>("Name", t.Name);
                row.SetField<string>("ApplyUsername", t.ApplyUsername);
                row.SetField<string>("ApplyName", t.ApplyName);
                row.SetField<string>("Company", t.Company);
                row.SetField<string>("Reason", t.Reason);
                row.SetField<int>("DeleteSign", t.DeleteSign);
                row.SetField<string>("Creator", t.Creator);
                row.SetField<DateTime?>("AddTime", t.AddTime);
                row.SetField<DateTime?>("EndTime", t.EndTime);
                row.SetField<int>("IsRelateActivity", t.IsRelateActivity);
                // StartTime cannot be null, so this column always gets a value: DateTime.MinValue
                // if the property was never set.
                row.SetField<DateTime>("StartTime", t.StartTime);
                row.SetField<DateTime?>("PeopleStartTime", t.PeopleStartTime);
                row.SetField<DateTime?>("PeopleEndTime", t.PeopleEndTime);
                row.SetField<int?>("isPass", t.isPass);
                dt.Rows.Add(row);
            }
            return dt;
        }
    }
}
