/*
 * Serializable carrier of a user's linked-account details; unlike AccountLink it holds Photo as a
 * Uri and has no LinkId or table helpers.
 */
namespace TortaVia.NetTrmp.Common.Model.PeopleLogin
{
    using System;
    
    [Serializable()]
    public class AccountLinkBindingInfo
    {
        public string Username { get; set; }
        public string LinkType { get; set; }
        public string AccountId { get; set; }
        public Uri Photo{ get; set; }
        public string NickName { get; set; }
        public string TypeFrom { get; set; }
       
    }
}
