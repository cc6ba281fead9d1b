// Stands in for the Travelport (Galileo) supplier service
// (contract Insurance.Reference.Travel.ITravelportService, proxy TravelportServiceClient).
// Operations not served yet throw. Begin…/End… (AsyncPattern=true) are the client's
// asynchronous form of the same operation: WCF, Mono's too, dispatches the call to the synchronous member.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using InsuranceDAL;
using InsuranceDataContract;
using InsuranceDataContract.AirService;
using FlightDetails = InsuranceDataContract.AirService.FlightDetails;
using Journey = InsuranceDataContract.AirService.Journey;
using Leg = InsuranceDataContract.AirService.Leg;
using TextInfo = InsuranceDataContract.AirService.TextInfo;

namespace AirlineServices
{
    public partial class TravelportService : Insurance.Reference.Travel.ITravelportService
    {
        // The airports the supplier knows, code and city: the site's Airport table; by city, those whose city begins so.
        public Dictionary<string, string> GetAirports() => GetAirportsByCity("");
        public System.IAsyncResult BeginGetAirports(System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public Dictionary<string, string> EndGetAirports(System.IAsyncResult result) => throw new NotSupportedException();
        public Dictionary<string, string> GetAirportsByCity(string City) =>
            Program.Query("SELECT a.Code, MIN(a.City) FROM Airport a WHERE a.City LIKE CONCAT(@p0, '%') GROUP BY a.Code ORDER BY a.Code", City ?? "")
                .Rows.Cast<System.Data.DataRow>().ToDictionary(r => Convert.ToString(r[0]), r => Convert.ToString(r[1]));
        public System.IAsyncResult BeginGetAirportsByCity(string City, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public Dictionary<string, string> EndGetAirportsByCity(System.IAsyncResult result) => throw new NotSupportedException();

        public AvailabilitySearchRsp Availability(LocalAPIRequest enq)
        {
            List<typeBaseAirSegment> segs = Segments(enq.EnquiryNo, Legs(enq), enq.CarrierCodes);
            return new AvailabilitySearchRsp { AirSegmentList = segs.ToArray(), FlightDetailsList = segs.Select(Details).ToArray(), DistanceUnits = DistanceUnits.KM };
        }
        public System.IAsyncResult BeginAvailability(LocalAPIRequest enq, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public AvailabilitySearchRsp EndAvailability(System.IAsyncResult result) => throw new NotSupportedException();

        // Price points and solutions are recorded alike: one solution per flight; then the end of the search
        // (GetAvailableFlights waits on it).
        public void LowFareShop(LocalAPIRequest enq, string UID, bool solutionResult)
        {
            new TravelPortDAO().SaveLowFareDetailsNew(LowFare(enq.EnquiryNo, Legs(enq), enq.CarrierCodes, enq), UID, enq.EnquiryNo);
            new QuoteDAO().UpdateAirlineRetryHits(enq.EnquiryNo, "TP", UID);
        }
        public System.IAsyncResult BeginLowFareShop(LocalAPIRequest enq, string UID, bool solutionResult, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public void EndLowFareShop(System.IAsyncResult result) => throw new NotSupportedException();

        // Each leg of the stored multicity enquiry is a group of its own.
        public void LowFareShopMulticity(string EnquiryNo, bool solutionResult)
        {
            ArrayOfLocalAPIRequest all = new QuoteDAO().GetMulticityEnquiryRequest(EnquiryNo);
            List<string[]> legs = all.requests.Select(r => new[] { r.DepartureStation, r.ArrivalStation, r.BeginDate }).ToList();
            new TravelPortDAO().SaveLowFareDetailsNew(LowFare(EnquiryNo, legs, all.requests[0].CarrierCodes, all.requests[0]), all.requests[0].UserId, EnquiryNo);
        }
        public System.IAsyncResult BeginLowFareShopMulticity(string EnquiryNo, bool solutionResult, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public void EndLowFareShopMulticity(System.IAsyncResult result) => throw new NotSupportedException();

        // The price of the segments for the passenger types and counts sent: one pricing info a type.
        static AirPricingSolution Price(GetPrice enq)
        {
            var infos = new List<AirPricingInfo>();
            foreach (PaxPriceType p in enq.PaxPriceTypes)
            {
                string type = p.PaxType == "CHD" ? "CNN" : p.PaxType;
                int count = Convert.ToInt32(p.PaxCount);
                infos.Add(Pricing(enq.pricingSegments, enq.pricingSegments.Select(s => Fare(s, type)).ToArray(), type, count));
            }
            int total = infos.Sum(i => i.PassengerType.Length * i.FareInfo.Sum(f => Amount(f.Amount) + Amount(f.TaxAmount)));
            int taxes = infos.Sum(i => i.PassengerType.Length * i.FareInfo.Sum(f => Amount(f.TaxAmount)));
            return new AirPricingSolution
            {
                Key = "P" + Program.Hash(enq.EnquiryNo + string.Join(",", enq.pricingSegments.Select(s => s.Key))).Substring(0, 12),
                TotalPrice = "INR" + total, BasePrice = "INR" + (total - taxes), ApproximateTotalPrice = "INR" + total, ApproximateBasePrice = "INR" + (total - taxes),
                Taxes = "INR" + taxes, Fees = "INR0", ApproximateTaxes = "INR" + taxes, QuoteDate = DateTime.Today,
                AirSegmentRef = enq.pricingSegments.Select(s => new AirSegmentRef { Key = s.Key }).ToArray(), AirPricingInfo = infos.ToArray(),
            };
        }

        // Prices the segments for the passenger types and counts sent, and records the price as the supplier does.
        public PriceResponse AirPrice(GetPrice enq)
        {
            AirPricingSolution solution = Price(enq);
            foreach (typeBaseAirSegment s in enq.pricingSegments)
            {
                s.CodeshareInfo = new CodeshareInfo { OperatingCarrier = s.Carrier, OperatingFlightNumber = s.FlightNumber };
                s.FlightDetails = new[] { new FlightDetails { Key = "D" + s.Key, DepartureTime = s.DepartureTime, ArrivalTime = s.ArrivalTime, Equipment = s.Equipment } };
            }
            var rsp = new AirPriceRsp
            {
                AirItinerary = new AirItinerary { AirSegment = enq.pricingSegments.ToArray() },
                AirPriceResult = new[] { new AirPriceResult { AirPricingSolution = new[] { solution } } },
            };
            new TravelPortDAO().SaveAirPriceResponse(rsp, enq.EnquiryNo);
            return new PriceResponse { EnquiryNo = enq.EnquiryNo };
        }
        public System.IAsyncResult BeginAirPrice(GetPrice enq, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public PriceResponse EndAirPrice(System.IAsyncResult result) => throw new NotSupportedException();

        public System.IAsyncResult BeginAirBook(GetPrice enq, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public string EndAirBook(System.IAsyncResult result) => throw new NotSupportedException();

        public System.IAsyncResult BeginGetBooking(GetBooking.GetBookingRequest obj, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public InsuranceDataContract.UniversalService.UniversalRecordRetrieveRsp EndGetBooking(System.IAsyncResult result) => throw new NotSupportedException();

        public System.IAsyncResult BeginSeatMap(GalileoSeat enq, string EnquiryNo, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public SeatMapRsp EndSeatMap(System.IAsyncResult result) => throw new NotSupportedException();

        public System.IAsyncResult BeginSSRAvailability(GalileoSSR enq, string EnquiryNo, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public AirMerchandisingOfferAvailabilityRsp EndSSRAvailability(System.IAsyncResult result) => throw new NotSupportedException();

        public System.IAsyncResult BeginAirCreateBooking(string EnquiryNo, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public string EndAirCreateBooking(System.IAsyncResult result) => throw new NotSupportedException();

        // Origin, destination and date of each leg: onward on BeginDate, back on EndDate when there is one.
        static List<string[]> Legs(LocalAPIRequest enq)
        {
            var legs = new List<string[]> { new[] { enq.DepartureStation, enq.ArrivalStation, enq.BeginDate } };
            if (!string.IsNullOrEmpty(enq.EndDate))
                legs.Add(new[] { enq.ArrivalStation, enq.DepartureStation, enq.EndDate });
            return legs;
        }

        // One flight a leg for each carrier asked (AI when none is; "All" asks for the carriers the other stand-ins take it
        // for: SG, 6E, QP, IX), leaving at 06:00, 09:00, … and taking 2 h 5 min.
        static List<typeBaseAirSegment> Segments(string EnquiryNo, List<string[]> legs, List<string> carriers)
        {
            carriers = carriers?.SelectMany(c => c.ToUpper() == "ALL" ? new[] { "SG", "6E", "QP", "IX" } : new[] { c }).Distinct().ToList();
            if (carriers == null || carriers.Count == 0)
                carriers = new List<string> { "AI" };
            var segs = new List<typeBaseAirSegment>();
            for (int g = 0; g < legs.Count; g++)
                for (int c = 0; c < carriers.Count; c++)
                {
                    string key = Program.Hash(EnquiryNo + "|" + string.Join("|", legs[g]) + "|" + carriers[c]).Substring(0, 12);
                    // Every flight here is made up from the leg and the carrier's place in the
                    // list: carrier c leaves at 06:00 plus 3c hours (the third at 12:00) and lands
                    // 125 minutes later, with a flight number of 100 plus the key's first four hex
                    // digits mod 900, so 100 to 999; a Travelport search returns the carriers'
                    // scheduled flights instead.
                    DateTime dep = DateTime.Parse(legs[g][2], CultureInfo.InvariantCulture).Date.AddHours(6 + 3 * c);
                    segs.Add(new typeBaseAirSegment
                    {
                        Key = key, Group = g, Origin = legs[g][0], Destination = legs[g][1], Carrier = carriers[c],
                        FlightNumber = (100 + Convert.ToInt32(key.Substring(0, 4), 16) % 900).ToString(), Equipment = "320", ClassOfService = "Y",
                        DepartureTime = dep.ToString("s"), ArrivalTime = dep.AddMinutes(125).ToString("s"), FlightTime = "125", TravelTime = "125",
                        Distance = "1100", ProviderCode = "1G", FlightDetailsRef = new[] { new FlightDetailsRef { Key = "D" + key } },
                    });
                }
            return segs;
        }

        static FlightDetails Details(typeBaseAirSegment s) => new FlightDetails
        {
            Key = "D" + s.Key, OriginTerminal = "1", DestinationTerminal = "2", DepartureTime = s.DepartureTime, ArrivalTime = s.ArrivalTime, Equipment = s.Equipment,
        };

        // The fare of a passenger type on a flight: an adult fare of 3000–5450 from the flight and its date, a child 3/4 of
        // it, an infant 1/10; tax 1/10 of the fare.
        static FareInfo Fare(typeBaseAirSegment s, string type)
        {
            // The fare is computed here rather than filed by the carrier, and with integer
            // division: an adult fare of 3050 gives a CNN fare of 2287 and a tax of 228 on it; any
            // type other than ADT and CNN, not only INF, pays a tenth.
            int adult = 3000 + Convert.ToInt32(Program.Hash(s.Carrier + s.FlightNumber + s.Origin + s.Destination + s.DepartureTime.Substring(0, 10)).Substring(0, 2), 16) % 50 * 50;
            int fare = type == "ADT" ? adult : type == "CNN" ? adult * 3 / 4 : adult / 10;
            return new FareInfo
            {
                Key = s.Key + type, PassengerTypeCode = type, Amount = "INR" + fare, TaxAmount = "INR" + fare / 10, FareBasis = "Y" + type,
                Origin = s.Origin, Destination = s.Destination, DepartureDate = s.DepartureTime.Substring(0, 10), Brand = new Brand { Carrier = s.Carrier },
                FareRuleKey = new FareRuleKey { FareInfoRef = s.Key + type, ProviderCode = "1G", Value = Program.Hash(s.Key + type).Substring(0, 16) },
            };
        }

        static int Amount(string amount) => Convert.ToInt32(amount.Substring(3));

        // One pricing info per passenger type: its fares (one a segment), one booking info, tax and penalty each, and the
        // type once per passenger.
        static AirPricingInfo Pricing(IEnumerable<typeBaseAirSegment> segs, FareInfo[] fares, string type, int count) => new AirPricingInfo
        {
            FareInfo = fares, FareInfoRef = fares.Select(f => new FareInfoRef { Key = f.Key }).ToArray(), FareCalc = string.Join(" ", fares.Select(f => f.Origin + " " + f.FareBasis + " " + f.Destination)),
            BookingInfo = segs.Zip(fares, (s, f) => new BookingInfo { SegmentRef = s.Key, FareInfoRef = f.Key, BookingCount = "9" }).ToArray(),
            TaxInfo = fares.Select(f => new typeTaxInfo { Amount = f.TaxAmount }).ToArray(),
            ChangePenalty = new[] { new typeFarePenalty { Amount = "INR" + Amount(fares[0].Amount) / 2, PenaltyApplies = typeFarePenaltyPenaltyApplies.Anytime } },
            CancelPenalty = new[] { new typeFarePenalty { Amount = "INR" + Amount(fares[0].Amount), PenaltyApplies = typeFarePenaltyPenaltyApplies.Anytime } },
            PassengerType = Enumerable.Range(0, count).Select(i => new typePassengerType { Code = type }).ToArray(),
            BaggageAllowances = new BaggageAllowances
            {
                BaggageAllowanceInfo = fares.Select(f => new BaggageAllowanceInfo { FareInfoRef = f.Key, TravelerType = type, TextInfo = new[] { new TextInfo { Text = new[] { "15K" } } } }).ToArray(),
                CarryOnAllowanceInfo = fares.Select(f => new CarryOnAllowanceInfo { Carrier = f.Brand.Carrier, Origin = f.Origin, Destination = f.Destination, TextInfo = new[] { new TextInfo { Text = new[] { "7K" } } } }).ToArray(),
            },
        };

        // A low fare search answer: the legs' flights, each one solution priced for the enquiry's passengers.
        static LowFareSearchRsp LowFare(string EnquiryNo, List<string[]> legs, List<string> carriers, LocalAPIRequest pax)
        {
            List<typeBaseAirSegment> segs = Segments(EnquiryNo, legs, carriers);
            var counts = new[] { Tuple.Create("ADT", pax.PaxAdultCount), Tuple.Create("CNN", pax.PaxChildCount), Tuple.Create("INF", pax.PaxInfantCount) }
                .Select(t => Tuple.Create(t.Item1, Convert.ToInt32(t.Item2))).Where(t => t.Item2 > 0).ToList();
            var fares = new List<FareInfo>();
            var solutions = new List<object>();
            foreach (typeBaseAirSegment s in segs)
            {
                List<AirPricingInfo> infos = counts.Select(t => { FareInfo f = Fare(s, t.Item1); fares.Add(f); return Pricing(new[] { s }, new[] { f }, t.Item1, t.Item2); }).ToList();
                // Each flight here is its own solution, priced as the sum over passenger types of
                // count times fare plus tax (2 ADT at 3050 with tax 305 give INR6710), whereas a
                // real low fare search also combines flights across legs into one solution.
                solutions.Add(new AirPricingSolution
                {
                    Key = "S" + s.Key, TotalPrice = "INR" + infos.Sum(i => i.PassengerType.Length * (Amount(i.FareInfo[0].Amount) + Amount(i.FareInfo[0].TaxAmount))),
                    Journey = new[] { new Journey { AirSegmentRef = new[] { new AirSegmentRef { Key = s.Key } }, TravelTime = "P0DT2H5M0S" } },
                    AirPricingInfo = infos.ToArray(),
                });
            }
            return new LowFareSearchRsp
            {
                AirSegmentList = segs.ToArray(), FlightDetailsList = segs.Select(Details).ToArray(), FareInfoList = fares.ToArray(), DistanceUnits = DistanceUnits.KM,
                Items = solutions.ToArray(), CurrencyType = "INR",
                RouteList = new[] { new Route { Key = "R0", Leg = legs.Select((l, g) => new Leg { Group = g, Origin = l[0], Destination = l[1] }).ToArray() } },
            };
        }
    }
}
