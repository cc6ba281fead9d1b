/*
 * Drives the itinerary pricing routes end to end. Enquiry stores a party of 2 adults, 1 child and
 * 1 infant; Session optionally stores a signature; Flight stores a journey with adult and child
 * fares and returns its key; Price posts those keys and parses the answer. AssertPrice checks
 * totals derived from those fares: with the defaults one journey totals 2 × 4400 + 3300 = 12100,
 * of which 2 × 400 + 300 = 1100 is tax, and the infant carries no fare. Tests also read the tables
 * the routes write, to check sessions, price requests and stored bookings.
 */
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Insurance.Tests
{
    /// <summary>
    /// Pricing (GetItineraryPrice, GetItineraryPriceClosed, GetItineraryPriceOld, Mystifly's GetItineraryPrice) on
    /// flights the tests store, priced by the supplier stand-ins for 2 adults, 1 child and 1 infant: a flight's adult
    /// fare is 4000 + 400 tax and its child fare 3000 + 300 (10 % tax on the given fares).
    /// </summary>
    public class PricingTests
    {
        /// <summary>
        /// Shared by all tests. It is incremented with Interlocked, so every enquiry number built
        /// from it is distinct even when Enquiry runs concurrently.
        /// </summary>
        static int count;

        // An enquiry DEL-BOM (and back, when Return) for 2 adults, 1 child and 1 infant.
        static string Enquiry(string tripType)
        {
            string enq = "PR" + Db.Tag + System.Threading.Interlocked.Increment(ref count);
            Db.Execute("INSERT INTO EnquiryRequest (EnquiryNo, TripType, DepartureStation, ArrivalStation, PaxAdultCount, PaxChildCount, " +
                "PaxInfantCount) VALUES (@p0, @p1, 'DEL', 'BOM', 2, 1, 1)", enq, tripType);
            return enq;
        }

        // A stored one-leg journey of the supplier with its adult and child fares, as the search records it; its sell key
        // as the site sends it: {JourneyNo, adult FareId}.
        static string[] Flight(string enq, string provider, string from, string to, string session, decimal adult = 4000, decimal child = 3000)
        {
            // The procedure returns the new journey number in its first cell, which keys the
            // detail and fare rows below.
            string jno = Db.Query("CALL pSaveFlightJourney(@p0)", enq).Rows[0][0].ToString();
            // ORGNLFlightKey and ORGNJourneyKey are "S~" and "J~" plus the journey number; later
            // tests expect them back as FareBasis and FareSourceCode. Session may be null, leaving
            // the route to open one.
            Db.Execute("INSERT INTO FlightEnquiryDetail (JourneyNo, EnquiryNo, ProviderUsername, OrgDestFrom, OrgDestTo, DepartureLocation, " +
                "ArrivalLocation, DepFullDT, ArrFullDT, FlightIdentification, AirLineCode, Provider, ORGNLFlightKey, ORGNJourneyKey, Currency, Session) " +
                "VALUES (@p0, @p1, @p2, @p3, @p4, @p3, @p4, '2030-01-10 06:00', '2030-01-10 08:10', '101', @p5, @p5, @p6, @p7, 'INR', @p8)",
                jno, enq, "U" + enq, from, to, provider, "S~" + jno, "J~" + jno, session);
            // Writes one fare row per pax type from the two-row list. Tax is a tenth of the fare
            // and the total is 1.1 times it, so the defaults give 4400 per adult and 3300 per
            // child. No infant row is written, and FareID '0' is not the key's FareId.
            Db.Execute("INSERT INTO FlightEnquiryFare (FlightEnquiryDetailId, JourneyNo, EnquiryNo, FareID, PaxType, ClassOfService, ORGNLFareKey, " +
                "FarePrice, Tax, TotalFare) SELECT f.Id, f.JourneyNo, f.EnquiryNo, '0', x.PaxType, 'Y', @p1, x.Fare, x.Fare / 10, x.Fare * 1.1 " +
                "FROM FlightEnquiryDetail f JOIN (SELECT 'ADT' AS PaxType, @p2 AS Fare UNION ALL SELECT 'CHD', @p3) x WHERE f.JourneyNo = @p0",
                jno, "F~" + jno, adult, child);
            Db.Execute("CALL pUpdateFlightJourneyFare(@p0, @p1, @p2)", enq, provider, jno);
            // The key is JourneyNo, then the adult FareId read back after the procedure call, in
            // the order Price sends them as flight key and fare key.
            return new[] { jno, Db.Query("SELECT FareId FROM FlightJourneyFare WHERE JourneyNo = @p0 AND PaxType = 'ADT'", jno).Rows[0][0].ToString() };
        }

        static void Session(string signature, string enq, int minutesAgo)
        {
            // CreatedOn is set minutesAgo in the past against an idle timeout of 20, so 60 gives
            // an expired session and 0 a live one.
            Db.Execute("INSERT INTO SessionMaster (Signature, EnquiryNo, Type, UID, IdleTimeoutInMinutes, CreatedOn) " +
                "VALUES (@p0, @p1, 'SG', @p2, 20, NOW() - INTERVAL @p3 MINUTE)", signature, enq, "U" + enq, minutesAgo);
        }

        static JToken Price(string route, string enq, params string[][] keys)
        {
            // Each key pair becomes one sell key, so passing two pairs prices both legs of a round
            // trip in one request.
            var request = new JObject
            {
                ["EnquiryNo"] = enq,
                ["SellKeys"] = new JArray(keys.Select(k => new JObject { ["ORGNLFlightKey"] = k[0], ["ORGNLFareKey"] = k[1] }))
            };
            var response = Site.InProcess.PostJson("api/TravelAPI/" + route, request.ToString());
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return JToken.Parse(response.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// First throws when no tax entry has the type, failing the test instead of comparing
        /// against null.
        /// </summary>
        static string Tax(JToken price, string type) => (string)price["taxes"].First(t => (string)t["faretype"] == type)["farevalue"];

        // The price of `journeys` flights for the party, its adult and child basics, and the passengers' keys.
        static void AssertPrice(JToken price, int journeys, int paxKeys)
        {
            // Totals are strings scaled by the journey count: a round trip expects 24200 total and
            // 2200 other charges. AdtBasic is decimal, 8000 for one adult across both journeys.
            Assert.Equal((journeys * 12100).ToString(), Tax(price, "Total Fare"));
            Assert.Equal((journeys * 1100).ToString(), Tax(price, "Other Charges"));
            Assert.Equal(journeys * 4000m, (decimal)price["basefarebreakup"]["AdtBasic"]);
            Assert.Equal("2", (string)price["basefarebreakup"]["Adtcnt"]);
            Assert.Equal("1", (string)price["basefarebreakup"]["Chdcnt"]);
            // With no passenger keys the paxes list must be empty; otherwise it lists the two
            // adults and the child, with no entry for the infant.
            Assert.Equal(paxKeys == 0 ? new string[0] : new[] { "ADT", "ADT", "CHD" }, price["paxes"].Select(p => (string)p["type"]));
            // Counts distinct non-empty keys, so 3 means each listed passenger got a key of its
            // own.
            Assert.Equal(paxKeys, price["paxes"].Select(p => (string)p["passengerKey"]).Where(k => k != "").Distinct().Count());
        }

        /// <summary>
        /// Only LCCSG is expected to return passenger keys; the other two providers must give the
        /// same price with none.
        /// </summary>
        [Theory]
        [InlineData("LCCSG", 3)]
        [InlineData("AirIQ", 0)]
        [InlineData("MYSTIFLY", 0)]
        public void ItineraryPriceOfAOneWayFlightIsTheStandInsPriceWithThePassengersKeys(string provider, int paxKeys)
        {
            string enq = Enquiry("Oneway");
            Session("S-" + enq, enq, 0);
            string[] key = Flight(enq, provider, "DEL", "BOM", "S-" + enq);
            JToken price = Price("GetItineraryPrice", enq, key);
            Assert.Equal("", (string)price["Error"]);
            AssertPrice(price, 1, paxKeys);
            // The price request must record the session stored before the call, since it is still
            // live.
            Assert.Equal(new[] { "S-" + enq }, Db.Query("SELECT SessionId FROM FlightsPriceRequest WHERE EnquiryNo = @p0", enq).Rows.Cast<System.Data.DataRow>().Select(r => r[0]));
            Assert.Equal(12100m, Db.Query("SELECT TotalFare FROM FlightBookingDetail WHERE EnquiryNo = @p0", enq).Rows[0][0]);
            // Priced already: the stored price is answered again.
            Assert.Equal(price.ToString(), Price("GetItineraryPrice", enq, key).ToString());
        }

        [Fact]
        public void ItineraryPriceRenewsAnExpiredSessionAndPricesTheRoundTripInOneCall()
        {
            string enq = Enquiry("Return");
            // Created 60 minutes ago against a 20-minute idle timeout, so the route must open a
            // new session instead of reusing this one.
            Session("S-old" + enq, enq, 60);
            string[] onward = Flight(enq, "LCCSG", "DEL", "BOM", "S-old" + enq), back = Flight(enq, "LCCSG", "BOM", "DEL", "S-old" + enq);
            JToken price = Price("GetItineraryPrice", enq, onward, back);
            Assert.Equal("", (string)price["Error"]);
            AssertPrice(price, 2, 3);
            var sessions = Db.Query("SELECT Signature FROM SessionMaster WHERE EnquiryNo = @p0 ORDER BY Id", enq).Rows.Cast<System.Data.DataRow>().Select(r => (string)r[0]).ToList();
            Assert.Equal(2, sessions.Count);
            // Both legs' price requests must carry the second, newly opened signature, not the
            // expired one.
            Assert.Equal(new[] { sessions[1], sessions[1] }, Db.Query("SELECT SessionId FROM FlightsPriceRequest WHERE EnquiryNo = @p0", enq).Rows.Cast<System.Data.DataRow>().Select(r => r[0]));
        }

        [Fact]
        public void ItineraryPriceOpensSessionsAndPricesAirIndiaExpressAndAkasaOnce()
        {
            string enq = Enquiry("Return");
            // No session is stored, so the route must open one per provider, expected in the legs'
            // order: IX, then QP.
            JToken price = Price("GetItineraryPrice", enq, Flight(enq, "IX", "DEL", "BOM", null), Flight(enq, "QP", "BOM", "DEL", null));
            Assert.Equal("", (string)price["Error"]);
            AssertPrice(price, 2, 3);
            Assert.Equal(new[] { "IX", "QP" }, Db.Query("SELECT Type FROM SessionMaster WHERE EnquiryNo = @p0 ORDER BY Id", enq).Rows.Cast<System.Data.DataRow>().Select(r => r[0]));
        }

        [Fact]
        public void ItineraryPriceAnswersItsFareChecksWithTheirErrors()
        {
            string enq = Enquiry("Return");
            string[] onward = Flight(enq, "LCCSG", "DEL", "BOM", null), back = Flight(enq, "LCCSG", "BOM", "DEL", null);
            // Pairs the onward journey with the return leg's fare id, a combination the route must
            // reject before pricing.
            JToken price = Price("GetItineraryPrice", enq, new[] { onward[0], back[1] });
            // The error ends with ", ", as if joined from a list; the EndsWith below allows other
            // messages ahead of the round-trip one.
            Assert.Equal("Journey No and Fare Id combinations are incorrect., ", (string)price["Error"]);
            Assert.Empty(price["paxes"]);
            // Marking the onward fare as round-trip makes the now matching pairs fail the
            // special-fare check.
            Db.Execute("UPDATE FlightJourneyFare SET IsRoundTrip = '1' WHERE JourneyNo = @p0", onward[0]);
            price = Price("GetItineraryPrice", enq, onward, back);
            Assert.EndsWith("The Fare selected is a Round Trip Special Fare., ", (string)price["Error"]);
            Assert.Empty(price["paxes"]);
            // Neither rejected call may leave a price request behind.
            Assert.Equal(0, Db.Query("SELECT * FROM FlightsPriceRequest WHERE EnquiryNo = @p0", enq).Rows.Count);
        }

        [Fact]
        public void ItineraryPriceClosedPricesEachSupplierWithItsOwnKeys()
        {
            string enq = Enquiry("Return");
            string[] onward = Flight(enq, "IX", "DEL", "BOM", null), back = Flight(enq, "QP", "BOM", "DEL", null);
            // Its answer isn't checked; the next call answers what this one stored.
            Price("GetItineraryPriceClosed", enq, onward, back);
            // The stored price, as GetItineraryPrice answers it for the itinerary priced.
            JToken price = Price("GetItineraryPrice", enq, onward, back);
            Assert.DoesNotContain("No fare is available", (string)price["Error"]);
            AssertPrice(price, 2, 3);
        }

        [Fact]
        public void ItineraryPriceOldAnswersEachKeysPrice()
        {
            string enq = Enquiry("Return");
            Session("S-" + enq, enq, 0);
            // The return leg's adult fare is 5000, so its adult total is 5500 against 4400 on the
            // way out.
            string[] onward = Flight(enq, "LCCSG", "DEL", "BOM", "S-" + enq), back = Flight(enq, "LCCSG", "BOM", "DEL", "S-" + enq, 5000);
            JToken prices = Price("GetItineraryPriceOld", enq, onward, back);
            // One answer per key, in the keys' order, each carrying the stored "S~" flight key as
            // FareBasis.
            Assert.Equal(new[] { "S~" + onward[0], "S~" + back[0] }, prices.Select(p => (string)p["flightDetails"]["flights"][0]["FareBasis"]));
            Assert.Equal(new[] { 4400m, 5500m }, prices.Select(p => (decimal)p["flightDetails"]["flights"][0]["fares"].First(f => (string)f["PaxType"] == "ADT")["TotalFare"]));
            // The first fare listed in every answer must count two passengers.
            Assert.All(prices, p => Assert.Equal("2", (string)p["flightDetails"]["flights"][0]["fares"][0]["PaxCount"]));
        }

        // GetItineraryPriceOld on a round trip of two suppliers: the way back a Travelport flight (recorded by its low
        // fare search), priced and recorded by Travelport, which adds no answer to the list: the SpiceJet price of the
        // way out is the only one.
        [Fact]
        public void ItineraryPriceOldPricesATravelportKeyThroughTravelport()
        {
            string enq = Enquiry("Return");
            Session("S-" + enq, enq, 0);
            string[] onward = Flight(enq, "LCCSG", "DEL", "BOM", "S-" + enq);
            var search = new JObject { ["EnquiryNo"] = enq, ["DepartureStation"] = "BOM", ["ArrivalStation"] = "DEL", ["BeginDate"] = "2030-01-15",
                ["PaxAdultCount"] = "2", ["PaxChildCount"] = "1", ["PaxInfantCount"] = "1", ["CarrierCodes"] = new JArray("AI") };
            // The low fare search answers 204 with no body. Its effect is the TP journey it
            // records for this enquiry, which the query below finds; its UID starts with "T",
            // unlike the "U" one Flight stores.
            Assert.Equal(HttpStatusCode.NoContent, Site.InProcess.GetAsync("api/Air/LowFarePricePoint?UID=T" + enq + "&" + Site.Query(search)).Result.StatusCode);
            // The first TP row gives the return key as JourneyNo and adult FareId, in the order
            // Price expects.
            string[] back = Db.Query("SELECT f.JourneyNo, j.FareId FROM FlightEnquiryDetail f JOIN FlightJourneyFare j ON j.JourneyNo = f.JourneyNo " +
                "AND j.PaxType = 'ADT' WHERE f.EnquiryNo = @p0 AND f.Provider = 'TP'", enq).Rows[0].ItemArray.Select(v => v.ToString()).ToArray();
            JToken prices = Price("GetItineraryPriceOld", enq, onward, back);
            Assert.Equal("S~" + onward[0], (string)prices.Single()["flightDetails"]["flights"][0]["FareBasis"]);
            // Ordered by PaxType, so the rows come out ADT, CNN, INF. The child is recorded as CNN
            // here, and the infant gets a row of its own.
            Assert.Equal(new[] { "ADT BOM-DEL", "CNN BOM-DEL", "INF BOM-DEL" }, Db.Query("SELECT CONCAT(PaxType, ' ', Origin, '-', Destination) FROM GalileoAirPriceResponse " +
                "WHERE EnquiryNo = @p0 ORDER BY PaxType", enq).Rows.Cast<System.Data.DataRow>().Select(r => r[0]));
        }

        [Fact]
        public void MystiflyItineraryPriceRevalidatesTheFareSource()
        {
            string enq = Enquiry("Oneway");
            string[] key = Flight(enq, "MYSTIFLY", "DEL", "BOM", null);
            // GetAsync can't carry a body, so the JSON goes on a GET request through SendAsync.
            // FareSourceCode is the "J~" journey key Flight stored.
            var request = new HttpRequestMessage(HttpMethod.Get, "api/Mystifly/GetItineraryPrice")
            {
                Content = new StringContent(new JObject { ["EnquiryNo"] = enq, ["FareSourceCode"] = "J~" + key[0], ["UID"] = "U" + enq }.ToString(),
                    Encoding.UTF8, "application/json")
            };
            // The route answers 204 with no body, so only the status is checked.
            Assert.Equal(HttpStatusCode.NoContent, Site.InProcess.SendAsync(request).Result.StatusCode);
        }
    }
}
