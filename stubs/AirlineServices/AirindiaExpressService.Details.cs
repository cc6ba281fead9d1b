// IX itinerary details: SSR availability, seat maps, seat sale and the infant quote (see Details.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using InsuranceDAL;
using InsuranceDataContract;
using Newtonsoft.Json.Linq;

namespace AirlineServices
{
    public partial class AirindiaExpressService
    {
        public void GetAvailableSRS(AirIndiaEx.SSRAvailability enq, string UID, string sessionId, string Provider) => AkasaServices.SaveSsrs(enq, Provider);

        public SeatMapResponse GetSeatMaps(string EnquiryNo, string UID, string sessionId, string Provider) => Details.SaveSeatMaps(EnquiryNo, UID, sessionId, Provider);

        // The unit key names the seat: carrier~flight~origin~destination~seat.
        public void GetSellSeatsDetails(AirIndiaEx.SellSeat enq, string UID, string sessionId, string Provider)
        {
            string[] unit = (enq.unitKey ?? "").Split('~');
            if (unit.Length != 5)
                throw new ArgumentException("Unknown unit key " + enq.unitKey + ".");
            Details.Assign(enq.EnquiryNo, Provider, new List<string[]> { unit.Concat(new[] { enq.passengerKey }).ToArray() });
        }

        // Per market asked, the infant fee (a tenth of the flight's adult fare) and its 5% GST for each infant, answered per
        // carrying passenger as the API does and recorded by the project's own reader of that answer.
        public void GetInfantQuote(AirIndiaEx.InfantQuote enq, string UID, string sessionId, string Provider)
        {
            var passengers = new JObject();
            foreach (AirIndiaEx.Ssr ssr in enq.ssrs ?? new List<AirIndiaEx.Ssr>())
            {
                Details.Flight flight = Details.Find(enq.EnquiryNo, Provider, ssr.market.identifier.identifier, ssr.market.origin);
                string sector = ssr.market.origin + "-" + ssr.market.destination;
                for (int i = 0; i < (ssr.items?.Count ?? 0); i++)
                {
                    string key = "K" + Program.Hash(enq.EnquiryNo + "|" + i).Substring(0, 15);
                    if (passengers[key] == null)
                        passengers[key] = new JObject { ["passengerKey"] = key, ["fees"] = new JArray() };
                    decimal fee = Details.Percent(flight, 10);
                    ((JArray)passengers[key]["fees"]).Add(new JObject
                    {
                        ["code"] = "INFT", ["detail"] = sector,
                        ["serviceCharges"] = new JArray(new JObject { ["amount"] = fee, ["code"] = "INFT", ["detail"] = "Infant Fee" },
                            new JObject { ["amount"] = Math.Round(fee * 5 / 100), ["code"] = "GST", ["detail"] = sector }),
                    });
                }
            }
            new AkasaDAO().InsertInfantQuoteResponse(new JObject { ["data"] = new JObject { ["passengers"] = passengers } }.ToString(), enq.EnquiryNo);
        }
    }
}
