/*
 * Describes what a user may use when searching fares. UserStatsEnquiry gathers the user's flags,
 * fare classes, provider accounts, allowed fare types, promo codes and product classes. Each list
 * entry type carries its own airline code, and the values are strings apart from the three bool
 * flags.
 */
using System.Collections.Generic;

namespace InsuranceDataContract
{
    public class UserStatsEnquiry
    {
        public string UserId { get; set; }
        public bool IsMultiIDFareDisplay { get; set; }
        public bool EmulationApply { get; set; }
        public bool IsStaffEmulate { get; set; }
        public List<string> FareClasses { get; set; }
        public List<UserDetails> UserDetails { get; set; }
        public List<AllowedUserStats> AllowedUserStats { get; set; }
        public List<Promocode> Promocode { get; set; }
        public List<CorpPromocode> CorpPromocode { get; set; }
        public List<ProductClass> ProductClasses { get; set; }
    }

    /// <summary>
    /// Unlike Promocode, a corporate code also records the provider and provider username it
    /// applies to.
    /// </summary>
    public class CorpPromocode
    {
        public string Airlinecode { get; set; }
        public string ProviderUsername { get; set; }
        public string CodeApply { get; set; }
        public string Provider { get; set; }
    }

    public class Promocode
    {
        public string Airlinecode { get; set; }
        public string CodeApply { get; set; }
    }

    /// <summary>
    /// One provider login for an airline code: user code, username, password and domain, all held
    /// as plain strings.
    /// </summary>
    public class UserDetails
    {
        public string Id { get; set; }
        public string Provider { get; set; }
        public string AirlineCode { get; set; }
        public string ProviderUserCode { get; set; }
        public string ProviderUsername { get; set; }
        public string Password { get; set; }
        public string Domain { get; set; }
    }

    public class AllowedUserStats
    {
        public string RecID { get; set; }
        public string Airlinecode { get; set; }
        public string FareType { get; set; }
        public string FareClass { get; set; }
        public string FareName { get; set; }
        public string UIFareTypeID { get; set; }
        /// <summary>
        /// CodeApply and IsSSRApply are strings here, unlike the bool IsSSRApply in
        /// SavePaxResponse, so this type does no parsing of them.
        /// </summary>
        public string CodeApply { get; set; }
        public string FareURL { get; set; }
        public string Description { get; set; }
        public string IsSSRApply { get; set; }
    }
}
