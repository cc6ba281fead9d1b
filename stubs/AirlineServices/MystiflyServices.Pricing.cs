// Mystifly pricing (revalidation): the legs of the fare source code are priced from their stored fares for the enquiry's
// passenger counts (Pricing.Price) and recorded where the site reads a price (Pricing.SaveItinerary), without passenger
// keys, which Mystifly does not give.
using System;
using System.Data;
using System.Linq;
using InsuranceDataContract;
using MystiflyDataContract;

namespace AirlineServices
{
    public partial class MystiflyServices
    {
        public void GetItineraryPrice(MystiflyItineraryPriceRequest allinfo)
        {
            DataRow[] rows = Program.Query("select distinct f.ORGNLFlightKey, fr.ORGNLFareKey, fr.PaxType, fPaxCount(@p0, fr.PaxType) as PaxCount " +
                "from FlightEnquiryDetail f join FlightEnquiryFare fr on fr.FlightEnquiryDetailId = f.Id " +
                "where f.EnquiryNo = @p0 and f.ORGNJourneyKey = @p1 and f.Provider = 'MYSTIFLY'", allinfo.EnquiryNo, allinfo.FareSourceCode).Select();
            Pricing.SaveItinerary(new LocalItineraryPriceRequest
            {
                EnquiryNo = allinfo.EnquiryNo, UID = allinfo.UID,
                SellKeys = rows.GroupBy(r => Tuple.Create(Convert.ToString(r["ORGNLFlightKey"]), Convert.ToString(r["ORGNLFareKey"])))
                    .Select(k => new ItineraryPriceSellKey { ORGNLFlightKey = k.Key.Item1, ORGNLFareKey = k.Key.Item2 }).ToList(),
                PaxPriceTypes = rows.Where(r => (r["PaxCount"] as int?) > 0).GroupBy(r => Convert.ToString(r["PaxType"]))
                    .Select(p => new PaxPriceType { PaxType = p.Key, PaxCount = Convert.ToString(p.First()["PaxCount"]) }).ToList()
            }, "MYSTIFLY", false);
        }
    }
}
