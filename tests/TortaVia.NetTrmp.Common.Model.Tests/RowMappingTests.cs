/*
 * Tests the DataTable mapping of many model classes by reflection rather than by hand-written
 * expectations. Each one-line test passes a class's ListToTable and reading method into RoundTrip.
 * RoundTrip fills two models with Fill, writes them to a table and reads them back, then compares
 * every property through its JSON text. A new model class needs only one more such line. A
 * property the generic filler cannot represent is named in skip and checked separately, as
 * Customer does with Extensions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Newtonsoft.Json;
using TortaVia.NetTrmp.Common.Model.DirectShare;
using TortaVia.NetTrmp.Common.Model.GlobalSearch;
using TortaVia.NetTrmp.Common.Model.PeopleLogin;
using TortaVia.NetTrmp.Common.Model.RedPocket;
using Xunit;
using JobLevelModel = TortaVia.NetTrmp.Common.Model.JobLevel.JobLevel;
using JobLevelUser = TortaVia.NetTrmp.Common.Model.JobLevel.JobLevelUser;
using Record = TortaVia.NetTrmp.Common.Model.GlobalSearch.Record;
using MonitorModel = TortaVia.NetTrmp.Common.Model.Monitor.Monitor;

namespace TortaVia.NetTrmp.Common.Model.Tests
{
    /// <summary>
    /// Each class: two models (every property set; nullable and reference properties left null)
    /// go through ListToTable and back through the class's own DataTableTo…, field for field.
    /// The same pass checks that an empty table reads as empty and that DBNull in the first
    /// non-nullable value column throws.
    /// </summary>
    public class RowMappingTests
    {
        /// <summary>
        /// Some classes read back with DataTableToArray and others with DataTableToList. Either
        /// works here, because RoundTrip only needs an IEnumerable.
        /// </summary>
        [Fact] public void AdvancedSearch_RoundTrips() => RoundTrip<AdvancedSearch>(AdvancedSearch.ListToTable, AdvancedSearch.DataTableToArray<AdvancedSearch>);
        [Fact] public void Company_RoundTrips() => RoundTrip<Company>(Company.ListToTable, Company.DataTableToList<Company>);
        [Fact] public void Company_Add_RoundTrips() => RoundTrip<Company_Add>(Company_Add.ListToTable, Company_Add.DataTableToList<Company_Add>);
        [Fact] public void CountryMobilePrefix_RoundTrips() => RoundTrip<CountryMobilePrefix>(CountryMobilePrefix.ListToTable, CountryMobilePrefix.DataTableToList<CountryMobilePrefix>);
        [Fact] public void DirectShare_Tag_RoundTrips() => RoundTrip<DirectShare_Tag>(DirectShare_Tag.ListToTable, DirectShare_Tag.DataTableToList<DirectShare_Tag>);
        [Fact] public void FaceAuthorizeResult_RoundTrips() => RoundTrip<FaceAuthorizeResult>(FaceAuthorizeResult.ListToTable, FaceAuthorizeResult.DataTableToArray<FaceAuthorizeResult>);
        [Fact] public void KeyRecord_RoundTrips() => RoundTrip<KeyRecord>(KeyRecord.ListToTable, KeyRecord.DataTableToArray<KeyRecord>);
        [Fact] public void Record_RoundTrips() => RoundTrip<Record>(Record.ListToTable, Record.DataTableToArray<Record>);
        [Fact] public void JobLevel_RoundTrips() => RoundTrip<JobLevelModel>(JobLevelModel.ListToTable, JobLevelModel.DataTableToList<JobLevelModel>);
        [Fact] public void JobLevelUser_RoundTrips() => RoundTrip<JobLevelUser>(JobLevelUser.ListToTable, JobLevelUser.DataTableToList<JobLevelUser>);
        [Fact] public void LoginToken_RoundTrips() => RoundTrip<LoginToken>(LoginToken.ListToTable, LoginToken.DataTableToList<LoginToken>);
        [Fact] public void Monitor_RoundTrips() => RoundTrip<MonitorModel>(MonitorModel.ListToTable, MonitorModel.DataTableToList<MonitorModel>);
        [Fact] public void PasswordModifyRecord_RoundTrips() => RoundTrip<PasswordModifyRecord>(PasswordModifyRecord.ListToTable, PasswordModifyRecord.DataTableToList<PasswordModifyRecord>);
        [Fact] public void PasswordSecurityStrategy_RoundTrips() => RoundTrip<PasswordSecurityStrategy>(PasswordSecurityStrategy.ListToTable, PasswordSecurityStrategy.DataTableToList<PasswordSecurityStrategy>);
        [Fact] public void AccountLink_RoundTrips() => RoundTrip<AccountLink>(AccountLink.ListToTable, AccountLink.DataTableToList<AccountLink>);
        /// <summary>
        /// The skipped property is left out of both filling and comparison, so its value plays no
        /// part in these checks.
        /// </summary>
        [Fact] public void PeopleSimple_RoundTrips() => RoundTrip<PeopleSimple>(PeopleSimple.ListToTable, PeopleSimple.DataTableToArray<PeopleSimple>, "Photo");
        [Fact] public void ApplyPassword_RoundTrips() => RoundTrip<ApplyPassword>(ApplyPassword.ListToTable, ApplyPassword.DataTableToArray<ApplyPassword>);
        [Fact] public void PocketAplipay_RoundTrips() => RoundTrip<PocketAplipay>(PocketAplipay.ListToTable, PocketAplipay.DataTableToArray<PocketAplipay>, "RealAplipayAccount");
        [Fact] public void PocketApplication_RoundTrips() => RoundTrip<PocketApplication>(PocketApplication.ListToTable, PocketApplication.DataTableToArray<PocketApplication>);
        [Fact] public void PocketPeople_RoundTrips() => RoundTrip<PocketPeople>(PocketPeople.ListToTable, PocketPeople.DataTableToArray<PocketPeople>);
        [Fact] public void PocketRecord_RoundTrips() => RoundTrip<PocketRecord>(PocketRecord.ListToTable, PocketRecord.DataTableToArray<PocketRecord>);
        [Fact] public void PocketRelateActivity_RoundTrips() => RoundTrip<PocketRelateActivity>(PocketRelateActivity.ListToTable, PocketRelateActivity.DataTableToArray<PocketRelateActivity>);
        [Fact] public void PocketStrategy_RoundTrips() => RoundTrip<PocketStrategy>(PocketStrategy.ListToTable, PocketStrategy.DataTableToArray<PocketStrategy>);
        [Fact] public void ResourceAttach_RoundTrips() => RoundTrip<ResourceAttach>(ResourceAttach.ListToTable, ResourceAttach.DataTableToArray<ResourceAttach>);
        [Fact] public void UserIdRelation_RoundTrips() => RoundTrip<UserIdRelation>(UserIdRelation.ListToTable, UserIdRelation.DataTableToArray<UserIdRelation>);
        [Fact] public void UserIdentifier_RoundTrips() => RoundTrip<UserIdentifier>(UserIdentifier.ListToTable, UserIdentifier.DataTableToArray<UserIdentifier>);

        [Fact]
        public void Customer_RoundTrips()
        {
            var logo = Guid.NewGuid();
            // Extensions is skipped by the generic pass, so extra gives only the full model a
            // setting built by CustomerSettingTests.Setting. The sparse model keeps its default,
            // which must read back as null.
            var read = RoundTrip<Customer>(Customer.ListToTable, Customer.DataTableToList<Customer>, "Extensions",
                c => c.Extensions = CustomerSettingTests.Setting(logo));
            Assert.Equal(logo, read[0].Extensions.TryGetSetting<AppUI>(Customer.SettingType.AppUI).CustomerIndexLogo);
            Assert.Null(read[1].Extensions);
        }

        static T[] RoundTrip<T>(Func<IEnumerable<T>, DataTable> toTable, Func<DataTable, IEnumerable<T>> back,
            string skip = null, Action<T> extra = null) where T : new()
        {
            // Only writable properties take part, minus the one named in skip.
            var props = typeof(T).GetProperties().Where(p => p.CanWrite && p.Name != skip).ToArray();
            var full = Fill<T>(props, 1, true);
            // Seeds 1 and 2 give the two models different values, so rows that come back swapped
            // also fail.
            var sparse = Fill<T>(props, 2, false);
            // extra runs after Fill and before the table is built, so whatever it sets is what
            // gets written.
            extra?.Invoke(full);
            var table = toTable(new[] { full, sparse });
            var read = back(table).ToArray();

            Assert.Equal(2, read.Length);
            foreach (var p in props)
            {
                // Values are compared as JSON text with the property name in front. Byte arrays
                // are then compared by content, and the assertion message shows which property
                // failed.
                Assert.Equal(p.Name + Json(p.GetValue(full)), p.Name + Json(p.GetValue(read[0])));
                Assert.Equal(p.Name + Json(p.GetValue(sparse)), p.Name + Json(p.GetValue(read[1])));
            }
            Assert.Empty(back(toTable(new T[0])));

            // The first non-nullable value-type property is the column where DBNull must be
            // rejected, and classes without one skip this step. read was already copied out by
            // ToArray, so changing the cell here does not affect it.
            var required = props.FirstOrDefault(p => p.PropertyType.IsValueType && Nullable.GetUnderlyingType(p.PropertyType) == null);
            if (required != null)
            {
                table.Rows[0][required.Name] = DBNull.Value;
                // ToArray forces every row to be read, so the exception is raised inside the
                // lambda that Assert.Throws watches.
                Assert.Throws<InvalidCastException>(() => back(table).ToArray());
            }
            return read;
        }

        /// <summary>
        /// Gives each property its own value, so that two columns swapped by name or type fail.
        /// </summary>
        static T Fill<T>(IEnumerable<System.Reflection.PropertyInfo> props, int seed, bool full) where T : new()
        {
            var model = new T();
            // k runs upward from seed*100, one step per property. With seed 1 the first property
            // gets 101 and the third gets 103; with seed 2 they get 201 and 203.
            var k = seed * 100;
            foreach (var p in props)
            {
                k++;
                var type = Nullable.GetUnderlyingType(p.PropertyType);
                // In the sparse model every nullable or reference property is set to null.
                // Non-nullable value types still get values, since RoundTrip expects DBNull in
                // those columns to throw.
                if ((type != null || !p.PropertyType.IsValueType) && !full) { p.SetValue(model, null); continue; }
                // A nullable property gets a value of its underlying type.
                type ??= p.PropertyType;
                // Each supported type takes its value from k. At k 103, a string property Name
                // gets "Name103", a double gets 103.5 and a Guid carries 103 in its first field.
                // Types outside this list get null.
                object value =
                    type == typeof(string) ? p.Name + k :
                    type == typeof(int) ? k :
                    type == typeof(double) ? k + 0.5 :
                    type == typeof(decimal) ? k + 0.25m :
                    type == typeof(Guid) ? new Guid(k, 0, 0, new byte[8]) :
                    type == typeof(DateTime) ? new DateTime(2020, 1, 1).AddHours(k) :
                    type == typeof(byte[]) ? new[] { (byte)k, (byte)seed } :
                    null;
                p.SetValue(model, value);
            }
            return model;
        }

        /// <summary>
        /// Newtonsoft.Json text gives every property type one form that can be compared.
        /// </summary>
        static string Json(object value) => JsonConvert.SerializeObject(value);
    }
}
