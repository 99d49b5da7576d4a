/*
 * Represents a linked-account row (username, link type, source, account id, nickname and an
 * optional photo Guid) and converts it to and from DataTable. DataRowToModel assigns each of the
 * seven columns by name, DataTableToList runs it over every row in order, and ListToTable builds a
 * new table with the same seven columns, so a list can round-trip through a table. Photo is the
 * only nullable value type, letting a row without a photo pass through intact.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace TortaVia.NetTrmp.Common.Model.PeopleLogin
{
    /// <summary>
    /// AccountLink:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class AccountLink
    {
        public AccountLink()
        { }
        #region Model
        public Guid LinkId { get; set; }
        public String Username { get; set; }
        public String LinkType { get; set; }
        public String TypeFrom { get; set; }
        public String AccountId { get; set; }
        public String NickName { get; set; }
        /// <summary>
        /// Nullable, so a DBNull Photo reads as null and a null Photo is written as DBNull.
        /// </summary>
        public Nullable<Guid> Photo { get; set; }
        #endregion Model

        /// <summary>
        /// LinkId is the only column that must hold a value, since it is read as non-nullable Guid;
        /// the string columns and Photo read DBNull as null.
        /// </summary>
        public static T DataRowToModel<T>(DataRow row)
            where T: AccountLink, new()
        {
            T model = new T();
            model.LinkId = row.Field<Guid>("LinkId");
            model.Username = row.Field<String>("Username");
            model.LinkType = row.Field<String>("LinkType");
            model.TypeFrom = row.Field<String>("TypeFrom");
            model.AccountId = row.Field<String>("AccountId");
            model.NickName = row.Field<String>("NickName");
            model.Photo = row.Field<Nullable<Guid>>("Photo");
            return model;
        }

        /// <summary>
        /// The list is preallocated to the row count and filled in table order; an empty table
        /// gives an empty list.
        /// </summary>
        public static List<T> DataTableToList<T>(DataTable dt)
            where T: AccountLink, new()
        {
            List<T> list = new List<T>(dt.Rows.Count);
            for (int i = 0; i < dt.Rows.Count; i++)
                list.Add(DataRowToModel<T>(dt.Rows[i]));
            return list;
        }


        /// <summary>
        /// Every call builds a fresh table; an empty sequence gives the seven-column schema with no
        /// rows, and a null sequence throws when enumerated.
        /// </summary>
        public static DataTable ListToTable<T>(IEnumerable<T> list)
            where T: AccountLink
        {
            var tbl = new DataTable();
            tbl.Columns.Add("LinkId", typeof(Guid));
            tbl.Columns.Add("Username", typeof(String));
            tbl.Columns.Add("LinkType", typeof(String));
            tbl.Columns.Add("TypeFrom", typeof(String));
            tbl.Columns.Add("AccountId", typeof(String));
            tbl.Columns.Add("NickName", typeof(String));
            // The column is typed Guid; a null Photo lands in it as DBNull.
            tbl.Columns.Add("Photo", typeof(Guid));

            foreach (var item in list)
            {
                var row = tbl.NewRow();
                row.SetField<Guid>("LinkId", item.LinkId);
                row.SetField<String>("Username", item.Username);
                row.SetField<String>("LinkType", item.LinkType);
                row.SetField<String>("TypeFrom", item.TypeFrom);
                row.SetField<String>("AccountId", item.AccountId);
                row.SetField<String>("NickName", item.NickName);
                row.SetField<Nullable<Guid>>("Photo", item.Photo);
                tbl.Rows.Add(row);
            }
            return tbl;   
        }
    }
}
