/*
 * MongoDB document mapping a Username, used as the document _id through BsonId, to a ServerUrl.
 */
namespace TortaVia.NetTrmp.Common.Model.PeopleLogin
{
    using System;
    using MongoDB.Bson.Serialization.Attributes;

    public class GlobeLogin
    {
        [BsonId]
        public string Username{ get; set; }

        public Uri ServerUrl { get; set; }
    }
}
