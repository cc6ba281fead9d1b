// The Akasa searches (GetAvailableFlights, GetMultiCityAvailableFlights): the flights of the asked legs as the
// supplier's availability JSON (results → trips → journeysAvailableByMarket, and faresAvailable), recorded with
// AkasaDAO.SaveFlightEnquiry, then the end of the search. Air India Express answers the same way
// (AirindiaExpressService.Search.cs).
using System.Collections.Generic;
using System.Linq;
using InsuranceDataContract;
using InsuranceDAL;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AirlineServices
{
    public partial class AkasaServices
    {
        public AkasaDataContract.AkasaEnquiryResponse CreateSessionGetFlights(LocalAPIRequest allinfo, UserStatsEnquiry user, string UID)
        {
            Search(allinfo, Flights.Legs(allinfo), "QP", Program.Session("QP", allinfo.EnquiryNo, UID), UID);
            return new AkasaDataContract.AkasaEnquiryResponse();
        }

        public void GetMulticityAvailableFlights(string EnquiryNo) => Multicity(EnquiryNo, "QP");

        // Multicity: the legs as stored for the enquiry, searched when a leg asks for the carrier (or for all), under the
        // enquiry user's login for the carrier (as the one-way search is); not searched for a user without one.
        public static void Multicity(string EnquiryNo, string carrier)
        {
            var dao = new AkasaDAO();
            var asked = dao.GetMulticityEnquiryRequest(EnquiryNo).requests.Where(r => r.CarrierCodes.Any(c => c == carrier || c.ToUpper() == "ALL")).ToList();
            string UID = asked.Count > 0 ? dao.GetEnquiryUserStats(asked[0]).UserDetails.Where(u => u.AirlineCode.ToUpper() == carrier).Select(u => u.ProviderUsername).FirstOrDefault() : null;
            if (UID != null)
                Search(asked[0], asked.SelectMany(Flights.Legs).ToList(), carrier, Program.Session(carrier, EnquiryNo, UID), UID);
        }

        public static void Search(LocalAPIRequest q, List<string[]> legs, string carrier, string session, string UID)
        {
            var faresAvailable = new JObject();
            var trips = new JArray();
            foreach (string[] leg in legs)
            {
                var journeys = new JArray();
                foreach (Flight f in Flights.For(q.EnquiryNo, carrier, leg[0], leg[1], leg[2]))
                {
                    var designator = new JObject { ["origin"] = f.From, ["destination"] = f.To, ["departure"] = f.Std, ["arrival"] = f.Sta };
                    // The journey, segment, leg and fare keys are built here from the local
                    // flight's key, using a fixed prefix and suffixes, and the fare reference is
                    // taken from the key's next eight characters; a live availability reply
                    // carries keys issued by the supplier.
                    string key = "MH4" + f.Key.Substring(0, 12), reference = f.Key.Substring(12, 8);
                    // This stub fixes the terminals, a capacity of 189, the equipment type and a
                    // single economy class, and sets sold to 189 less the free seats, where a live
                    // reply gives each flight's own figures.
                    journeys.Add(new JObject
                    {
                        ["stops"] = 0, ["designator"] = designator, ["journeyKey"] = key,
                        ["segments"] = new JArray(new JObject
                        {
                            ["segmentKey"] = key + "S", ["international"] = false, ["designator"] = designator,
                            ["identifier"] = new JObject { ["identifier"] = f.Number, ["carrierCode"] = carrier },
                            ["legs"] = new JArray(new JObject
                            {
                                ["legKey"] = key + "L", ["designator"] = designator, ["flightReference"] = f.Std.ToString("yyyyMMdd") + " " + carrier + f.Number + " " + f.From + f.To,
                                ["legInfo"] = new JObject { ["departureTerminal"] = "1", ["arrivalTerminal"] = "1", ["departureTime"] = f.Std, ["arrivalTime"] = f.Sta,
                                    ["capacity"] = 189, ["sold"] = 189 - f.Seats, ["equipmentType"] = "7M8" }
                            })
                        }),
                        ["fares"] = new JArray(new JObject { ["fareAvailabilityKey"] = key + "F", ["details"] = new JArray(new JObject { ["availableCount"] = f.Seats, ["reference"] = reference }) })
                    });
                    var paxFares = Flights.PaxFares(q, f.Fare).Select(p => new JObject
                    {
                        ["fareDiscountCode"] = "", ["fareAmount"] = p.Item2, ["revenueFare"] = p.Item2, ["publishedFare"] = p.Item2, ["discountedFare"] = p.Item2, ["passengerType"] = p.Item1,
                        ["serviceCharges"] = new JArray(new JObject { ["amount"] = p.Item2, ["detail"] = "" }, new JObject { ["amount"] = p.Item3, ["detail"] = "Tax" })
                    });
                    int total = Flights.PaxFares(q, f.Fare).Sum(p => p.Item2);
                    faresAvailable[key + "F"] = new JObject
                    {
                        ["fareAvailabilityKey"] = key + "F",
                        ["totals"] = new JObject { ["fareTotal"] = total, ["revenueTotal"] = total, ["publishedTotal"] = total, ["discountedTotal"] = total },
                        ["fares"] = new JArray(new JObject { ["fareBasisCode"] = "EC" + reference.Substring(0, 4), ["classOfService"] = "EC", ["productClass"] = "EC",
                            ["ruleNumber"] = "1000", ["reference"] = reference, ["passengerFares"] = new JArray(paxFares) })
                    };
                }
                trips.Add(new JObject { ["date"] = leg[2], ["journeysAvailableByMarket"] = new JObject { [leg[0] + "|" + leg[1]] = journeys } });
            }
            string json = new JObject { ["data"] = new JObject { ["results"] = new JArray(new JObject { ["trips"] = trips }), ["faresAvailable"] = faresAvailable } }.ToString(Formatting.Indented);
            new AkasaDAO().SaveFlightEnquiry(q.EnquiryNo, json, session, UID);
            new QuoteDAO().UpdateAirlineRetryHits(q.EnquiryNo, carrier, UID);
        }
    }
}
