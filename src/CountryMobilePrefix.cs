/*
 * Defines the country or region mobile prefix record, with DataRow, list and DataTable conversions
 * over the columns ID, Country, MobilePrefix and Area. It also defines AppUI, a settings class
 * whose only value is a logo Guid. AppUI implements ICloneable, which meets the
 * class-and-ICloneable constraint of Customer.ExtendSetting.TryGetSetting.
 */
using System;
using System.Data;

namespace TortaVia.NetTrmp.Common.Model
{
    /// <summary>
    /// 国家或者地区手机号前缀
    /// </summary>
    [Serializable]
    public class CountryMobilePrefix
    {
        public CountryMobilePrefix()
        {
        }

        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 国家或地区
        /// </summary>
        public string Country { get; set; }

        /// <summary>
        /// 手机号前缀
        /// </summary>
        public string MobilePrefix { get; set; }

        /// <summary>
        /// 地区
        /// </summary>
        public string Area { get; set; }
        /// <summary>
        /// ID is read as int, so a DBNull ID throws InvalidCastException. The three string columns
        /// give null for DBNull.
        /// </summary>
        public static T DataRowToModel<T>(System.Data.DataRow row) where T : CountryMobilePrefix, new()
        {
            var model = new T();
            model.ID = row.Field<int>("ID");
            model.Country = row.Field<string>("Country");
            model.MobilePrefix = row.Field<string>("MobilePrefix");
            model.Area = row.Field<string>("Area");
            return model;
        }

        /// <summary>
        /// Rows are converted in index order into a list presized to the row count.
        /// </summary>
        public static System.Collections.Generic.List<T> DataTableToList<T>(System.Data.DataTable dt) where T : CountryMobilePrefix, new()
        {
            var modelList = new System.Collections.Generic.List<T>(dt.Rows.Count);
            for (int n = 0; n < dt.Rows.Count; n++)
            {
                modelList.Add(DataRowToModel<T>(dt.Rows[n]));
            }
            return modelList;
        }

        /// <summary>
        /// Builds a new table on each call, with ID as int and the rest as string, one row per item
        /// in order. This matches what DataRowToModel reads.
        /// </summary>
        public static System.Data.DataTable ListToTable<T>(System.Collections.Generic.IEnumerable<T> list) where T : CountryMobilePrefix
        {
            var table = new System.Data.DataTable();
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("Country", typeof(string));
            table.Columns.Add("MobilePrefix", typeof(string));
            table.Columns.Add("Area", typeof(string));
            foreach (var m in list)
            {
                var row = table.NewRow();
                row.SetField<int>("ID", m.ID);
                row.SetField<string>("Country", m.Country);
                row.SetField<string>("MobilePrefix", m.MobilePrefix);
                row.SetField<string>("Area", m.Area);
                table.Rows.Add(row);
            }
            return table;
        }
    }

    /// <summary>
    /// 首页UI设计器
    /// </summary>
    public class AppUI : ICloneable
    {
        /// <summary>
        /// 首页Logo
        /// </summary>
        public Guid CustomerIndexLogo { get; set; }
        #region ICloneable 成员

        public object Clone()
        {
            // Guid is a value type, so copying it gives a clone that shares nothing with the
            // original.
            return new AppUI()
            {
                CustomerIndexLogo = this.CustomerIndexLogo,
            };
        }

        #endregion
    }
}
