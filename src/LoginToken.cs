/*
 * Represents a login token record and converts it between DataRow, list and DataTable form over
 * the columns TokenId, UserID and LastTime.
 */
using System;
using System.Data;

namespace TortaVia.NetTrmp.Common.Model
{
    /// <summary>
    /// 登录口令
    /// </summary>
    [Serializable]
    public class LoginToken
    {
        public LoginToken()
        { }
        /// <summary>
        /// 口令ID
        /// </summary>
        public Guid TokenId { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserID { get; set; }
        /// <summary>
        /// 最后使用时间
        /// </summary>
        public DateTime LastTime { get; set; }

        /// <summary>
        /// TokenId and LastTime are read as Guid and DateTime, so DBNull in either throws
        /// InvalidCastException. UserID gives null for DBNull.
        /// </summary>
        public static T DataRowToModel<T>(System.Data.DataRow row) where T : LoginToken,new()
        {
            var model = new T();
            model.TokenId = row.Field<Guid>( "TokenId" );
            model.UserID = row.Field<string>( "UserID" );
            model.LastTime = row.Field<DateTime>( "LastTime" );
            return model;
        }

        /// <summary>
        /// Rows are converted in index order. One bad row throws, and no list is returned.
        /// </summary>
        public static System.Collections.Generic.List<T> DataTableToList<T>(System.Data.DataTable dt) where T : LoginToken,new()
        {
            var modelList = new System.Collections.Generic.List<T>( dt.Rows.Count );
            for ( int n = 0; n < dt.Rows.Count; n++ )
            {
                modelList.Add( DataRowToModel<T>( dt.Rows[n] ) );
            }
            return modelList;
        }

        /// <summary>
        /// The columns are typed Guid, string and DateTime to match what DataRowToModel reads, so
        /// the resulting table converts back without cast failures.
        /// </summary>
        public static System.Data.DataTable ListToTable<T>(System.Collections.Generic.IEnumerable<T> list) where T : LoginToken
        {
            var table = new System.Data.DataTable();
            table.Columns.Add( "TokenId", typeof( Guid) );
            table.Columns.Add( "UserID", typeof( string) );
            table.Columns.Add( "LastTime", typeof( DateTime) );
            foreach (var m in list)
            {
                var row = table.NewRow();
                row.SetField<Guid>( "TokenId", m.TokenId );
                row.SetField<string>( "UserID", m.UserID );
                row.SetField<DateTime>( "LastTime", m.LastTime );
                table.Rows.Add( row );
            }
            return table;
        }
    }
}
