// The Mystifly searches (GetEnquiry): the way out and the way back searched apart, on the first carrier asked (else
// UK), each flight priced as an itinerary whose fare source is shared by the way out and the way back of the same rank
// (sold together as a round trip); recorded with MystiflyDAO.InsertFlightEnquiryDetails, then the end of the search
// (the way back's under the login with "_RET").
using System.Collections.Generic;
using System.Linq;
using InsuranceDataContract;
using InsuranceDAL;
using MystiflyDataContract;

namespace AirlineServices
{
    public partial class MystiflyServices
    {
        public void GetOnwardAvailableFlights(LocalAPIRequest allinfo, UserStatsEnquiry user, string UID, string sessionId) => Search(allinfo, 0, UID, sessionId);
        public void GetReturnAvailableFlights(LocalAPIRequest allinfo, UserStatsEnquiry user, string UID, string sessionId) => Search(allinfo, 1, UID, sessionId);

        static void Search(LocalAPIRequest q, int way, string UID, string sessionId)
        {
            string[] leg = Flights.Legs(q)[way];
            string carrier = q.CarrierCodes.FirstOrDefault(c => c.Length == 2) ?? "UK";
            List<Flight> flights = Flights.For(q.EnquiryNo, carrier, leg[0], leg[1], leg[2]);
            var data = new MystiflyEnquiryData { ConversationId = Program.Hash(sessionId + leg[0] + leg[1]), FlightSegmentList = new List<FlightSegment>(),
                PricedItineraries = new List<PricedItinerary>(), ItineraryReferenceList = new List<ItineraryReference>(), FlightFaresList = new List<FlightFares>() };
            for (int k = 0; k < flights.Count; k++)
            {
                Flight f = flights[k];
                data.FlightSegmentList.Add(new FlightSegment { SegmentRef = k + 1, DepartureAirportLocationCode = f.From, ArrivalAirportLocationCode = f.To,
                    DepartureDateTime = f.Std, ArrivalDateTime = f.Sta, MarketingFlightNumber = f.Number, MarketingCarriercode = carrier, OperatingCarrierCode = carrier, Equipment = "320" });
                data.ItineraryReferenceList.Add(new ItineraryReference { ItineraryRef = k + 1, SeatsRemaining = f.Seats });
                data.FlightFaresList.Add(new FlightFares { FareRef = f.Key.Substring(0, 8), PassengerFare = Flights.PaxFares(q, f.Fare).Select(p => new PassengerFare { PaxType = p.Item1,
                    BaseFare = p.Item2.ToString(), TaxBreakUp = new List<FareAmount> { new FareAmount { Amount = p.Item3.ToString() } } }).ToList() });
                data.PricedItineraries.Add(new PricedItinerary { ValidatingCarrier = carrier, FareRef = f.Key.Substring(0, 8),
                    FareSourceCode = "MF" + Program.Hash(q.EnquiryNo + "|" + UID + "|" + k),
                    OriginDestinations = new List<OriginDestination> { new OriginDestination { SegmentRef = k + 1, LegIndicator = way, ItineraryRef = k + 1 } } });
            }
            new MystiflyDAO().InsertFlightEnquiryDetails(new MystiflyEnquiryResponse { EnquiryNo = q.EnquiryNo, OldEnquiryNo = q.OldEnquiryNo, OrgDestFrom = leg[0],
                OrgDestTo = leg[1], Data = data }, sessionId, UID);
            new QuoteDAO().UpdateAirlineRetryHits(q.EnquiryNo, "Mystifly", way == 0 ? UID : UID + "_RET");
        }
    }
}
