/*
 * Holds a link between an application and an activity and maps it to and from ADO.NET rows. It
 * carries the activity type, an optional period ID and number, the delete flag and creation data.
 * DataRowToModel reads nine named columns, DataTableToArray applies it to each row in order, and
 * ListToTable writes the same nine columns, so a table it builds loads back through
 * DataTableToArray.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace TortaVia.NetTrmp.Common.Model.RedPocket
{
    /// <summary>
    /// 红包安卓关联活动实体类
    /// </summary>
    [Serializable]
    public class PocketRelateActivity
    {
        public PocketRelateActivity() { }

        /// <summary>
        /// 唯一ID
        /// </summary>
        public Guid RelationId { get; set; }

        /// <summary>
        /// 红包应用ID
        /// </summary>
        public Guid AppId { get; set; }

        /// <summary>
        /// 活动ID
        /// </summary>
        public Guid ActivityId { get; set; }

        /// <summary>
        /// 活动内置类型（0 通用活动 1 签到活动）
        /// </summary>
        public int ActivityType { get; set; }

        /// <summary>
        /// 签到活动关联的签到ID
        /// </summary>
        public Guid? PeriodId { get; set; }

        /// <summary>
        /// 签到关联的签到期数
        /// </summary>
        public int? PeriodNum { get; set; }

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
        public static T DataRowToModel<T>(DataRow row) where T : PocketRelateActivity, new()
        {
            // RelationId, AppId, ActivityId, ActivityType and DeleteSign are non-nullable, so
            // DBNull there makes Field<T> throw. PeriodId, PeriodNum and AddTime map DBNull to
            // null. A row with ActivityType 0 and DBNull period columns therefore loads with both
            // period fields null.
            T list = new T();
            list.RelationId = row.Field<Guid>("RelationId");
            list.AppId = row.Field<Guid>("AppId");
            list.ActivityId = row.Field<Guid>("ActivityId");
            list.ActivityType = row.Field<int>("ActivityType");
            list.PeriodId = row.Field<Guid?>("PeriodId");
            list.PeriodNum = row.Field<int?>("PeriodNum");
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
        public static T[] DataTableToArray<T>(DataTable dt) where T : PocketRelateActivity, new()
        {
            // An empty table gives an empty array; row i becomes element i.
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
        public static DataTable ListToTable<T>(IEnumerable<T> list) where T : PocketRelateActivity
        {
            // Column names here must equal those read in DataRowToModel for a table built here to
            // load back.
            DataTable dt = new DataTable();
            dt.Columns.Add("RelationId", typeof(Guid));
            dt.Columns.Add("AppId", typeof(Guid));
            dt.Columns.Add("ActivityId", typeof(Guid));
            dt.Columns.Add("ActivityType", typeof(int));
            // Plain Guid and int columns hold the nullable PeriodId and PeriodNum, and a null
            // value is written as DBNull through SetField with the nullable type.
            dt.Columns.Add("PeriodId", typeof(Guid));
            dt.Columns.Add("PeriodNum", typeof(int));
            dt.Columns.Add("DeleteSign", typeof(int));
            dt.Columns.Add("AddTime", typeof(DateTime));
            dt.Columns.Add("Creator", typeof(string));
            // An empty sequence returns the nine columns with no rows; a null item throws when
            // read.
            foreach (T t in list)
            {
                DataRow row = dt.NewRow();
                row.SetField<Guid>("RelationId", t.RelationId);
                row.SetField<Guid>("AppId", t.AppId);
                row.SetField<Guid>("ActivityId", t.ActivityId);
                row.SetField<int>("ActivityType", t.ActivityType);
                row.SetField<Guid?>("PeriodId", t.PeriodId);
                row.SetField<int?>("PeriodNum", t.PeriodNum);
                row.SetField<int>("DeleteSign", t.DeleteSign);
                row.SetField<DateTime?>("AddTime", t.AddTime);
                row.SetField<string>("Creator", t.Creator);
                dt.Rows.Add(row);
            }
            return dt;
        }
    }
}
