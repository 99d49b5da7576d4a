/*
 * Represents a job level row with creator and deletion fields and maps it to and from DataTable.
 * The constructor stamps CreateTime with the local time and sets DeleteSign to 0, but leaves ID as
 * Guid.Empty for the caller to assign. DataRowToModel reads seven named columns, DataTableToList
 * applies it to each row in order, and ListToTable writes the same seven columns into a new table,
 * so a list round-trips through a table unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;

namespace TortaVia.NetTrmp.Common.Model.JobLevel
{
    [Serializable]
    public class JobLevel
    {
        public JobLevel()
        {
            // Local time, not UTC; a value read from a row replaces it, because object
            // initializers run after the constructor.
            CreateTime = DateTime.Now;
            DeleteSign = 0;
        }

        public Guid ID { get; set; }

        public string LevelName { get; set; }

        public int IsActive { get; set; }

        public string CompanyId { get; set; }

        #region Shared 软件公用信息

        public string Creator { get; set; }

        public DateTime CreateTime { get; set; }

        public int  DeleteSign { get; set; }

        #endregion

        /// <summary>
        /// ID, IsActive, CreateTime and DeleteSign are read as non-nullable types and throw on
        /// DBNull; LevelName, CompanyId and Creator read DBNull as null.
        /// </summary>
        public static T DataRowToModel<T>(DataRow row)
            where T: JobLevel, new()
        {
            return new T
            {
                ID = row.Field<Guid>("ID"),
                LevelName = row.Field<string>("LevelName"),
                IsActive = row.Field<Int32>("IsActive"),
                CompanyId = row.Field<String>("CompanyId"),
                Creator = row.Field<String>("Creator"),
                CreateTime = row.Field<DateTime>("CreateTime"),
                DeleteSign = row.Field<int>("DeleteSign"),
            };
        }

        /// <summary>
        /// Rows are converted in table order, so list index i matches row i; an empty table gives
        /// an empty list.
        /// </summary>
        public static List<T> DataTableToList<T>(DataTable dt)
            where T: JobLevel, new ()
        {
            var list = new List<T>(dt.Rows.Count);
            for (var i = 0; i < dt.Rows.Count; i++)
                list.Add(DataRowToModel<T>(dt.Rows[i]));
            return list;
        }

        /// <summary>
        /// Every call builds a fresh table; an empty sequence gives the seven-column schema with no
        /// rows, and a null sequence throws when enumerated.
        /// </summary>
        public static DataTable ListToTable<T>(IEnumerable<T> list)
            where T: JobLevel
        {
            var tbl = new DataTable();
            tbl.Columns.Add("ID", typeof(Guid));
            tbl.Columns.Add("LevelName", typeof(string));
            tbl.Columns.Add("IsActive", typeof(int));
            tbl.Columns.Add("CompanyId", typeof(String));
            tbl.Columns.Add("Creator", typeof(String));
            tbl.Columns.Add("CreateTime", typeof(DateTime));
            tbl.Columns.Add("DeleteSign", typeof(int));

            foreach (var item in list)
            {
                var row = tbl.NewRow();
                row.SetField<Guid>("ID", item.ID);
                row.SetField<string>("LevelName", item.LevelName);
                row.SetField<Int32>("IsActive", item.IsActive);
                row.SetField<String>("CompanyId", item.CompanyId);
                row.SetField<String>("Creator", item.Creator);
                row.SetField<DateTime>("CreateTime", item.CreateTime);
                row.SetField<int>("DeleteSign", item.DeleteSign);
                tbl.Rows.Add(row);
            }
            return tbl;
        }
    }
}
