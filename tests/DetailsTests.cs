using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Insurance.Tests
{
    /// <summary>
    /// Itinerary details, SSRs, meals, baggage and seats (T20-T37, X04, X09, X11, X12, Akasa's seat maps and SSRs) on priced
    /// itineraries the tests store for one adult. The stand-ins offer on each flight, from its adult fare: meals VGML 4 % and
    /// NVML 5 %, baggage XB05 15 % and XB10 28 %, priority check-in PRIO 3 %; seats on rows 1-20 (ABC DEF, row 12 the exit
    /// row without B and E; a double-deck aircraft adds an upper deck AC DF on rows 21-25) at 10 % (exit row), 6 % (rows 1-5
    /// and the upper deck) or 2 %.
    /// </summary>
    public class DetailsTests
    {
        static int count;

        // An enquiry for one adult, with the SSR groups of the carrier's codes.
        static string Enquiry(string tripType, string carrier)
        {
            string enq = "DT" + Db.Tag + Interlocked.Increment(ref count);
            Db.Execute("INSERT INTO EnquiryRequest (EnquiryNo, TripType, DepartureStation, ArrivalStation, PaxAdultCount, PaxChildCount, " +
                "PaxInfantCount) VALUES (@p0, @p1, 'DEL', 'BOM', 1, 0, 0)", enq, tripType);
            Db.Execute("INSERT INTO SSRTypes (Type, Code, Provider, AirlineCode) SELECT x.Type, x.Code, @p0, @p0 FROM (SELECT 'Meals' AS Type, " +
                "'VGML' AS Code UNION ALL SELECT 'Meals', 'NVML' UNION ALL SELECT 'Baggage', 'XB05' UNION ALL SELECT 'Baggage', 'XB10' UNION ALL " +
                "SELECT 'Priority', 'PRIO') x WHERE NOT EXISTS (SELECT 1 FROM SSRTypes t WHERE t.Code = x.Code AND t.AirlineCode = @p0)", carrier);
            return enq;
        }

        // A stored journey of the supplier (legs "flight from to equipment"), priced at the adult fare per leg in an open
        // session, as the search and the price leave it; its sell key {JourneyNo, FareId}.
        static string[] Journey(string enq, string provider, string carrier, decimal fare, params string[] legs)
        {
            string jno = Db.Query("CALL pSaveFlightJourney(@p0)", enq).Rows[0][0].ToString();
            string[] first = legs[0].Split(' '), last = legs[legs.Length - 1].Split(' ');
            foreach (string[] leg in legs.Select(l => l.Split(' ')))
            {
                Db.Execute("INSERT INTO FlightEnquiryDetail (JourneyNo, EnquiryNo, ProviderUsername, OrgDestFrom, OrgDestTo, DepartureLocation, " +
                    "ArrivalLocation, DepFullDT, ArrFullDT, FlightIdentification, AirLineCode, Provider, EQ, ORGNLFlightKey, ORGNJourneyKey, Currency, " +
                    "Session) VALUES (@p0, @p1, 'U1', @p2, @p3, @p4, @p5, '2030-01-10 06:00', '2030-01-10 08:10', @p6, @p7, @p8, @p9, @p10, @p11, " +
                    "'INR', @p12)", jno, enq, first[1], last[2], leg[1], leg[2], leg[0], carrier, provider, leg[3], "S~" + leg[0], "J~" + jno,
                    "SES-" + enq);
                Db.Execute("INSERT INTO FlightEnquiryFare (FlightEnquiryDetailId, JourneyNo, EnquiryNo, FareID, PaxType, ClassOfService, " +
                    "ProductClass, ORGNLFareKey, FarePrice, Tax, TotalFare) SELECT f.Id, @p0, @p1, '1', 'ADT', 'Y', 'RS', @p2, @p3, 0, @p3 " +
                    "FROM FlightEnquiryDetail f WHERE f.JourneyNo = @p0 AND f.FlightIdentification = @p4", jno, enq, "F~" + leg[0], fare, leg[0]);
            }
            Db.Execute("CALL pUpdateFlightJourneyFare(@p0, @p1, @p2)", enq, provider, jno);
            string fareId = Db.Query("SELECT FareId FROM FlightJourneyFare WHERE JourneyNo = @p0", jno).Rows[0][0].ToString();
            Db.Execute("INSERT INTO FlightsPriceRequest (EnquiryNo, SessionId, JourneyNo, FareId) VALUES (@p0, @p1, @p2, @p3)",
                enq, "SES-" + enq, jno, fareId);
            Db.Execute("INSERT INTO SessionMaster (Signature, EnquiryNo, Type, UID, IdleTimeoutInMinutes) VALUES (@p0, @p1, @p2, 'U1', 20)",
                "SES-" + enq, enq, provider.Replace("LCC", ""));
            return new[] { jno, fareId };
        }

        static string Keys(string enq, params string[][] keys) => new JObject
        {
            ["EnquiryNo"] = enq, ["SellKeys"] = new JArray(keys.Select(k => new JObject { ["ORGNLFlightKey"] = k[0], ["ORGNLFareKey"] = k[1] }))
        }.ToString();

        static JToken Send(HttpMethod method, string path, string json = null)
        {
            var request = new HttpRequestMessage(method, path);
            if (json != null)
                request.Content = new StringContent(json, Encoding.UTF8, "application/json");
            HttpResponseMessage response = Site.InProcess.SendAsync(request).Result;
            Assert.True(response.IsSuccessStatusCode, response.Content.ReadAsStringAsync().Result);
            string text = response.Content.ReadAsStringAsync().Result;
            return text == "" ? null : JToken.Parse(text);
        }

        // Waits for what a fire-and-forget supplier call stores.
        static void Until(string sql, params object[] values)
        {
            var clock = Stopwatch.StartNew();
            while (Convert.ToInt32(Db.Query(sql, values).Rows[0][0]) == 0)
            {
                Assert.True(clock.Elapsed.TotalSeconds < 60, "Not stored: " + sql);
                Thread.Sleep(200);
            }
        }

        static void UntilMaps(string enq, int maps) => Until("SELECT COUNT(*) >= @p1 FROM SeatMap WHERE EnquiryNo = @p0", enq, maps);

        // Rows of each deck and the seats of each row, as "deck:row:seat seat …".
        static string[] Layout(JToken map) => map["decks"].SelectMany(d => d["rownums"].Select(r => d["Deckno"] + ":" + r["Rowno"] + ":" +
            string.Join(" ", r["colnums"].Select(c => string.Join("/", c["seats"].Select(s => (string)s["SeatNo"])))))).ToArray();

        static JToken Seat(JToken map, string seat) => map["decks"].SelectMany(d => d["rownums"]).SelectMany(r => r["colnums"])
            .SelectMany(c => c["seats"]).Single(s => (string)s["SeatNo"] == seat);

        [Fact]
        public void ItineraryDetailsGiveEachSegmentItsSeatMapMealsAndBaggageAndGetSeatsTheSameMapWithFares()
        {
            string enq = Enquiry("Return", "SG");
            string[] onward = Journey(enq, "LCCSG", "SG", 4000, "8169 DEL BOM 737"), back = Journey(enq, "LCCSG", "SG", 5000, "8170 BOM DEL 737");
            Send(HttpMethod.Post, "api/TravelAPI/GetItineraryDetails", Keys(enq, onward, back));
            UntilMaps(enq, 2);
            JToken details = Send(HttpMethod.Post, "api/TravelAPI/GetItineraryDetails", Keys(enq, onward, back));

            Assert.Equal(new[] { "DEL-BOM", "BOM-DEL" }, details.Select(d => (string)d["Sector"]));
            JToken first = details[0], map = first["seats"].Single();
            Assert.Equal(new[] { "VGML:160.00", "NVML:200.00" }, first["meals"].Select(m => m["Code"] + ":" + m["Price"]));
            Assert.Equal(new[] { "XB05:5 kg:600.00", "XB10:10 kg:1120.00" }, first["Baggage"].Select(b => b["SSRCode"] + ":" + b["Weight"] + ":" + b["Value"]));
            Assert.Equal("PRIO:120.00", first["Others"].Single(o => (string)o["SSR"] == "Priority")["Details"].Select(s => s["SSRCode"] + ":" + s["Amount"]).Single());
            Assert.Equal(new[] { "Baggage", "Meals", "Priority" }, first["ssr"].Select(s => (string)s["Type"]).Distinct().OrderBy(t => t));
            Assert.Equal("NVML:250.00", details[1]["meals"].Select(m => m["Code"] + ":" + m["Price"]).Last());
            Assert.Equal(20, map["decks"].Single()["rownums"].Count());
            Assert.Equal("1:12:12A 12C 12D 12F", Layout(map)[11]);
            Assert.Equal(new[] { 400.0, 240.0, 80.0 }, new[] { "12A", "1A", "15C" }.Select(s => (double)Seat(map, s)["SeatFare"]));
            Assert.Equal(new[] { true, true, false }, new[] { "IsEmergencyExit", "IsWindowSeat", "IsAisle" }.Select(f => (bool)Seat(map, "12A")[f]));

            JToken seats = Send(HttpMethod.Post, "api/TravelAPI/GetSeats", new JObject { ["EnquiryNo"] = enq, ["AirlineCode"] = "SG", ["Sector"] = "DEL-BOM" }.ToString());
            Assert.True(JToken.DeepEquals(map, seats), seats.ToString());
        }
    }
}
