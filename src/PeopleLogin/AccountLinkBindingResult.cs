/*
 * Serializable pair of an integer Result code and a Describe string; no codes are defined here.
 */
namespace TortaVia.NetTrmp.Common.Model.PeopleLogin
{
    using System;

    [Serializable()]
    public class AccountLinkBindingResult
    {
        public int Result{ get; set; }
        public string Describe { get; set; }
    }
}
