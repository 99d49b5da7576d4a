/*
 * Represents the link between a JobLevelId and a UserId, with creator and deletion fields, and
 * maps it to and from DataTable. The constructor gives each new object a fresh RelationId, the
 * local CreateTime and DeleteSign 0; DataRowToModel overwrites all three from the row, so those
 * generated values matter only for objects built in code. DataTableToList reads every row through
 * DataRowToModel, and ListToTable writes the same six columns back into a new table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;

namespace TortaVia.NetTrmp.Common.Model.JobLevel
{
    [Serializable]
    public class JobLevelUser
    {
        public JobLevelUser()
        {
            // A new random Guid per object, so two links created in code never share a RelationId
            // unless one is copied.
            RelationId = Guid.NewGuid();
            CreateTime = DateTime.Now;
            DeleteSign = 0;
        }

        public Guid RelationId { get; set; }

        public Guid JobLevelId { get; set; }

        /// <summary>
        /// Held as a string, unlike JobLevelId, so it is written to and read from a string column.
        /// </summary>
        public string UserId { get; set; }
        
        #region Shared 软件公用信息

        public string Creator { get; set; }
        
        public DateTime CreateTime { get; set; }

        public int DeleteSign { get; set; }

        #endregion

        /// <summary>
        /// RelationId, JobLevelId, CreateTime and DeleteSign throw on DBNull since they are
        /// non-nullable; UserId and Creator read DBNull as null.
        /// </summary>
        public static T DataRowToModel<T>(DataRow row)
            where T : JobLevelUser, new()
        {
            return new T
            {
                RelationId = row.Field<Guid>("RelationId"),
                JobLevelId = row.Field<Guid>("JobLevelId"),
                UserId = row.Field<String>("UserId"),
                Creator = row.Field<String>("Creator"),
                CreateTime = row.Field<DateTime>("CreateTime"),
                DeleteSign = row.Field<int>("DeleteSign"),
            };
        }

        /// <summary>
        /// Rows are converted in table order; an empty table gives an empty list.
        /// </summary>
        public static List<T> DataTableToList<T>(DataTable dt)
            where T : JobLevelUser, new ()
        {
            var list = new List<T>(dt.Rows.Count);
            for (var i = 0; i < dt.Rows.Count; i++)
                list.Add(DataRowToModel<T>(dt.Rows[i]));
            return list;
        }

        /// <summary>
        /// An empty sequence gives the six-column schema with no rows; a null sequence throws when
        /// enumerated.
        /// </summary>
        public static DataTable ListToTable<T>(IEnumerable<T> list)
            where T : JobLevelUser
        {
            var tbl = new DataTable();
            tbl.Columns.Add("RelationId", typeof(Guid));
            tbl.Columns.Add("JobLevelId", typeof(Guid));
            tbl.Columns.Add("UserId", typeof(string));

            tbl.Columns.Add("Creator", typeof(String));
            tbl.Columns.Add("CreateTime", typeof(DateTime));
            tbl.Columns.Add("DeleteSign", typeof(int));

            foreach (var item in list)
            {
                var row = tbl.NewRow();
                row.SetField<Guid>("RelationId", item.RelationId);
                row.SetField<Guid>("JobLevelId", item.JobLevelId);
                row.SetField<string>("UserId", item.UserId);
                
                row.SetField<String>("Creator", item.Creator);
                row.SetField<DateTime>("CreateTime", item.CreateTime);
                row.SetField<int>("DeleteSign", item.DeleteSign);
                tbl.Rows.Add(row);
            }
            return tbl;
        }
    }
}
