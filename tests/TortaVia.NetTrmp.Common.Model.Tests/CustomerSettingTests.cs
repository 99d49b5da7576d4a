/*
 * Tests how a customer's Extensions column, which holds JSON text in a query row, becomes a
 * Customer.ExtendSetting and goes back to text. Read is the shared entry point: it builds a
 * one-row table with ListToTable, puts the given text in the Extensions cell and maps the row back
 * with DataTableToList, so every test but the last reads through the same row path.
 * RowMappingTests also reuses Setting. The last test goes through Customer.ExtendSettingConverter
 * with Newtonsoft.Json instead.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace TortaVia.NetTrmp.Common.Model.Tests
{
    public class CustomerSettingTests
    {
        /// <summary>
        /// A customer read from a query row whose Extensions column holds the given text.
        /// </summary>
        internal static Customer Read(string extensions)
        {
            var table = Customer.ListToTable(new[] { new Customer { CustomerName = "Acme" } });
            // A null argument becomes DBNull, so the null case of BlankOrNullText_GivesNoSettings
            // tests the DBNull cell rather than a null string.
            table.Rows[0]["Extensions"] = (object)extensions ?? DBNull.Value;
            return Customer.DataTableToList<Customer>(table)[0];
        }

        internal static Customer.ExtendSetting Setting(Guid logo) =>
            Read("{\"AppUI\":{\"CustomerIndexLogo\":\"" + logo + "\"}}").Extensions;

        [Fact]
        public void AppUISetting_IsRead_AndStoredAgainAsText()
        {
            var logo = Guid.NewGuid();
            // The extra "Other" key does not stop the read. Expose has no key in the text, so its
            // lookup gives null.
            var customer = Read("{\"AppUI\":{\"CustomerIndexLogo\":\"" + logo + "\"},\"Other\":1}");
            Assert.Equal(logo, customer.Extensions.TryGetSetting<AppUI>(Customer.SettingType.AppUI).CustomerIndexLogo);
            Assert.Null(customer.Extensions.TryGetSetting<AppUI>(Customer.SettingType.Expose));

            // ListToTable writes the setting back as text equal to Extensions.ToString(). Reading
            // that table again must give the same logo, so the text that is read and the text that
            // is written agree.
            var table = Customer.ListToTable(new[] { customer });
            Assert.Equal(customer.Extensions.ToString(), table.Rows[0]["Extensions"]);
            var again = Customer.DataTableToList<Customer>(table)[0];
            Assert.Equal(logo, again.Extensions.TryGetSetting<AppUI>(Customer.SettingType.AppUI).CustomerIndexLogo);
        }

        [Theory]
        [InlineData(null)]
        [InlineData("  ")]
        [InlineData("NULL")]
        public void BlankOrNullText_GivesNoSettings(string text)
        {
            // Null, whitespace and the literal text NULL all leave Extensions null rather than
            // giving an empty setting.
            Assert.Null(Read(text).Extensions);
        }

        [Fact]
        public void JsonArray_GivesNoEntries()
        {
            // Valid JSON that is not an object still gives a setting, but one with no entries, so
            // lookups return null.
            var setting = Read("[1,2]").Extensions;
            Assert.Empty(setting.OriginalSettings);
            Assert.Null(setting.TryGetSetting<AppUI>(Customer.SettingType.AppUI));
        }

        [Fact]
        public void InvalidJson_FailsTheRow()
        {
            Assert.ThrowsAny<JsonException>(() => Read("{AppUI:"));
        }

        [Fact]
        public void SettingThatDoesNotFit_GivesNull()
        {
            // The key is present, but its value cannot convert to AppUI because the logo is not a
            // Guid, so TryGetSetting returns null rather than throwing.
            var setting = Read("{\"AppUI\":{\"CustomerIndexLogo\":\"not a guid\"}}").Extensions;
            Assert.Null(setting.TryGetSetting<AppUI>(Customer.SettingType.AppUI));
        }

        [Fact]
        public void ChangingTheClone_LeavesTheCachedSetting()
        {
            var logo = Guid.NewGuid();
            var setting = Setting(logo);
            var first = setting.TryGetSetting<AppUI>(Customer.SettingType.AppUI);
            // Each TryGetSetting call hands out a separate object, so editing one leaves the value
            // that later calls return unchanged.
            first.CustomerIndexLogo = Guid.NewGuid();
            Assert.Equal(logo, setting.TryGetSetting<AppUI>(Customer.SettingType.AppUI).CustomerIndexLogo);
        }

        [Fact]
        public void Converter_ReadsStoredText_AndWritesNestedObject()
        {
            var logo = Guid.NewGuid();
            // Serializing the JSON text as a string gives a quoted, escaped value, which is the
            // form the converter must accept when Extensions arrives as stored text.
            var stored = JsonConvert.SerializeObject("{\"AppUI\":{\"CustomerIndexLogo\":\"" + logo + "\"}}");
            var converter = new Customer.ExtendSettingConverter();
            var customer = JsonConvert.DeserializeObject<Customer>("{\"CustomerName\":\"Acme\",\"Extensions\":" + stored + "}", converter);
            Assert.Equal(logo, customer.Extensions.TryGetSetting<AppUI>(Customer.SettingType.AppUI).CustomerIndexLogo);

            // On write, the converter emits Extensions as a nested object rather than a string,
            // and reading that output back works too.
            var json = JsonConvert.SerializeObject(customer, converter);
            var written = JObject.Parse(json);
            Assert.Equal(logo, written["Extensions"]["AppUI"]["CustomerIndexLogo"].ToObject<Guid>());
            var back = JsonConvert.DeserializeObject<Customer>(json, converter);
            Assert.Equal("Acme", back.CustomerName);
            Assert.Equal(logo, back.Extensions.TryGetSetting<AppUI>(Customer.SettingType.AppUI).CustomerIndexLogo);
            Assert.Null(JsonConvert.DeserializeObject<Customer>("{\"Extensions\":null}", converter).Extensions);
        }
    }
}
