// Shared by the suppliers' price stand-ins: each sell key sent (segment sell key, fare sell key) is priced from the leg and
// fares the search stored for it under that supplier (FlightEnquiryDetail, FlightEnquiryFare; amounts per passenger), for
// the passenger types and counts of the request. IX and QP answer as their JSON API does and record it through AkasaDAO.SaveItinerary.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using InsuranceDAL;
using InsuranceDataContract;
using Newtonsoft.Json.Linq;

namespace AirlineServices
{
    public class PricedSegment
    {
        public string JourneyKey, SegmentKey, FareKey, Carrier, FlightNo, Origin, Destination, ClassOfService, FareBasisCode, Currency;
        public DateTime STD, STA;
        // Per passenger type asked that has a stored fare: its count, fare and tax per passenger.
        public List<Tuple<string, int, decimal, decimal>> Paxes = new List<Tuple<string, int, decimal, decimal>>();
    }

    public static class Pricing
    {
        // The request's segments priced; a key that is none of the supplier's flights of the enquiry is named in the error.
        public static List<PricedSegment> Price(LocalItineraryPriceRequest allinfo, string provider, out string error)
        {
            error = null;
            var segments = new List<PricedSegment>();
            foreach (ItineraryPriceSellKey key in allinfo.SellKeys ?? new List<ItineraryPriceSellKey>())
            {
                DataRowCollection rows = Program.Query("select f.ORGNJourneyKey, f.AirLineCode, f.FlightIdentification, f.DepartureLocation, " +
                    "f.ArrivalLocation, f.DepFullDT, f.ArrFullDT, f.Currency, fr.PaxType, fr.FarePrice, fr.Tax, fr.ClassOfService, fr.FareBasisCode " +
                    "from FlightEnquiryDetail f join FlightEnquiryFare fr on fr.FlightEnquiryDetailId = f.Id " +
                    "where f.EnquiryNo = @p0 and f.ORGNLFlightKey = @p1 and fr.ORGNLFareKey = @p2 and f.Provider = @p3 order by f.Id, fr.FareRowId",
                    allinfo.EnquiryNo, key.ORGNLFlightKey, key.ORGNLFareKey, provider).Rows;
                if (rows.Count == 0)
                {
                    error = "No fare is available for the sell key " + key.ORGNLFlightKey + " / " + key.ORGNLFareKey + ".";
                    continue;
                }
                DataRow first = rows[0];
                var segment = new PricedSegment
                {
                    JourneyKey = Convert.ToString(first["ORGNJourneyKey"]), SegmentKey = key.ORGNLFlightKey, FareKey = key.ORGNLFareKey,
                    Carrier = Convert.ToString(first["AirLineCode"]), FlightNo = Convert.ToString(first["FlightIdentification"]),
                    Origin = Convert.ToString(first["DepartureLocation"]), Destination = Convert.ToString(rows[rows.Count - 1]["ArrivalLocation"]),
                    ClassOfService = Convert.ToString(first["ClassOfService"]), FareBasisCode = Convert.ToString(first["FareBasisCode"]),
                    Currency = Convert.ToString(first["Currency"]), STD = (first["DepFullDT"] as DateTime?) ?? DateTime.Today,
                    STA = (rows[rows.Count - 1]["ArrFullDT"] as DateTime?) ?? DateTime.Today
                };
                foreach (PaxPriceType pax in allinfo.PaxPriceTypes ?? new List<PaxPriceType>())
                {
                    DataRow fare = rows.Cast<DataRow>().FirstOrDefault(r => Convert.ToString(r["PaxType"]) == pax.PaxType);
                    if (fare != null && Convert.ToInt32(pax.PaxCount) > 0)
                        segment.Paxes.Add(Tuple.Create(pax.PaxType, Convert.ToInt32(pax.PaxCount),
                            (fare["FarePrice"] as decimal?) ?? 0, (fare["Tax"] as decimal?) ?? 0));
                }
                segments.Add(segment);
            }
            return segments;
        }

        // IX / QP: the priced booking as their API answers it (passengers with their keys, journeys, segments, fares, a
        // FarePrice and a TAX charge per passenger fare), recorded by the project's own reader of that answer. Infants
        // travel on an adult's seat and get no passenger key; without passengerKeys (Mystifly's price) none does.
        public static void SaveItinerary(LocalItineraryPriceRequest allinfo, string provider, bool passengerKeys = true)
        {
            string error;
            List<PricedSegment> segments = Price(allinfo, provider, out error);
            var passengers = new JObject();
            foreach (PaxPriceType pax in (allinfo.PaxPriceTypes ?? new List<PaxPriceType>()).Where(p => passengerKeys && p.PaxType != "INF"))
                for (int i = 0; i < Convert.ToInt32(pax.PaxCount); i++)
                {
                    string key = "K" + Program.Hash(allinfo.EnquiryNo + "|" + pax.PaxType + "|" + i).Substring(0, 15);
                    passengers[key] = new JObject { ["passengerKey"] = key, ["passengerTypeCode"] = pax.PaxType };
                }
            var journeys = new JArray(segments.GroupBy(s => s.JourneyKey).Select(j => new JObject
            {
                ["journeyKey"] = j.Key,
                ["designator"] = new JObject { ["departure"] = j.First().STD.ToString("yyyy-MM-ddTHH:mm:ss") },
                ["segments"] = new JArray(j.Select(s => new JObject
                {
                    ["segmentKey"] = s.SegmentKey,
                    ["designator"] = new JObject { ["origin"] = s.Origin, ["destination"] = s.Destination },
                    ["passengerSegment"] = new JObject(),
                    ["fares"] = new JArray(new JObject
                    {
                        ["fareKey"] = s.FareKey, ["carrierCode"] = s.Carrier, ["classOfService"] = s.ClassOfService,
                        ["passengerFares"] = new JArray(s.Paxes.Select(p => new JObject
                        {
                            ["passengerType"] = p.Item1,
                            ["serviceCharges"] = new JArray(Charge("FarePrice", "", p.Item3, s.Currency), Charge("Tax", "TAX", p.Item4, s.Currency))
                        }))
                    })
                }))
            }));
            var reply = new JObject
            {
                ["data"] = new JObject { ["breakdown"] = new JObject { ["passengers"] = new JObject() }, ["passengers"] = passengers, ["journeys"] = journeys }
            };
            if (error != null)
                reply["errors"] = new JArray(new JObject { ["message"] = error });
            new AkasaDAO().SaveItinerary(allinfo.EnquiryNo, allinfo.UID, reply.ToString());
        }

        static JObject Charge(string type, string code, decimal amount, string currency)
        {
            return new JObject
            {
                ["amount"] = amount, ["code"] = code, ["detail"] = "", ["type"] = type, ["collectType"] = "SellerChargeable",
                ["currencyCode"] = currency, ["foreignAmount"] = 0, ["foreignCurrencyCode"] = "", ["ticketCode"] = code
            };
        }
    }
}
