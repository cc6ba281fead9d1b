/*
 * Names a product class by code and airline. UserStatsEnquiry lists these per user.
 */
namespace InsuranceDataContract
{
    public class ProductClass
    {
        public string Name { get; set; }
        public string Code { get; set; }
        public string AirlineCode { get; set; }
    }
}
