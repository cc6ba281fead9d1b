// QP itinerary details: SSR availability and seat maps (see Details.cs); IX answers alike.
using System.Collections.Generic;
using System.Linq;
using InsuranceDataContract;

namespace AirlineServices
{
    public partial class AkasaServices
    {
        public void GetAvailableSRS(AirIndiaEx.SSRAvailability enq, string UID, string sessionId, string Provider) => SaveSsrs(enq, Provider);

        public SeatMapResponse GetSeatMaps(string EnquiryNo, string UID, string sessionId, string Provider) => Details.SaveSeatMaps(EnquiryNo, UID, sessionId, Provider);

        // The SSRs the supplier offers on the trips asked.
        public static void SaveSsrs(AirIndiaEx.SSRAvailability enq, string provider) =>
            Details.SaveSsrs(enq.EnquiryNo, provider, (enq.trips ?? new List<AirIndiaEx.Trip>()).Select(t => new LegKey { CarrierCode = t.identifier.carrierCode,
                FlightNumber = t.identifier.identifier, DepartureDate = t.departureDate, DepartureStation = t.origin, ArrivalStation = t.destination }));
    }
}
