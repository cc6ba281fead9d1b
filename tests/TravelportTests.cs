/*
 * Exercises the site's flight routes in process through Site.InProcess and checks both the JSON
 * answers and the rows the routes write, by reading the tables directly. Most tests begin with
 * Search or with rows they insert themselves, pass the enquiry number and flight keys from Flights
 * on to later routes, and then read the tables. Answer fails the test on any error status, with
 * the body as the message, so the rows are read only after a call has succeeded. Routes that
 * record in the background are polled until their rows appear.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Insurance.Tests
{
    /// <summary>
    /// Travelport routes (Air's and TravelAPI's) through the Travelport stand-in, on enquiries the tests start.
    /// </summary>
    public class TravelportTests
    {
        static string Answer(HttpResponseMessage response)
        {
            // A response with no content gives a null body rather than an exception, and the
            // assertion then fails with no message.
            string body = response.Content?.ReadAsStringAsync().Result;
            // The body is the failure message, so an error answer shows the site's error details
            // in the test output.
            Assert.True(response.IsSuccessStatusCode, body);
            return body;
        }

        // A complex parameter of a GET route without [FromUri] is read from the body.
        static string Get(string path, string json = null) => Answer(Site.InProcess.SendAsync(new HttpRequestMessage(HttpMethod.Get, path)
        {
            Content = json == null ? null : new StringContent(json, Encoding.UTF8, "application/json"),
        }).Result);

        /// <summary>
        /// A null body is sent as the JSON text null. The multicity test relies on this, because
        /// that route reads its enquiry from the query string.
        /// </summary>
        static string Post(string path, object body) => Answer(Site.InProcess.PostJson(path, JsonConvert.SerializeObject(body)));

        /// <summary>
        /// A null endDate makes a one-way search and a date makes a round trip. A null enquiryNo
        /// lets the route answer with an enquiry number of its own. Passenger counts go as strings,
        /// and an empty carrier list leaves the carrier choice to the route.
        /// </summary>
        static object Enquiry(string enquiryNo, string endDate, int adults, int children, int infants, params string[] carriers) => new
        {
            EnquiryNo = enquiryNo, UserId = "tp@" + Db.Tag, DepartureStation = "DEL", ArrivalStation = "BOM", BeginDate = "2027-03-10", EndDate = endDate,
            PaxAdultCount = adults.ToString(), PaxChildCount = children.ToString(), PaxInfantCount = infants.ToString(),
            CarrierCodes = carriers, FareTypes = new string[0], ProductClasses = new string[0], FareClasses = new string[0],
        };

        /// <summary>
        /// The rows are copied into an array so that callers can index them and enumerate them more
        /// than once.
        /// </summary>
        static DataRow[] Rows(string sql, params object[] values) => Db.Query(sql, values).Rows.Cast<DataRow>().ToArray();

        // A one-way low fare search for 2 adults, 1 child and 1 infant on AI and UK (LowFarePricePoint); its enquiry
        // number.
        static string Search() =>
            JsonConvert.DeserializeObject<string>(Post("api/TravelAPI/LowFarePricePoint?UID=U" + Db.Tag, Enquiry(null, null, 2, 1, 1, "AI", "UK")));

        /// <summary>
        /// Ordering by Id keeps the flights in the order they were recorded, so flights[0] of a
        /// Search is the AI flight and flights[1] is the UK flight.
        /// </summary>
        static string[] Flights(string enquiryNo) => Rows("SELECT ORGNLFlightKey FROM FlightEnquiryDetail WHERE EnquiryNo = @p0 ORDER BY Id", enquiryNo).Select(r => (string)r[0]).ToArray();

        /// <summary>
        /// Every sell key is marked with provider TP, whether one flight is passed or several.
        /// </summary>
        static object SellKeys(params string[] flights) => flights.Select(f => new { ORGNLFlightKey = f, Provider = "TP" }).ToArray();

        // GetAirports: the site's airports; one the operator adds is listed and found by its city, in any case.
        [Fact]
        public void AirportsAreTheSitesAirportsFoundByTheirCity()
        {
            string code = "Q" + Db.Tag, city = "Qcity" + Db.Tag;
            // The same city fills both City and Name, because @p1 appears twice in the statement.
            Db.Execute("INSERT INTO Airport (Code, City, Name) VALUES (@p0, @p1, @p1)", code, city);
            // GetAirports answers an object with one property per airport code, and the city is
            // its value.
            Assert.Equal(city, (string)JObject.Parse(Get("api/Air/GetAirports"))[code]);
            // The city is sent in lower case and the answer must hold only the new airport, so the
            // filter ignores case and matches no other airport.
            Assert.Equal(new[] { code }, JObject.Parse(Get("api/Air/GetAirports?City=" + city.ToLower())).Properties().Select(p => p.Name));
        }

        [Fact]
        public void AvailabilityGivesAFlightOfEachCarrierOnEachLegAsked()
        {
            // GetFlights takes the enquiry as a JSON body: one adult, one infant and both
            // carriers, one way.
            var oneWay = JObject.Parse(Post("api/TravelAPI/GetFlights", Enquiry(null, null, 1, 0, 1, "AI", "UK")));
            // Only the date part of DepartureTime is compared, so the departure hour does not
            // matter.
            Assert.Equal(new[] { "AI DEL-BOM 2027-03-10", "UK DEL-BOM 2027-03-10" }, oneWay["AirSegmentList"]
                .Select(s => s["Carrier"] + " " + s["Origin"] + "-" + s["Destination"] + " " + ((DateTime)s["DepartureTime"]).ToString("yyyy-MM-dd")));
            // Air/Availability reads its enquiry from the query string. The empty carrier list
            // adds no CarrierCodes pair, and the answer then holds AI flights only.
            var roundTrip = JObject.Parse(Get("api/Air/Availability?" + Site.Query(Enquiry("A" + Db.Tag, "2027-03-12", 1, 0, 0))));
            // Group 0 is the outbound leg and Group 1 is the return leg.
            Assert.Equal(new[] { "AI DEL-BOM 0", "AI BOM-DEL 1" }, roundTrip["AirSegmentList"].Select(s => s["Carrier"] + " " + s["Origin"] + "-" + s["Destination"] + " " + s["Group"]));
            // Each segment's first FlightDetailsRef key must equal the key of the
            // FlightDetailsList entry at the same position.
            Assert.Equal(roundTrip["AirSegmentList"].Select(s => (string)s["FlightDetailsRef"][0]["Key"]), roundTrip["FlightDetailsList"].Select(d => (string)d["Key"]));
        }

        [Fact]
        public void GetFlightsWithMoreInfantsThanAdultsAnswersNull()
        {
            // Two infants with one adult is refused by a success status whose body is the JSON
            // null, not by an error status.
            Assert.Equal("null", Post("api/TravelAPI/GetFlights", Enquiry(null, null, 1, 0, 2, "AI")));
        }

        [Fact]
        public void LowFareSearchRecordsTheFlightsWithFaresForThePassengers()
        {
            string enquiryNo = Search();
            var flights = Rows("SELECT Id, MarketingCarrier, Sector, Departure_Date, Provider, ProviderUsername, ORGNJourneyKey FROM FlightEnquiryDetail WHERE EnquiryNo = @p0 ORDER BY Id", enquiryNo);
            // Both carriers are recorded as separate flights on the same sector and date, with TP
            // as the provider.
            Assert.Equal(new[] { "AI DEL:BOM 3/10/2027 TP", "UK DEL:BOM 3/10/2027 TP" }, flights.Select(f => f[1] + " " + f[2] + " " + f[3] + " " + f[4]));
            // The UID from the query string is stored as the provider username.
            Assert.Equal("U" + Db.Tag, flights[0]["ProviderUsername"]);
            // Each flight gets its own journey key.
            Assert.NotEqual(flights[0]["ORGNJourneyKey"], flights[1]["ORGNJourneyKey"]);
            var fares = Rows("SELECT PaxType, FarePrice FROM FlightEnquiryFare WHERE FlightEnquiryDetailId = @p0 ORDER BY PaxType", flights[0]["Id"]);
            decimal adult = (decimal)fares[0]["FarePrice"];
            Assert.Equal(new[] { "ADT", "CHD", "INF" }, fares.Select(f => (string)f[0]));
            // The child fare is three quarters of the adult fare, rounded down, and the infant
            // fare is a tenth of it. For an adult fare of 4999 that gives 3749 and 499.9.
            Assert.Equal(new[] { adult, Math.Floor(adult * 3 / 4), adult / 10 }, fares.Select(f => (decimal)f[1]));
            // Fare option 1 records each passenger type's count in FareId order: 2 adults, 1 child
            // and 1 infant.
            Assert.Equal(new[] { 2, 1, 1 }, Rows("SELECT PaxCount FROM FlightJourneyFare WHERE EnquiryNo = @p0 AND FareOption = '1' ORDER BY FareId LIMIT 3", enquiryNo).Select(r => Convert.ToInt32(r[0])));

            // Air's LowFarePricePoint: the same search for the enquiry and UID given, a round trip.
            Get("api/Air/LowFarePricePoint?UID=A" + Db.Tag + "&" + Site.Query(Enquiry("ALFP-" + Db.Tag, "2027-03-12", 1, 0, 0, "UK")));
            // MarriageGrp splits the round trip into 0 for outbound and 1 for return, under the
            // UID the route was given.
            Assert.Equal(new[] { "DEL:BOM 0", "BOM:DEL 1" }, Rows("SELECT Sector, MarriageGrp FROM FlightEnquiryDetail WHERE EnquiryNo = @p0 AND ProviderUsername = @p1 ORDER BY Id", "ALFP-" + Db.Tag, "A" + Db.Tag)
                .Select(r => r[0] + " " + r[1]));
        }

        [Fact]
        public void LowFarePriceSolutionRecordsTheFlightsInTheBackground()
        {
            // The TravelAPI route takes no UID, so its flights are recorded with an empty provider
            // username, which gives "AI/" below.
            Post("api/TravelAPI/LowFarePriceSolution", Enquiry("TLFS-" + Db.Tag, null, 1, 0, 0, "AI"));
            Post("api/Air/LowFarePriceSolution?UID=A" + Db.Tag, Enquiry("ALFS-" + Db.Tag, null, 1, 0, 0, "UK"));
            // These routes answer before the rows are written. The helper polls for about 10
            // seconds, 100 tries of 100 ms each, and then reads whatever has been recorded. An
            // empty string means nothing arrived.
            string Recorded(string enquiryNo)
            {
                for (int i = 0; i < 100 && Flights(enquiryNo).Length == 0; i++)
                    Thread.Sleep(100);
                return string.Join(",", Rows("SELECT MarketingCarrier, ProviderUsername FROM FlightEnquiryDetail WHERE EnquiryNo = @p0", enquiryNo).Select(r => r[0] + "/" + r[1]));
            }
            Assert.Equal("AI/", Recorded("TLFS-" + Db.Tag));
            Assert.Equal("UK/A" + Db.Tag, Recorded("ALFS-" + Db.Tag));
        }

        // GetAvailableFlights for a user with a Travelport login: the low fare search ends the user's pending search
        // (the first call to the stand-in may take seconds), and GetFlightsWithRT1 shows its flights.
        [Fact]
        public void GetAvailableFlightsOfATravelportUserShowsItsFlightsInGetFlightsWithRT1()
        {
            string user = "tpsearch@" + Db.Tag, uid = "TP" + Db.Tag;
            // The credentials row gives the user a login for provider TP with the UID as both user
            // code and username.
            Db.Execute("INSERT INTO UserProviderCredentials (Provider, AirlineCode, ProviderUserCode, ProviderUsername, Password) VALUES ('TP', '', @p0, @p0, 'pw')", uid);
            // UserProviders.ProviderUsername stores the credentials row's Id, found here through
            // its username, and so links the user to that login.
            Db.Execute("INSERT INTO UserProviders (UserId, ProviderUsername) SELECT @p0, c.Id FROM UserProviderCredentials c WHERE c.ProviderUsername = @p1", user, uid);
            var request = JObject.FromObject(Enquiry(null, null, 1, 0, 0, "AI", "UK"));
            request["UserId"] = user;
            string enquiryNo = JsonConvert.DeserializeObject<string>(Post("api/TravelAPI/GetAvailableFlights", request));
            JObject list = null;
            // Polls every 100 ms for up to 600 tries, about 60 seconds, until RetryHit is false.
            // The sleep sits in the loop's step clause, so it runs after every call.
            for (int i = 0; i < 600 && (list == null || (bool)list["RetryHit"]); i++, Thread.Sleep(100))
                list = JObject.Parse(Get("api/TravelAPI/GetFlightsWithRT1/" + enquiryNo));
            Assert.False((bool)list["RetryHit"]);
            // GetFlightsWithRT1 reads the flights before the pending searches: the answer after the one that found none
            // pending has them all.
            list = JObject.Parse(Get("api/TravelAPI/GetFlightsWithRT1/" + enquiryNo));
            // The JSONPath collects every journey under oneway at any depth. The names are sorted,
            // so the order of the availabilities does not matter.
            Assert.Equal(new[] { "AI DEL-BOM", "UK DEL-BOM" }, list.SelectTokens("$.oneway..availabilities[*].journey")
                .Select(j => j["flights"][0]["AirLineCode"] + " " + j["Sector"]).OrderBy(j => j));
        }

        [Fact]
        public void MulticityLowFareSearchRecordsEachLegOfTheStoredEnquiry()
        {
            string enquiryNo = "AMC-" + Db.Tag;
            // A multicity enquiry is stored as one EnquiryRequest row per leg, with both rows
            // under the same enquiry number.
            foreach (var leg in new[] { new[] { "DEL", "BOM", "2027-04-01" }, new[] { "BOM", "BLR", "2027-04-03" } })
                Db.Execute("INSERT INTO EnquiryRequest (EnquiryNo, UserId, TripType, DepartureStation, ArrivalStation, BeginDate, PaxAdultCount, PaxChildCount, PaxInfantCount) VALUES (@p0, @p1, 'Multicity', @p2, @p3, @p4, 1, 0, 0)",
                    enquiryNo, "mc@" + Db.Tag, leg[0], leg[1], leg[2]);
            // The INSERT ... SELECT adds a UK carrier code for each leg row, so both legs get UK.
            Db.Execute("INSERT INTO EnquiryRequestList (EnquiryRequestId, EnquiryNo, Type, Value) SELECT q.Id, q.EnquiryNo, 'CarrierCode', 'UK' FROM EnquiryRequest q WHERE q.EnquiryNo = @p0", enquiryNo);
            // Only the enquiry number is given; the legs, passengers and carriers come from the
            // stored rows.
            Post("api/Air/LowFarePriceSolution?EnquiryNo=" + enquiryNo, null);
            // Waits until both legs are recorded, for up to about 10 seconds.
            for (int i = 0; i < 100 && Flights(enquiryNo).Length < 2; i++)
                Thread.Sleep(100);
            // Legs are numbered 0 and 1 in MarriageGrp in the order they were stored, and the
            // enquiry's UserId becomes the provider username.
            Assert.Equal(new[] { "UK DEL:BOM 4/1/2027 0 mc@" + Db.Tag, "UK BOM:BLR 4/3/2027 1 mc@" + Db.Tag },
                Rows("SELECT MarketingCarrier, Sector, Departure_Date, MarriageGrp, ProviderUsername FROM FlightEnquiryDetail WHERE EnquiryNo = @p0 ORDER BY Id", enquiryNo)
                    .Select(r => string.Join(" ", r.ItemArray)));
        }

        [Fact]
        public void AirPriceRecordsThePriceOfTheFlightsPickedForTheEnquirysPassengers()
        {
            string enquiryNo = Search();
            string[] flights = Flights(enquiryNo);
            // Prices only the AI flight, for the searched passengers: 2 adults, 1 child and 1
            // infant.
            Post("api/TravelAPI/AirPrice", new { EnquiryNo = enquiryNo, SellKeys = SellKeys(flights[0]) });
            var searched = Rows("SELECT f.PaxType, f.FarePrice, f.Tax FROM FlightEnquiryFare f JOIN FlightEnquiryDetail d ON d.Id = f.FlightEnquiryDetailId WHERE d.EnquiryNo = @p0 AND d.ORGNLFlightKey = @p1 ORDER BY f.PaxType", enquiryNo, flights[0]);
            var priced = Rows("SELECT PaxType, Fare, Tax FROM GalileoAirPriceResponse WHERE EnquiryNo = @p0 ORDER BY PaxType", enquiryNo);
            // The priced child type is CNN, while the search stored CHD.
            Assert.Equal(new[] { "ADT", "CNN", "INF" }, priced.Select(p => (string)p[0]));
            // Each passenger type's fare and tax must equal what the search recorded, compared in
            // PaxType order on both sides.
            Assert.Equal(searched.Select(s => s[1] + " " + s[2]), priced.Select(p => p[1] + " " + p[2]));
            // Adults count twice and the child and infant once each. For example, ADT 3000+500,
            // CNN 2250+500 and INF 300+0 give 7000+2750+300 = 10050.
            decimal total = 2 * ((decimal)priced[0][1] + (decimal)priced[0][2]) + (decimal)priced[1][1] + (decimal)priced[1][2] + (decimal)priced[2][1] + (decimal)priced[2][2];
            // The total is stored as INR followed by the whole part of the sum, with the fraction
            // cut off by the int cast.
            Assert.Equal("INR" + (int)total, Rows("SELECT TotalPrice FROM GalileoAirPricingSolution WHERE EnquiryNo = @p0", enquiryNo).Single()[0]);
            // Both adults share one pricing info row, while the child and infant get one row each.
            Assert.Equal(new[] { "ADT,ADT", "CNN", "INF" }, Rows("SELECT PassengerTypes FROM GalileoAirPricingInfo WHERE EnquiryNo = @p0 ORDER BY Id", enquiryNo).Select(r => (string)r[0]));

            // AirPrice: pricing both flights replaces the enquiry's sell keys and prices each of them.
            Post("api/Air/AirPrice", new { EnquiryNo = enquiryNo, SellKeys = SellKeys(flights) });
            // Each AirPrice call writes one request row, so the two calls leave two.
            Assert.Equal(2, Rows("SELECT 1 FROM GalileoAirPriceRequest WHERE EnquiryNo = @p0", enquiryNo).Length);
            // The first call wrote 3 response rows, one per passenger type. The second prices two
            // flights, which adds 6.
            Assert.Equal(3 + 6, Rows("SELECT 1 FROM GalileoAirPriceResponse WHERE EnquiryNo = @p0", enquiryNo).Length);
        }

        // AirPrice on a 9W and an AI flight, where only 9W has a rule of the pricing login (a commission of 100, GST 18 % on
        // it, TDS 5 % on the rest): the AI fare is saved with no commission, GST or TDS.
        [Fact]
        public void AirPriceChargesOnlyTheFaresThatARuleMatches()
        {
            Db.Execute("INSERT INTO UserAirlineCommission (UserId, airlinecode, trip, commissiontype, basic, com_flat, Discount, stax_per, tds_per) " +
                "VALUES ('pricing.user@agency.example', '9W', 'D', 'Basic', 0, 100, 0, 18, 5)");
            // REPLACE INTO overwrites any settings row already stored for that user, so both GST
            // and TDS are switched on.
            Db.Execute("REPLACE INTO UserSettings (UserId, GstonCommApply, TdsApply) VALUES ('pricing.user@agency.example', 1, 1)");
            // One adult on 9W and AI, so each flight gives one response row.
            string enquiryNo = JsonConvert.DeserializeObject<string>(Post("api/TravelAPI/LowFarePricePoint?UID=U" + Db.Tag, Enquiry(null, null, 1, 0, 0, "9W", "AI")));
            Post("api/TravelAPI/AirPrice", new { EnquiryNo = enquiryNo, SellKeys = SellKeys(Flights(enquiryNo)) });
            // The rows follow recording order, 9W then AI. TDS is 5 % of the commission less its
            // GST: (100 − 18) × 5 % = 4.10.
            Assert.Equal(new[] { "100.00 18.00 4.10", "0.00 0.00 0.00" },
                Rows("SELECT CommAmount, GSTOnCom, TDS FROM GalileoAirPriceResponse WHERE EnquiryNo = @p0 ORDER BY Id", enquiryNo).Select(r => string.Join(" ", r.ItemArray)));
        }

        // AirPrice where the culture puts the day first reads the flight's stored date (month first) as it was written.
        [Fact]
        public void AirPriceReadsTheStoredDateWhateverTheCulture()
        {
            string enquiryNo = Search();
            CultureInfo culture = CultureInfo.CurrentCulture;
            // Under en-GB a month-first date such as 3/10/2027 would read as 3 October instead of
            // 10 March.
            CultureInfo.CurrentCulture = new CultureInfo("en-GB");
            try
            {
                Post("api/TravelAPI/AirPrice", new { EnquiryNo = enquiryNo, SellKeys = SellKeys(Flights(enquiryNo)[0]) });
            }
            finally
            {
                // The culture is restored in finally so that later tests, which run one at a time,
                // do not inherit en-GB.
                CultureInfo.CurrentCulture = culture;
            }
            // The stored departure must still be 10 March, in ISO form, which it would not be had
            // the date been read day first.
            Assert.StartsWith("2027-03-10T", (string)Rows("SELECT DepartureTime FROM GalileoAirPriceSegment WHERE EnquiryNo = @p0", enquiryNo).Single()[0]);
        }

        // AirBook books the flights picked for the names sent under a record locator derived from them, which
        // GetBooking retrieves; a reservation of no flight (for AirBook a journey number is no flight's key) is
        // refused.
        [Fact]
        public void AirBookBooksTheFlightsAndNamesUnderARecordLocatorThatGetBookingRetrieves()
        {
            string enquiryNo = Search();
            string[] flights = Flights(enquiryNo);
            // Each booking is one adult, surnamed Rao, on one flight.
            object Booking(string name, string flight) => new { EnquiryNo = enquiryNo, SellKeys = SellKeys(flight), Names = new[] { new { FirstName = name, LastName = "Rao", PaxType = "ADT" } } };
            string pnr = JsonConvert.DeserializeObject<string>(Post("api/TravelAPI/AirBook", Booking("Asha", flights[0])));
            // A record locator is six hexadecimal digits in upper case.
            Assert.Matches("^[0-9A-F]{6}$", pnr);
            // The same name and flight through the Air route give the same locator, which shows
            // the locator is derived from them.
            Assert.Equal(pnr, JsonConvert.DeserializeObject<string>(Post("api/Air/AirBook", Booking("Asha", flights[0]))));
            // A different name on the other flight gives a different locator.
            string other = JsonConvert.DeserializeObject<string>(Post("api/Air/AirBook", Booking("Ravi", flights[1])));
            Assert.NotEqual(pnr, other);
            // GetBooking is a GET whose enquiry number and locator are read from a JSON body, sent
            // through Get's second parameter.
            var record = JObject.Parse(Get("api/Air/GetBooking", JsonConvert.SerializeObject(new { EnquiryNo = enquiryNo, PNR = other })))["UniversalRecord"];
            Assert.Equal(new[] { "Ravi Rao" }, record["BookingTraveler"].Select(t => t["BookingTravelerName"]["First"] + " " + t["BookingTravelerName"]["Last"]));
            Assert.Equal(new[] { "UK DEL-BOM" }, record["AirReservation"][0]["AirSegment"].Select(s => s["Carrier"] + " " + s["Origin"] + "-" + s["Destination"]));
            // PostJson is called directly because Answer would fail the test on the error status
            // that is expected here.
            Assert.False(Site.InProcess.PostJson("api/Air/AirBook", JsonConvert.SerializeObject(Booking("Asha", "1"))).IsSuccessStatusCode);
        }

        [Fact]
        public void SeatMapHasRowsOfSeatsForEachSegmentAsked()
        {
            string enquiryNo = Search();
            // Key is quoted in backticks because it is a reserved word in MySQL. The aliases name
            // the columns the way SeatMap reads them.
            var seats = Rows("SELECT ORGNLFlightKey AS `Key`, FlightIdentification AS FlightNumber, DepartureLocation AS Origin FROM FlightEnquiryDetail WHERE EnquiryNo = @p0 ORDER BY Id", enquiryNo)
                .Select(r => new { Key = (string)r[0], FlightNumber = (string)r[1], Origin = (string)r[2] }).ToArray();
            var map = JObject.Parse(Post("api/Air/SeatMap?EnquiryNo=" + enquiryNo, new { seats }));
            // The map answers one AirSegment and one Rows entry per key sent, in the same order.
            Assert.Equal(seats.Select(s => s.Key), map["AirSegment"].Select(s => (string)s["Key"]));
            Assert.Equal(seats.Select(s => s.Key), map["Rows"].Select(r => (string)r["SegmentRef"]));
            // Row[11] is the twelfth row, whose seats are A, C, D and F.
            Assert.Equal(new[] { "12-A", "12-C", "12-D", "12-F" }, map["Rows"][0]["Row"][11]["Facility"].Select(f => (string)f["SeatCode"]));
        }

        // SSRAvailability on the flight GetItineraryPrice priced: its SSRs priced from its adult fare (Details.cs: a
        // veg meal 4 %, 5 kg of bags 15 %), recorded where the details' meal and baggage readers read them
        // (GetItineraryDetailsClosed asks and shows them); a segment of no flight is refused.
        [Fact]
        public void SsrAvailabilityOffersThePricedFlightsSsrsPricedFromItsFare()
        {
            string enquiryNo = Search();
            // For each AI flight this reads its journey number, its lowest FareId, its flight
            // number and its lowest adult fare. The first such flight is then used.
            DataRow flight = Rows("SELECT f.JourneyNo, MIN(j.FareId), f.FlightIdentification, (SELECT MIN(r.FarePrice) FROM FlightEnquiryFare r WHERE r.FlightEnquiryDetailId = f.Id AND r.PaxType = 'ADT') " +
                "FROM FlightEnquiryDetail f JOIN FlightJourneyFare j ON j.JourneyNo = f.JourneyNo WHERE f.EnquiryNo = @p0 AND f.AirLineCode = 'AI' GROUP BY f.Id", enquiryNo)[0];
            // Adds one meal SSR and one baggage SSR for AI under provider TP, which the priced
            // flight can offer.
            Db.Execute("INSERT INTO SSRTypes (Type, Code, Provider, AirlineCode) VALUES ('Meals', 'VGML', 'TP', 'AI'), ('Baggage', 'XB05', 'TP', 'AI')");
            // The journey number and fare id serve as the flight and fare keys of the sell key.
            var keys = new { EnquiryNo = enquiryNo, SellKeys = new[] { new { ORGNLFlightKey = flight[0].ToString(), ORGNLFareKey = flight[1].ToString() } } };
            Post("api/TravelAPI/GetItineraryPrice", keys);
            // Single requires exactly one details entry, one for the one flight priced.
            var details = JArray.Parse(Post("api/TravelAPI/GetItineraryDetailsClosed", keys)).Single();
            decimal fare = (decimal)flight[3];
            // The meal costs 4 % of the adult fare, rounded to a whole number. For a fare of 4000
            // that is 160, shown as "160.00".
            Assert.Equal($"{flight[2]} {Math.Round(fare * 4 / 100):0.00}", details["meals"].Where(m => (string)m["Code"] == "VGML").Select(m => m["FlightNo"] + " " + m["Price"]).Single());
            // The bag costs 15 % of the fare, so a fare of 4000 gives "600.00". Its weight is
            // reported as "5 kg".
            Assert.Equal($"5 kg {Math.Round(fare * 15 / 100):0.00}", details["Baggage"].Where(b => (string)b["SSRCode"] == "XB05").Select(b => b["Weight"] + " " + b["Value"]).Single());
            // K0 is no recorded flight's key, so SSRAvailability answers an error status.
            Assert.False(Site.InProcess.PostJson("api/Air/SSRAvailability?EnquiryNo=" + enquiryNo,
                JsonConvert.SerializeObject(new { seats = new[] { new { Key = "K0", FlightNumber = "0", Origin = "DEL" } } })).IsSuccessStatusCode);
        }
    }
}
