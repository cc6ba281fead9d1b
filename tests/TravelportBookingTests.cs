/*
 * Drives the TP booking flow through the site's routes and checks each step against the database
 * tables those routes fill. The one-way test shows that Payment and Commit return no PNR while the
 * transaction is pending, and book only once it is paid. The round-trip test prices both legs in
 * one request, then books and retrieves them. The order of calls matters: the search gives the
 * enquiry number, pricing and the price request row come before SavePaxDetail, and the transaction
 * row is set before the booking call.
 */
using System.Data;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Insurance.Tests
{
    /// <summary>
    /// The Travelport branch of Payment and Commit: a flight the Travelport search found and priced, with the
    /// price request the site's pricing keeps for it and two adults saved through SavePaxDetail; the payment gateway's
    /// transaction is the test's own row.
    /// </summary>
    [Collection("Booking")]
    public class TravelportBookingTests
    {
        /// <summary>
        /// Runs once per route, so Payment and Commit must behave alike on the same setup.
        /// </summary>
        [Theory]
        [InlineData("Payment")]
        [InlineData("Commit")]
        public void ATravelportTripIsBookedOnlyOnceTheTransactionIsPaid(string route)
        {
            var search = new JObject
            {
                ["UserId"] = "tp@" + Db.Tag, ["DepartureStation"] = "DEL", ["ArrivalStation"] = "BOM", ["BeginDate"] = "2027-03-10",
                ["PaxAdultCount"] = "2", ["PaxChildCount"] = "0", ["PaxInfantCount"] = "0", ["CarrierCodes"] = new JArray("AI"),
                ["FareTypes"] = new JArray(), ["ProductClasses"] = new JArray(), ["FareClasses"] = new JArray(),
            };
            // The UID value, TP plus Db.Tag, is what the enquiry's PNR row must later show beside
            // the locator.
            string enq = (string)Trip.Post("api/TravelAPI/LowFarePricePoint?UID=TP" + Db.Tag, search.ToString());
            // Only the first recorded flight is used, and its JourneyNo selects the fare for the
            // price request row below.
            DataRow flight = Db.Query("SELECT ORGNLFlightKey, JourneyNo FROM FlightEnquiryDetail WHERE EnquiryNo = @p0", enq).Rows[0];
            var sellKey = new JObject { ["ORGNLFlightKey"] = (string)flight[0], ["Provider"] = "TP" };
            Assert.True(Site.InProcess.PostJson("api/TravelAPI/AirPrice", new JObject { ["EnquiryNo"] = enq, ["SellKeys"] = new JArray(sellKey) }.ToString()).IsSuccessStatusCode);
            // Writes the enquiry's FlightsPriceRequest row directly, with an empty SessionId and
            // the lowest FareId among the journey's fares.
            Db.Execute("INSERT INTO FlightsPriceRequest (EnquiryNo, SessionId, JourneyNo, FareId) SELECT @p0, '', @p1, MIN(FareId) FROM FlightJourneyFare WHERE JourneyNo = @p1", enq, flight[1]);
            // The answer is compared in compact form, so it must be exactly the JSON string
            // "Saved".
            Assert.Equal("\"Saved\"", Trip.Post("api/TravelAPI/SavePaxDetail", Trip.Passengers(enq, new string[0])).ToString(Newtonsoft.Json.Formatting.None));
            string request = "{\"EnquiryNo\":\"" + enq + "\"}";

            // While the transaction is pending, the route must answer no PNR and record no PNR
            // row.
            Trip.Transaction(enq, "pending", 9000);
            Assert.Null((string)Trip.Post("api/TravelAPI/" + route, request)["PNR"]);
            Assert.Equal(0, Trip.Pnrs(enq).Rows.Count);

            // The same request, with the transaction now success, must book the trip; the amount
            // is unchanged between the two states.
            Trip.Transaction(enq, "success", 9000);
            var result = Trip.Post("api/TravelAPI/" + route, request);
            Assert.Equal("success", (string)result["Status"]);
            // A locator is six upper-case hexadecimal characters.
            Assert.Matches("^[0-9A-F]{6}$", (string)result["PNR"]);
            // Exactly one PNR row, pairing the answered locator with the search's UID.
            Assert.Equal(new[] { result["PNR"] + " TP" + Db.Tag }, Trip.Pnrs(enq).Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1]));
            // TotalPrice starts with a three-character currency prefix; Substring(3) leaves the
            // whole amount, so "INR9000" gives "9000" and the booking amount must read "9000.00".
            string total = ((string)Db.Query("SELECT TotalPrice FROM GalileoAirPricingSolution WHERE EnquiryNo = @p0", enq).Rows[0][0]).Substring(3);
            // Single() requires exactly one booking row for the one-way trip, with status
            // Confirmed.
            Assert.Equal($"AI DEL-BOM {result["PNR"]} Confirmed {total}.00",
                string.Join(" ", Db.Query("SELECT AirlineCode, Sector, Airlinepnr, Bookingstatus, BookingAmount FROM BookingDetails WHERE EnquiryNo = @p0", enq).Rows.Cast<DataRow>().Single().ItemArray));
        }

        // GetItineraryPrice on a Travelport round trip for two adults and a child (searched through LowFarePricePoint):
        // both legs priced in one Travelport price, each with its fares for the passenger counts, the total
        // Travelport's; Payment, paid, books both segments under one PNR, and GetAirBooking retrieves them with the
        // travellers and refuses a locator never booked.
        [Fact]
        public void ATravelportRoundTripIsPricedBookedWithBothSegmentsAndRetrieved()
        {
            // The EndDate makes this a round trip, and one child travels with the two adults.
            var search = new JObject
            {
                ["UserId"] = "tp@" + Db.Tag, ["DepartureStation"] = "NAG", ["ArrivalStation"] = "IXB", ["BeginDate"] = "2027-03-10", ["EndDate"] = "2027-03-14",
                ["PaxAdultCount"] = "2", ["PaxChildCount"] = "1", ["PaxInfantCount"] = "0", ["CarrierCodes"] = new JArray("AI"),
                ["FareTypes"] = new JArray(), ["ProductClasses"] = new JArray(), ["FareClasses"] = new JArray(),
            };
            string enq = (string)Trip.Post("api/TravelAPI/LowFarePricePoint?UID=TP" + Db.Tag, search.ToString());
            // One sell key per journey, each with that journey's lowest FareId; ordering by
            // JourneyNo keeps the legs in a fixed order.
            var keys = new JObject { ["EnquiryNo"] = enq, ["SellKeys"] = new JArray(Db.Query("SELECT j.JourneyNo, MIN(j.FareId) FROM FlightJourneyFare j WHERE j.EnquiryNo = @p0 " +
                "GROUP BY j.JourneyNo ORDER BY j.JourneyNo", enq).Rows.Cast<DataRow>().Select(r => new JObject { ["ORGNLFlightKey"] = r[0].ToString(), ["ORGNLFareKey"] = r[1].ToString() })) };
            JToken price = Trip.Post("api/TravelAPI/GetItineraryPrice", keys.ToString());

            // Local helper that turns each row of a query into a space-joined string and sorts the
            // strings, so the comparison ignores row order.
            string Fares(string sql) => string.Join(", ", Db.Query(sql, enq).Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)).OrderBy(f => f));
            // The table keeps one row per passenger type and stores the child type as CNN, so the
            // query maps CNN to CHD and supplies the count, 2 for adults and 1 otherwise, to match
            // the answer's fares.
            Assert.Equal(Fares("SELECT Origin, IF(PaxType = 'CNN', 'CHD', PaxType), IF(PaxType = 'ADT', 2, 1), Fare, Tax FROM GalileoAirPriceResponse WHERE EnquiryNo = @p0"),
                string.Join(", ", price["flights"]["flightDetails"]["flights"].SelectMany(f => f["fares"].Select(x => string.Join(" ", f["Origin"], x["PaxType"], x["PaxCount"], x["BaseFare"], x["Tax"]))).OrderBy(f => f)));
            // The outbound leg comes first; within a leg the type entries are sorted, so ADT
            // precedes CHD.
            Assert.Equal(new[] { "NAG-IXB ADT 2 CHD 1", "IXB-NAG ADT 2 CHD 1" }, price["flights"]["flightDetails"]["flights"].Select(f => f["Origin"] + "-" + f["Destination"] + " " +
                string.Join(" ", f["fares"].Select(x => x["PaxType"] + " " + x["PaxCount"]).OrderBy(x => x))));
            // Single() demands a single pricing solution covering both legs.
            string total = ((string)Db.Query("SELECT TotalPrice FROM GalileoAirPricingSolution WHERE EnquiryNo = @p0", enq).Rows.Cast<DataRow>().Single()[0]).Substring(3);
            Assert.Equal(total, (string)price["taxes"].Single(t => (string)t["faretype"] == "Total Fare")["farevalue"]);

            Assert.Equal("\"Saved\"", Trip.Post("api/TravelAPI/SavePaxDetail", Trip.Passengers(enq, new string[0])).ToString(Newtonsoft.Json.Formatting.None));
            // The transaction is paid at exactly the priced total.
            Trip.Transaction(enq, "success", decimal.Parse(total));
            string pnr = (string)Trip.Post("api/TravelAPI/Payment", "{\"EnquiryNo\":\"" + enq + "\"}")["PNR"];
            // Ordering by Id puts the outbound segment first, and both rows carry the same
            // locator.
            Assert.Equal(new[] { "AI NAG-IXB " + pnr, "AI IXB-NAG " + pnr }, Db.Query("SELECT AirlineCode, Sector, Airlinepnr FROM BookingDetails WHERE EnquiryNo = @p0 ORDER BY Id", enq)
                .Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));

            JToken record = Trip.Post("api/TravelAPI/GetAirBooking", new JObject { ["EnquiryNo"] = enq, ["PNR"] = pnr, ["ServiceCode"] = "TP" }.ToString())["UniversalRecord"];
            Assert.Equal(new[] { "AI NAG-IXB", "AI IXB-NAG" }, record["AirReservation"][0]["AirSegment"].Select(x => x["Carrier"] + " " + x["Origin"] + "-" + x["Destination"]));
            Assert.Equal(new[] { "Asha Rao", "Ravi Kumar" }, record["BookingTraveler"].Select(t => t["BookingTravelerName"]["First"] + " " + t["BookingTravelerName"]["Last"]));
            // Replacing the tag's first character with Z gives a locator this test never booked,
            // and retrieving it must fail.
            Assert.False(Site.InProcess.PostJson("api/TravelAPI/GetAirBooking", new JObject { ["EnquiryNo"] = enq, ["PNR"] = "Z" + Db.Tag.Substring(1), ["ServiceCode"] = "TP" }.ToString()).IsSuccessStatusCode);
        }
    }
}
