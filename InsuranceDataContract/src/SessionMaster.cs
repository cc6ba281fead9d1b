/*
 * Keeps two separate provider session strings side by side in one object.
 */
namespace InsuranceDataContract
{
    public class SessionMaster
    {
        public string SpicejetSession { get; set; }
        public string IndigoSession { get; set; }
    }
}
