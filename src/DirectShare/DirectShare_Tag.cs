/*
 * Holds an ID and TagId pair and converts it to and from ADO.NET tables. DataRowToModel reads one
 * row by column name, DataTableToList applies it to every row in order, and ListToTable builds a
 * new two-column table from any sequence, so a table made by ListToTable reads back through
 * DataTableToList. The generic constraints let callers pass subclasses of DirectShare_Tag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;

namespace TortaVia.NetTrmp.Common.Model.DirectShare
{
    /// <summary>
    /// DirectShare_Tag:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class DirectShare_Tag
    {
        public DirectShare_Tag()
        { }
        #region Model
        public Guid ID { get; set; }
        public Guid TagId { get; set; }
        #endregion Model

        /// <summary>
        /// Both columns are read as non-nullable Guid, so a missing column or a DBNull value throws
        /// instead of giving Guid.Empty.
        /// </summary>
        public static T DataRowToModel<T>(DataRow row)
            where T : DirectShare_Tag, new()
        {
            var model = new T
            {
                ID = row.Field<Guid>("ID"),
                TagId = row.Field<Guid>("TagId"),
            };
            return model;
        }

        /// <summary>
        /// The list is preallocated to the row count; an empty table gives an empty list.
        /// </summary>
        public static List<T> DataTableToList<T>(DataTable dt)
            where T : DirectShare_Tag, new()
        {
            var list = new List<T>(dt.Rows.Count);
            for (var i = 0; i < dt.Rows.Count; i++)
                list.Add(DataRowToModel<T>(dt.Rows[i]));
            return list;
        }

        /// <summary>
        /// An empty sequence still yields a table with both columns and no rows; a null sequence
        /// throws when enumerated.
        /// </summary>
        public static DataTable ListToTable<T>(IEnumerable<T> list)
            where T : DirectShare_Tag
        {
            var tbl = new DataTable();
            tbl.Columns.Add("ID", typeof(Guid));
            tbl.Columns.Add("TagId", typeof(Guid));
            foreach (var item in list)
            {
                var row = tbl.NewRow();
                row.SetField<Guid>("ID", item.ID);
                row.SetField<Guid>("TagId", item.TagId);
                tbl.Rows.Add(row);
            }
            return tbl;
        }
    }
}
