// The SpiceJet and IndiGo booking operations. The passenger, SSR, seat and contact steps answer the booking's amounts; a
// payment is held by the session until the commit; the commit books under a PNR derived from the enquiry and records
// the booking as the service does (QuoteDAO.InsertBookingCommitResponse, SavePNR_IDG_SG), once: a later commit (a
// cancel's settlement) books nothing again; GetBooking answers the stored booking, Cancelled once all its legs are, and
// loads it into the session. Booking() builds a supplier's booking from the stored passengers, the priced segments and
// their charges, and the passengers' seats, SSRs and baggage; the Air India Express, Akasa and fixed-departure commits
// use it too.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using InsuranceDAL;
using InsuranceDataContract;
using B = GetBooking;

namespace AirlineServices
{
    public partial class InsurerServices
    {
        // Agency payments added in each session, until its commit.
        static readonly ConcurrentDictionary<string, double> paid = new ConcurrentDictionary<string, double>();

        public UpdatePassengerResponse UpdatePassengers(LocalUpdatePassengerClass allinfo, string type, string UID) =>
            new UpdatePassengerResponse { EnquiryNo = allinfo.EnquiryNo, BookingUpdateResponseData = Update(allinfo.EnquiryNo, type, allinfo.SessionId) };

        public SellResponse SellRequestSSR(LocalSellSSRRequest allinfo, string type, string UID) =>
            new SellResponse { EnquiryNo = allinfo.EnquiryNo, BookingUpdateResponseData = Update(allinfo.EnquiryNo, type, allinfo.SessionId) };

        public UpdateContactsResponse UpdateContacts(AddContcats enq, string SessionId, string UID) =>
            new UpdateContactsResponse { EnquiryNo = enq.EnquiryNo, BookingUpdateResponseData = Update(enq.EnquiryNo, SessionType(SessionId), SessionId) };

        public CancelResponse HoldBooking(LocalCancelRequest enq, string SessionId, string UID) =>
            new CancelResponse { EnquiryNo = enq.EnquiryNo, BookingUpdateResponseData = Update(enq.EnquiryNo, SessionType(SessionId), SessionId, true) };

        public AddPaymentToBookingResponse AddPaymentToBookingRequest(LocalPaymentRequest allinfo, string type, string UID)
        {
            Pay(allinfo.SessionId, allinfo.QuotedAmount);
            return new AddPaymentToBookingResponse
            {
                EnquiryNo = allinfo.EnquiryNo,
                BookingPaymentResponse = new BookingPaymentResponse { ValidationPayment = new ValidationPayment { Payment = new Payment { ReferenceType = "Booking", ReferenceID = allinfo.EnquiryNo } } }
            };
        }

        public BookingCommitResponse BookingCommitRequest(LocalBookingCommitRequest allinfo, string type, string UID)
        {
            B.Booking booking = Booking(allinfo.EnquiryNo, type, allinfo.SessionId, true);
            var response = new BookingCommitResponse { EnquiryNo = allinfo.EnquiryNo, BookingUpdateResponseData = Answer(booking) };
            if (Booked(allinfo.EnquiryNo, booking.RecordLocator))
                return response;
            var dao = new QuoteDAO();
            dao.InsertBookingCommitResponse(response, UID);
            dao.SavePNR_IDG_SG(booking, allinfo.EnquiryNo, UID, type, booking.RecordLocator);
            return response;
        }

        public B.Booking GetBooking(string EnquiryNo, string BookingId, string SessionId, string type, string UID)
        {
            DataTable stored = Program.Query("SELECT b.BookingAmount, b.BalanceDue, (SELECT MIN(IFNULL(c.Bookingstatus, '') = 'Cancelled') FROM BookingDetails c " +
                "WHERE c.EnquiryNo = b.EnquiryNo AND c.Airlinepnr = b.Airlinepnr) AS Cancelled FROM BookingDetails b WHERE b.EnquiryNo = @p0 AND b.Airlinepnr = @p1 LIMIT 1", EnquiryNo, BookingId);
            B.Booking booking = Booking(EnquiryNo, type, SessionId, true);
            if (stored.Rows.Count == 0 || booking.RecordLocator != BookingId)
                return new B.Booking();
            Sum(booking, Convert.ToDouble(stored.Rows[0]["BookingAmount"]), Convert.ToDouble(stored.Rows[0]["BalanceDue"]));
            if (Convert.ToInt32(stored.Rows[0]["Cancelled"]) == 1)
                booking.BookingInfo.BookingStatus = "Cancelled";
            if (!string.IsNullOrEmpty(SessionId))
                loaded[SessionId] = BookingId;
            return booking;
        }

        internal static void Pay(string sessionId, string amount)
        {
            double value = double.Parse(string.IsNullOrEmpty(amount) ? "0" : amount, CultureInfo.InvariantCulture);
            paid.AddOrUpdate(sessionId ?? "", value, (k, v) => v + value);
        }

        static BookingUpdateResponseData Update(string EnquiryNo, string type, string sessionId, bool held = false) =>
            Answer(Booking(EnquiryNo, type, sessionId, held));

        static BookingUpdateResponseData Answer(B.Booking booking) => new BookingUpdateResponseData
        {
            Success = new Success
            {
                RecordLocator = booking.RecordLocator,
                PNRAmount = new PNRAmount { TotalCost = double.Parse(booking.BookingSum.TotalCost, CultureInfo.InvariantCulture), BalanceDue = double.Parse(booking.BookingSum.BalanceDue, CultureInfo.InvariantCulture), SegmentCount = booking.Journeys.Sum(j => j.Segments.Count) }
            },
            Warning = new Warning()
        };

        static string SessionType(string sessionId) =>
            Program.Query("SELECT s.Type FROM SessionMaster s WHERE s.Signature = @p0", sessionId).Rows.Cast<DataRow>().Select(r => r[0].ToString()).FirstOrDefault();

        internal static bool Booked(string EnquiryNo, string pnr) =>
            Program.Query("SELECT 1 FROM BookingRecordLocator b WHERE b.EnquiryNo = @p0 AND b.RecordLocator = @p1", EnquiryNo, pnr).Rows.Count > 0;

        internal static string Pnr(string EnquiryNo, string provider) => Program.Hash(provider + "|" + EnquiryNo).Substring(0, 6);

        // The supplier's (sell keys whose provider ends with `provider`; IndiGo's named IN or 6E) booking of the enquiry: its
        // PNR once booked (or when `booked`), the passengers (infants with the adults), a journey per priced segment with
        // its legs, fares, the passengers' seats, SSRs and baggage, and the amounts: the priced charges per passenger and
        // the SSRs, less what the session paid.
        internal static B.Booking Booking(string EnquiryNo, string provider, string sessionId, bool booked)
        {
            provider = (provider ?? "").ToUpper().Replace("6E", "IN");
            string pnr = Pnr(EnquiryNo, provider);
            DataTable pax = Program.Query("SELECT p.PassengerID, p.PaxType, p.passengerKey, p.Title, p.FirstName, p.MiddleName, p.LastName, p.DOB FROM FlightPassenger p WHERE p.EnquiryNo = @p0 ORDER BY p.PaxType = 'INF', p.PassengerID", EnquiryNo);
            DataTable ssrs = Program.Query("SELECT s.PassengerID, s.FlightNo, s.SectorName, s.SSRCode, s.Name, s.SSRAmount, (SELECT MIN(t.Type) FROM SSRTypes t WHERE t.Code = s.SSRCode AND t.AirlineCode = s.CarrierCode) AS Type FROM FlightPaxSSR s WHERE s.EnquiryNo = @p0", EnquiryNo);
            DataRow[] adults = pax.Select("PaxType <> 'INF'"), infants = pax.Select("PaxType = 'INF'");
            var booking = new B.Booking
            {
                RecordLocator = booked || Booked(EnquiryNo, pnr) ? pnr : null,
                BookingID = Convert.ToInt64(Program.Hash(pnr).Substring(0, 8), 16).ToString(),
                CurrencyCode = "INR", SystemCode = provider, GroupName = "",
                BookingInfo = new BookingInfo { BookingDate = DateTime.Now, PriceStatus = "Valid", ProfileStatus = "Default", ModifiedAgentID = provider, OwningCarrierCode = provider },
                POS = new POS { OrganizationCode = provider },
                Passengers = adults.Select((a, i) => new B.Passenger
                {
                    PassengerNumber = i.ToString(),
                    PassengerID = a["passengerKey"] as string ?? i.ToString(),
                    Names = new List<BookingName> { Name(a) },
                    PassengerTypeInfos = new List<PassengerTypeInfo> { new PassengerTypeInfo { PaxType = a["PaxType"].ToString(), DOB = Date(a["DOB"]) } },
                    Infant = new B.Infant { DOB = i < infants.Length ? Date(infants[i]["DOB"]).ToString("yyyy-MM-dd") : "", Names = i < infants.Length ? new List<BookingName> { Name(infants[i]) } : new List<BookingName>() },
                    PassengerFees = new List<PassengerFee>()
                }).ToList(),
                Journeys = new List<B.Journey>(),
                BookingComments = new List<BookingComment>(), BookingContacts = new List<BookingContact>(), Payments = new List<Payment>()
            };
            double total = 0;
            foreach (ItineraryPriceSellKey key in new QuoteDAO().GetPriceEnquiryDetails(EnquiryNo).SellKeys.Where(k => k.Provider.ToUpper().EndsWith(provider)))
            {
                DataTable legs = Program.Query("SELECT f.DepartureLocation, f.ArrivalLocation, f.DepFullDT, f.ArrFullDT, f.FlightIdentification, f.AirLineCode, f.EQ, f.DepartureTerminal, f.ArrivalTerminal, f.ORGNJourneyKey FROM FlightEnquiryDetail f WHERE f.EnquiryNo = @p0 AND f.ORGNLFlightKey = @p1 GROUP BY f.FlightIdentification, f.DepFullDT ORDER BY MIN(f.Id)", EnquiryNo, key.ORGNLFlightKey);
                DataTable fare = Program.Query("SELECT fr.ClassOfService, fr.FareBasisCode, fr.ProductClass FROM FlightEnquiryFare fr WHERE fr.EnquiryNo = @p0 AND fr.ORGNLFareKey = @p1 LIMIT 1", EnquiryNo, key.ORGNLFareKey);
                DataTable charges = Program.Query("SELECT c.PaxType, c.ChargeType, c.ChargeCode, c.Amount FROM ItineraryPriceCharge c WHERE c.EnquiryNo = @p0 AND c.SegmentKey = @p1 ORDER BY c.Id", EnquiryNo, key.ORGNLFlightKey);
                if (legs.Rows.Count == 0)
                    continue;
                DataRow first = legs.Rows[0], last = legs.Rows[legs.Rows.Count - 1];
                string from = first["DepartureLocation"].ToString(), to = last["ArrivalLocation"].ToString();
                var flight = new FlightDesignator { CarrierCode = first["AirLineCode"].ToString(), FlightNumber = first["FlightIdentification"].ToString() };
                DataRow[] chosen = ssrs.Select().Where(s => s["FlightNo"].ToString() == flight.FlightNumber && s["SectorName"].ToString() == from + "-" + to).ToArray();
                Func<DataRow, int> number = s => Array.FindIndex(adults, a => a["PassengerID"].ToString() == s["PassengerID"].ToString());
                var segment = new B.Segment
                {
                    DepartureStation = from, ArrivalStation = to, ChannelType = "API", SegmentType = "Normal", FlightDesignator = flight,
                    Legs = legs.Rows.Cast<DataRow>().Select(l => new Leg
                    {
                        DepartureStation = l["DepartureLocation"].ToString(), ArrivalStation = l["ArrivalLocation"].ToString(),
                        STD = (DateTime)l["DepFullDT"], STA = (DateTime)l["ArrFullDT"],
                        FlightDesignator = new FlightDesignator { CarrierCode = l["AirLineCode"].ToString(), FlightNumber = l["FlightIdentification"].ToString() },
                        LegInfo = new LegInfo { EquipmentType = l["EQ"].ToString(), DepartureTerminal = l["DepartureTerminal"].ToString(), ArrivalTerminal = l["ArrivalTerminal"].ToString(), Status = "Normal" }
                    }).ToList(),
                    Fares = new List<Fare> { new Fare
                    {
                        ClassOfService = fare.Rows.Count > 0 ? fare.Rows[0]["ClassOfService"].ToString() : "", FareClassOfService = fare.Rows.Count > 0 ? fare.Rows[0]["ClassOfService"].ToString() : "",
                        FareBasisCode = fare.Rows.Count > 0 ? fare.Rows[0]["FareBasisCode"].ToString() : "", ProductClass = fare.Rows.Count > 0 ? fare.Rows[0]["ProductClass"].ToString() : "",
                        TravelClassCode = "Y", FareSellKey = key.ORGNLFareKey,
                        PaxFares = charges.Rows.Cast<DataRow>().GroupBy(c => c["PaxType"].ToString()).Select(g => new PaxFare
                        {
                            PaxType = g.Key,
                            ServiceCharges = g.Select(c => new BookingServiceCharge { ChargeType = c["ChargeType"].ToString(), ChargeCode = c["ChargeCode"].ToString(), TicketCode = c["ChargeCode"].ToString(), ChargeDetail = c["ChargeType"].ToString() == "FarePrice" ? "" : c["ChargeType"].ToString(), CurrencyCode = "INR", Amount = Convert.ToDouble(c["Amount"]) }).ToList()
                        }).ToList()
                    } },
                    PaxSeats = chosen.Where(s => s["SSRCode"].ToString() == "seat" && number(s) >= 0).Select(s => new B.PaxSeat { PassengerNumber = number(s), DepartureStation = from, ArrivalStation = to, UnitDesignator = s["Name"].ToString() }).ToList(),
                    PaxSSRs = chosen.Where(s => s["SSRCode"].ToString() != "seat" && number(s) >= 0).Select(s => new PaxSSR { PassengerNumber = number(s), SSRCode = s["SSRCode"].ToString(), SSRDetail = s["Name"].ToString(), DepartureStation = from, ArrivalStation = to }).ToList(),
                    PaxSegments = adults.Select((a, i) =>
                    {
                        string bag = chosen.Where(s => number(s) == i && s["Type"].ToString() == "Baggage").Select(s => s["Name"].ToString()).FirstOrDefault() ?? "";
                        return new PaxSegment { PassengerNumber = i.ToString(), BaggageAllowanceWeight = Regex.Match(bag, @"\d+").Value, BaggageAllowanceWeightType = Regex.Replace(bag, @"[\d\s]", "") };
                    }).ToList()
                };
                // A passenger's fare: its charges, discounts taken off, the agency's own (commission, its GST, TDS) left out.
                foreach (DataRow c in charges.Rows)
                {
                    string chargeType = c["ChargeType"].ToString();
                    int sign = chargeType.EndsWith("Discount") ? -1 : new[] { "CommAmount", "GSTOnCom", "TDS" }.Contains(chargeType) ? 0 : 1;
                    total += sign * Convert.ToDouble(c["Amount"]) * (c["PaxType"].ToString().StartsWith("INF") ? infants.Length : adults.Count(a => a["PaxType"].ToString() == c["PaxType"].ToString()));
                }
                total += chosen.Sum(s => s["SSRAmount"] == DBNull.Value ? 0 : Convert.ToDouble(s["SSRAmount"]));
                booking.Journeys.Add(new B.Journey { JourneySellKey = first["ORGNJourneyKey"].ToString(), Segments = new List<B.Segment> { segment } });
            }
            Sum(booking, total, total - paid.GetOrAdd(sessionId ?? "", 0));
            return booking;
        }

        // Confirmed once paid in full.
        static void Sum(B.Booking booking, double total, double due)
        {
            booking.BookingInfo.PaidStatus = due > 0 ? "UnderPaid" : due < 0 ? "OverPaid" : "PaidInFull";
            booking.BookingInfo.BookingStatus = due > 0 ? "Hold" : "Confirmed";
            booking.BookingSum = new BookingSum { TotalCost = total.ToString(CultureInfo.InvariantCulture), BalanceDue = due.ToString(CultureInfo.InvariantCulture) };
        }

        static BookingName Name(DataRow p) => new BookingName { Title = p["Title"].ToString(), FirstName = p["FirstName"].ToString(), MiddleName = p["MiddleName"].ToString(), LastName = p["LastName"].ToString() };

        static DateTime Date(object dob) => DateTime.TryParse(dob.ToString(), CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d) ? d : new DateTime(9999, 1, 1);
    }
}
