/*
 * Each test here runs itinerary-detail, SSR and seat routes on data the test writes itself.
 * Enquiry and Journey write an enquiry, its priced journeys, an open session and the carrier's SSR
 * codes straight into the database. Keys turns the journeys' keys into a sell request, and Send
 * calls the in-process site. Supplier calls that store seat maps are not awaited by the routes, so
 * tests poll with UntilSeats before reading a map back. Layout and Seat flatten an answered map
 * into row lines and single seats, and each expected price is the stated percentage of the adult
 * fare.
 */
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
    /// Itinerary details, SSRs, meals, baggage and seats (the TravelAPI, AirindiaExpress and Akasa routes) on priced
    /// itineraries the tests store for one adult. The stand-ins offer on each flight, from its adult fare: meals VGML 4
    /// % and NVML 5 %, baggage XB05 15 % and XB10 28 %, priority check-in PRIO 3 %; seats on rows 1-20 (ABC DEF, row 12
    /// the exit row without B and E; a double-deck aircraft adds an upper deck AC DF on rows 21-25) at 10 % (exit row),
    /// 6 % (rows 1-5 and the upper deck) or 2 %.
    /// </summary>
    public class DetailsTests
    {
        /// <summary>
        /// Numbers each Enquiry within the run; with Db.Tag in front, enquiries of different tests
        /// and runs never share a number.
        /// </summary>
        static int count;

        // An enquiry for one adult, with the SSR groups of the carrier's codes.
        static string Enquiry(string tripType, string carrier)
        {
            // DT, the run's tag and the counter, e.g. DTAB12CD4.
            string enq = "DT" + Db.Tag + Interlocked.Increment(ref count);
            Db.Execute("INSERT INTO EnquiryRequest (EnquiryNo, TripType, DepartureStation, ArrivalStation, PaxAdultCount, PaxChildCount, " +
                "PaxInfantCount) VALUES (@p0, @p1, 'DEL', 'BOM', 1, 0, 0)", enq, tripType);
            // SSRTypes rows are shared by every enquiry on the carrier. NOT EXISTS adds each of
            // the five codes only when the carrier lacks it, so repeated tests and runs add no
            // duplicates. Provider and AirlineCode both get the carrier code.
            Db.Execute("INSERT INTO SSRTypes (Type, Code, Provider, AirlineCode) SELECT x.Type, x.Code, @p0, @p0 FROM (SELECT 'Meals' AS Type, " +
                "'VGML' AS Code UNION ALL SELECT 'Meals', 'NVML' UNION ALL SELECT 'Baggage', 'XB05' UNION ALL SELECT 'Baggage', 'XB10' UNION ALL " +
                "SELECT 'Priority', 'PRIO') x WHERE NOT EXISTS (SELECT 1 FROM SSRTypes t WHERE t.Code = x.Code AND t.AirlineCode = @p0)", carrier);
            return enq;
        }

        // A stored one-leg journey of the supplier ("flight from to equipment"), priced at the adult fare in an open session,
        // as the search and the price leave it; its sell key {JourneyNo, FareId}.
        static string[] Journey(string enq, string provider, string carrier, decimal fare, string flight)
        {
            // The answer is the new journey number. The flight string is "number from to
            // equipment", e.g. "8169 DEL BOM 737"; a trailing space with no equipment leaves
            // leg[3] as an empty string.
            string jno = Db.Query("CALL pSaveFlightJourney(@p0)", enq).Rows[0][0].ToString();
            string[] leg = flight.Split(' ');
            // One leg whose origin and destination are also the journey's. Its keys are S~{flight}
            // and J~{journey}, and its session SES-{enq} is the one the seat and SSR routes are
            // given.
            Db.Execute("INSERT INTO FlightEnquiryDetail (JourneyNo, EnquiryNo, ProviderUsername, OrgDestFrom, OrgDestTo, DepartureLocation, " +
                "ArrivalLocation, DepFullDT, ArrFullDT, FlightIdentification, AirLineCode, Provider, EQ, ORGNLFlightKey, ORGNJourneyKey, Currency, " +
                "Session) VALUES (@p0, @p1, 'U1', @p2, @p3, @p2, @p3, '2030-01-10 06:00', '2030-01-10 08:10', @p4, @p5, @p6, @p7, @p8, @p9, " +
                "'INR', @p10)", jno, enq, leg[1], leg[2], leg[0], carrier, provider, leg[3], "S~" + leg[0], "J~" + jno, "SES-" + enq);
            // The adult fare goes in as both FarePrice and TotalFare with zero tax; INSERT …
            // SELECT ties it to the detail row just written.
            Db.Execute("INSERT INTO FlightEnquiryFare (FlightEnquiryDetailId, JourneyNo, EnquiryNo, FareID, PaxType, ClassOfService, " +
                "ProductClass, ORGNLFareKey, FarePrice, Tax, TotalFare) SELECT f.Id, @p0, @p1, '1', 'ADT', 'Y', 'RS', @p2, @p3, 0, @p3 " +
                "FROM FlightEnquiryDetail f WHERE f.JourneyNo = @p0", jno, enq, "F~" + leg[0], fare);
            // pUpdateFlightJourneyFare builds the journey's FlightJourneyFare row, and its FareId
            // is read back; Rows[0] throws if the procedure made none.
            Db.Execute("CALL pUpdateFlightJourneyFare(@p0, @p1, @p2)", enq, provider, jno);
            string fareId = Db.Query("SELECT FareId FROM FlightJourneyFare WHERE JourneyNo = @p0", jno).Rows[0][0].ToString();
            // The price request and session rows make the journey a priced itinerary in an open
            // session. Type drops the LCC prefix, so LCCSG gives SG and LCCIN gives IN.
            Db.Execute("INSERT INTO FlightsPriceRequest (EnquiryNo, SessionId, JourneyNo, FareId) VALUES (@p0, @p1, @p2, @p3)",
                enq, "SES-" + enq, jno, fareId);
            Db.Execute("INSERT INTO SessionMaster (Signature, EnquiryNo, Type, UID, IdleTimeoutInMinutes) VALUES (@p0, @p1, @p2, 'U1', 20)",
                "SES-" + enq, enq, provider.Replace("LCC", ""));
            // JourneyNo and FareId, which Keys sends as ORGNLFlightKey and ORGNLFareKey.
            return new[] { jno, fareId };
        }

        /// <summary>
        /// A sell request for the enquiry, with one SellKeys entry per {JourneyNo, FareId} pair, in
        /// argument order.
        /// </summary>
        static string Keys(string enq, params string[][] keys) => new JObject
        {
            ["EnquiryNo"] = enq, ["SellKeys"] = new JArray(keys.Select(k => new JObject { ["ORGNLFlightKey"] = k[0], ["ORGNLFareKey"] = k[1] }))
        }.ToString();

        /// <summary>
        /// Works like Post in CancelTests but for any method, so a GET can carry a JSON body too. A
        /// non-success status fails the test with the body as message, and an empty body gives
        /// null.
        /// </summary>
        static JToken Send(HttpMethod method, string path, string json = null)
        {
            var request = new HttpRequestMessage(method, path);
            if (json != null)
                request.Content = new StringContent(json, Encoding.UTF8, "application/json");
            HttpResponseMessage response = Site.InProcess.SendAsync(request).Result;
            string text = response.Content?.ReadAsStringAsync().Result ?? "";
            Assert.True(response.IsSuccessStatusCode, text);
            return text == "" ? null : JToken.Parse(text);
        }

        // Waits for what a fire-and-forget supplier call stores.
        static void Until(string sql, params object[] values)
        {
            // Polls every 200 ms until the query's first cell is non-zero, failing after 60 s. The
            // query must answer a count or a truth value in a single cell.
            var clock = Stopwatch.StartNew();
            while (Convert.ToInt32(Db.Query(sql, values).Rows[0][0]) == 0)
            {
                Assert.True(clock.Elapsed.TotalSeconds < 60, "Not stored: " + sql);
                Thread.Sleep(200);
            }
        }

        // Waits until the enquiry's maps hold that many seats (118 on a one-deck aircraft).
        static void UntilSeats(string enq, int seats) => Until("SELECT COUNT(*) >= @p1 FROM SeatMap m JOIN SeatMapCompartment c ON c.SeatMapId = m.Id " +
            "JOIN SeatMapSeat s ON s.CompartmentId = c.Id WHERE m.EnquiryNo = @p0", enq, seats);

        // Rows of each deck and the seats of each row, as "deck:row:seat seat …".
        static string[] Layout(JToken map) => map["decks"].SelectMany(d => d["rownums"].Select(r => d["Deckno"] + ":" + r["Rowno"] + ":" +
            string.Join(" ", r["colnums"].Select(c => string.Join("/", c["seats"].Select(s => (string)s["SeatNo"])))))).ToArray();

        /// <summary>
        /// Finds a seat by number on any deck; Single fails the test when the seat is missing or
        /// listed twice.
        /// </summary>
        static JToken Seat(JToken map, string seat) => map["decks"].SelectMany(d => d["rownums"]).SelectMany(r => r["colnums"])
            .SelectMany(c => c["seats"]).Single(s => (string)s["SeatNo"] == seat);

        /// <summary>
        /// The first call sells the itinerary (one SellResponse row) and starts the seat-map fetch.
        /// The second call, made once both maps (2 × 118 seats) are stored, reads the details.
        /// </summary>
        [Fact]
        public void ItineraryDetailsGiveEachSegmentItsSeatMapMealsAndBaggageAndGetSeatsTheSameMapWithFares()
        {
            string enq = Enquiry("Return", "SG");
            string[] onward = Journey(enq, "LCCSG", "SG", 4000, "8169 DEL BOM 737"), back = Journey(enq, "LCCSG", "SG", 5000, "8170 BOM DEL 737");
            Send(HttpMethod.Post, "api/TravelAPI/GetItineraryDetails", Keys(enq, onward, back));
            Assert.Equal(1L, Db.Query("SELECT COUNT(*) FROM SellResponse WHERE EnquiryNo = @p0", enq).Rows[0][0]);
            UntilSeats(enq, 236);
            JToken details = Send(HttpMethod.Post, "api/TravelAPI/GetItineraryDetails", Keys(enq, onward, back));

            Assert.Equal(new[] { "DEL-BOM", "BOM-DEL" }, details.Select(d => (string)d["Sector"]));
            JToken first = details[0], map = first["seats"].Single();
            // From the 4000 onward fare: VGML 4 % = 160, NVML 5 % = 200, XB05 15 % = 600, XB10 28
            // % = 1120 and PRIO 3 % = 120. The return's 5000 fare gives NVML 250.
            Assert.Equal(new[] { "VGML:160.00", "NVML:200.00" }, first["meals"].Select(m => m["Code"] + ":" + m["Price"]));
            Assert.Equal(new[] { "XB05:5 kg:600.00", "XB10:10 kg:1120.00" }, first["Baggage"].Select(b => b["SSRCode"] + ":" + b["Weight"] + ":" + b["Value"]));
            Assert.Equal("PRIO:120.00", first["Others"].Single(o => (string)o["SSR"] == "Priority")["Details"].Select(s => s["SSRCode"] + ":" + s["Amount"]).Single());
            Assert.Equal(new[] { "Baggage", "Meals", "Priority" }, first["ssr"].Select(s => (string)s["Type"]).Distinct().OrderBy(t => t));
            Assert.Equal("NVML:250.00", details[1]["meals"].Select(m => m["Code"] + ":" + m["Price"]).Last());
            Assert.Equal(20, map["decks"].Single()["rownums"].Count());
            // Index 11 is row 12, the exit row, which has no B or E seat.
            Assert.Equal("1:12:12A 12C 12D 12F", Layout(map)[11]);
            // 12A is in the exit row at 10 % = 400, 1A in the front rows at 6 % = 240, and 15C at
            // 2 % = 80.
            Assert.Equal(new[] { 400.0, 240.0, 80.0 }, new[] { "12A", "1A", "15C" }.Select(s => (double)Seat(map, s)["SeatFare"]));
            Assert.Equal(new[] { true, true, false }, new[] { "IsEmergencyExit", "IsWindowSeat", "IsAisle" }.Select(f => (bool)Seat(map, "12A")[f]));

            // GetSeats answers exactly the map the details carried for that sector.
            JToken seats = Send(HttpMethod.Post, "api/TravelAPI/GetSeats", new JObject { ["EnquiryNo"] = enq, ["AirlineCode"] = "SG", ["Sector"] = "DEL-BOM" }.ToString());
            Assert.True(JToken.DeepEquals(map, seats), seats.ToString());
        }

        /// <summary>
        /// Expected "deck:row:seats" lines of the double-deck layout: rows 21-25 on deck 2, and row
        /// 12 with only A, C, D and F, e.g. "2:21:21A 21C 21D 21F". Take(20) gives the one-deck
        /// layout.
        /// </summary>
        static readonly string[] TwoDecks = Enumerable.Range(1, 25).Select(r => (r > 20 ? 2 : 1) + ":" + r + ":" +
            string.Join(" ", (r > 20 || r == 12 ? "ACDF" : "ABCDEF").Select(c => r + c.ToString()))).ToArray();

        [Fact]
        public void SeatAvailabilityStoresTheMapThatSeatStructureFareGetSeatsAndTheOldMapReadDeckByDeck()
        {
            string enq = Enquiry("Oneway", "SG");
            // Equipment 388 is the double-deck aircraft. SeatAvailability answers an empty map at
            // once, and the stored map then holds 19 × 6 + 4 = 118 seats on deck 1 plus 5 × 4 = 20
            // on deck 2, 138 in all.
            Journey(enq, "LCCSG", "SG", 4000, "8101 DEL BOM 388");
            JToken empty = Send(HttpMethod.Post, "api/TravelAPI/SeatAvailability?UID=U1", new JObject { ["EnquiryNo"] = enq, ["ServiceCode"] = "SG" }.ToString());
            Assert.False(empty["decks"].HasValues);
            UntilSeats(enq, 138);

            JToken map = Send(HttpMethod.Get, "api/TravelAPI/GetSeatStructureFare?EnquiryNo=" + enq + "&AirlineCode=SG&Sector=DEL-BOM");
            Assert.Equal(TwoDecks, Layout(map));
            // 23D is on the upper deck: 6 % of 4000 = 240.
            Assert.Equal(240.0, (double)Seat(map, "23D")["SeatFare"]);
            Assert.True(JToken.DeepEquals(map, Send(HttpMethod.Post, "api/TravelAPI/GetSeats", new JObject { ["EnquiryNo"] = enq, ["AirlineCode"] = "SG", ["Sector"] = "DEL-BOM" }.ToString())));
            // GetSeatStructureFareOld is given no sector, yet reads back the same layout deck by
            // deck.
            JToken old = Send(HttpMethod.Get, "api/TravelAPI/GetSeatStructureFareOld?EnquiryNo=" + enq + "&AirlineCode=SG");
            Assert.Equal(TwoDecks, Layout(old));
        }

        [Fact]
        public void SeatStructureListsTheStoredLayoutDeckByDeckAllSeatsFree()
        {
            // An equipment code belonging to this run only, so the layout read back holds just the
            // rows inserted here.
            string equipment = "E" + Db.Tag;
            foreach (string row in TwoDecks)
            {
                string[] part = row.Split(':');
                // Colnum is the letter's position in "ABC DEF" plus one, so A, B and C are 1-3 and
                // D, E and F are 5-7, with the space standing for the aisle. C and D are aisle
                // seats, A and F window seats, and row 12 is the exit row.
                foreach (string seat in part[2].Split(' '))
                    Db.Execute("INSERT INTO SeatStructure (EquipmentNo, AirlineCode, DeckNo, Rownum, Colnum, SeatNumber, SeatType, IsAisle, IsWindow, " +
                        "IsEmergencyExit, Length, Pitch, Width, Height) VALUES (@p0, 'SG', @p1, @p2, @p3, @p4, 'Seat', @p5 IN ('C', 'D'), " +
                        "@p5 IN ('A', 'F'), @p2 = 12, '1', '30', '1', '1')", equipment, part[0], part[1], "ABC DEF".IndexOf(seat.Last()) + 1, seat,
                        seat.Last().ToString());
            }
            JToken structure = Send(HttpMethod.Post, "api/TravelAPI/GetSeatStructure?Equipmentno=" + equipment + "&AirlineCode=SG");
            Assert.Equal(TwoDecks, Layout(structure));
            // Every seat from SeatStructure is answered free, the exit row's included.
            Assert.True((bool)Seat(structure, "12F")["IsEmergencyExit"] && (bool)Seat(structure, "12F")["IsSeatAvailable"]);
            Assert.Equal(TwoDecks, Layout(Send(HttpMethod.Post, "api/TravelAPI/SeatStructure?Equipmentno=" + equipment + "&AirlineCode=SG")));
        }

        /// <summary>
        /// The first column of every row as strings; a null cell gives an empty string.
        /// </summary>
        static string[] Column(string sql, params object[] values) => Db.Query(sql, values).Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToString(r[0])).ToArray();

        [Fact]
        public void SeatsAndSsrsAskedOfIndigoAreWhatTheClosedDetailsRead()
        {
            // For IndiGo the carrier code is 6E, the provider LCCIN and the ServiceCode IN.
            string enq = Enquiry("Oneway", "6E");
            string[] key = Journey(enq, "LCCIN", "6E", 3000, "201 DEL BOM 320");
            string ask = new JObject { ["EnquiryNo"] = enq, ["ServiceCode"] = "IN" }.ToString();
            Assert.False(Send(HttpMethod.Post, "api/TravelAPI/SeatAvailabilityGST?UID=U1", ask)["decks"].HasValues);
            JToken ssrs = Send(HttpMethod.Post, "api/TravelAPI/SSRAvailability?UID=U1&sessionId=SES-" + enq, ask);
            // The five codes answered for the one flight, in the order Enquiry listed them.
            Assert.Equal(new[] { "VGML", "NVML", "XB05", "XB10", "PRIO" }, ssrs["SSRSegmentList"].Single()["AvailablePaxSSRList"].Select(s => (string)s["SSRCode"]));
            UntilSeats(enq, 118);

            JToken details = Send(HttpMethod.Post, "api/TravelAPI/GetItineraryDetailsClosed", Keys(enq, key)).Single();
            Assert.Equal("DEL-BOM", (string)details["Sector"]);
            // From the 3000 fare: VGML 120, NVML 150, XB05 450 and XB10 840. Equipment 320 has the
            // one-deck map of 118 seats.
            Assert.Equal(new[] { "VGML:120.00", "NVML:150.00" }, details["meals"].Select(m => m["Code"] + ":" + m["Price"]));
            Assert.Equal(new[] { "XB05:450.00", "XB10:840.00" }, details["Baggage"].Select(b => b["SSRCode"] + ":" + b["Value"]));
            Assert.Equal("1:12:12A 12C 12D 12F", Layout(details["seats"].Single())[11]);
        }

        // SSRAvailability of IndiGo's round trip answers each flight's SSRs.
        [Fact]
        public void SsrAvailabilityAnswersEveryFlightAsked()
        {
            string enq = Enquiry("Return", "6E");
            Journey(enq, "LCCIN", "6E", 3000, "201 DEL BOM 320");
            Journey(enq, "LCCIN", "6E", 3000, "202 BOM DEL 320");
            JToken ssrs = Send(HttpMethod.Post, "api/TravelAPI/SSRAvailability?UID=U1&sessionId=SES-" + enq, new JObject { ["EnquiryNo"] = enq, ["ServiceCode"] = "IN" }.ToString());
            // One SSRSegmentList entry per stored flight of the round trip.
            Assert.Equal(2, ssrs["SSRSegmentList"].Count());
        }

        [Fact]
        public void AssignSeatsSellsSeatsAtTheirFeeAndTheNextDetailsRefreshDropsThemAndAsksForTheSsrsAgain()
        {
            string enq = Enquiry("Oneway", "SG");
            string[] key = Journey(enq, "LCCSG", "SG", 4000, "8169 DEL BOM 737");
            // AssignSeats on flight 8169 in the enquiry's session; the seats go to passenger
            // numbers from 0 in the order given.
            Func<string[], JToken> assign = seats => Send(HttpMethod.Post, "api/TravelAPI/AssignSeats?UID=U1", new JObject
            {
                ["ServiceCode"] = "SG", ["EnquiryNo"] = enq, ["SessionId"] = "SES-" + enq,
                ["seats"] = new JArray(seats.Select(s => new JObject { ["FlightNo"] = "8169", ["SeatNo"] = s })),
            }.ToString());
            // 12A in the exit row at 10 % = 400, plus 3B in rows 1-5 at 6 % = 240, gives 640.
            Assert.Equal(640.0, (double)assign(new[] { "12A", "3B" })["BookingUpdateResponseData"]["Success"]["PNRAmount"]["TotalCost"]);
            Assert.Equal(new[] { "0 12A DEL-BOM", "1 3B DEL-BOM" }, Column("SELECT CONCAT_WS(' ', PassengerNumber, UnitDesignator, " +
                "CONCAT(DepartureStation, '-', ArrivalStation)) FROM AssignedSeat WHERE EnquiryNo = @p0 AND FlightNo = '8169' ORDER BY 1", enq));
            // A seat that is not on the map fails only inside the site: the call still succeeds,
            // and the reason goes to ErrorLog.
            assign(new[] { "40Z" });
            Assert.Equal("Seat 40Z is not on flight 8169.", Column("SELECT Error FROM ErrorLog WHERE EnquiryNo = @p0 AND Summary = 'InsertAssignSeatsResponse'", enq).Single());

            // A GET with the keys in its body answers no content; afterwards the assigned seats
            // are gone and the flight's five SSR codes are stored again.
            Assert.Null(Send(HttpMethod.Get, "api/TravelAPI/GetItineraryDetailsAPIGST", Keys(enq, key)));
            Assert.Empty(Column("SELECT UnitDesignator FROM AssignedSeat WHERE EnquiryNo = @p0", enq));
            Assert.Equal(5, Column("SELECT SSRCode FROM SSRAvailability WHERE EnquiryNo = @p0 AND FlightNo = '8169'", enq).Length);
        }

        // GetItineraryPriceClosed on a SpiceJet flight that AirIQ also sells (dearer, no equipment): the SSRs it asks
        // SpiceJet for are those of SpiceJet's flight, they survive the IX/QP refresh (GetItineraryDetailsAPI) that it
        // ends with, and GetItineraryDetailsAPIGST, asking again, keeps them once.
        [Fact]
        public void SpicejetSsrsOfItsOwnFlightOutliveThePriceAndTheDetailsRefresh()
        {
            string enq = Enquiry("Oneway", "SG");
            // The AirIQ copy of flight 8169 costs 5000 and has no equipment. The SSR prices below
            // are percentages of SpiceJet's 4000, not of 5000.
            Journey(enq, "AirIQ", "SG", 5000, "8169 DEL BOM ");
            string[] key = Journey(enq, "LCCSG", "SG", 4000, "8169 DEL BOM 737");
            // An empty Error means the price succeeded.
            Assert.Equal("", (string)Send(HttpMethod.Post, "api/TravelAPI/GetItineraryPriceClosed", Keys(enq, key))["Error"]);
            JToken details = Send(HttpMethod.Post, "api/TravelAPI/GetItineraryDetailsClosed", Keys(enq, key)).Single();
            Assert.Equal(new[] { "VGML:160.00", "NVML:200.00" }, details["meals"].Select(m => m["Code"] + ":" + m["Price"]));
            Assert.Equal(new[] { "XB05:600.00", "XB10:1120.00" }, details["Baggage"].Select(b => b["SSRCode"] + ":" + b["Value"]));
            // Called twice, yet SSRAvailability still holds each of the five codes once.
            Send(HttpMethod.Get, "api/TravelAPI/GetItineraryDetailsAPIGST", Keys(enq, key));
            Send(HttpMethod.Get, "api/TravelAPI/GetItineraryDetailsAPIGST", Keys(enq, key));
            Assert.Equal(new[] { "NVML", "PRIO", "VGML", "XB05", "XB10" }, Column("SELECT SSRCode FROM SSRAvailability WHERE EnquiryNo = @p0 ORDER BY 1", enq));
        }

        [Fact]
        public void ItineraryDetailsV2SellsTheItineraryAndListsEachSsrGroup()
        {
            string enq = Enquiry("Oneway", "SG");
            string[] key = Journey(enq, "LCCSG", "SG", 4000, "8169 DEL BOM 737");
            // The answer's data holds one entry per SSR group, each with its own list of codes.
            JToken data = Send(HttpMethod.Post, "api/TravelAPI/GetItineraryDetailsv2", Keys(enq, key))["data"];
            Assert.Equal(new[] { "Baggage", "Meals", "Priority" }, data.Select(d => (string)d["SSR"]).OrderBy(t => t));
            Assert.Equal(new[] { "XB05", "XB10" }, data.Single(d => (string)d["SSR"] == "Baggage")["list"].Select(b => (string)b["SSRCode"]));
            Assert.Equal(new[] { "VGML", "NVML" }, data.Single(d => (string)d["SSR"] == "Meals")["list"].Select(b => (string)b["Code"]));
            Assert.Equal("PRIO:120.00", data.Single(d => (string)d["SSR"] == "Priority")["list"].Select(s => s["SSRCode"] + ":" + s["Amount"]).Single());
            // The sale stores TotalCost 4000.00, the fare of the journey sold.
            Assert.Equal("4000.00", Column("SELECT TotalCost FROM SellResponse WHERE EnquiryNo = @p0", enq).First());
        }

        // GetItineraryDetailsv2 on a return whose first key is Travelport's: the SpiceJet key after it is sold.
        [Fact]
        public void ItineraryDetailsV2SellsTheSpicejetKeyAfterATravelportKey()
        {
            string enq = Enquiry("Return", "SG");
            // The Travelport key comes first, and the SpiceJet journey's 4000 is the amount
            // expected in SellResponse. FirstOrDefault lets a missing row fail the comparison
            // instead of throwing.
            string[] tp = Journey(enq, "TP", "AI", 5000, "887 DEL BOM 320"), sg = Journey(enq, "LCCSG", "SG", 4000, "8169 BOM DEL 737");
            Send(HttpMethod.Post, "api/TravelAPI/GetItineraryDetailsv2", Keys(enq, tp, sg));
            Assert.Equal("4000.00", Column("SELECT TotalCost FROM SellResponse WHERE EnquiryNo = @p0", enq).FirstOrDefault());
        }

        [Fact]
        public void ItineraryDetailsApiAsksSpicejetAndAkasaForSeatMapsAndAkasaForItsSsrs()
        {
            string enq = Enquiry("Oneway", "QP");
            string[] sg = Journey(enq, "LCCSG", "SG", 4000, "8169 DEL BOM 737"), qp = Journey(enq, "QP", "QP", 3000, "1401 BOM BLR 7M8");
            Assert.Null(Send(HttpMethod.Get, "api/TravelAPI/GetItineraryDetailsAPI", Keys(enq, sg, qp)));
            // Five SSR codes are stored once each, and 236 seats are two one-deck maps of 118.
            Assert.Equal(new[] { "NVML", "PRIO", "VGML", "XB05", "XB10" }, Column("SELECT SSRCode FROM SSRAvailability WHERE EnquiryNo = @p0 ORDER BY 1", enq));
            UntilSeats(enq, 236);
            // Sector=BOM alone answers the BOM-BLR map. 12A costs 10 % of 3000 = 300, and its
            // unitKey reads carrier~flight~from~to~seat.
            JToken map = Send(HttpMethod.Get, "api/TravelAPI/GetSeatStructureFare?EnquiryNo=" + enq + "&AirlineCode=QP&Sector=BOM");
            Assert.Equal("BOM-BLR", (string)map["Sector"]);
            Assert.Equal("1:12:12A 12C 12D 12F", Layout(map)[11]);
            Assert.Equal("QP~1401~BOM~BLR~12A 300", Seat(map, "12A")["unitKey"] + " " + Seat(map, "12A")["SeatFare"]);
        }

        [Theory]
        [InlineData("AirindiaExpress", "IX")]
        [InlineData("Akasa", "QP")]
        public void SupplierSsrsAndSeatMapsAreStoredForTheFlightsAsked(string controller, string carrier)
        {
            string enq = Enquiry("Oneway", carrier);
            Journey(enq, carrier, carrier, 2000, "1401 DEL BOM 320");
            string query = "?UID=U1&sessionId=S&Provider=" + carrier;
            // GetAvailableSRS names the flight by date, stations, number and carrier code;
            // sessionId and Provider come in the query string.
            Send(HttpMethod.Post, "api/" + controller + "/GetAvailableSRS" + query, new JObject
            {
                ["EnquiryNo"] = enq,
                ["trips"] = new JArray(new JObject { ["departureDate"] = "2030-01-10", ["origin"] = "DEL", ["destination"] = "BOM",
                    ["identifier"] = new JObject { ["identifier"] = "1401", ["carrierCode"] = carrier } }),
            }.ToString());
            // From the 2000 fare: NVML 100, PRIO 60, VGML 80, XB05 300 and XB10 560, sorted by the
            // concatenated text.
            Assert.Equal(new[] { "NVML 100.00", "PRIO 60.00", "VGML 80.00", "XB05 300.00", "XB10 560.00" },
                Column("SELECT CONCAT_WS(' ', SSRCode, Amount) FROM SSRAvailability WHERE EnquiryNo = @p0 ORDER BY 1", enq));
            // GetSeatMaps stores the map without waiting, hence UntilSeats. The one-deck map is
            // the first 20 lines of TwoDecks, and 12A costs 10 % of 2000 = 200.
            Send(HttpMethod.Post, "api/" + controller + "/GetSeatMaps" + query + "&EnquiryNo=" + enq);
            UntilSeats(enq, 118);
            JToken map = Send(HttpMethod.Get, "api/TravelAPI/GetSeatStructureFare?EnquiryNo=" + enq + "&AirlineCode=" + carrier + "&Sector=DEL-BOM");
            Assert.Equal(TwoDecks.Take(20), Layout(map));
            Assert.Equal(carrier + "~1401~DEL~BOM~12A 200", Seat(map, "12A")["unitKey"] + " " + Seat(map, "12A")["SeatFare"]);
        }

        [Theory]
        [InlineData("api/TravelAPI/GetSellSeatsDetails")]
        [InlineData("api/AirindiaExpress/GetSellSeatsDetails?UID=U1&sessionId=S&Provider=IX")]
        public void SellingASeatOfTheMapRecordsItForThePassenger(string route)
        {
            string enq = Enquiry("Oneway", "IX");
            Journey(enq, "IX", "IX", 2000, "1401 DEL BOM 320");
            // Both routes split the unitKey into the assigned seat's carrier, flight, stations and
            // seat, and store passengerKey as its passenger number.
            Send(HttpMethod.Post, route, new JObject { ["EnquiryNo"] = enq, ["journeyKey"] = "J", ["passengerKey"] = "P1", ["unitKey"] = "IX~1401~DEL~BOM~14C" }.ToString());
            Assert.Equal("IX 1401 DEL BOM P1 14C", Column("SELECT CONCAT_WS(' ', CarrierCode, FlightNo, DepartureStation, ArrivalStation, " +
                "PassengerNumber, UnitDesignator) FROM AssignedSeat WHERE EnquiryNo = @p0", enq).Single());
        }

        [Fact]
        public void InfantQuoteChargesATenthOfTheFareAndItsGstOnEachMarket()
        {
            string enq = Enquiry("Oneway", "IX");
            Journey(enq, "IX", "IX", 2000, "1401 DEL BOM 320");
            Send(HttpMethod.Post, "api/AirindiaExpress/GetInfantQuote?UID=U1&sessionId=S&Provider=IX", new JObject
            {
                ["EnquiryNo"] = enq, ["currencyCode"] = "INR",
                ["ssrs"] = new JArray(new JObject
                {
                    ["market"] = new JObject { ["departureDate"] = "2030-01-10", ["origin"] = "DEL", ["destination"] = "BOM",
                        ["identifier"] = new JObject { ["identifier"] = "1401", ["carrierCode"] = "IX" } },
                    ["items"] = new JArray(new JObject { ["passengerType"] = "ADT", ["ssrs"] = new JArray(new JObject { ["count"] = 1, ["ssrCode"] = "INFT" }) }),
                }),
            }.ToString());
            // INFT is a tenth of the 2000 fare, 200, and GST 10.00 is 5 % of that 200; ORDER BY
            // puts the GST row first.
            Assert.Equal(new[] { "DEL-BOM GST 10.00", "DEL-BOM INFT 200.00" },
                Column("SELECT CONCAT_WS(' ', Sector, ChargeCode, Amount) FROM InfantQuoteCharge WHERE EnquiryNo = @p0 ORDER BY 1", enq));
        }

        // GetItineraryDetails on a Travelport flight its low fare search recorded and GetItineraryPrice priced: the
        // segment's seat map is the one Travelport answered for the priced segment, each seat group's fee with a tenth
        // of it in tax.
        [Fact]
        public void ItineraryDetailsOfATravelportKeyGiveItsSegmentTheSeatMapTravelportAnswered()
        {
            string enq = Enquiry("Oneway", "AI");
            // The low fare search stores the journey itself, so its number, fare id, flight number
            // and fare are read back from the database; Keys uses only the first two.
            Send(HttpMethod.Get, "api/Air/LowFarePricePoint?UID=T" + enq + "&" + Site.Query(new JObject { ["EnquiryNo"] = enq, ["DepartureStation"] = "DEL",
                ["ArrivalStation"] = "BOM", ["BeginDate"] = "2030-01-15", ["PaxAdultCount"] = "1", ["PaxChildCount"] = "0", ["PaxInfantCount"] = "0",
                ["CarrierCodes"] = new JArray("AI") }));
            string[] key = Db.Query("SELECT f.JourneyNo, j.FareId, f.FlightIdentification, r.FarePrice FROM FlightEnquiryDetail f JOIN FlightJourneyFare j " +
                "ON j.JourneyNo = f.JourneyNo JOIN FlightEnquiryFare r ON r.FlightEnquiryDetailId = f.Id WHERE f.EnquiryNo = @p0", enq).Rows[0].ItemArray.Select(Convert.ToString).ToArray();
            Send(HttpMethod.Post, "api/TravelAPI/GetItineraryPrice", Keys(enq, key));
            // GetItineraryPrice has to run before the details are read, so the segment is priced
            // first.
            JToken details = Send(HttpMethod.Post, "api/TravelAPI/GetItineraryDetails", Keys(enq, key)).Single(), map = details["seats"].Single();

            Assert.Equal("DEL-BOM", (string)details["Sector"]);
            Assert.Equal(Enumerable.Range(1, 20).Select(r => "1:" + r + ":" + string.Join(" ", (r == 12 ? "ACDF" : "ABCDEF").Select(c => r + c.ToString()))), Layout(map));
            decimal fare = decimal.Parse(key[3], System.Globalization.CultureInfo.InvariantCulture);
            // Each fee is rounded, then its rounded tenth is added as tax. A 4000 fare would give
            // 12A 400 + 40 = 440, 1A 240 + 24 = 264 and 15C 80 + 8 = 88. Math.Round on decimal
            // rounds halves to even.
            Assert.Equal(new[] { 10, 6, 2 }.Select(p => (double)(Math.Round(fare * p / 100) + Math.Round(Math.Round(fare * p / 100) / 10))),
                new[] { "12A", "1A", "15C" }.Select(s => (double)Seat(map, s)["SeatFare"]));
            Assert.Equal(new[] { true, true, false, true }, new[] { "IsEmergencyExit", "IsWindowSeat", "IsAisle", "IsSeatAvailable" }.Select(f => (bool)Seat(map, "12A")[f]));
            Assert.Equal("DEL-BOM " + key[2], Seat(map, "12A")["Sector"] + " " + Seat(map, "12A")["FlightNo"]);
        }

        [Fact]
        public void WithNothingStoredDetailsAreEmptyAndGetSeatsAnEmptyMapWithTheErrorsLogged()
        {
            // An enquiry number that was never stored.
            string enq = "DTNONE" + Db.Tag;
            // Keys {"1", "1"} name no journey: the details come back as an empty array and
            // GetSeats as an empty map. Both failures are logged under Method GetItineraryDetails,
            // with a null-reference message and a missing-first-row message.
            Assert.Empty(Send(HttpMethod.Post, "api/TravelAPI/GetItineraryDetails", Keys(enq, new[] { "1", "1" })));
            Assert.False(Send(HttpMethod.Post, "api/TravelAPI/GetSeats", new JObject { ["EnquiryNo"] = enq, ["AirlineCode"] = "SG", ["Sector"] = "DEL-BOM" }.ToString())["decks"].HasValues);
            Assert.Equal(new[] { "GetItineraryDetails:Object reference not set to an instance of an object", "GetSeatStructureFare:There is no row at position 0." },
                Column("SELECT CONCAT(Summary, ':', Error) FROM ErrorLog WHERE EnquiryNo = @p0 AND Method = 'GetItineraryDetails' ORDER BY Id", enq));
        }
    }
}
