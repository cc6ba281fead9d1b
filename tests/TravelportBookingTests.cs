using System.Data;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Insurance.Tests
{
    /// <summary>
    /// The Travelport branch of Payment (T43) and Commit (T44): a flight the Travelport search found and priced, with the
    /// price request the site's pricing keeps for it and two adults saved through SavePaxDetail; the payment gateway's
    /// transaction is the test's own row.
    /// </summary>
    [Collection("Booking")]
    public class TravelportBookingTests
    {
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
            string enq = (string)Trip.Post("api/TravelAPI/LowFarePricePoint?UID=TP" + Db.Tag, search.ToString());
            DataRow flight = Db.Query("SELECT ORGNLFlightKey, JourneyNo FROM FlightEnquiryDetail WHERE EnquiryNo = @p0", enq).Rows[0];
            var sellKey = new JObject { ["ORGNLFlightKey"] = (string)flight[0], ["Provider"] = "TP" };
            Assert.True(Site.InProcess.PostJson("api/TravelAPI/AirPrice", new JObject { ["EnquiryNo"] = enq, ["SellKeys"] = new JArray(sellKey) }.ToString()).IsSuccessStatusCode);
            Db.Execute("INSERT INTO FlightsPriceRequest (EnquiryNo, SessionId, JourneyNo, FareId) SELECT @p0, '', @p1, MIN(FareId) FROM FlightJourneyFare WHERE JourneyNo = @p1", enq, flight[1]);
            Assert.Equal("\"Saved\"", Trip.Post("api/TravelAPI/SavePaxDetail", Trip.Passengers(enq, new string[0])).ToString(Newtonsoft.Json.Formatting.None));
            string request = "{\"EnquiryNo\":\"" + enq + "\"}";

            Trip.Transaction(enq, "pending", 9000);
            Assert.Null((string)Trip.Post("api/TravelAPI/" + route, request)["PNR"]);
            Assert.Equal(0, Trip.Pnrs(enq).Rows.Count);

            Trip.Transaction(enq, "success", 9000);
            var result = Trip.Post("api/TravelAPI/" + route, request);
            Assert.Equal("success", (string)result["Status"]);
            Assert.Matches("^[0-9A-F]{6}$", (string)result["PNR"]);
            Assert.Equal(new[] { result["PNR"] + " TP" + Db.Tag }, Trip.Pnrs(enq).Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1]));
            string total = ((string)Db.Query("SELECT TotalPrice FROM GalileoAirPricingSolution WHERE EnquiryNo = @p0", enq).Rows[0][0]).Substring(3);
            Assert.Equal($"AI DEL-BOM {result["PNR"]} Confirmed {total}.00",
                string.Join(" ", Db.Query("SELECT AirlineCode, Sector, Airlinepnr, Bookingstatus, BookingAmount FROM BookingDetails WHERE EnquiryNo = @p0", enq).Rows.Cast<DataRow>().Single().ItemArray));
        }
    }
}
