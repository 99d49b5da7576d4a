/*
 * Represents a monitor row with creation and edit fields, converts it to and from DataTable, and
 * nests a separate DirectionDataModel shape. DataRowToModel reads ten named columns,
 * DataTableToList applies it to each row in order, and ListToTable writes the same ten columns
 * into a new table. UpdateTime is the only nullable value, so DBNull there passes through in both
 * directions, while the Guid, int and AddTime columns must hold values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;

namespace TortaVia.NetTrmp.Common.Model.Monitor
{
    /// <summary>
    /// Monitor:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class Monitor
    {
        /// <summary>
        /// No defaults are set: Guids start as Guid.Empty, ints at 0, strings null and AddTime at
        /// DateTime.MinValue.
        /// </summary>
        public Monitor()
        { }
        #region Model

        public Guid MonitorID { get; set; }

        public Guid ProjID { get; set; }

        public string Username { get; set; }

        public Guid Directional { get; set; }

        public int ModelID { get; set; }

        public int DelSign { get; set; }

        #region Monitor 软件公用信息

        public string Creator { get; set; }

        public DateTime AddTime { get; set; }

        public string Editor { get; set; }

        /// <summary>
        /// Nullable, so a DBNull UpdateTime reads as null instead of throwing.
        /// </summary>
        public DateTime? UpdateTime { get; set; }

        #endregion

        #endregion Model

        /// <summary>
        /// MonitorID, ProjID, Directional, ModelID, DelSign and AddTime throw on DBNull; Username,
        /// Creator, Editor and UpdateTime read it as null.
        /// </summary>
        public static T DataRowToModel<T>(DataRow row)
            where T : Monitor, new()
        {
            var model = new T
            {
                MonitorID = row.Field<Guid>("MonitorID"),
                ProjID = row.Field<Guid>("ProjID"),
                Username = row.Field<string>("Username"),
                Directional = row.Field<Guid>("Directional"),
                ModelID = row.Field<int>("ModelID"),
                DelSign = row.Field<int>("DelSign"),
                Creator = row.Field<string>("Creator"),
                AddTime = row.Field<DateTime>("AddTime"),
                Editor = row.Field<string>("Editor"),
                UpdateTime = row.Field<DateTime?>("UpdateTime")
            };
            return model;
        }

        /// <summary>
        /// Rows are converted in table order; an empty table gives an empty list.
        /// </summary>
        public static List<T> DataTableToList<T>(DataTable dt)
            where T : Monitor, new()
        {
            var list = new List<T>(dt.Rows.Count);
            for (var i = 0; i < dt.Rows.Count; i++)
                list.Add(DataRowToModel<T>(dt.Rows[i]));
            return list;
        }

        /// <summary>
        /// Every call builds a fresh table; an empty sequence gives the ten-column schema with no
        /// rows.
        /// </summary>
        public static DataTable ListToTable<T>(IEnumerable<T> list)
            where T : Monitor
        {
            var tbl = new DataTable();
            tbl.Columns.Add("MonitorID", typeof(Guid));
            tbl.Columns.Add("ProjID", typeof(Guid));
            tbl.Columns.Add("Username", typeof(String));
            tbl.Columns.Add("Directional", typeof(Guid));
            tbl.Columns.Add("ModelID", typeof(int));
            tbl.Columns.Add("DelSign", typeof(int));
            tbl.Columns.Add("Creator", typeof(String));
            tbl.Columns.Add("AddTime", typeof(DateTime));
            tbl.Columns.Add("Editor", typeof(String));
            // The column is typed DateTime, yet a null UpdateTime is stored as DBNull by SetField,
            // so it reads back as null.
            tbl.Columns.Add("UpdateTime", typeof(DateTime));

            foreach (var item in list)
            {
                var row = tbl.NewRow();
                row.SetField<Guid>("MonitorID", item.MonitorID);
                row.SetField<Guid>("ProjID", item.ProjID);
                row.SetField<String>("Username", item.Username);
                row.SetField<Guid>("Directional", item.Directional);
                row.SetField<int>("ModelID", item.ModelID);
                row.SetField<int>("DelSign", item.DelSign);
                row.SetField<String>("Creator", item.Creator);
                row.SetField<DateTime>("AddTime", item.AddTime);
                row.SetField<String>("Editor", item.Editor);
                row.SetField<DateTime?>("UpdateTime", item.UpdateTime);
                tbl.Rows.Add(row);
            }
            return tbl;
        }

        /// <summary>
        /// Plain shape with lowercase property names that the DataTable helpers above do not touch;
        /// monitorId is nullable, so an entry can carry no monitor.
        /// </summary>
        public  class DirectionDataModel
        {
            public string id { get; set; }

            public string name { get; set; }

            public string companyName { get; set; }

            public string companyId { get; set; }

            public Guid? monitorId { get; set; }
        }
    }
}
