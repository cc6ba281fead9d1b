/*
 * One meal option offered on a flight and sector. Count and price are strings, so nothing here
 * checks that they are numeric.
 */
namespace InsuranceDataContract
{
    public class Mealclass
    {
        public string FlightNo { get; set; }
        public string Sector { get; set; }
        public string AvailableCount { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public string Price { get; set; }
        public string Image { get; set; }
    }
}
