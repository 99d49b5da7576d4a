/*
 * Holds a passphrase (Password) with its AppID, its own ID, creation time, creator and
 * PassUsername, and maps it to and from ADO.NET rows. DataRowToModel reads one row by column name,
 * DataTableToArray applies it row by row, and ListToTable creates the matching six columns so its
 * result can be read back. ImportPeopleModel beside it is a plain holder of username, name, two
 * amounts and a note, with no row mapping.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace TortaVia.NetTrmp.Common.Model.RedPocket
{
    /// <summary>
    /// 分享申请口令数据实体类
    /// </summary>
    [Serializable]
    public class ApplyPassword
    {
        public ApplyPassword() { }

        /// <summary>
        /// 红包应用ID
        /// </summary>
        public Guid AppID { get; set; }

        /// <summary>
        /// 唯一ID
        /// </summary>
        public Guid ID { get; set; }

        /// <summary>
        /// 口令值
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 添加人
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// 口令领取人的账号
        /// </summary>
        public string PassUsername { get; set; }

        /// <summary>
        /// 通过一行填充数据至对象
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public static T DataRowToModel<T>(DataRow row) where T : ApplyPassword, new()
        {
            // AppID, ID and CreateTime are non-nullable, so DBNull in those columns makes Field<T>
            // throw. Password, Creator and PassUsername come back null. The local is named list
            // but holds a single object.
            T list = new T();
            list.AppID = row.Field<Guid>("AppID");
            list.ID = row.Field<Guid>("ID");
            list.Password = row.Field<string>("Password");
            list.CreateTime =row.Field<DateTime>("CreateTime");
            list.Creator = row.Field<string>("Creator");
            list.PassUsername = row.Field<string>("PassUsername");
            return list;
        }

        /// <summary>
        /// 通过一个表填充数据至对象集合
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static T[] DataTableToArray<T>(DataTable dt) where T : ApplyPassword, new()
        {
            // Element i is built from row i; an empty table yields an empty array.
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
        public static DataTable ListToTable<T>(IEnumerable<T> list) where T : ApplyPassword
        {
            // The column names and types here are the ones DataRowToModel reads, which is what
            // lets a table built here load back; renaming one side alone breaks that.
            DataTable dt = new DataTable();
            dt.Columns.Add("AppID", typeof(Guid));
            dt.Columns.Add("ID", typeof(Guid));
            dt.Columns.Add("Password", typeof(string));
            dt.Columns.Add("CreateTime", typeof(DateTime));
            dt.Columns.Add("Creator", typeof(string));
            dt.Columns.Add("PassUsername", typeof(string));
            // Properties are written by column name, so the order of the SetField calls need not
            // follow the column order. Null strings become DBNull.
            foreach (T t in list)
            {
                DataRow row = dt.NewRow();
                row.SetField<Guid>("AppID", t.AppID);
                row.SetField<Guid>("ID", t.ID);
                row.SetField<string>("Password", t.Password);
                row.SetField<DateTime>("CreateTime", t.CreateTime);
                row.SetField<string>("Creator", t.Creator);
                row.SetField<string>("PassUsername", t.PassUsername);
                dt.Rows.Add(row);
            }
            return dt;
        }
    }

    /// <summary>
    /// 导入参与人模板
    /// </summary>
    public class ImportPeopleModel
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 金额
        /// </summary>
        public double Integral { get; set; }

        /// <summary>
        /// 抢红包金额
        /// </summary>
        public double Price { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Description { get; set; }
    }
}
