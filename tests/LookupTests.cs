/*
 * Exercises the lookup, booking and code-image routes of the in-process site. Each test inserts
 * its own rows, calls a route through Get or Post, and checks either the parsed JSON answer or the
 * rows the route wrote. Get and Post fail the test on any status but 200 before parsing, so every
 * later assertion sees a parsed body. All calls block on .Result, so each test runs synchronously.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;
using ZXing;

namespace Insurance.Tests
{
    /// <summary>
    /// Master data and misc routes on rows each test inserts.
    /// </summary>
    public class LookupTests
    {
        /// <summary>
        /// Blocks on the request, fails unless the status is 200, and parses the body as any JSON
        /// token, so callers may index it as an object, an array or a plain string.
        /// </summary>
        static JToken Get(string path)
        {
            var response = Site.InProcess.GetAsync(path).Result;
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return JToken.Parse(response.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// Same as Get but posts the JSON text; the body may be a bare JSON string, as the
        /// home-page and code-image calls below send and receive.
        /// </summary>
        static JToken Post(string path, string json)
        {
            var response = Site.InProcess.PostJson(path, json);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return JToken.Parse(response.Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void HomePageDataNamesItsFourTablesAndFiltersSectors()
        {
            Db.Execute("INSERT INTO Airport (Code, City, Name) VALUES ('DEL', @p0, 'Indira Gandhi'), ('BOM', @p1, 'Chhatrapati Shivaji')", "Delhi" + Db.Tag, "Mumbai" + Db.Tag);
            Db.Execute("INSERT INTO ProductClass (Name, Code, AirlineCode) VALUES ('Economy', 'Y', @p0), ('Business', 'C', @p0)", Db.Tag);
            Db.Execute("INSERT INTO UIFareType (UIFareTypeID, FareType, FareName) VALUES (1, 'R', 'Regular')");
            Db.Execute("INSERT INTO Airline (AirlineCode, AirlineName) VALUES ('SG', 'SpiceJet')");
            // The body is a JSON string literal, the quoted city. Only the airport whose City
            // matches it is expected among the sectors, so the DEL row must be filtered out.
            var data = Post("api/TravelAPI/GetHomePageData", "\"Mumbai" + Db.Tag + "\"");
            // Compares names and order of the four top-level properties exactly, so adding,
            // dropping or reordering one fails here.
            Assert.Equal(new[] { "Sectors", "Classes", "FareType", "Flights" }, ((JObject)data).Properties().Select(p => p.Name));
            Assert.Equal("BOM", (string)data["Sectors"].Single()["Code"]);
            // Other class rows may exist, so only the two inserted under this airline code are
            // counted.
            Assert.Equal(2, data["Classes"].Count(c => (string)c["AirlineCode"] == Db.Tag));
        }

        [Fact]
        public void CancellationBaggageAndProductClassesListTheirRows()
        {
            Db.Execute("INSERT INTO Cancellation (Sector, IsDomestic, Amount, Hours, Type, ClassName, Description) VALUES (NULL, 1, 3000, 4, 'Fee', 'Y', @p0)", "Within 4 hours " + Db.Tag);
            Db.Execute("INSERT INTO Baggage (Sector, IsDomestic, Dimension, EffectiveDate, Type, status) VALUES ('DEL-BOM', 1, '15 kg', '2026-01-01', 'Checkin', 1), ('DEL-BOM', 1, '99 kg', '2026-01-01', 'Old', 0)");
            Db.Execute("INSERT INTO ProductClass (Name, Code, AirlineCode) VALUES ('Premium', 'W', '6E')");

            var cancellation = Get("api/TravelAPI/Cancellation").Single(c => (string)c["Description"] == "Within 4 hours " + Db.Tag);
            // The row was inserted with a NULL Sector, which the route must answer as "All".
            Assert.Equal("All", (string)cancellation["Sector"]);
            // The 99 kg row has status 0 and must not be listed, while the 15 kg row with status 1
            // must be.
            Assert.DoesNotContain(Get("api/TravelAPI/Baggage"), b => (string)b["Dimension"] == "99 kg");
            Assert.Contains(Get("api/TravelAPI/Baggage"), b => (string)b["Dimension"] == "15 kg");
            Assert.Contains(Get("api/TravelAPI/ProductClasses"), c => (string)c["Code"] == "W" && (string)c["AirlineCode"] == "6E");
        }

        [Fact]
        public void SsrTypesByAirlineAndByEnquiryAndMeals()
        {
            Db.Execute("INSERT INTO SSRTypes (Type, Code, Provider, AirlineCode) VALUES ('Meals', 'VGML', 'SG', @p0), ('Baggage', 'XB10', 'SG', @p0), ('Meals', 'VGML', 'TP', 'AI')", Db.Tag);
            Db.Execute("INSERT INTO SSRAvailability (EnquiryNo, Sector, AirlineCode, FlightNo, SSRCode, SSRName, AvailableCount, Amount) VALUES (@p0, 'DEL-BOM', @p1, '8169', 'VGML', 'Veg meal', 20, 350), (@p0, 'DEL-BOM', @p1, '8169', 'XB10', 'Extra 10 kg', 5, 2500)", "SSR-" + Db.Tag, Db.Tag);

            var byAirline = Get("api/TravelAPI/SSRTypes?AirlineCode=" + Db.Tag + "&Provider=SG");
            // Sorted before comparing so the route's row order doesn't matter. The third SSRTypes
            // row has another provider and airline and must be left out.
            Assert.Equal(new[] { "VGML", "XB10" }, byAirline.Select(t => (string)t["Code"]).OrderBy(c => c));
            // By enquiry number the types come from the two SSRAvailability rows stored for it.
            Assert.Equal(2, Get("api/TravelAPI/SSRTypes?EnquiryNo=SSR-" + Db.Tag).Count());
            // Of the two codes offered on flight 8169, only VGML is of type Meals, so exactly one
            // meal is expected.
            var meals = Post("api/TravelAPI/GetMeals", "{\"EnquiryNo\":\"SSR-" + Db.Tag + "\",\"FlightNo\":\"8169\"}");
            Assert.Equal("VGML", (string)meals.Single()["Code"]);
        }

        [Fact]
        public void GroupBookingIsStoredUnderANewEnquiryNumber()
        {
            var response = Site.InProcess.PostJson("api/TravelAPI/SaveGroupBooking",
                "{\"FlightType\":\"Domestic\",\"TripType\":\"OneWay\",\"Fname\":\"Asha\",\"Lname\":\"Rao\",\"DepCity\":\"Delhi\",\"DepCityCode\":\"DEL\",\"Arrcity\":\"Mumbai\",\"ArrcityCode\":\"BOM\",\"DepDate\":\"2027-02-01\",\"NoofPax\":12,\"Phone\":\"900\",\"EmailID\":\"a@b.c\"}");
            string text = response.Content.ReadAsStringAsync().Result;
            // The enquiry number is the reply text between "Enquiry no is " and the next period.
            // If the phrase is missing, index [1] throws and the test fails.
            string enquiryNo = text.Split(new[] { "Enquiry no is " }, StringSplitOptions.None)[1].Split('.')[0];
            var row = Db.Query("SELECT Fname, Noofpax, Arrcitycode FROM GroupBooking WHERE EnquiryNo = @p0", enquiryNo).Rows.Cast<System.Data.DataRow>().Single();
            Assert.Equal("Asha", row["Fname"]);
            // Convert.ToInt32 keeps the check valid whatever numeric type the column is read as.
            Assert.Equal(12, Convert.ToInt32(row["Noofpax"]));
        }

        [Fact]
        public void BarcodeEncodesTheContent()
        {
            // The answer is a JSON string holding the base64 image.
            string base64 = (string)Post("api/TravelAPI/GetBarcode", "{\"content\":\"PNR AB12CD\"}");
            // The decoded bytes are read back with ZXing. Decode returns null when no code is
            // found, which fails the test with an exception rather than an assertion.
            using (var bitmap = new Bitmap(new MemoryStream(Convert.FromBase64String(base64))))
                Assert.Equal("PNR AB12CD", new BarcodeReader().Decode(bitmap).Text);
        }

        [Fact]
        public void QrCodeWithNoContentIsLoggedAndAnsweredWithTheError()
        {
            // An empty object carries no content, so the route answers with the error text instead
            // of an image.
            Assert.Equal("Error generating QR code", (string)Post("api/TravelAPI/GetQrCode", "{}"));
            // Any number of matching log rows passes, since the query doesn't narrow them to this
            // call.
            Assert.True(Db.Query("SELECT Id FROM ErrorLog WHERE Method = 'Payment' AND Summary = 'GetQrCode'").Rows.Count > 0);
        }
    }
}
