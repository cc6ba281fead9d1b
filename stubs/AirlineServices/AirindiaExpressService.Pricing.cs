// Air India Express pricing: as Akasa's (Pricing.SaveItinerary).
namespace AirlineServices
{
    public partial class AirindiaExpressService
    {
        public void GetItineraryPrice(InsuranceDataContract.LocalItineraryPriceRequest allinfo) => Pricing.SaveItinerary(allinfo, "IX");
    }
}
