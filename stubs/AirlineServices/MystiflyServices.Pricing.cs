// Mystifly pricing (revalidation): the journey of the fare source code is priced from its stored fares and the
// enquiry's passenger counts, and the answer goes to MystiflyDAO.SaveItinerary, which keeps nothing of it.
using System.Collections.Generic;
using System.Data;
using System.Linq;
using InsuranceDAL;
using MystiflyDataContract;

namespace AirlineServices
{
    public partial class MystiflyServices
    {
        public void GetItineraryPrice(MystiflyItineraryPriceRequest allinfo)
        {
            DataRowCollection rows = Program.Query("select fr.PaxType, sum(fr.TotalFare) as Amount, fPaxCount(@p0, fr.PaxType) as Quantity " +
                "from FlightEnquiryDetail f join FlightEnquiryFare fr on fr.FlightEnquiryDetailId = f.Id " +
                "where f.EnquiryNo = @p0 and f.ORGNJourneyKey = @p1 group by fr.PaxType", allinfo.EnquiryNo, allinfo.FareSourceCode).Rows;
            var itinerary = new ItineraryRspPricedItinerary
            {
                OriginDestinationOptions = new List<OriginDestinationOption>(),
                AirItineraryPricingInfo = new AirItineraryPricingInfo
                {
                    PTC_FareBreakdowns = rows.Cast<DataRow>().Where(r => (r["Quantity"] as int?) > 0).Select(r => new PTCFareBreakdown
                    {
                        PassengerTypeQuantity = new PassengerTypeQuantity { Code = r["PaxType"].ToString(), Quantity = (int)r["Quantity"] },
                        PassengerFare = new PassengerFare { EquivFare = new FareAmount { Amount = r["Amount"].ToString() } }
                    }).ToList()
                }
            };
            new MystiflyDAO().SaveItinerary(allinfo.EnquiryNo, allinfo.UID,
                new MystiflyItineraryResponse { Data = new MystiflyItineraryData { PricedItineraries = new List<ItineraryRspPricedItinerary> { itinerary } } });
        }
    }
}
