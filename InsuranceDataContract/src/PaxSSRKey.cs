/*
 * Pairs an SSR key with the passenger key it belongs to.
 */
namespace InsuranceDataContract
{
    public class PaxSSRKey
    {
        public string SSRKey { get; set; }
        public string PassengerKey { get; set; }
    }
}
