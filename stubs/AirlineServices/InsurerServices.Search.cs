// The SpiceJet and IndiGo searches (GetAvailableFlights, GetMultiCityAvailableFlights, RebookFlight): the flights of
// the asked legs, recorded with QuoteDAO.InsertFlightEnquiryDetails under the session they were searched with, then the
// end of the search.
using System.Collections.Generic;
using System.Linq;
using InsuranceDataContract;
using InsuranceDAL;

namespace AirlineServices
{
    public partial class InsurerServices
    {
        public void CreateSessionGetSpicejetFlights(LocalAPIRequest allinfo, UserStatsEnquiry user, string UID) => Search(allinfo, Flights.Legs(allinfo), "SG", Program.Session("SG", allinfo.EnquiryNo, UID), UID);
        public void CreateSessionGetIndigoFlights(LocalAPIRequest allinfo, UserStatsEnquiry user, string UID) => Search(allinfo, Flights.Legs(allinfo), "6E", Program.Session("IN", allinfo.EnquiryNo, UID), UID);
        public void GetSpiceJetFlights(LocalAPIRequest allinfo, UserStatsEnquiry user, string sessionId, string UID) => Search(allinfo, Flights.Legs(allinfo), "SG", sessionId, UID);

        // Multicity: the legs as stored for the enquiry; each carrier searched where a leg asks for it (or for all).
        public void GetMulticityAvailableFlights(string EnquiryNo)
        {
            ArrayOfLocalAPIRequest enquiry = new QuoteDAO().GetMulticityEnquiryRequest(EnquiryNo);
            foreach (string carrier in new[] { "SG", "6E" })
            {
                var asked = enquiry.requests.Where(r => r.CarrierCodes.Any(c => c == carrier || c.ToUpper() == "ALL")).ToList();
                if (asked.Count > 0)
                    Search(asked[0], asked.SelectMany(Flights.Legs).ToList(), carrier, Program.Session(carrier == "SG" ? "SG" : "IN", EnquiryNo, ""), "");
            }
        }

        /// <summary>
        /// Capacity 186, equipment 320 and both terminals "1" are fixed here for every flight, and
        /// Sold is 186 less the seats left (40 seats left shows 146 sold), whereas the airline's
        /// own availability answer reports these for each leg.
        /// </summary>
        static void Search(LocalAPIRequest q, List<string[]> legs, string carrier, string session, string UID)
        {
            var classes = q.FareClasses != null && q.FareClasses.Count > 0 ? q.FareClasses : new List<string> { "R" };
            var response = new GetTripAvailabilityVer2Response { EnquiryNo = q.EnquiryNo, OldEnquiryNo = q.OldEnquiryNo, Fares = new List<Fare>(),
                Schedules = new Schedules { ArrayOfJourneyDateMarketVer2 = new List<JourneyDateMarketVer2>() } };
            foreach (string[] leg in legs)
            {
                var market = new JourneyDateMarketVer2 { DepartureStation = leg[0], ArrivalStation = leg[1], DepartureDate = leg[2],
                    AvailableJourneys = new List<AvailableJourney>() };
                foreach (Flight f in Flights.For(q.EnquiryNo, carrier, leg[0], leg[1], leg[2]))
                {
                    string key = carrier + "~" + f.Number + "~ ~~" + f.From + "~" + f.Std.ToString("MM/dd/yyyy HH:mm") + "~" + f.To + "~" + f.Sta.ToString("MM/dd/yyyy HH:mm") + "~~";
                    var fares = classes.Select((c, i) =>
                    {
                        response.Fares.Add(new Fare { ClassOfService = c, ProductClass = c, FareBasisCode = c + f.Key.Substring(0, 4), RuleNumber = "1000",
                            FareSellKey = "0~" + c + "~~" + c + f.Key.Substring(0, 4) + "~" + f.Key.Substring(4, 4) + "~~1~X",
                            PaxFares = Flights.PaxFares(q, f.Fare + i * 600).Select(p => new PaxFare { PaxType = p.Item1, ServiceCharges = new List<BookingServiceCharge> {
                                new BookingServiceCharge { ChargeType = "FarePrice", Amount = p.Item2 }, new BookingServiceCharge { ChargeType = "Tax", Amount = p.Item3 } } }).ToList() });
                        return new AvailableFare2 { FareIndex = response.Fares.Count - 1, AvailableCount = f.Seats.ToString() };
                    }).ToList();
                    var flight = new Leg { DepartureStation = f.From, ArrivalStation = f.To, STD = f.Std, STA = f.Sta,
                        FlightDesignator = new FlightDesignator { CarrierCode = carrier, FlightNumber = f.Number },
                        LegInfo = new LegInfo { Capacity = "186", Sold = (186 - f.Seats).ToString(), EquipmentType = "320", DepartureTerminal = "1", ArrivalTerminal = "1" } };
                    market.AvailableJourneys.Add(new AvailableJourney { JourneySellKey = key, AvailableSegment = new List<AvailableSegment> {
                        new AvailableSegment { DepartureStation = f.From, ArrivalStation = f.To, STD = f.Std, STA = f.Sta, SegmentSellKey = key,
                            Legs = new List<Leg> { flight }, AvailableFares = fares } } });
                }
                response.Schedules.ArrayOfJourneyDateMarketVer2.Add(market);
            }
            var dao = new QuoteDAO();
            dao.InsertFlightEnquiryDetails(response, session, UID);
            dao.UpdateAirlineRetryHits(q.EnquiryNo, carrier, UID);
        }
    }
}
