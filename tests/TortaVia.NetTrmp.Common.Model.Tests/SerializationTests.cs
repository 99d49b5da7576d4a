/*
 * Checks how model classes map to BSON documents through the MongoDB driver and to JSON through
 * Newtonsoft.Json. Each test asserts on the serialized form: ids, field names, defaults and fields
 * that are left out.
 */
using System;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TortaVia.NetTrmp.Common.Model.PeopleLogin;
using Xunit;

namespace TortaVia.NetTrmp.Common.Model.Tests
{
    public class SerializationTests
    {
        [Fact]
        public void GlobeLogin_UsesUsernameAsId()
        {
            var login = new GlobeLogin { Username = "zhang", ServerUrl = new Uri("http://localhost:8080/app") };
            var document = login.ToBsonDocument();
            // Username is stored as the document _id, and BsonSerializer restores both it and
            // ServerUrl from that document.
            Assert.Equal("zhang", document["_id"].AsString);

            var read = BsonSerializer.Deserialize<GlobeLogin>(document);
            Assert.Equal("zhang", read.Username);
            Assert.Equal(login.ServerUrl, read.ServerUrl);
        }

        [Fact]
        public void UserIdentifier_ReadsIdAsAccount_AndSkipsUnknownFields()
        {
            // The _id value lands in UserAccount, and the extra Nickname field is ignored rather
            // than failing the read.
            var document = new BsonDocument { { "_id", "zhang" }, { "UserId", 42 }, { "Nickname", "z" } };
            var read = BsonSerializer.Deserialize<UserIdentifier>(document);
            Assert.Equal(("zhang", 42), (read.UserAccount, read.UserId));
        }

        [Fact]
        public void AdvancedSearch_Json_LeavesOutAuditFields()
        {
            // FilterMode is written as "and" though it is never set. Creator is set here, yet it
            // and the other audit fields are absent from the JSON.
            var json = JObject.Parse(JsonConvert.SerializeObject(new AdvancedSearch { Name = "people", Creator = "admin" }));
            Assert.Equal("people", (string)json["Name"]);
            Assert.Equal("and", (string)json["FilterMode"]);
            Assert.Null(json["Creator"]);
            Assert.Null(json["CreateTime"]);
            Assert.Null(json["DeleteSign"]);
        }
    }
}
