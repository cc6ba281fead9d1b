// Shared by the seat, SSR, seat sale and infant quote stand-ins: what a supplier offers on one of its flights of the
// enquiry, derived from the leg the search stored (FlightEnquiryDetail: equipment, stations, currency) and its lowest adult
// fare (FlightEnquiryFare, per passenger): the equipment's seat map with a fee per seat group, and the SSRs priced from the
// fare. The SG/6E service answers and records in its SOAP types, IX and QP in their JSON API's form.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using InsuranceDAL;
using InsuranceDataContract;
using Newtonsoft.Json.Linq;

namespace AirlineServices
{
    public static class Details
    {
        public class Flight
        {
            public string Carrier, FlightNo, From, To, Equipment, Currency;
            public DateTime STD, STA;
            public decimal Fare;
        }

        public class SeatSpec
        {
            public int Deck, Row, Col, Group;
            public string Designator;
            public bool Window, Aisle, Exit;
        }

        // Seat group fees and SSR prices, in percent of the adult fare.
        static readonly int[] GroupPercent = { 0, 10, 6, 2 };
        static readonly object[][] Ssrs =
        {
            new object[] { "VGML", "Veg meal", 4, 50 }, new object[] { "NVML", "Non-veg meal", 5, 50 },
            new object[] { "XB05", "Excess baggage 5 kg", 15, 20 }, new object[] { "XB10", "Excess baggage 10 kg", 28, 20 },
            new object[] { "PRIO", "Priority check-in", 3, 10 },
        };

        // The enquiry's legs that match the condition on FlightEnquiryDetail f (values @p1, @p2, …).
        public static List<Flight> Flights(string enquiryNo, string condition, params string[] values)
        {
            return Program.Query("select f.AirLineCode, f.FlightIdentification, f.DepartureLocation, f.ArrivalLocation, " +
                "f.DepFullDT, f.ArrFullDT, f.EQ, f.Currency, (select min(fr.FarePrice) from FlightEnquiryFare fr where " +
                "fr.FlightEnquiryDetailId = f.Id and fr.PaxType = 'ADT') as Fare from FlightEnquiryDetail f where f.EnquiryNo = @p0 and " +
                condition + " order by f.JourneyNo, f.Id", new object[] { enquiryNo }.Concat(values).ToArray()).Rows.Cast<DataRow>().Select(r => new Flight
            {
                Carrier = Convert.ToString(r["AirLineCode"]), FlightNo = Convert.ToString(r["FlightIdentification"]),
                From = Convert.ToString(r["DepartureLocation"]), To = Convert.ToString(r["ArrivalLocation"]),
                STD = (r["DepFullDT"] as DateTime?) ?? DateTime.Today, STA = (r["ArrFullDT"] as DateTime?) ?? DateTime.Today,
                Equipment = Convert.ToString(r["EQ"]), Currency = Convert.ToString(r["Currency"]), Fare = (r["Fare"] as decimal?) ?? 0,
            }).ToList();
        }

        // The enquiry's flight of that number leaving from there that the supplier (its provider, SG or LCCSG alike) offered,
        // not another supplier's copy of it; none is a request the supplier refuses.
        public static Flight Find(string enquiryNo, string supplier, string flightNo, string from)
        {
            Flight flight = Flights(enquiryNo, "f.FlightIdentification = @p1 and f.DepartureLocation = @p2 and replace(f.Provider, 'LCC', '') = " +
                "replace(@p3, 'LCC', '')", (flightNo ?? "").Trim(), from, supplier).FirstOrDefault();
            if (flight == null)
                throw new ArgumentException("No flight " + flightNo + " from " + from + " in enquiry " + enquiryNo + ".");
            return flight;
        }

        // The supplier's flights priced in the enquiry (the itinerary of its session).
        public static List<Flight> Priced(string enquiryNo, string provider) =>
            Flights(enquiryNo, "f.Provider = @p1 and f.JourneyNo in (select q.JourneyNo from FlightsPriceRequest q where q.EnquiryNo = f.EnquiryNo)", provider);

        public static decimal Percent(Flight flight, int percent) => Math.Round(flight.Fare * percent / 100);

        // Six abreast (ABC DEF) on rows 1-20 of the main deck, without the middle seats on row 12 (the exit row over the
        // wings); a double-deck aircraft (A380 "38…", 747 "74…") adds an upper deck of four abreast (AC DF) on rows 21-25.
        // Columns count across the cabin with the aisle as 4. Groups: 1 exit row, 2 rows 1-5 and the upper deck, 3 the rest.
        public static List<SeatSpec> Seats(string equipment)
        {
            var seats = new List<SeatSpec>();
            bool upper = (equipment ?? "").StartsWith("38") || (equipment ?? "").StartsWith("74");
            for (int row = 1; row <= (upper ? 25 : 20); row++)
                foreach (char letter in row > 20 ? "ACDF" : row == 12 ? "ACDF" : "ABCDEF")
                {
                    int col = "ABC DEF".IndexOf(letter) + 1;
                    seats.Add(new SeatSpec
                    {
                        Deck = row > 20 ? 2 : 1, Row = row, Col = col, Designator = row + letter.ToString(), Window = col == 1 || col == 7,
                        Aisle = col == 3 || col == 5, Exit = row == 12, Group = row == 12 ? 1 : row <= 5 || row > 20 ? 2 : 3,
                    });
                }
            return seats;
        }

        public static decimal Fee(Flight flight, int group) => Percent(flight, GroupPercent[group]);

        // The SSR segments offered on these legs, priced from each flight's fare, recorded as the SG/6E service records them.
        public static GetSSRAvailabilityForBookingResponse SaveSsrs(string enquiryNo, string supplier, IEnumerable<LegKey> legs)
        {
            var segments = new List<SSRSegment>();
            foreach (LegKey leg in legs)
            {
                Flight flight = Find(enquiryNo, supplier, leg.FlightNumber, leg.DepartureStation);
                segments.Add(new SSRSegment
                {
                    LegKey = leg,
                    AvailablePaxSSRList = Ssrs.Select(s => new AvailablePaxSSR
                    {
                        SSRCode = (string)s[0], Available = (int)s[3],
                        PaxSSRPriceList = new List<PaxSSRPrice> { new PaxSSRPrice { PaxFee = new PaxFee { FeeCode = (string)s[0], SSRCode = (string)s[0],
                            ServiceCharges = new List<BookingServiceCharge> { new BookingServiceCharge { ChargeType = "ServiceCharge",
                                ChargeCode = (string)s[0], ChargeDetail = (string)s[1], Amount = (double)Percent(flight, (int)s[2]),
                                CurrencyCode = flight.Currency } } } } },
                    }).ToList(),
                });
            }
            var response = new GetSSRAvailabilityForBookingResponse
            {
                EnquiryNo = enquiryNo,
                SSRAvailabilityForBookingResponse = new SSRAvailabilityForBookingResponse { SSRSegmentList = segments, OtherServiceInfoList = new List<OtherServiceInformation>() },
            };
            new QuoteDAO().InsertSSRAvailabilityResponse(response);
            return response;
        }

        // Seats sold to passengers (carrier, flight, origin, destination, seat, passenger), recorded as the SG/6E service
        // records an AssignSeats answer, with the fees of those not `held` already; a seat the flight does not have is
        // answered with a warning and not recorded.
        public static AssignSeatsResponse Assign(string enquiryNo, string supplier, List<string[]> seats, Func<string[], bool> held = null)
        {
            var segments = new List<AssignSeatSegment>();
            decimal total = 0;
            string warning = "";
            foreach (string[] s in seats)
            {
                Flight flight = Find(enquiryNo, supplier, s[1], s[2]);
                SeatSpec seat = Seats(flight.Equipment).FirstOrDefault(x => x.Designator == s[4]);
                if (seat == null)
                {
                    warning += "Seat " + s[4] + " is not on flight " + flight.FlightNo + ". ";
                    continue;
                }
                if (held == null || !held(s))
                    total += Fee(flight, seat.Group);
                segments.Add(new AssignSeatSegment
                {
                    DepartureStation = flight.From, ArrivalStation = flight.To, STD = flight.STD, STA = flight.STA,
                    FlightDesignator = new FlightDesignator { CarrierCode = s[0], FlightNumber = flight.FlightNo },
                    PaxSeats = new List<PaxSeat> { new PaxSeat { PassengerNumber = s[5], DepartureStation = flight.From, ArrivalStation = flight.To,
                        UnitDesignator = seat.Designator, CompartmentDesignator = "Y", PaxSeatInfo = new PaxSeatInfo { Deck = seat.Deck.ToString(),
                            SeatSet = "0", Properties = new List<KeyValuePairOfstringstring>() } } },
                });
            }
            var response = new AssignSeatsResponse
            {
                EnquiryNo = enquiryNo,
                BookingUpdateResponseData = new BookingUpdateResponseData
                {
                    Success = new Success { RecordLocator = "", PNRAmount = new PNRAmount { TotalCost = (double)total, BalanceDue = (double)total } },
                    Warning = new Warning { WarningText = warning.Trim() },
                },
                AssignedSeatInfo = new AssignedSeatInfo { JourneyList = new List<AssignedSeatJourney> { new AssignedSeatJourney { Segments = segments } } },
            };
            new QuoteDAO().InsertAssignSeatsResponse(response);
            return response;
        }

        // IX / QP: the seat maps of the flights priced in the session as their API answers them (one deck object per deck,
        // one fee group per seat group for the first passenger), recorded by the project's own reader of that answer.
        public static SeatMapResponse SaveSeatMaps(string enquiryNo, string UID, string sessionId, string provider)
        {
            string passengerKey = Details.PassengerKey(enquiryNo);
            var maps = new JArray();
            foreach (Flight flight in Priced(enquiryNo, provider))
            {
                string reference = string.Join("~", flight.Carrier, flight.FlightNo, flight.From, flight.To);
                List<SeatSpec> seats = Seats(flight.Equipment);
                var decks = new JObject();
                foreach (IGrouping<int, SeatSpec> deck in seats.GroupBy(s => s.Deck))
                    decks[deck.Key.ToString()] = new JObject
                    {
                        ["number"] = deck.Key,
                        ["compartments"] = new JObject
                        {
                            ["Y"] = new JObject
                            {
                                ["designator"] = "Y", ["length"] = deck.Max(s => s.Row), ["width"] = 7, ["availableUnits"] = deck.Count(),
                                ["orientation"] = "North", ["sequence"] = deck.Key,
                                ["units"] = new JArray(deck.Select(s => new JObject
                                {
                                    ["unitKey"] = reference + "~" + s.Designator, ["assignable"] = true, ["availability"] = "Open",
                                    ["compartmentDesignator"] = "Y", ["designator"] = s.Designator, ["type"] = "NormalSeat",
                                    ["travelClassCode"] = "Y", ["set"] = 0, ["group"] = s.Group, ["priority"] = s.Group, ["text"] = "",
                                    ["setVacancy"] = 0, ["angle"] = 0, ["width"] = 1, ["height"] = 1, ["zone"] = s.Deck, ["x"] = s.Col, ["y"] = s.Row,
                                    ["properties"] = new JArray(new JObject { ["code"] = "WINDOW", ["value"] = s.Window.ToString() },
                                        new JObject { ["code"] = "AISLE", ["value"] = s.Aisle.ToString() },
                                        new JObject { ["code"] = "EXITROW", ["value"] = s.Exit.ToString() }),
                                })),
                            },
                        },
                    };
                var groups = new JObject();
                foreach (int group in seats.Select(s => s.Group).Distinct())
                    groups[group.ToString()] = new JObject
                    {
                        ["group"] = group,
                        ["fees"] = new JArray(new JObject
                        {
                            ["ssrCode"] = "", ["ssrNumber"] = 0, ["paymentNumber"] = 0, ["isConfirmed"] = false, ["isConfirming"] = false,
                            ["isConfirmingExternal"] = false, ["code"] = "SEAT", ["detail"] = "Seat group " + group,
                            ["passengerFeeKey"] = passengerKey + "~" + group, ["override"] = false, ["flightReference"] = reference,
                            ["createdDate"] = DateTime.Now.ToString("s"), ["isProtected"] = false,
                            ["serviceCharges"] = new JArray(new JObject { ["amount"] = Fee(flight, group), ["code"] = "SEAT", ["detail"] = "Seat fee",
                                ["type"] = "ServiceCharge", ["currencyCode"] = flight.Currency }),
                        }),
                    };
                maps.Add(new JObject
                {
                    ["seatMap"] = new JObject
                    {
                        ["arrivalStation"] = flight.To, ["departureStation"] = flight.From, ["marketingCode"] = flight.Carrier + flight.FlightNo,
                        ["equipmentType"] = flight.Equipment, ["equipmentTypeSuffix"] = "", ["category"] = "0", ["availableUnits"] = seats.Count,
                        ["name"] = flight.Equipment, ["seatmapReference"] = reference, ["decks"] = decks,
                    },
                    ["fees"] = new JObject { [passengerKey] = new JObject { ["passengerKey"] = passengerKey, ["groups"] = groups } },
                });
            }
            return new AkasaDAO().SaveSeatMaps(enquiryNo, UID, sessionId, provider, new JObject { ["data"] = maps }.ToString());
        }

        // The first passenger's key the supplier gave when pricing, or one derived from the enquiry.
        static string PassengerKey(string enquiryNo)
        {
            DataRowCollection rows = Program.Query("select p.PassengerKey from ItineraryPassenger p where p.EnquiryNo = @p0 order by p.PId", enquiryNo).Rows;
            return rows.Count > 0 && Convert.ToString(rows[0][0]) is string key && key != "" ? key : "K" + Program.Hash(enquiryNo).Substring(0, 15);
        }
    }
}
