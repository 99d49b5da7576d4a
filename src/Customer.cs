/*
 * Models a customer configuration record and converts it between DataRow, list and DataTable form,
 * with the Extensions column carried as JSON text. On read, ExtendSetting.Parse turns that text
 * into one JObject entry per SettingType name. On write, ExtendSetting.ToString turns the entries
 * back into JSON keyed by the same names. TryGetSetting converts an entry to a typed object on
 * first request, caches it per SettingType and returns clones. ExtendSettingConverter lets
 * Json.NET read or write an ExtendSetting property either as that JSON text or as a nested object.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;

namespace TortaVia.NetTrmp.Common.Model
{
    [Serializable]
    public class Customer
    {
        /// <summary>
        /// An int already defaults to 0, so this only restates the default, and DataRowToModel
        /// overwrites it.
        /// </summary>
        public Customer()
        {
            IsSupportGoods = 0;
        }
        public int CustomerId { get; set; }
        public string CustomerToken { get; set; }
        public string CustomerName { get; set; }
        public Guid CustomerAppLogo { get; set; }
        public string CustomerAppName { get; set; }
        public string CustomerCopyRight { get; set; }
        public string CustomerAppVersion { get; set; }

        /// <summary>
        /// 目前是否支持商品书城，默认0：不支持；1：支持
        /// </summary>
        public int IsSupportGoods { get; set; }

        /// <summary>
        /// 是否支持曝光功能，默认0：不支持；1：支持
        /// </summary>
        public int IsSupportExposure { get; set; }

        /// <summary>
        /// 扩展设置，JSON字符串
        /// 对于0其它值要看具体业务
        /// </summary>
        public ExtendSetting Extensions { get; set; }

        public string CustomerCompanyId { get; set; }
        /// <summary>
        ///  企业名称
        /// </summary>
        public string CustomerCompanyName {  get; set; }

        /// <summary>
        /// CustomerId, CustomerAppLogo, IsSupportGoods and IsSupportExposure are value types, so
        /// DBNull in any of them throws InvalidCastException. The string columns give null for
        /// DBNull.
        /// </summary>
        public static T DataRowToModel<T>(DataRow row) where T : Customer, new()
        {
            var model = new T();
            model.CustomerId = row.Field<int>("CustomerId");
            model.CustomerToken = row.Field<string>("CustomerToken");
            model.CustomerName = row.Field<string>("CustomerName");
            model.CustomerAppLogo = row.Field<Guid>("CustomerAppLogo");
            model.CustomerAppName = row.Field<string>("CustomerAppName");
            model.CustomerCopyRight = row.Field<string>("CustomerCopyRight");
            model.CustomerAppVersion = row.Field<string>("CustomerAppVersion");
            model.IsSupportGoods = row.Field<int>("IsSupportGoods");
            model.IsSupportExposure = row.Field<int>("IsSupportExposure");
            // Parse returns null for a DBNull, blank or "null" value. It returns an ExtendSetting
            // with all six keys for a JSON object, and an empty ExtendSetting for other JSON.
            // Malformed text makes it throw.
            model.Extensions=ExtendSetting.Parse( row.Field<string>("Extensions"));
            model.CustomerCompanyId = row.Field<string>("CustomerCompanyId");
            // 企业名称
            model.CustomerCompanyName = row.Field<string>("CustomerCompanyName");
            return model;
        }

        public static System.Collections.Generic.List<T> DataTableToList<T>(System.Data.DataTable dt) where T : Customer, new()
        {
            var modelList = new System.Collections.Generic.List<T>(dt.Rows.Count);
            for (int n = 0; n < dt.Rows.Count; n++)
            {
                modelList.Add(DataRowToModel<T>(dt.Rows[n]));
            }
            return modelList;
        }

        public static System.Data.DataTable ListToTable<T>(System.Collections.Generic.IEnumerable<T> list) where T : Customer
        {
            var table = new System.Data.DataTable();
            table.Columns.Add("CustomerId", typeof(int));
            table.Columns.Add("CustomerToken", typeof(string));
            table.Columns.Add("CustomerName", typeof(string));
            table.Columns.Add("CustomerAppLogo", typeof(Guid));
            table.Columns.Add("CustomerAppName", typeof(string));
            table.Columns.Add("CustomerCopyRight", typeof(string));
            table.Columns.Add("CustomerAppVersion", typeof(string));
            table.Columns.Add("IsSupportGoods", typeof(int));
            table.Columns.Add("IsSupportExposure", typeof(int));
            table.Columns.Add("Extensions", typeof(string));
            table.Columns.Add("CustomerCompanyId", typeof(string));
            // 企业名称
            table.Columns.Add("CustomerCompanyName", typeof(string));
            foreach (var m in list)
            {
                var row = table.NewRow();
                row.SetField<int>("CustomerId", m.CustomerId);
                row.SetField<string>("CustomerToken", m.CustomerToken);
                row.SetField<string>("CustomerName", m.CustomerName);
                row.SetField<Guid>("CustomerAppLogo", m.CustomerAppLogo);
                row.SetField<string>("CustomerAppName", m.CustomerAppName);
                row.SetField<string>("CustomerCopyRight", m.CustomerCopyRight);
                row.SetField<string>("CustomerAppVersion", m.CustomerAppVersion);
                row.SetField<int>("IsSupportGoods", m.IsSupportGoods);
                row.SetField<int>("IsSupportExposure", m.IsSupportExposure);
                // A null Extensions is written as DBNull. Otherwise the column holds the JSON from
                // ExtendSetting.ToString, which Parse reads back into the same entries.
                row.SetField<string>("Extensions", m.Extensions?.ToString());
                row.SetField<string>("CustomerCompanyId", m.CustomerCompanyId);
                // 企业名称
                row.SetField<string>("CustomerCompanyName", m.CustomerCompanyName);
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>
        /// 设置类型
        /// </summary>
        public enum SettingType
        {
            /// <summary>
            /// 客服
            /// </summary>
            CustomerService,

            /// <summary>
            /// 周练习
            /// </summary>
            WeeklyPractice,

            /// <summary>
            /// PK
            /// </summary>
            UserPK,

            /// <summary>
            /// 网络课程2.0
            /// </summary>
            NetLearningCourse,

            /// <summary>
            /// 对应前缀：A
            /// </summary>
            AppUI,

            /// <summary>
            /// 曝光功能 对应前缀：E
            /// </summary>
            Expose             
        }

        /// <summary>
        /// 定制化扩展设置
        /// </summary>
        [Serializable]
        public sealed class ExtendSetting
        {
            /// <summary>
            /// 原始设置，无序
            /// </summary>
            public ConcurrentDictionary<SettingType, JObject> OriginalSettings = new ConcurrentDictionary<SettingType, JObject>();

            /// <summary>
            /// 设置持有者
            /// </summary>
            private ConcurrentDictionary<SettingType, object> settingHolder = new ConcurrentDictionary<SettingType, object>();
            /// <summary>
            /// 尝试获取类型的实际设置，并返回克隆的副本
            /// </summary>
            ///<typeparam name="T">类型</typeparam>
            /// <param name="type">类型</param>
            public T TryGetSetting<T>(SettingType type) where T : class,ICloneable
            {
                // 转换为强类型
                var setting = settingHolder.GetOrAdd(type, k1 =>
                {
                    // GetOrAdd with a null-returning factory adds a null entry when the type is
                    // missing. A requested but absent setting therefore later appears in ToString
                    // output as null.
                    var json = OriginalSettings.GetOrAdd(k1, k2 => null);
                    if (json == null) return null;
                    try
                    {
                        // ToObject<T> maps the JObject's properties onto T. The result is stored
                        // in settingHolder for this SettingType, so the first T requested fixes
                        // the cached object, and a later call with an unrelated T gets null from
                        // the as cast.
                        return json.ToObject<T>();
                    }
                    catch
                    {
                        // A conversion failure is swallowed and null is cached, so later calls for
                        // this SettingType return null without retrying.
                        return null;
                    }
                }) as T;
                // 返回克隆体
                return setting?.Clone() as T;
            }

            /// <summary>
            /// 解序列号
            /// </summary>
            /// <param name="v"></param>
            /// <returns></returns>
            internal static ExtendSetting Parse(string v)
            {
                // Null, empty, whitespace and the literal null in any letter case all mean no
                // extension settings, leaving Extensions null.
                if (string.IsNullOrWhiteSpace(v) || v.Equals("null", StringComparison.OrdinalIgnoreCase)) return null;

                var result = new ExtendSetting();
                // Text that parses to something other than a JSON object, such as an array or a
                // number, gives an empty ExtendSetting rather than null. Malformed JSON throws
                // from DeserializeObject.
                if (JsonConvert.DeserializeObject(v) is JObject json)
                {
                    var typeKeys = System.Enum.GetNames(typeof(SettingType));
                    foreach (var typekey in typeKeys)
                    {
                        // The property lookup uses the exact enum name, e.g. AppUI. A key spelled
                        // differently, or a value that is not an object, gives null.
                        var pvalue = json.GetValue(typekey) as JObject;
                        var key = (SettingType)Enum.Parse(typeof(SettingType), typekey);
                        // Every SettingType name is added, with null where the JSON lacks it.
                        // After parsing an object, OriginalSettings holds one entry per enum
                        // member, and JSON keys that match no member are dropped.
                        result.OriginalSettings.TryAdd(key, pvalue);
                    }
                }
                return result;
            }

            /// <summary>
            /// <see cref="Object.ToString"/>
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                // Keys are written as SettingType names, the same names Parse looks up, so the
                // output parses back to the same entries. Null entries are written as JSON null.
                return JsonConvert.SerializeObject(OriginalSettings, new StringEnumConverter(){ AllowIntegerValues = false});
            }
        }

        /// <summary>
        /// 扩展设置转换器
        /// </summary>        
        public class ExtendSettingConverter : JsonConverter<ExtendSetting>
        {
            ///<see cref="JsonConverter.ReadJson(JsonReader, Type, object, JsonSerializer)"/>
            public override ExtendSetting ReadJson(JsonReader reader, Type objectType, ExtendSetting existingValue, bool hasExistingValue, JsonSerializer serializer)
            {
                // Reads the property either as a string token holding the JSON text, as stored in
                // the column, or as the nested object that WriteJson writes. A JSON null gives null.
                var s = reader.TokenType == JsonToken.StartObject ? JObject.Load(reader).ToString() : (string)reader.Value;
                // A JSON null token yields a null string, and Parse turns that into a null
                // ExtendSetting.
                return ExtendSetting.Parse(s);
            }

            /// <summary>
            /// <see cref="JsonConverter.WriteJson(JsonWriter, object, JsonSerializer)"/>
            /// </summary>
            /// <param name="writer"></param>
            /// <param name="value"></param>
            /// <param name="serializer"></param>
            public override void WriteJson(JsonWriter writer, ExtendSetting value, JsonSerializer serializer)
            {
                // JToken.FromObject here uses a default serializer rather than the one passed in,
                // so that serializer's settings do not apply to these entries. The nested object
                // written here is what ReadJson's StartObject branch reads back.
                JToken.FromObject(value.OriginalSettings).WriteTo(writer);
            }
        }
    }
}
