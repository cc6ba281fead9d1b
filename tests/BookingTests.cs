/*
 * Builds priced trips straight into the site's tables and drives the site's JSON routes in
 * process, then reads the booking tables back to check what each supplier booked. Trip.Priced
 * writes the enquiry, its journeys, fares, flight details, price charges and SSR types leg by leg,
 * then saves two adult passengers with their seats and bags through SavePaxDetail; a test then
 * adds a PaymentTransaction row and calls a payment, commit or SSR route. The order matters:
 * booking routes read the rows Priced and Transaction leave behind, and BookingRecordLocator,
 * BookingDetails and their pax and seat tables show which login booked which legs, at what amount
 * and status.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Insurance.Tests
{
    /// <summary>
    /// A priced trip stored as the search and pricing store it, and its two adult passengers saved through SavePaxDetail.
    /// A leg is "provider carrier login flight from to journey"; each leg is a segment of its journey, priced in its
    /// supplier's session at 3000 fare + 500 YQ per adult; each passenger takes a seat (300, the exit row's fee at that fare)
    /// and a 15 Kg bag (900) on each.
    /// </summary>
    public static class Trip
    {
        /// <summary>
        /// Appends MySQL's LAST_INSERT_ID to the insert, so the same call returns the key of the
        /// row just inserted, read from the first cell.
        /// </summary>
        public static int Id(string sql, params object[] values) => Convert.ToInt32(Db.Query(sql + "; SELECT LAST_INSERT_ID()", values).Rows[0][0]);

        /// <summary>
        /// Returns the enquiry number, name followed by Db.Tag. Legs that share the journey field
        /// share one journey: "…601 DEL HYD 1", "…603 HYD BOM 1", "…102 BOM AMD 2" make journeys 1
        /// and 2.
        /// </summary>
        public static string Priced(string name, params string[] legs)
        {
            string enq = name + Db.Tag;
            // The user id "user" + enquiry is the one the UserFareType row in the passengers test
            // is written for.
            Db.Execute("INSERT INTO EnquiryRequest (EnquiryNo, UserId, TripType, PaxAdultCount, PaxChildCount, PaxInfantCount) VALUES (@p0, @p1, 'OneWay', 2, 0, 0)", enq, "user" + enq);
            var journeys = new Dictionary<string, int>();
            // The first leg leaves at 06:00 ten days ahead and lands two hours later; each next
            // leg leaves three hours after the one before, so legs run 06:00–08:00, 09:00–11:00
            // and so on.
            DateTime dep = DateTime.Today.AddDays(10).AddHours(6);
            foreach (string[] l in legs.Select(x => x.Split(' ')))
            {
                // Only the first leg of a journey creates its journey, its two-adult fare row, its
                // price request and its SessionMaster row; later legs reuse them through the
                // dictionary.
                if (!journeys.ContainsKey(l[6]))
                {
                    int journey = journeys[l[6]] = Id("INSERT INTO FlightJourney (EnquiryNo, Vendor) VALUES (@p0, @p1)", enq, l[0]);
                    int fare = Id("INSERT INTO FlightJourneyFare (JourneyNo, EnquiryNo, FareOption, PaxType, PaxCount) VALUES (@p0, @p1, '1', 'ADT', 2)", journey, enq);
                    // The session id depends only on the carrier, so a route can find the session
                    // from the carrier and the enquiry; SessionMaster records the leg's login
                    // (third field) against it.
                    Db.Execute("INSERT INTO FlightsPriceRequest (EnquiryNo, SessionId, JourneyNo, FareId) VALUES (@p0, @p1, @p2, @p3)", enq, Session(enq, l[1]), journey, fare);
                    Db.Execute("INSERT INTO SessionMaster (Signature, EnquiryNo, Type, UID) VALUES (@p0, @p1, @p2, @p3)", Session(enq, l[1]), enq, l[1], l[2]);
                }
                // Carrier~flight~enquiry is the flight key; "F~" plus it is the fare key and "J~"
                // + journey field + "~" + enquiry the journey key, the forms HoldBooking's request
                // and the seat-sell check are built from.
                string key = l[1] + "~" + l[3] + "~" + enq;
                // @p3 and @p4 fill both the origin-destination pair and the departure and arrival
                // locations, and @p5 both dates (M/d/yyyy); equipment and terminals are fixed.
                int detail = Id("INSERT INTO FlightEnquiryDetail (JourneyNo, EnquiryNo, ProviderUsername, OrgDestFrom, OrgDestTo, DepartureLocation, ArrivalLocation, Departure_Date, DepartureTime, Arrival_Date, ArrivalTime, DepFullDT, ArrFullDT, FlightIdentification, AirLineCode, Provider, ORGNLFlightKey, ORGNJourneyKey, EQ, DepartureTerminal, ArrivalTerminal) " +
                    "VALUES (@p0, @p1, @p2, @p3, @p4, @p3, @p4, @p5, @p6, @p5, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, '320', '1', '2')",
                    journeys[l[6]], enq, l[2], l[4], l[5], dep.ToString("M/d/yyyy"), dep.ToString("HH:mm"), dep.AddHours(2).ToString("HH:mm"), dep, dep.AddHours(2), l[3], l[1], l[0], key, "J~" + l[6] + "~" + enq);
                // Each adult is priced 3000 fare + 500 tax = 3500, class Y.
                Db.Execute("INSERT INTO FlightEnquiryFare (FlightEnquiryDetailId, JourneyNo, EnquiryNo, FareID, PaxType, ClassOfService, FareBasisCode, ProductClass, ORGNLFareKey, FarePrice, Tax, TotalFare) VALUES (@p0, @p1, @p2, '1', 'ADT', 'Y', 'YSAVER', 'Saver', @p3, 3000, 500, 3500)",
                    detail, journeys[l[6]], enq, "F~" + key);
                Db.Execute("INSERT INTO ItineraryPriceCharge (EnquiryNo, SegmentKey, FareKey, PaxType, ChargeType, ChargeCode, Amount) VALUES (@p0, @p1, @p2, 'ADT', 'FarePrice', '', 3000), (@p0, @p1, @p2, 'ADT', 'Tax', 'YQ', 500)", enq, key, "F~" + key);
                // Registers XBPA as a baggage code for the leg's provider and carrier, the code
                // each passenger's bag uses.
                Db.Execute("INSERT INTO SSRTypes (Type, Code, Provider, AirlineCode) VALUES ('Baggage', 'XBPA', @p0, @p1)", l[0], l[1]);
                dep = dep.AddHours(3);
            }
            // 7000 a leg is two adults at 3500; with each adult's seat (300) and bag (900) a leg
            // totals 7000 + 2 × 1200 = 9400, the amount the tests pay.
            Db.Execute("INSERT INTO FlightBookingDetail (EnquiryNo, TotalFare) VALUES (@p0, @p1)", enq, 7000 * legs.Length);
            // The compact JSON of the answer must be exactly the string "Saved", so a failed
            // passenger save fails the test inside Priced.
            Assert.Equal("\"Saved\"", Post("api/TravelAPI/SavePaxDetail", Passengers(enq, legs)).ToString(Newtonsoft.Json.Formatting.None));
            return enq;
        }

        /// <summary>
        /// BookingPayment's SessionId values are compared with this form.
        /// </summary>
        public static string Session(string enq, string carrier) => carrier + "-" + enq;

        // Two adults; passenger i takes seat (row of the leg)(A + i) and a 15 Kg bag on each leg. An IX or QP seat's key is the
        // unit key of their seat maps (carrier~flight~origin~destination~seat).
        public static string Passengers(string enq, string[] legs, string firstName = "Asha") => new JObject
        {
            ["EnquiryNo"] = enq,
            ["paxes"] = new JArray(Enumerable.Range(0, 2).Select(i => new JObject
            {
                ["Type"] = "ADT", ["Suffix"] = "MS", ["FirstName"] = i == 0 ? firstName : "Ravi", ["LastName"] = i == 0 ? "Rao" : "Kumar", ["DOB"] = "1990-05-0" + (i + 1),
                ["Gender"] = i == 0 ? "F" : "M", ["Email"] = "pax" + i + "@mail.example", ["passengerKey"] = "PK" + i + "~" + enq, ["Country"] = "IN",
                ["Phone"] = new JObject { ["CountryCode"] = "91", ["Number"] = "555010" + i }, ["EmergencyPhone"] = new JObject(),
                ["ssr"] = new JArray(legs.Select(x => x.Split(' ')).SelectMany((l, n) => new[]
                {
                    new JObject { ["SectorName"] = l[4] + "-" + l[5], ["FlightNo"] = l[3], ["SSRCode"] = "seat", ["Name"] = (12 + n) + "ABCDEF".Substring(i, 1), ["SSRAmount"] = "300",
                        ["SSRKey"] = l[0] == "IX" || l[0] == "QP" ? string.Join("~", l[1], l[3], l[4], l[5], (12 + n) + "ABCDEF".Substring(i, 1)) : "U~" + n + i },
                    new JObject { ["SectorName"] = l[4] + "-" + l[5], ["FlightNo"] = l[3], ["SSRCode"] = "XBPA", ["Name"] = "15 Kg", ["SSRAmount"] = "900", ["SSRKey"] = "B~" + n + i }
                }))
            }))
        }.ToString();

        /// <summary>
        /// The transaction id is the enquiry number itself; each call adds a row, so a pending row
        /// and then a success row can both exist for one enquiry.
        /// </summary>
        public static void Transaction(string enq, string status, decimal amount) =>
            Db.Execute("INSERT INTO PaymentTransaction (TransactionId, PaymentStatus, Refno, Amount, PaymentType) VALUES (@p0, @p1, @p2, @p3, 'UPI')", enq, status, "R" + enq, amount);

        // A trip of these legs for two adults, paid (9400 a leg) and booked through Payment.
        public static string Booked(string name, params string[] legs)
        {
            // Pays 9400 per leg, the trip's full amount, before Payment books it; Payment's answer
            // is not read.
            string enq = Priced(name, legs);
            Transaction(enq, "success", 9400 * legs.Length);
            Post("api/TravelAPI/Payment", "{\"EnquiryNo\":\"" + enq + "\"}");
            return enq;
        }

        /// <summary>
        /// Ordered by Id, so row 0 is the first locator recorded; the tests index rows by booking
        /// order.
        /// </summary>
        public static DataTable Pnrs(string enq) => Db.Query("SELECT RecordLocator, UID FROM BookingRecordLocator WHERE EnquiryNo = @p0 ORDER BY Id", enq);

        /// <summary>
        /// A non-200 answer fails with the body as the message; a route that answers a bare JSON
        /// string comes back as a string token.
        /// </summary>
        public static JToken Post(string path, string json)
        {
            var response = Site.InProcess.PostJson(path, json);
            string body = response.Content.ReadAsStringAsync().Result;
            Assert.True(response.StatusCode == HttpStatusCode.OK, body);
            return JToken.Parse(body);
        }

        /// <summary>
        /// Same as Post for GET routes, but the failure message shows only the status.
        /// </summary>
        public static JToken Get(string path)
        {
            var response = Site.InProcess.GetAsync(path).Result;
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return JToken.Parse(response.Content.ReadAsStringAsync().Result);
        }
    }

    /// <summary>
    /// Passengers, payment and booking (TravelAPI, AirindiaExpress, FixedDeparture and Akasa routes) on trips stored as
    /// search and pricing store them; the payment gateway's transaction is the test's own row.
    /// </summary>
    // Mono's WCF clients, made on parallel threads, now and then fail reading their configuration: these tests run one at a time.
    [Collection("Booking")]
    public class BookingTests
    {
        /// <summary>
        /// SG is in journey 1 and QP in journey 2, so a trip of both has one journey per supplier.
        /// </summary>
        const string SG = "LCCSG SG SGAGENT 101 DEL BOM 1", QP = "QP QP QPAGENT_7 1201 BOM GOI 2";

        [Fact]
        public void PassengersAndTheirSsrsAreSaved()
        {
            // Priced has already saved both passengers; seats are row 12 (first leg) with letters
            // A and B by passenger index.
            string enq = Trip.Priced("PAX", SG);
            var pax = Db.Query("SELECT FirstName, LastName, Title, passengerKey, PassengerID FROM FlightPassenger WHERE EnquiryNo = @p0 ORDER BY PassengerID", enq);
            // PassengerID follows the order passengers were sent: 0 and 1.
            Assert.Equal(new[] { "Asha Rao MS 0", "Ravi Kumar MS 1" }, pax.Rows.Cast<DataRow>().Select(r => $"{r[0]} {r[1]} {r[2]} {r[4]}"));
            Assert.Equal(new[] { "12A", "12B" }, Db.Query("SELECT Name FROM FlightPaxSSR WHERE EnquiryNo = @p0 AND SSRCode = 'seat' AND CarrierCode = 'SG' ORDER BY PassengerID", enq).Rows.Cast<DataRow>().Select(r => r[0]));

            // v2 saves the passengers again (renamed) and says whether the user may add SSRs; SavePaxSSR saves the SSRs again.
            var saved = Trip.Post("api/TravelAPI/SavePaxDetailv2", Trip.Passengers(enq, new[] { SG }, "Meera"));
            Assert.Equal("Saved", (string)saved["Message"]);
            // No UserFareType row exists yet for this user and SG, and the answer is false; the
            // insert below makes it true.
            Assert.False((bool)saved["IsSSRApply"]);
            Db.Execute("INSERT INTO UserFareType (UserId, Airlinecode, FareType, IsSSRApply) VALUES (@p0, 'SG', 'Regular', 1)", "user" + enq);
            Assert.True((bool)Trip.Post("api/TravelAPI/SavePaxDetailv2", Trip.Passengers(enq, new[] { SG }, "Meera"))["IsSSRApply"]);
            // Passenger 0 now carries the first name sent to v2, so v2 updates the rows rather
            // than adding passengers.
            Assert.Equal("Meera", Db.Query("SELECT FirstName FROM FlightPassenger WHERE EnquiryNo = @p0 AND PassengerID = 0", enq).Rows[0][0]);
            Assert.Equal("Saved", (string)Trip.Post("api/TravelAPI/SavePaxSSR", Trip.Passengers(enq, new[] { SG })));
            // Two passengers × (seat + bag) on one leg = 4 rows after SavePaxSSR, so saving again
            // leaves no duplicates.
            Assert.Equal(4, Db.Query("SELECT 1 FROM FlightPaxSSR WHERE EnquiryNo = @p0", enq).Rows.Count);
        }

        [Fact]
        public void APassengerWithoutANameIsAnsweredWithTheDatabaseError()
        {
            // This enquiry is never priced; a null first name goes into the passenger JSON.
            string enq = "NONAME" + Db.Tag, json = Trip.Passengers(enq, new[] { SG }, null);
            // v2 answers 200 with the database's message in Message, while v1 answers 500 for the
            // same body.
            Assert.Equal("Column 'FirstName' cannot be null", (string)Trip.Post("api/TravelAPI/SavePaxDetailv2", json)["Message"]);
            Assert.Equal(HttpStatusCode.InternalServerError, Site.InProcess.PostJson("api/TravelAPI/SavePaxDetail", json).StatusCode);
        }

        [Fact]
        public void PaymentBooksEachSupplierOnlyOnceTheTransactionIsPaid()
        {
            // Two legs, so the paid amount below is 2 × 9400 = 18800.
            string enq = Trip.Priced("PAY", SG, QP), request = "{\"EnquiryNo\":\"" + enq + "\"}";
            // With no transaction row for the enquiry, Payment answers 500.
            Assert.Equal(HttpStatusCode.InternalServerError, Site.InProcess.PostJson("api/TravelAPI/Payment", request).StatusCode);

            Trip.Transaction(enq, "pending", 18800);
            // A pending transaction gives no PNR and records no locator.
            Assert.Null((string)Trip.Post("api/TravelAPI/Payment", request)["PNR"]);
            Assert.Equal(0, Trip.Pnrs(enq).Rows.Count);

            Trip.Transaction(enq, "success", 18800);
            var result = Trip.Post("api/TravelAPI/Payment", request);
            var pnrs = Trip.Pnrs(enq);
            // One locator per supplier, under the login of its leg, SG first.
            Assert.Equal(new[] { "SGAGENT", "QPAGENT_7" }, pnrs.Rows.Cast<DataRow>().Select(r => r["UID"]));
            Assert.Equal("success", (string)result["Status"]);
            // The answer's PNR is the locator of the last supplier booked.
            Assert.Equal(pnrs.Rows[1]["RecordLocator"], (string)result["PNR"]);
            // SG's seat 12A (300) is in the amount it is paid, once: its booking ends with nothing due.
            var legs = Db.Query("SELECT AirlineCode, Airlinepnr, Sector, Bookingstatus, Paidstatus, BookingAmount, BalanceDue FROM BookingDetails WHERE EnquiryNo = @p0 ORDER BY Id", enq);
            // BookingDetails rows in Id order with status, paid status, amount and balance as they
            // are recorded.
            Assert.Equal(new[] { $"SG {pnrs.Rows[0][0]} DEL-BOM Confirmed PaidInFull 9400.00 0.00", $"QP {pnrs.Rows[1][0]} BOM-GOI Confirmed OverPaid 9400.00 -9400.00" },
                legs.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
        }

        [Theory]
        [InlineData(SG)]
        [InlineData(QP)]
        public void SaveSellSsrPaysTheSupplierAndCommitBooksIt(string leg)
        {
            // Names come from the leg's first two characters: the SG leg starts "LCCSG", giving
            // "COMMITLC", the QP leg "COMMITQP".
            string enq = Trip.Priced("COMMIT" + leg.Substring(0, 2), leg), request = "{\"EnquiryNo\":\"" + enq + "\"}";
            Trip.Transaction(enq, "success", 9400);
            // The SSR sell answer is not read, but Post still requires 200.
            Trip.Post("api/TravelAPI/SaveSellSSR", Trip.Passengers(enq, new[] { leg }));
            string pnr = (string)Trip.Post("api/TravelAPI/Commit", request)["PNR"];
            Assert.Equal(pnr, Trip.Pnrs(enq).Rows[0]["RecordLocator"]);
            // After Commit the booking is confirmed with nothing due.
            Assert.Equal("Confirmed 0.00", string.Join(" ", Db.Query("SELECT Bookingstatus, BalanceDue FROM BookingDetails WHERE EnquiryNo = @p0", enq).Rows[0].ItemArray));
        }

        // 6E out and SG back, each of two segments: each supplier books its own legs under its own login, once, paid once.
        [Theory]
        [InlineData("PaymentNoSSR")]
        [InlineData("BookSSR")]
        public void PaidBookingsWithoutOrAfterSsrBookEachSupplierOnce(string route)
        {
            // Route names give "PAYME" and "BOOKS"; the 6E legs form journey 1 and the SG legs
            // journey 2.
            string enq = Trip.Priced(route.ToUpper().Substring(0, 5), "LCCIN 6E INAGENT 601 DEL HYD 1", "LCCIN 6E INAGENT 603 HYD BOM 1",
                "LCCSG SG SGAGENT 102 BOM AMD 2", "LCCSG SG SGAGENT 104 AMD DEL 2");
            // Four legs at 9400 = 37600.
            Trip.Transaction(enq, "success", 37600);
            var result = Trip.Post("api/TravelAPI/" + route, "{\"EnquiryNo\":\"" + enq + "\"}");
            var pnrs = Trip.Pnrs(enq);
            Assert.Equal(new[] { "INAGENT", "SGAGENT" }, pnrs.Rows.Cast<DataRow>().Select(r => r["UID"]));
            Assert.NotEqual(pnrs.Rows[0][0], pnrs.Rows[1][0]);
            // This route answers "Success" capitalised, with the last supplier's locator.
            Assert.Equal($"Success {pnrs.Rows[1][0]}", $"{result["Status"]} {result["PNR"]}");
            // One BookingDetails row per leg, each under its own supplier's locator.
            Assert.Equal(new[] { $"6E {pnrs.Rows[0][0]} DEL-HYD", $"6E {pnrs.Rows[0][0]} HYD-BOM", $"SG {pnrs.Rows[1][0]} BOM-AMD", $"SG {pnrs.Rows[1][0]} AMD-DEL" },
                Db.Query("SELECT AirlineCode, Airlinepnr, Sector FROM BookingDetails WHERE EnquiryNo = @p0 ORDER BY Id", enq).Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
            // One payment per supplier session, 6E then SG.
            Assert.Equal(new[] { Trip.Session(enq, "6E"), Trip.Session(enq, "SG") },
                Db.Query("SELECT SessionId FROM BookingPayment WHERE EnquiryNo = @p0 ORDER BY Id", enq).Rows.Cast<DataRow>().Select(r => r[0]));
        }

        // 6E out and IX back, the IX leg booked already: BookSSR books 6E at IndiGo with the passengers' seats (12B, not on its
        // exit row, changed for 12C) and adds the IX passengers' own SSRs and seats to the IX booking of the PNR asked.
        [Fact]
        public void BookSsrBooksIndiGoAndAddsToTheAirIndiaExpressBooking()
        {
            // The 6E leg is journey 1 (seat row 12), the IX leg journey 2 (seat row 13).
            string enq = Trip.Priced("SSRIX", "LCCIN 6E INAGENT 601 DEL BOM 1", "IX IX IXAGENT 802 BOM DEL 2");
            // The second passenger's 601 seat changes in the table itself, from 12B to 12C, before
            // anything books it.
            Db.Execute("UPDATE FlightPaxSSR SET Name = '12C' WHERE EnquiryNo = @p0 AND FlightNo = '601' AND Name = '12B'", enq);
            Trip.Transaction(enq, "success", 18800);
            // The IX leg is booked first through its own route and session, and its PNR is handed
            // to BookSSR.
            string ix = (string)Trip.Post("api/AirindiaExpress/BookingCommit?UID=IXAGENT&Provider=IX&sessionId=" + Trip.Session(enq, "IX"), "{\"EnquiryNo\":\"" + enq + "\"}")["PNR"];
            var result = Trip.Post("api/TravelAPI/BookSSR", new JObject { ["EnquiryNo"] = enq, ["PNR"] = ix }.ToString());
            Assert.Equal($"success {ix}", $"{result["Status"]} {result["PNR"]}");
            // DataTable.Select filters the locator rows with a filter expression.
            var indigo = Trip.Pnrs(enq).Select("UID = 'INAGENT'");
            Assert.Single(indigo);
            Assert.NotEqual(ix, indigo[0]["RecordLocator"]);
            Assert.Equal(new[] { "IXAGENT" }, Trip.Pnrs(enq).Select("RecordLocator = '" + ix + "'").Select(r => r["UID"]));
            // The IX booking keeps one BookingDetails row: BookSSR adds seats and SSRs to it
            // without recording it again.
            Assert.Single(Db.Query("SELECT 1 FROM BookingDetails WHERE EnquiryNo = @p0 AND Airlinepnr = @p1", enq, ix).Rows);
            // Second leg, so row 13, letters A and B.
            Assert.Equal(new[] { "13A", "13B" }, Db.Query("SELECT Seatno FROM BookingDetailsSeats WHERE EnquiryNo = @p0 AND Sector = 'BOM-DEL' ORDER BY Seatno", enq).Rows.Cast<DataRow>().Select(r => r[0]));
            // The IndiGo seats follow the table as edited: 12A and 12C.
            Assert.Equal(new[] { "12A", "12C" }, Db.Query("SELECT UnitDesignator FROM AssignedSeat WHERE EnquiryNo = @p0 AND FlightNo LIKE '%601' ORDER BY 1", enq).Rows.Cast<DataRow>().Select(r => r[0]));
        }

        // Another carrier flies the priced flight's number on the other sector, and on this sector unpriced: the passengers'
        // SSRs and seats go to the priced flight, sold in its journey.
        [Fact]
        public void SsrsGoToThePricedFlightOfTheirNumberAndSector()
        {
            // Rows for flight 350 under the same enquiry number Priced("SHARED") will produce: QP
            // on RPR-IDR and IX on IDR-RPR, journey key 'other', no fare.
            foreach (string[] other in new[] { new[] { "QP", "RPR", "IDR" }, new[] { "IX", "IDR", "RPR" } })
                Db.Execute("INSERT INTO FlightEnquiryDetail (EnquiryNo, FlightIdentification, AirLineCode, OrgDestFrom, OrgDestTo, DepartureLocation, ArrivalLocation, ORGNJourneyKey) " +
                    "VALUES (@p0, '350', @p1, @p2, @p3, @p2, @p3, 'other')", "SHARED" + Db.Tag, other[0], other[1], other[2]);
            string leg = "LCCIN 6E INAGENT 350 IDR RPR 1", enq = Trip.Priced("SHARED", leg);
            Assert.Equal("Saved", (string)Trip.Post("api/TravelAPI/SavePaxSSR", Trip.Passengers(enq, new[] { leg })));
            // Only the priced 6E flight carries the passengers' SSRs, though two other carriers
            // fly number 350.
            Assert.Equal(new[] { "6E" }, Db.Query("SELECT DISTINCT CarrierCode FROM FlightPaxSSR WHERE EnquiryNo = @p0", enq).Rows.Cast<DataRow>().Select(r => r[0]));
            // Both rows the procedure returns carry the priced flight's journey key, not 'other'.
            Assert.Equal(new[] { "J~1~" + enq, "J~1~" + enq }, Db.Query("CALL pGetSeatsSellDetails(@p0, '6E')", enq).Rows.Cast<DataRow>().Select(r => r["JourneyKey"]));
        }

        [Fact]
        public void TheSpiceJetStepsAnswerTheBookingsAmountsAndTheCommitItsPnr()
        {
            // Session id and login go in the query string of the first steps.
            string enq = Trip.Priced("STEPS", SG), session = Trip.Session(enq, "SG"), query = "UID=SGAGENT&SessionId=" + session;
            var pax = new JObject { ["EnquiryNo"] = enq, ["ServiceCode"] = "SG", ["Passengers"] = new JArray() };
            var updated = Trip.Post("api/TravelAPI/UpdatePassengers?Provider=LCCSG&" + query, pax.ToString());
            // Before any payment the whole 9400 is due.
            Assert.Equal("Success 9400 9400", $"{updated["Status"]} {updated["TotalCost"]} {updated["BalanceDue"]}");
            Assert.Equal("Success", (string)Trip.Post("api/TravelAPI/GetSellRequestSSR?type=SG&" + query, "{\"EnquiryNo\":\"" + enq + "\"}")["Status"]);

            // The quoted amount, 9000, is 400 short of the booking's total.
            var payment = new JObject { ["EnquiryNo"] = enq, ["ServiceCode"] = "SG", ["UID"] = "SGAGENT", ["SessionId"] = session, ["QuotedAmount"] = "9000", ["QuotedCurrencyCode"] = "INR", ["PaymentMethodCode"] = "AG", ["AccountNumber"] = "SGAGENT" };
            // The payment's reference id is the enquiry number.
            Assert.Equal(enq, (string)Trip.Post("api/TravelAPI/AddPaymentRequest", payment.ToString())["BookingPaymentResponse"]["ValidationPayment"]["Payment"]["ReferenceID"]);
            Assert.Equal(9000m, Db.Query("SELECT QuotedAmount FROM BookingPayment WHERE EnquiryNo = @p0", enq).Rows[0][0]);

            var commit = new JObject { ["EnquiryNo"] = enq, ["ServiceCode"] = "SG", ["UID"] = "SGAGENT", ["SessionId"] = session, ["EmailAddress"] = "a@mail.example", ["Names"] = new JArray() };
            var booked = Trip.Post("api/TravelAPI/BookingCommitRequest", commit.ToString());
            // Balance due is 9400 − 9000 = 400, so the booking is held and underpaid.
            Assert.Equal("Success 9400 400", $"{booked["Status"]} {booked["TotalCost"]} {booked["BalanceDue"]}");
            Assert.Equal((string)booked["PNR"], Trip.Pnrs(enq).Rows[0]["RecordLocator"]);
            Assert.Equal("Hold UnderPaid", string.Join(" ", Db.Query("SELECT Bookingstatus, Paidstatus FROM BookingDetails WHERE EnquiryNo = @p0", enq).Rows[0].ItemArray));
        }

        [Fact]
        public void ContactsAndHoldGoToTheEnquirysSpiceJetSession()
        {
            string enq = Trip.Priced("HOLD", SG);
            var contacts = Trip.Post("api/TravelAPI/UpdateContacts?UID=SGAGENT", new JObject { ["ServiceCode"] = "SG", ["EnquiryNo"] = enq, ["contacts"] = new JArray() }.ToString());
            Assert.Equal("Success 9400", $"{contacts["Status"]} {contacts["TotalCost"]}");

            // The flight key is the one Priced built: carrier~flight~enquiry.
            var flights = new JArray(new JObject { ["FlightKey"] = "SG~101~" + enq });
            var hold = new JObject { ["EnquiryNo"] = enq, ["ServiceCode"] = "SG", ["UID"] = "SGAGENT", ["Journeys"] = new JArray(new JObject { ["JourneyKey"] = "J~1~" + enq, ["Flights"] = flights }) };
            var held = Trip.Post("api/TravelAPI/HoldBooking", hold.ToString());
            Assert.Equal("Success 9400", $"{held["Status"]} {held["TotalCost"]}");
            // The PNR must be six uppercase hexadecimal characters.
            Assert.Matches("^[0-9A-F]{6}$", (string)held["PNR"]);
        }

        [Theory]
        [InlineData("AirindiaExpress", "IX IX IXAGENT 801 DEL COK 1")]
        [InlineData("Akasa", "QP QP QPAGENT_7 1201 BOM GOI 1")]
        public void TheAkasaAndAirIndiaExpressRoutesBookUnderTheSession(string controller, string leg)
        {
            // Names are "AIRI" and "AKAS"; the provider is the leg's first two characters, IX or
            // QP.
            string enq = Trip.Priced(controller.Substring(0, 4).ToUpper(), leg), provider = leg.Substring(0, 2), session = Trip.Session(enq, provider);
            // The login is the leg's third field.
            string query = "?UID=" + leg.Split(' ')[2] + "&sessionId=" + session + "&Provider=" + provider, api = "api/" + controller + "/";
            // UpdatePassengers answers an object with null status and PNR and zero amounts.
            Assert.Equal(JToken.Parse("{\"Status\":null,\"PNR\":null,\"BalanceDue\":0.0,\"TotalCost\":0.0}"), Trip.Post(api + "UpdatePassengers" + query, Trip.Passengers(enq, new[] { leg })));
            Assert.Null((string)Trip.Post(api + "UpdatePax" + query + "&EnquiryNo=" + enq, "{\"FirstName\":\"Asha\"}")["Status"]);
            Assert.Null((string)Trip.Post(api + "GetSellSSRDetails" + query, "{\"EnquiryNo\":\"" + enq + "\",\"keys\":[]}")["Status"]);
            Assert.Null((string)Trip.Post(api + "PaymentRequest" + query, "{\"EnquiryNo\":\"" + enq + "\",\"amount\":\"9400\"}")["Status"]);
            var booked = Trip.Post(api + "BookingCommit" + query, "{\"EnquiryNo\":\"" + enq + "\"}");
            // The commit answers the full 9400 with nothing due.
            Assert.Equal("success 9400 0", $"{booked["Status"]} {booked["TotalCost"]} {booked["BalanceDue"]}");
            Assert.Equal((string)booked["PNR"], Trip.Pnrs(enq).Rows[0]["RecordLocator"]);
            var pax = Db.Query("SELECT Fname, Paxkey FROM BookingDetailsPax WHERE EnquiryNo = @p0 ORDER BY Id", enq);
            // Booked travellers keep the passenger keys sent in Passengers, "PK" + index + "~" +
            // enquiry.
            Assert.Equal(new[] { "Asha PK0~" + enq, "Ravi PK1~" + enq }, pax.Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1]));
            // Seats follow the passengers' keys: 12A, then 12B.
            Assert.Equal(new[] { "12A", "12B" }, Db.Query("SELECT Seatno FROM BookingDetailsSeats WHERE EnquiryNo = @p0 ORDER BY PaxKey", enq).Rows.Cast<DataRow>().Select(r => r[0]));
            if (controller == "AirindiaExpress")
            {
                // GetBookingPNR opens a session on the booking of a PNR booked under the login; an unknown PNR is
                // refused.
                Assert.Equal(1, Db.Query("SELECT 1 FROM SessionMaster WHERE Signature = @p0 AND EnquiryNo = @p1",
                    (string)Trip.Post(api + "GetBookingPNR" + query + "&PNR=" + booked["PNR"] + "&EnquiryNo=" + enq, "{}"), enq).Rows.Count);
                Assert.Equal(HttpStatusCode.InternalServerError, Site.InProcess.PostJson(api + "GetBookingPNR" + query + "&PNR=NONE&EnquiryNo=" + enq, "{}").StatusCode);
            }
        }

        // The Air India Express commit records a passenger without a seat, after one with a seat, with none.
        [Fact]
        public void APassengerWithoutASeatIsBookedWithNone()
        {
            string enq = Trip.Priced("NOSEAT", "IX IX IXAGENT 803 DEL COK 1");
            // Only the second passenger's seat is removed, so the first keeps 12A.
            Db.Execute("DELETE FROM FlightPaxSSR WHERE EnquiryNo = @p0 AND SSRCode = 'seat' AND Name = '12B'", enq);
            Trip.Post("api/AirindiaExpress/BookingCommit?UID=IXAGENT&Provider=IX&sessionId=" + Trip.Session(enq, "IX"), "{\"EnquiryNo\":\"" + enq + "\"}");
            // The seatless passenger's row holds an empty seat number.
            Assert.Equal(new[] { "12A", "" }, Db.Query("SELECT Seatno FROM BookingDetailsSeats WHERE EnquiryNo = @p0 ORDER BY PaxKey", enq).Rows.Cast<DataRow>().Select(r => r[0]));
        }

        [Fact]
        public void TheFixedDepartureCommitBooksTheAirIqFlight()
        {
            // AirIQ is the provider and I5 the carrier, so the session is Session(enq, "I5").
            string enq = Trip.Priced("AIRIQ", "AirIQ I5 IQAGENT 501 DEL GOI 1");
            // The parameters travel in the query string with no body, and the status is not
            // asserted.
            var response = Site.InProcess.PostAsync("api/FixedDeparture/BookingCommit?EnquiryNo=" + enq + "&sessionId=" + Trip.Session(enq, "I5") + "&UID=IQAGENT", null).Result;
            // The answer is a JSON string; ToString on it gives the bare locator.
            string pnr = JToken.Parse(response.Content.ReadAsStringAsync().Result).ToString();
            Assert.Equal(pnr, Trip.Pnrs(enq).Rows[0]["RecordLocator"]);
            // The booking row holds the locator, sector, flight number and the full 9400.
            Assert.Equal($"{pnr} DEL-GOI 501 9400.00", string.Join(" ", Db.Query("SELECT Airlinepnr, Sector, Flgno, BookingAmount FROM BookingDetails WHERE EnquiryNo = @p0", enq).Rows[0].ItemArray));
        }
    }
}
