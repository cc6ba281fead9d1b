/*
 * Tests the cancel and refund routes by posting JSON in process and checking both the answers and
 * the rows left in the CancelRefund, CancelRequest, CancelFlightQueue, BookingPayment and
 * BookingDetails tables. Booking writes a round trip straight into the tables, while
 * SpiceJetBooking books one through Trip. The small helpers turn JSON answers and query rows into
 * decimals and strings for the assertions. Amounts follow the class summary's figures; the Trip
 * bookings cost 18800, so a full refund of one is 16920.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using InsuranceDAL;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Insurance.Tests
{
    /// <summary>
    /// Cancel and refund (TravelAPI, AirindiaExpress and Akasa routes) on round trips DEL-BOM-DEL the tests book for 2
    /// adults: the way out's fares are 4000 + 400 tax a passenger, the way back's 2000 + 200, so a PNR of both journeys
    /// costs 13200. The suppliers refund a journey its share of the PNR's amount by its fares less a 10 % fee: 7920
    /// out, 3960 back. Mono's WCF clients, made on parallel threads, now and then fail reading their configuration:
    /// these tests run alone.
    /// </summary>
    [Collection("Cancel")]
    public class CancelTests
    {
        /// <summary>
        /// Interlocked.Increment gives each Booking call its own number, which ends the enquiry
        /// number after "CN" and Db.Tag, e.g. the third call ends in "3".
        /// </summary>
        static int count;

        // The journeys' providers, each PNR's (one per provider) journeys with their legs, fares and amount, and the
        // passengers. SpiceJet's PNR is committed through BookingCommitRequest (its stand-in names it), the others'
        // recorded through AkasaDAO.
        static string Booking(string outbound, string inbound)
        {
            string enq = "CN" + Db.Tag + System.Threading.Interlocked.Increment(ref count);
            string[] providers = { outbound, inbound }, sectors = { "DEL-BOM", "BOM-DEL" };
            decimal[] fares = { 4000, 2000 };
            for (int i = 0; i < 2; i++)
            {
                // For each journey i (0 out, 1 back), pSaveFlightJourney returns a new journey
                // number, which then gets the sector and index 1 or 2. The sector splits into its
                // two airports ("DEL-BOM" gives DEL and BOM). The flight number is 101 or 102, and
                // the airline code drops "LCC" ("LCCSG" gives "SG"). The keys "J~" + enq + i and
                // "S~" + enq + i are the ones later tests send as JourneyKey and FlightKey.
                string jno = Db.Query("CALL pSaveFlightJourney(@p0)", enq).Rows[0][0].ToString();
                Db.Execute("UPDATE FlightJourney SET Sector = @p1, SectorIndex = @p2 WHERE JourneyNo = @p0", jno, sectors[i], i + 1);
                Db.Execute("INSERT INTO FlightEnquiryDetail (JourneyNo, EnquiryNo, ProviderUsername, DepartureLocation, ArrivalLocation, " +
                    "Departure_Date, Arrival_Date, DepFullDT, FlightIdentification, AirLineCode, Provider, ORGNLFlightKey, ORGNJourneyKey) " +
                    "VALUES (@p0, @p1, @p2, @p3, @p4, '1/10/2030', '1/10/2030', '2030-01-10 06:00', @p5, @p6, @p7, @p8, @p9)", jno, enq,
                    "U" + providers[i] + enq, sectors[i].Substring(0, 3), sectors[i].Substring(4), (101 + i).ToString(),
                    providers[i].Replace("LCC", ""), providers[i], "S~" + enq + i, "J~" + enq + i);
                Db.Execute("INSERT INTO FlightsPriceRequest (EnquiryNo, JourneyNo) VALUES (@p0, @p1)", enq, jno);
                // Each journey gets two fare rows, the base fare and TAX at a tenth of it: 4000 +
                // 400 out and 2000 + 200 back.
                Db.Execute("INSERT INTO BookingDetailsFare (EnquiryNo, Sector, ChargeCode, Amount) VALUES (@p0, @p1, '', @p2), (@p0, @p1, 'TAX', @p2 / 10)",
                    enq, sectors[i], fares[i]);
            }
            // Distinct gives one PNR per provider. A single-provider round trip has one PNR over
            // both legs, while "IX" and "QP" get one PNR each.
            foreach (string provider in providers.Distinct())
            {
                if (provider == "LCCSG")
                    Post("api/TravelAPI/BookingCommitRequest", new JObject { ["EnquiryNo"] = enq, ["ServiceCode"] = "SG", ["UID"] = "U" + provider + enq });
                else
                    new AkasaDAO().InsertBookingCommitResponse(provider + enq.Substring(2), enq, "U" + provider + enq);
                // Each leg's row carries its PNR's whole BookingAmount: the sum over that
                // provider's journeys of fare × 2.2, i.e. two passengers paying fare plus 10 %
                // tax. Both legs give 6000 × 2.2 = 13200, the way out alone 8800 and the way back
                // alone 4400.
                for (int i = 0; i < 2; i++)
                    if (providers[i] == provider)
                        Db.Execute("INSERT INTO BookingDetails (EnquiryNo, AirlineCode, Sector, Airlinepnr, Flgno, BookingAmount, BalanceDue) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, 0)",
                            enq, provider.Replace("LCC", ""), sectors[i], Pnr(enq, provider), (101 + i).ToString(),
                            Enumerable.Range(0, 2).Where(j => providers[j] == provider).Sum(j => fares[j] * 2.2m));
            }
            Db.Execute("INSERT INTO FlightPassenger (EnquiryNo, PaxType, PassengerID, FirstName, LastName) VALUES (@p0, 'ADT', 1, 'A', 'One'), (@p0, 'ADT', 2, 'B', 'Two')", enq);
            return enq;
        }

        /// <summary>
        /// Reads the record locator stored for this provider's UID, "U" + provider + enq; Rows[0]
        /// throws when no row exists.
        /// </summary>
        static string Pnr(string enq, string provider) =>
            (string)Db.Query("SELECT RecordLocator FROM BookingRecordLocator WHERE EnquiryNo = @p0 AND UID = @p1", enq, "U" + provider + enq).Rows[0][0];

        /// <summary>
        /// Fails the test on any non-success status, using the body as the message. An empty body
        /// returns null, which is what the supplier CancelAll and CancelJourney routes answer.
        /// </summary>
        static JToken Post(string path, JObject body)
        {
            var response = Site.InProcess.PostJson(path, body.ToString());
            string text = response.Content?.ReadAsStringAsync().Result ?? "";
            Assert.True(response.IsSuccessStatusCode, text);
            return text == "" ? null : JToken.Parse(text);
        }

        // A UI cancel: full, or of these sectors for these passengers.
        static JObject Request(string enq, params string[] sectors) => new JObject
        {
            ["EnquiryNo"] = enq, ["Userid"] = "agent" + enq, ["IsFull"] = sectors.Length == 0,
            ["Sectors"] = new JArray(sectors.Select(s => new JObject { ["Sector"] = s.Split(':')[0], ["PaxIds"] = new JArray(s.Split(':')[1].Split(',')) }))
        };

        /// <summary>
        /// Parses each refund's "amount" string, in the order the route answered them.
        /// </summary>
        static IEnumerable<decimal> Amounts(JToken refunds) => refunds.Select(r => decimal.Parse((string)r["amount"]));

        /// <summary>
        /// Returns each CancelRefund row as "PNR Amount Type", e.g. "X 7920.00 Refund", in
        /// insertion order.
        /// </summary>
        static IEnumerable<string> Refunds(string enq) =>
            Db.Query("SELECT PNR, Amount, Type FROM CancelRefund WHERE EnquiryNo = @p0 ORDER BY Id", enq).Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1] + " " + r[2]);

        /// <summary>
        /// A part refund of the way out pays 7920, and the full request that follows pays only what
        /// is left, 3960. CancelRequest keeps both requests; the full one has an empty sector and
        /// empty PaxIds, hence the two trailing spaces.
        /// </summary>
        [Fact]
        public void RefundOfAnAkasaRoundTripInPartThenInFull()
        {
            string enq = Booking("QP", "QP");
            Assert.Equal(new[] { 7920m }, Amounts(Post("api/TravelAPI/Refund", Request(enq, "DEL-BOM:1,2"))));
            Assert.Equal(new[] { 3960m }, Amounts(Post("api/TravelAPI/Refund", Request(enq))));
            Assert.Equal(new[] { Pnr(enq, "QP") + " 7920.00 Refund", Pnr(enq, "QP") + " 3960.00 Refund" }, Refunds(enq));
            Assert.Equal(new[] { "False DEL-BOM 1,2", "True  " }, Db.Query("SELECT IsFull, Sector, PaxIds FROM CancelRequest WHERE EnquiryNo = @p0 ORDER BY Id", enq)
                .Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1] + " " + r[2]));
        }

        /// <summary>
        /// Each Cancel answers the refund total for the enquiry so far: 7920 after the part cancel
        /// and 11880 = 7920 + 3960 after the full one. The rows stay 7920 and 3960, of type Cancel.
        /// </summary>
        [Fact]
        public void CancelOfAnAirIndiaExpressRoundTripInPartThenInFullAnswersTheRefundRecorded()
        {
            string enq = Booking("IX", "IX");
            JToken part = Post("api/TravelAPI/Cancel", Request(enq, "DEL-BOM:1,2"));
            Assert.Equal(enq, (string)part["EnquiryNo"]);
            Assert.Equal(7920m, decimal.Parse((string)part["RefundAmount"]));
            Assert.Equal(11880m, decimal.Parse((string)Post("api/TravelAPI/Cancel", Request(enq))["RefundAmount"]));
            Assert.Equal(new[] { Pnr(enq, "IX") + " 7920.00 Cancel", Pnr(enq, "IX") + " 3960.00 Cancel" }, Refunds(enq));
        }

        // Refund on SpiceJet: a journey cancelled for some passengers is queued; a whole journey goes to RefundBooking,
        // the rest to RefundAll.
        [Fact]
        public void RefundOfASpiceJetRoundTripQueuesAPartOfAJourneyAndRefundsWholeJourneys()
        {
            string enq = Booking("LCCSG", "LCCSG"), pnr = Pnr(enq, "LCCSG");
            Assert.Empty(Post("api/TravelAPI/Refund", Request(enq, "BOM-DEL:2")));
            Assert.Equal(new[] { pnr + " BOM-DEL 2" }, Db.Query("SELECT PNR, Sector, PaxIds FROM CancelFlightQueue WHERE EnquiryNo = @p0", enq)
                .Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1] + " " + r[2]));
            // The queued single-passenger part does not reduce later refunds: the whole way out
            // still pays 7920 and the full request 3960, both recorded as Cancel.
            Assert.Equal(new[] { 7920m }, Amounts(Post("api/TravelAPI/Refund", Request(enq, "DEL-BOM:1,2"))));
            Assert.Equal(new[] { 3960m }, Amounts(Post("api/TravelAPI/Refund", Request(enq))));
            Assert.Equal(new[] { pnr + " 7920.00 Cancel", pnr + " 3960.00 Cancel" }, Refunds(enq));
        }

        // Each PNR refunds its own journey: Air India Express the way out of its 8800, Akasa the way back of its 4400.
        [Fact]
        public void RefundOfBothJourneysOfAnAirIndiaExpressAndAkasaTripAnswersBothSuppliers()
        {
            // The refund answers one amount per supplier in journey order; the full Cancel then
            // answers their sum, 11880.
            string enq = Booking("IX", "QP");
            Assert.Equal(new[] { 7920m, 3960m }, Amounts(Post("api/TravelAPI/Refund", Request(enq, "DEL-BOM:1,2", "BOM-DEL:1,2"))));
            Assert.Equal(11880m, decimal.Parse((string)Post("api/TravelAPI/Cancel", Request(enq))["RefundAmount"]));
        }

        /// <summary>
        /// Runs four calls on one PNR. RefundJourney on the way out records 7920, and CancelAll
        /// then records the remaining 3960. CancelJourney on the way back and RefundAll find
        /// nothing left and record 0.00. CancelAll and CancelJourney answer with an empty body.
        /// </summary>
        [Theory]
        [InlineData("api/AirindiaExpress/", "IX")]
        [InlineData("api/Akasa/", "QP")]
        public void SupplierRoutesRefundAndCancelEachJourneyOnce(string path, string provider)
        {
            string enq = Booking(provider, provider), pnr = Pnr(enq, provider);
            JObject Cancel(int journey) => new JObject
            {
                ["PNR"] = pnr, ["EnquiryNo"] = enq, ["UID"] = "U" + provider + enq, ["ServiceCode"] = provider,
                ["Journeys"] = new JArray(new JObject { ["JourneyKey"] = "J~" + enq + journey, ["PaxIds"] = new JArray("1", "2") })
            };
            Assert.Equal(new[] { 7920m }, Amounts(Post(path + "RefundJourney", Cancel(0))));
            Assert.Null(Post(path + "CancelAll", Cancel(0)));
            Assert.Null(Post(path + "CancelJourney", Cancel(1)));
            Assert.Equal(0m, decimal.Parse((string)Post(path + "RefundAll", Cancel(0))["amount"]));
            Assert.Equal(new[] { pnr + " 7920.00 Refund", pnr + " 3960.00 Cancel", pnr + " 0.00 Cancel", pnr + " 0.00 Refund" }, Refunds(enq));
        }

        [Fact]
        public void RefundBookingAndRefundAllRoutesRefundSpiceJetJourneys()
        {
            // RefundBooking with the way back's keys (index 1) pays 3960, and RefundAll then pays
            // the remaining 7920. Both amounts come back as whole-number strings.
            string enq = Booking("LCCSG", "LCCSG");
            var journey = new JObject { ["JourneyKey"] = "J~" + enq + 1, ["Flights"] = new JArray(new JObject { ["FlightKey"] = "S~" + enq + 1 }) };
            Assert.Equal("3960", (string)Post("api/TravelAPI/RefundBooking", new JObject { ["EnquiryNo"] = enq, ["Journeys"] = new JArray(journey) })["amount"]);
            var all = new JObject { ["EnquiryNo"] = enq, ["ServiceCode"] = "LCCSG", ["UID"] = "ULCCSG" + enq };
            Assert.Equal("7920", (string)Post("api/TravelAPI/RefundAll", all)["amount"]);
        }

        [Fact]
        public void CancelOfAnEnquiryWithNoBookingRefundsNothing()
        {
            // Uses an enquiry that was never seeded. Refund answers empty lists, and Cancel
            // answers "0.00" for both full and part requests.
            string enq = "CN" + Db.Tag + "none";
            Assert.Empty(Post("api/TravelAPI/Refund", Request(enq)));
            Assert.Empty(Post("api/TravelAPI/Refund", Request(enq, "DEL-BOM:1")));
            Assert.Equal("0.00", (string)Post("api/TravelAPI/Cancel", Request(enq))["RefundAmount"]);
            Assert.Equal("0.00", (string)Post("api/TravelAPI/Cancel", Request(enq, "DEL-BOM:1"))["RefundAmount"]);
        }

        // A SpiceJet (or IndiGo) booking of two journeys (DEL-BOM, BOM-DEL) for two adults, booked through Payment once paid: 18800.
        static string SpiceJetBooking(string name, string supplier = "LCCSG SG SGAGENT")
            => Trip.Booked(name, supplier + " 101 DEL BOM 1", supplier + " 103 BOM DEL 2");

        /// <summary>
        /// Returns each BookingDetails row as "pnr flight status", in insertion order.
        /// </summary>
        static IEnumerable<string> Legs(string enq) =>
            Db.Query("SELECT Airlinepnr, Flgno, Bookingstatus FROM BookingDetails WHERE EnquiryNo = @p0 ORDER BY Id", enq).Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1] + " " + r[2]);

        // Refund cancels the booking at SpiceJet and records the refund (90 % of 18800); Cancel settles it in the
        // booking's session: the refund paid back to the agency once (a second Cancel pays nothing), the booking not
        // booked again. GetBooking, GetBookingDetails and GetBookingDetails1 show it cancelled.
        [Fact]
        public void CancelOfARefundedSpiceJetBookingPaysTheRefundBackOnceAndShowsItCancelled()
        {
            string enq = SpiceJetBooking("CNSG"), pnr = (string)Trip.Pnrs(enq).Rows[0][0];
            Assert.Equal(new[] { 16920m }, Amounts(Post("api/TravelAPI/Refund", Request(enq))));
            Assert.Equal(16920m, decimal.Parse((string)Post("api/TravelAPI/Cancel", Request(enq))["RefundAmount"]));
            Assert.Equal(16920m, decimal.Parse((string)Post("api/TravelAPI/Cancel", Request(enq))["RefundAmount"]));
            // Only payments of zero or less are selected: the -16920 pay-back and the 0.00 of the
            // repeated Cancel, both in session "SG-" + enq.
            Assert.Equal(new[] { "SG-" + enq + " -16920.00", "SG-" + enq + " 0.00" }, Db.Query("SELECT SessionId, QuotedAmount FROM BookingPayment " +
                "WHERE EnquiryNo = @p0 AND QuotedAmount <= 0 ORDER BY Id", enq).Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1]));
            Assert.Equal(new[] { pnr + " 101 Cancelled", pnr + " 103 Cancelled" }, Legs(enq));
            Assert.Single(Trip.Pnrs(enq).Rows);
            Assert.Equal("Cancelled", (string)Trip.Post("api/TravelAPI/GetBooking", "{\"EnquiryNo\":\"" + enq + "\",\"ServiceCode\":\"SG\",\"UID\":\"SGAGENT\"}")["BookingStatus"]);
            Assert.Equal(new[] { "Cancelled", "Cancelled" }, Trip.Get("api/TravelAPI/GetBookingDetails?Enquiryno=" + enq)["Table"].Select(r => (string)r["Bookingstatus"]));
            Assert.Equal("Cancelled", (string)Trip.Get("api/TravelAPI/GetBookingDetails1?Enquiryno=" + enq)["BookingStatus"]);
        }

        // CancelBooking pays a journey's refund back in the booking's session and commits it, and answers the enquiry
        // it settled, with no error.
        [Fact]
        public void CancelBookingAnswersTheEnquiryItSettled()
        {
            // Amount is sent as the string "-7920". A null Error shows the commit status was
            // exactly "Success".
            string enq = SpiceJetBooking("CNCB"), pnr = (string)Trip.Pnrs(enq).Rows[0][0];
            JToken done = Post("api/TravelAPI/CancelBooking", new JObject { ["EnquiryNo"] = enq, ["ServiceCode"] = "SG", ["UID"] = "SGAGENT", ["PNR"] = pnr, ["Amount"] = "-7920" });
            Assert.Equal(enq, (string)done["EnquiryNo"]);
            Assert.Null((string)done["Error"]);
        }

        // RebookFlight loads the old booking into a new session of its supplier (IndiGo's named 6E too) and cancels it
        // there.
        [Theory]
        [InlineData("LCCSG SG SGAGENT", "SG")]
        [InlineData("LCCIN 6E INAGENT", "6E")]
        public void RebookFlightCancelsTheOldBooking(string supplier, string serviceCode)
        {
            // RebookFlight answers a new enquiry number. The old enquiry gets one Cancel refund of
            // 16920, the full 18800 less 10 %, and both of its legs marked Cancelled.
            string enq = SpiceJetBooking("CNRB" + serviceCode, supplier), pnr = (string)Trip.Pnrs(enq).Rows[0][0];
            string rebooked = (string)Post("api/TravelAPI/RebookFlight", new JObject
            {
                ["EnquiryNo"] = enq, ["ServiceCode"] = serviceCode, ["UserId"] = "user" + enq, ["DepartureStation"] = "DEL", ["ArrivalStation"] = "BOM",
                ["BeginDate"] = "2030-03-10", ["PaxAdultCount"] = "2", ["PaxChildCount"] = "0", ["PaxInfantCount"] = "0", ["CarrierCodes"] = new JArray(serviceCode),
                ["FareTypes"] = new JArray("Regular"), ["ProductClasses"] = new JArray(), ["FareClasses"] = new JArray()
            });
            Assert.NotEqual(enq, rebooked);
            Assert.Equal(new[] { pnr + " 16920.00 Cancel" }, Refunds(enq));
            Assert.Equal(new[] { pnr + " 101 Cancelled", pnr + " 103 Cancelled" }, Legs(enq));
        }
    }

    /// <summary>
    /// DisableParallelization keeps this collection from running alongside any other collection;
    /// tests within one collection already run one at a time.
    /// </summary>
    [CollectionDefinition("Cancel", DisableParallelization = true)]
    public class CancelCollection { }
}
