/*
 * Represents a record pairing a StartNum to EndNum span with a Price and PriceName for an AppId,
 * and converts it to and from DataTable. DataRowToModel reads nine named columns, DataTableToArray
 * fills an array sized to the row count with it, and ListToTable writes the same nine columns into
 * a new table. A row with StartNum 1, EndNum 10 and Price 5.50 therefore comes back with the same
 * three values. Nothing here checks that StartNum is at most EndNum, or whether the ends are
 * inclusive.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;

namespace TortaVia.NetTrmp.Common.Model.RedPocket
{
    [Serializable]
    public class PocketStrategy
    {
        /// <summary>
        /// No defaults: Guids start as Guid.Empty, numbers at 0, and AddTime, PriceName and Creator
        /// as null.
        /// </summary>
        public PocketStrategy() { }

        public Guid Id { get; set; }

        public Guid AppId { get; set; }

        public int StartNum { get; set; }

        public int EndNum { get; set; }

        public decimal Price { get; set; }

        public string PriceName { get; set; }

        public int DeleteSign { get; set; }

        public Nullable<DateTime> AddTime { get; set; }

        public string Creator { get; set; }

        /// <summary>
        /// Id, AppId, StartNum, EndNum, Price and DeleteSign are non-nullable and throw on DBNull;
        /// PriceName, Creator and AddTime read DBNull as null.
        /// </summary>
        public static T DataRowToModel<T>(DataRow row)
            where T : PocketStrategy, new()
        {
            var model = new T
            {
                Id = row.Field<Guid>("Id"),
                AppId = row.Field<Guid>("AppId"),
                StartNum = row.Field<int>("StartNum"),
                EndNum = row.Field<int>("EndNum"),
                Price = row.Field<Decimal>("Price"),
                PriceName = row.Field<string>("PriceName"),
                DeleteSign = row.Field<int>("DeleteSign"),
                AddTime = row.Field<DateTime?>("AddTime"),
                Creator = row.Field<string>("Creator"),
            };
            return model;
        }

        /// <summary>
        /// Returns a fixed-size array filled in table order, so index i matches row i; an empty
        /// table gives an empty array.
        /// </summary>
        public static T[] DataTableToArray<T>(DataTable dt)
            where T : PocketStrategy, new()
        {
            var ary = new T[dt.Rows.Count];
            for (var i = 0; i < ary.Length; i++)
                ary[i] = DataRowToModel<T>(dt.Rows[i]);
            return ary;
        }

        /// <summary>
        /// Every call builds a fresh table; an empty sequence gives the nine-column schema with no
        /// rows, and a null sequence throws when enumerated.
        /// </summary>
        public static DataTable ListToTable<T>(IEnumerable<T> list)
            where T : PocketStrategy
        {
            var tbl = new DataTable();
            tbl.Columns.Add("Id", typeof(Guid));
            tbl.Columns.Add("AppId", typeof(Guid));
            tbl.Columns.Add("StartNum", typeof(int));
            tbl.Columns.Add("EndNum", typeof(int));
            tbl.Columns.Add("Price", typeof(Decimal));
            tbl.Columns.Add("PriceName", typeof(string));
            tbl.Columns.Add("DeleteSign", typeof(int));
            // The column is typed DateTime; a null AddTime is written as DBNull and reads back as
            // null.
            tbl.Columns.Add("AddTime", typeof(DateTime));
            tbl.Columns.Add("Creator", typeof(string));

            foreach (var item in list)
            {
                var row = tbl.NewRow();
                row.SetField<Guid>("Id", item.Id);
                row.SetField<Guid>("AppId", item.AppId);
                row.SetField<int>("StartNum", item.StartNum);
                row.SetField<int>("EndNum", item.EndNum);
                row.SetField<Decimal>("Price", item.Price);
                row.SetField<string>("PriceName", item.PriceName);
                row.SetField<int>("DeleteSign", item.DeleteSign);
                row.SetField<DateTime?>("AddTime", item.AddTime);
                row.SetField<string>("Creator", item.Creator);
                tbl.Rows.Add(row);
            }
            return tbl;
        }
    }
}
