/*
 * Integration tests drive the in-process site's flight-search routes over HTTP and check the
 * answers against rows read through Db. Helpers create a user with supplier logins and fare types,
 * post a search, and poll AirlineRetryHitsIDWise until every supplier search has an end time. The
 * results are then read back through the GET routes. The one-way and return searches run lazily
 * and are shared by the tests that read them, so those tests depend only on the search having
 * finished, not on test order. Db.Tag is appended to inserted keys and is stripped again before
 * names are compared.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Insurance.Tests
{
    /// <summary>
    /// Searches (GetAvailableFlights, GetMultiCityAvailableFlights, RebookFlight) and their results, through the
    /// supplier stand-ins: each offers two flights per carrier on the asked sector and date, with fares for the
    /// passenger types asked (a child three quarters of the adult fare, an infant 1250).
    /// </summary>
    public class SearchTests
    {
        // A user with the suppliers' logins ({provider, airline}) and the Regular fare (class R) of SpiceJet and IndiGo.
        static string User(string name, params string[][] logins)
        {
            // Appending Db.Tag to the user id gives each tag its own user and rows, even when
            // tests reuse the same name.
            string user = name + Db.Tag + "@agency.example";
            foreach (string[] login in logins)
            {
                // The provider user code joins provider, airline and user name. For example, {"",
                // "SG"} for user "all" gives "SGall" plus the tag, which is the LoginID that
                // GetAvailableFlightsStartsTheSearchOfEveryEntitledSupplier expects once the tag
                // is stripped.
                string uid = login[0] + login[1] + name + Db.Tag;
                Db.Execute("INSERT INTO UserProviderCredentials (Provider, AirlineCode, ProviderUserCode, ProviderUsername, Password) " +
                    "VALUES (@p0, @p1, @p2, @p2, 'pw')", login[0], login[1], uid);
                // Links the user to the credential just inserted by finding its Id through the
                // unique code, so this must run after the insert above.
                Db.Execute("INSERT INTO UserProviders (UserId, ProviderUsername) SELECT @p0, c.Id FROM UserProviderCredentials c " +
                    "WHERE c.ProviderUsername = @p1", user, uid);
            }
            // Both fare-type rows are inserted whatever logins were given, so every user asks for
            // the Regular fare on SG and 6E, even users with no login for those carriers.
            Db.Execute("INSERT INTO UserFareType (UserId, Airlinecode, FareType, FareClass, FareName) " +
                "VALUES (@p0, 'SG', 'Regular', 'R', 'Regular'), (@p0, '6E', 'Regular', 'R', 'Regular')", user);
            return user;
        }

        /// <summary>
        /// Each login is {provider, airline}. Carrier logins leave the provider empty and
        /// aggregator logins leave the airline empty, so concatenating both in User yields exactly
        /// one of them.
        /// </summary>
        static readonly string[] SG = { "", "SG" }, IN = { "", "6E" }, QP = { "", "QP" }, IX = { "", "IX" }, AirIQ = { "AirIQ", "" },
            Mystifly = { "Mystifly", "" };

        // DEL to BOM on 10 March 2030 (back on `end`), with no child.
        static JObject Request(string user, string end, string adults, string infants, params string[] carriers) => new JObject
        {
            ["UserId"] = user, ["DepartureStation"] = "DEL", ["ArrivalStation"] = "BOM", ["BeginDate"] = "2030-03-10", ["EndDate"] = end,
            ["PaxAdultCount"] = adults, ["PaxChildCount"] = "0", ["PaxInfantCount"] = infants, ["CarrierCodes"] = new JArray(carriers),
            ["FareTypes"] = new JArray("Regular"), ["ProductClasses"] = new JArray(), ["FareClasses"] = new JArray()
        };

        /// <summary>
        /// Posts the JSON body and unwraps the answer, which the route returns as a JSON-encoded
        /// string: an enquiry number on success, or the refusal message for bad passenger counts.
        /// </summary>
        static string Post(string route, JObject body)
        {
            var response = Site.InProcess.PostJson("api/TravelAPI/" + route, body.ToString());
            // Validation refusals also come back with status 200, so they pass this check and are
            // returned as the string.
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return JsonConvert.DeserializeObject<string>(response.Content.ReadAsStringAsync().Result);
        }

        static JToken Get(string route, string enq)
        {
            // The enquiry number is passed as a path segment, not as a query parameter.
            var response = Site.InProcess.GetAsync("api/TravelAPI/" + route + "/" + enq).Result;
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return JToken.Parse(response.Content.ReadAsStringAsync().Result);
        }

        // GetItineraryPrice on the sell keys {JourneyNo, FareId}.
        static JToken Price(string enq, params string[][] keys)
        {
            // Each key pair becomes {ORGNLFlightKey, ORGNLFareKey}, holding the journey number and
            // one of its fare ids, and the result is the parsed price object.
            var response = Site.InProcess.PostJson("api/TravelAPI/GetItineraryPrice", new JObject
            {
                ["EnquiryNo"] = enq, ["SellKeys"] = new JArray(keys.Select(k => new JObject { ["ORGNLFlightKey"] = k[0], ["ORGNLFareKey"] = k[1] }))
            }.ToString());
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return JToken.Parse(response.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// Takes the farevalue of the taxes entry whose faretype is "Total Fare". First throws when
        /// there is no such entry, which fails the calling test.
        /// </summary>
        static decimal TotalFare(JToken price) => (decimal)price["taxes"].First(t => (string)t["faretype"] == "Total Fare")["farevalue"];

        // Waits (up to a minute) until the query finds rows.
        static System.Data.DataTable Await(string sql, params object[] values)
        {
            // Polls every 500 ms. The check i == 120 stops after 121 queries, about a minute, and
            // then returns the empty table, so the caller's assertions fail instead of the test
            // hanging.
            for (int i = 0; ; i++)
            {
                var rows = Db.Query(sql, values);
                if (rows.Rows.Count > 0 || i == 120) return rows;
                Thread.Sleep(500);
            }
        }

        // A search started with GetAvailableFlights, once its supplier searches have all ended.
        static string Search(JObject request)
        {
            string enq = Post("GetAvailableFlights", request);
            // Any answer other than a digit string, such as a refusal message, fails here before
            // the wait begins.
            Assert.Matches("^[0-9]+$", enq);
            // HAVING SUM(h.EndTime IS NULL) = 0 yields a row only when hit rows exist and none
            // lacks an end time. With no rows yet, the aggregate is NULL, the comparison is not
            // true, and the wait continues.
            Await("SELECT 1 FROM AirlineRetryHitsIDWise h WHERE h.EnquiryNo = @p0 HAVING SUM(h.EndTime IS NULL) = 0", enq);
            return enq;
        }

        // One way for SpiceJet and IndiGo, 2 adults and 1 infant; a return trip sold through Mystifly, 1 adult.
        static readonly Lazy<string> OneWay = new Lazy<string>(() => Search(Request(User("ow", SG, IN), null, "2", "1", "SG", "6E")));
        /// <summary>
        /// Lazy runs each search at most once per test process and shares its enquiry number among
        /// tests. An exception thrown by the factory is cached and rethrown to every later reader.
        /// </summary>
        static readonly Lazy<string> RoundTrip = new Lazy<string>(() => Search(Request(User("rt", Mystifly), "2030-03-15", "1", "0", "UK")));

        /// <summary>
        /// Collects every journey under any availabilities array at any depth, so the same helper
        /// reads both the oneway list and the enquiry detail answer.
        /// </summary>
        static JToken[] Journeys(JToken detail) => detail.SelectTokens("$..availabilities[*].journey").ToArray();

        // Both carriers' flights of the one-way search: DEL-BOM on the day, two each (flight number, stations, date and
        // time), with the fares of 2 adults and 1 infant.
        static void AssertOneWayJourneys(JToken[] journeys)
        {
            // Four journeys means two flights for each of the two carriers asked.
            Assert.Equal(4, journeys.Length);
            Assert.All(journeys, j =>
            {
                Assert.Equal("DEL-BOM", (string)j["Sector"]);
                Assert.StartsWith("2030-03-10 ", (string)j["MinSTD"]);
                var flight = j["flights"][0];
                Assert.Matches("^[0-9]+$", (string)flight["FlightIdentification"]);
                // Rebuilds the route and departure from the first flight's own fields and compares
                // them with the journey's MinSTD from index 11, the time after the date and space.
                // This makes the journey and its first flight agree.
                Assert.Equal("DEL-BOM 3/10/2030 " + ((string)j["MinSTD"]).Substring(11), flight["DepartureLocation"] + "-" + flight["ArrivalLocation"] + " " +
                    flight["Departure_Date"] + " " + flight["DepartureTime"]);
                // No CHD fare is expected because the request asks for no child; only the adult
                // and infant types appear, in that order.
                Assert.Equal(new[] { "ADT", "INF" }, j["flights"][0]["fares"].Select(f => (string)f["PaxType"]));
                var adult = j["flights"][0]["fares"][0];
                // JourneyFare is one adult's fare plus tax, not the total for all passengers.
                Assert.Equal((decimal)adult["FarePrice"] + (decimal)adult["Tax"], (decimal)j["totalFares"][0]["JourneyFare"]);
                // The infant fare is a fixed 1250, independent of the adult fare.
                Assert.Equal(1250m, (decimal)j["flights"][0]["fares"][1]["TotalFare"]);
            });
            // Sorting the carrier codes before comparing makes the check independent of result
            // order.
            Assert.Equal(new[] { "6E", "6E", "SG", "SG" }, journeys.Select(j => (string)j["flights"][0]["AirLineCode"]).OrderBy(c => c));
        }

        [Fact]
        public void GetAvailableFlightsStartsTheSearchOfEveryEntitledSupplier()
        {
            // Carrier code "All" with six logins must start one supplier search per login, and the
            // aggregator login of the Mystifly array also gets a separate hit for the return leg.
            string enq = Search(Request(User("all", SG, IN, QP, IX, AirIQ, Mystifly), "2030-03-15", "1", "0", "All"));
            var ended = Db.Query("SELECT CONCAT(h.AirlineCode, ' ', h.LoginID) AS x FROM AirlineRetryHitsIDWise h WHERE h.EnquiryNo = @p0 " +
                "AND h.EndTime IS NOT NULL ORDER BY 1", enq);
            // After Db.Tag is removed, each entry is the airline code and login id of a finished
            // hit. The entry ending in _RET is the return leg's own hit.
            Assert.Equal(new[] { "6E 6Eall", "AirIQ AirIQall", "IX IXall", "Mystifly Mystiflyall", "Mystifly Mystiflyall_RET", "QP QPall", "SG SGall" },
                ended.Select().Select(r => ((string)r["x"]).Replace(Db.Tag, "")));
            var journeys = Db.Query("SELECT j.Vendor, j.Sector, COUNT(*) AS n FROM FlightJourney j WHERE j.EnquiryNo = @p0 GROUP BY j.Vendor, j.Sector " +
                "ORDER BY j.Vendor, j.Sector", enq);
            // Each vendor appears twice, once per sector. Together with the next check, this means
            // two journeys in every vendor and sector group.
            Assert.Equal(new[] { "AirIQ", "AirIQ", "IX", "IX", "LCCIN", "LCCIN", "LCCSG", "LCCSG", "MYSTIFLY", "MYSTIFLY", "QP", "QP" },
                journeys.Select().Select(r => (string)r["Vendor"]));
            Assert.All(journeys.Select(), r => Assert.Equal(2L, r["n"]));
            Assert.Equal(new[] { "BOM-DEL", "DEL-BOM" }, journeys.Select().Select(r => (string)r["Sector"]).Distinct().OrderBy(s => s));
            // SessionMaster types are IN and SG, while the journey vendors for the same logins are
            // LCCIN and LCCSG.
            Assert.Equal(new[] { "AirIQ", "IN", "IX", "MYSTIFLY", "QP", "SG" },
                Db.Query("SELECT s.Type FROM SessionMaster s WHERE s.EnquiryNo = @p0 ORDER BY s.Type", enq).Select().Select(r => (string)r["Type"]));
        }

        // GetAvailableFlights on SpiceJet for a user whose markup is 2 % of the fare and 50, added to the fare, and
        // whose commission rate is 0: each adult fare is the supplier's with that markup (its tax is 450 and a
        // twentieth of the supplier's fare). The fixed agent's rules, also found for the user's login, give way to the
        // user's own.
        [Fact]
        public void SpicejetFaresTakeTheUsersOwnMarkupOfTheFare()
        {
            // These agent rows carry a flat 900 markup. The assertion below admits only the user's
            // own 2 % and 50, so these rows must not be applied.
            Db.Execute("INSERT INTO UserProviders (UserId, ProviderUsername) VALUES ('agent.user@company.example', 0)");
            Db.Execute("INSERT INTO UserAirlineCommission (UserId, airlinecode, trip, sc_type, sc_flat, markupaddin) VALUES ('agent.user@company.example', 'SG', 'D', 'Basic', 900, 'BASIC')");
            string user = User("mk", SG);
            // sc_basic 2 and sc_flat 50 give the percentage and the fixed part of the markup, and
            // basic 0 is the zero commission rate.
            Db.Execute("INSERT INTO UserAirlineCommission (UserId, airlinecode, trip, sc_type, sc_basic, sc_flat, markupaddin, commissiontype, basic) " +
                "VALUES (@p0, 'SG', 'D', 'Basic', 2, 50, 'BASIC', 'Basic', 0)", user);
            var fares = Db.Query("SELECT r.FarePrice, r.Tax FROM FlightEnquiryDetail f JOIN FlightEnquiryFare r ON r.FlightEnquiryDetailId = f.Id " +
                "WHERE f.EnquiryNo = @p0 AND r.PaxType = 'ADT'", Search(Request(user, null, "1", "0", "SG"))).Select();
            Assert.NotEmpty(fares);
            // Works the supplier fare back out of the tax. For example, a Tax of 650 gives (650 -
            // 450) * 20 = 4000, and 4000 * 1.02 + 50 = 4130 must then be the FarePrice.
            Assert.All(fares, r => Assert.Equal(((decimal)r["Tax"] - 450) * 20 * 1.02m + 50, (decimal)r["FarePrice"]));
        }

        [Theory]
        [InlineData("GetAvailableFlights", "0", "0", "No of Adults can not be zero")]
        [InlineData("GetAvailableFlights", "1", "2", "No of Infants can not be more than No of Adults.")]
        [InlineData("GetMultiCityAvailableFlights", "1", "2", "No of Infants can not be more than No of Adults.")]
        public void SearchesRefuseNoAdultsAndMoreInfantsThanAdults(string route, string adults, string infants, string message)
        {
            // No user rows are inserted for this id, so the refusal is expected from the passenger
            // counts alone.
            var request = Request("pax" + Db.Tag + "@agency.example", null, adults, infants, "SG");
            // Nests a copy of the request in its own requests array, so the same body also serves
            // the multi-city route, which reads its legs from there.
            request["requests"] = new JArray(request.DeepClone());
            Assert.Equal(message, Post(route, request));
        }

        [Fact]
        public void GetFlightsWithRTAnswersGetFlightsWithRT1CompressedEncryptedAndEncoded()
        {
            // This route answers 201 Created rather than 200, so it cannot go through Get.
            var response = Site.InProcess.GetAsync("api/TravelAPI/GetFlightsWithRT/" + OneWay.Value).Result;
            Assert.Equal(HttpStatusCode.Created, response.StatusCode);
            // The body is a JSON string holding base64 of the encrypted, gzip-compressed flight
            // list.
            byte[] data = Convert.FromBase64String(JsonConvert.DeserializeObject<string>(response.Content.ReadAsStringAsync().Result));
            using (Aes aes = Aes.Create())
            {
                aes.Key = Encoding.UTF8.GetBytes("YOUR-16CHAR-KEY!");
                aes.IV = new byte[16];
                // The streams are chained so that reading pulls data through the AES decryptor and
                // then the GZip decompressor, and the result is the plain JSON text.
                var zip = new GZipStream(new CryptoStream(new MemoryStream(data), aes.CreateDecryptor(), CryptoStreamMode.Read), CompressionMode.Decompress);
                // DeepEquals requires the decoded list to match the plain GetFlightsWithRT1 answer
                // for the same enquiry token for token.
                Assert.True(JToken.DeepEquals(Get("GetFlightsWithRT1", OneWay.Value), JToken.Parse(new StreamReader(zip).ReadToEnd())));
            }
        }

        [Fact]
        public void GetFlightsWithRT1AnswersBothCarriersFlightsOnTheSectorAndDay()
        {
            // The coupon code carries Db.Tag, so the assertion below finds this exact row among
            // any others.
            Db.Execute("INSERT INTO AirlineCoupon (AirlineCode, CouponCode, Description) VALUES ('SG', @p0, 'Flat 5% off')", "SG" + Db.Tag);
            var list = Get("GetFlightsWithRT1", OneWay.Value);
            Assert.False((bool)list["RetryHit"]);
            AssertOneWayJourneys(Journeys(list["oneway"]));
            Assert.Empty(list["roundTrips"]);
            Assert.Equal(new[] { "6E", "SG" }, list["minAirlines"].Select(m => (string)m["AirlineCode"]).OrderBy(c => c));
            // Each airline's minimum fare must equal the lowest JourneyFare among that airline's
            // own one-way journeys.
            Assert.All(list["minAirlines"], m => Assert.Equal(Journeys(list["oneway"]).Where(j => (string)j["flights"][0]["AirLineCode"] == (string)m["AirlineCode"])
                .Min(j => (decimal)j["totalFares"][0]["JourneyFare"]), (decimal)m["Fare"]));
            // A one-way search has a single sector, numbered from 1.
            Assert.Equal(new[] { "DEL-BOM 1" }, list["sectors"].Select(s => s["Sector"] + " " + s["SectorIndex"]));
            Assert.Contains(list["coupons"], c => (string)c["CouponCode"] == "SG" + Db.Tag && (string)c["Description"] == "Flat 5% off");
        }

        [Fact]
        public void AJourneyIsPricedWithTheIdsGetFlightsWithRT1Gives()
        {
            var journey = Journeys(Get("GetFlightsWithRT1", OneWay.Value)["oneway"]).First(j => (string)j["flights"][0]["AirLineCode"] == "SG");
            var total = journey["totalFares"][0];
            // The sell key pairs the journey number with the first of its comma-separated FareIds.
            JToken price = Price(OneWay.Value, new[] { (string)journey["JourneyNo"], ((string)total["FareIds"]).Split(',')[0] });
            Assert.Equal("", (string)price["Error"]);
            // The total covers two adults at JourneyFare plus one infant at 1250. For example, a
            // JourneyFare of 5000 gives 2 * 5000 + 1250 = 11250.
            Assert.Equal(2 * (decimal)total["JourneyFare"] + 1250, TotalFare(price));
        }

        [Fact]
        public void GetFlightEnquiryDetailAnswersTheFlightsAndTheirFilters()
        {
            var detail = Get("GetFlightEnquiryDetail", OneWay.Value);
            AssertOneWayJourneys(Journeys(detail));
            // The airline filter's Code values are image paths named by carrier code, not bare
            // codes, so the sorted image paths are compared.
            var airlines = detail[0]["resultFilters"].First(f => (string)f["FilterType"] == "AirLine")["FilterValues"];
            Assert.Equal(new[] { "https://flight.example/Images/6E.png", "https://flight.example/Images/SG.png" },
                airlines.Select(v => (string)v["Code"]).OrderBy(c => c));
        }

        [Fact]
        public void GetFlightEnquiryDetailOldAnswersTheFlightsWithTheirFares()
        {
            var journeys = Journeys(Get("GetFlightEnquiryDetailOld", OneWay.Value));
            Assert.Equal(new[] { "6E", "6E", "SG", "SG" }, journeys.Select(j => (string)j["flights"][0]["AirLineCode"]).OrderBy(c => c));
            // This route also returns the adult and infant fares of the two carriers' four
            // journeys.
            Assert.All(journeys, j => Assert.Equal(new[] { "ADT", "INF" }, j["flights"][0]["fares"].Select(f => (string)f["PaxType"])));
        }

        [Fact]
        public void GetFlightEnquiryRoundTripDetailPairsTheWaysOutAndBackSoldTogether()
        {
            var trips = Get("GetFlightEnquiryRoundTripDetail", RoundTrip.Value);
            // Two return trips are expected, each pairing one way out with one way back.
            Assert.Equal(2, trips.Count());
            Assert.All(trips, t =>
            {
                // Ordering both journeys' flights by departure puts the onward leg first, then the
                // return leg.
                var times = Db.Query("SELECT f.DepartureLocation, f.Departure_Date, f.FareBasis FROM FlightEnquiryDetail f WHERE f.JourneyNo IN (@p0, @p1) " +
                    "ORDER BY f.DepFullDT", (string)t["onwardJourney"]["JourneyNo"], (string)t["returnJourney"]["JourneyNo"]).Select();
                Assert.Equal(new[] { "DEL 3/10/2030", "BOM 3/15/2030" }, times.Select(r => r[0] + " " + r[1]));
                // Both legs carry the trip's fare basis, which is how the pairing is checked.
                Assert.All(times, r => Assert.Equal((string)t["FareBasisCode"], r[2]));
                Assert.Equal("UK", (string)t["returnJourney"]["flights"][0]["AirLineCode"]);
            });
        }

        [Fact]
        public void GetFlightFareGroupingGroupsTheJourneysByAirlineAndFare()
        {
            var groups = Get("GetFlightFareGrouping", OneWay.Value)["flightGroups"];
            Assert.Equal(new[] { "6E", "SG" }, groups.Select(g => (string)g["AirLineCode"]).Distinct().OrderBy(c => c));
            Assert.All(groups, g =>
            {
                Assert.Equal("DEL-BOM", (string)g["Sector"]);
                // Every journey in a group has the group's JourneyFare.
                Assert.All(g["journeys"], j => Assert.Equal((decimal)g["JourneyFare"], (decimal)j["totalFares"][0]["JourneyFare"]));
            });
            // Taken together, the groups hold all four journeys of the search.
            Assert.Equal(4, groups.Sum(g => g["journeys"].Count()));
        }

        [Fact]
        public void GetFlightFareGroupingListsInAGroupTheJourneysOfItsSectorsOnly()
        {
            // A return whose airline has one fare both ways: one DEL-BOM and one BOM-DEL flight for one adult at 4500.
            string enq = "FG" + Db.Tag;
            // The enquiry is built directly in the database instead of through a search, so every
            // fare is exactly known.
            Db.Execute("INSERT INTO EnquiryRequest (EnquiryNo, TripType, DepartureStation, ArrivalStation, PaxAdultCount, PaxChildCount, " +
                "PaxInfantCount) VALUES (@p0, 'Return', 'DEL', 'BOM', 1, 0, 0)", enq);
            foreach (string[] leg in new[] { new[] { "DEL", "BOM", "2030-03-10" }, new[] { "BOM", "DEL", "2030-03-15" } })
            {
                // pSaveFlightJourney answers the new journey number in its first cell, so each leg
                // gets a journey of its own.
                string jno = Db.Query("CALL pSaveFlightJourney(@p0)", enq).Rows[0][0].ToString();
                Db.Execute("INSERT INTO FlightEnquiryDetail (JourneyNo, EnquiryNo, OrgDestFrom, OrgDestTo, DepartureLocation, ArrivalLocation, DepFullDT, " +
                    "ArrFullDT, FlightIdentification, AirLineCode, Provider) VALUES (@p0, @p1, @p2, @p3, @p2, @p3, @p4, @p4 + INTERVAL 2 HOUR, '101', 'SG', " +
                    "'LCCSG')", jno, enq, leg[0], leg[1], leg[2] + " 06:00");
                Db.Execute("INSERT INTO FlightEnquiryFare (FlightEnquiryDetailId, JourneyNo, EnquiryNo, FareID, PaxType, FarePrice, Tax, TotalFare) " +
                    "SELECT f.Id, @p0, @p1, '1', 'ADT', 4000, 500, 4500 FROM FlightEnquiryDetail f WHERE f.JourneyNo = @p0", jno, enq);
                // Called once per leg, after that leg's fare row exists.
                Db.Execute("CALL pUpdateFlightJourneyFare(@p0, 'LCCSG', @p1)", enq, jno);
            }
            var groups = Get("GetFlightFareGrouping", enq)["flightGroups"];
            // Both legs share airline SG and fare 4500, so they form one group whose Sector joins
            // both sectors and whose JourneyCount is 2. A group that mixed in other sectors would
            // not match.
            Assert.Equal(new[] { "SG DEL-BOM,BOM-DEL 4500.00 2" }, groups.Select(g => g["AirLineCode"] + " " + g["Sector"] + " " + g["JourneyFare"] + " " + g["JourneyCount"]));
            // The group lists the journeys out, then back.
            Assert.Equal(new[] { "DEL-BOM", "BOM-DEL" }, groups[0]["journeys"].Select(j => (string)j["Sector"]));
        }

        [Fact]
        public void GetEnquiryDetailsAnswersTheJourneysWithTheFaresOfEachPassengerType()
        {
            var journeys = Get("GetEnquiryDetails", OneWay.Value)["Journeys"];
            Assert.Equal(new[] { "6E", "6E", "SG", "SG" }, journeys.Select(j => (string)j["flights"][0]["AirLineCode"]).OrderBy(c => c));
            Assert.All(journeys, j =>
            {
                Assert.Equal("DEL 3/10/2030", (string)j["flights"][0]["DepartureLocation"] + " " + (string)j["flights"][0]["Departure_Date"]);
                var fares = j["totalFares"][0]["Jfares"];
                // PaxCount is the number of passengers a fare covers: 2 adults and 1 infant in the
                // shared one-way search.
                Assert.Equal(new[] { "ADT 2", "INF 1" }, fares.Select(f => (string)f["PaxType"] + " " + (string)f["PaxCount"]));
                // JourneyFare equals the adult TotalFare, the fare of one passenger.
                Assert.Equal((decimal)fares[0]["TotalFare"], (decimal)j["totalFares"][0]["JourneyFare"]);
            });
        }

        [Fact]
        public void GetMultiCityAvailableFlightsSearchesEachLegOfTheAskedCarriersAndTheirJourneysPrice()
        {
            var leg = Request(User("mc", SG, QP), null, "1", "0", "SG", "QP");
            // The second leg is a deep copy, so editing it leaves the first leg as DEL-BOM.
            var legs = new JArray(leg, leg.DeepClone());
            legs[1]["DepartureStation"] = "BOM";
            legs[1]["ArrivalStation"] = "GOI";
            legs[1]["BeginDate"] = "2030-03-12";
            // The passenger counts also go on the outer body; each leg still carries its own copy
            // from Request.
            string enq = Post("GetMultiCityAvailableFlights", new JObject { ["PaxAdultCount"] = "1", ["PaxChildCount"] = "0", ["PaxInfantCount"] = "0", ["requests"] = legs });
            string sql = "SELECT CONCAT(f.AirLineCode, ' ', j.Sector, ' ', j.SectorIndex, ' ', f.Departure_Date) AS x FROM FlightEnquiryDetail f " +
                "JOIN FlightJourney j ON j.JourneyNo = f.JourneyNo WHERE f.EnquiryNo = @p0 AND f.AirLineCode IN ('SG', 'QP') ORDER BY 1";
            // LIMIT 7, 1 fetches the eighth row, so the wait ends once at least 8 flights are
            // stored: two carriers times two legs times two flights.
            Await(sql + " LIMIT 7, 1", enq);
            // Distinct collapses each carrier's two flights per leg. SectorIndex numbers the legs
            // 1 and 2 in request order.
            Assert.Equal(new[] { "QP BOM-GOI 2 3/12/2030", "QP DEL-BOM 1 3/10/2030", "SG BOM-GOI 2 3/12/2030", "SG DEL-BOM 1 3/10/2030" },
                Db.Query(sql, enq).Select().Select(r => (string)r["x"]).Distinct());
            // A journey the QP supplier sells, priced with the ids the results give, costs its fare.
            var qp = Journeys(Get("GetFlightsWithRT1", enq)["oneway"]).First(j => (string)j["flights"][0]["Provider"] == "QP");
            // The sell key pairs the QP journey number with the first of its FareIds, as in the
            // one-way pricing test.
            JToken price = Price(enq, new[] { (string)qp["JourneyNo"], ((string)qp["totalFares"][0]["FareIds"]).Split(',')[0] });
            Assert.Equal("", (string)price["Error"]);
            // With one adult and no infant, the priced total is exactly the JourneyFare.
            Assert.Equal((decimal)qp["totalFares"][0]["JourneyFare"], TotalFare(price));
        }

        [Fact]
        public void RebookFlightCancelsTheOldBookingAndSearchesAgainInANewSession()
        {
            string old = "RB" + Db.Tag;
            // The old enquiry has a booking record locator, and the new search must link back to
            // it.
            Db.Execute("INSERT INTO BookingRecordLocator (EnquiryNo, RecordLocator) VALUES (@p0, 'PNR1')", old);
            var request = Request("rb" + Db.Tag + "@agency.example", null, "1", "0", "SG");
            request["EnquiryNo"] = old;
            request["ServiceCode"] = "SG";
            string enq = Post("RebookFlight", request);
            // The new enquiry's EnquiryRequest row keeps the old enquiry number in OldEnquiryNo.
            Assert.Equal(old, Db.Query("SELECT r.OldEnquiryNo FROM EnquiryRequest r WHERE r.EnquiryNo = @p0", enq).Rows[0][0]);
            // Rows[0] throws when no SG session was opened for the new enquiry, which fails the
            // test.
            string session = (string)Db.Query("SELECT s.Signature FROM SessionMaster s WHERE s.EnquiryNo = @p0 AND s.Type = 'SG'", enq).Rows[0][0];
            // Flights are stored after the answer arrives, so they are awaited. Each must then
            // carry the new SG session signature, the old enquiry number and the sector.
            var flights = Await("SELECT f.Session, f.OldEnquiryNo, f.Sector FROM FlightEnquiryDetail f WHERE f.EnquiryNo = @p0", enq).Select();
            Assert.Equal(2, flights.Length);
            Assert.All(flights, f => Assert.Equal(session + " " + old + " DEL-BOM", f[0] + " " + f[1] + " " + f[2]));
        }
    }
}
