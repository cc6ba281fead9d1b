// The Travelport booking: AirCreateBooking (Payment, Commit) books the reservation that TravelPortDAO.GetAirReservation
// builds from the enquiry's last price and its passengers, AirBook the segments and names sent, each under a record
// locator derived from them; a reservation whose segments are no flights of the enquiry is refused. The booking is
// recorded as the other suppliers' bookings are (QuoteDAO.InsertBookingCommitResponse, InsertBookingDetails a segment,
// InsertBookingDetailsPax a traveller, whose key is the locator and the traveller's number), under the login that
// searched the flights. GetBooking retrieves a recorded booking: its segments and travellers.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using InsuranceDAL;
using InsuranceDataContract;
using Offer = AirlineServices.Details; // Details alone is the class's flight details method
using U = InsuranceDataContract.UniversalService;

namespace AirlineServices
{
    public partial class TravelportService
    {
        public string AirCreateBooking(string EnquiryNo)
        {
            U.AirCreateReservationReq req = new TravelPortDAO().GetAirReservation(EnquiryNo);
            U.AirPricingSolution price = req.AirPricingSolution[0];
            string pnr = Program.Hash(string.Join(",", price.AirSegment.Select(s => s.Key)) + "|" + price.TotalPrice + "|"
                + string.Join(",", req.BookingTraveler.Select(p => p.BookingTravelerName.First + " " + p.BookingTravelerName.Last))).Substring(0, 6);
            Dictionary<string, string> types = Program.Query("SELECT f.passengerKey, MIN(f.PaxType) FROM FlightPassenger f WHERE f.EnquiryNo = @p0 GROUP BY f.passengerKey", EnquiryNo)
                .Rows.Cast<DataRow>().ToDictionary(r => Convert.ToString(r[0]), r => Convert.ToString(r[1]));
            return Book(EnquiryNo, pnr, price.Key, price.TotalPrice,
                Flights(EnquiryNo, price.AirSegment.Select(s => new[] { s.Carrier, s.FlightNumber, s.Origin, s.Destination, s.DepartureTime, s.ArrivalTime, s.Equipment, s.Key, s.ClassOfService })),
                req.BookingTraveler.Select(p => new[] { p.BookingTravelerName.Prefix, p.BookingTravelerName.First, p.BookingTravelerName.Last, types.TryGetValue(p.Key ?? "", out string t) ? t : "" }));
        }

        // AirBook's record locator: six characters derived from the enquiry, its segments and the names booked.
        public string AirBook(GetPrice enq)
        {
            List<PaxDetail> names = enq.Names ?? new List<PaxDetail>();
            string pnr = Program.Hash(enq.EnquiryNo + "|" + string.Join(",", enq.pricingSegments.Select(s => s.Key))
                + "|" + string.Join(",", names.Select(n => n.FirstName + " " + n.LastName))).Substring(0, 6);
            List<string[]> segments = Flights(enq.EnquiryNo, enq.pricingSegments.Select(s => new[] { s.Carrier, s.FlightNumber, s.Origin, s.Destination, s.DepartureTime,
                s.ArrivalTime, s.Equipment, s.Key, s.ClassOfService }));
            var price = Price(enq);
            return Book(enq.EnquiryNo, pnr, price.Key, price.TotalPrice, segments,
                names.Select(n => new[] { n.Title, n.FirstName, n.LastName, n.PaxType }));
        }

        // The segments of a reservation (carrier, flight, origin, destination, departure, arrival, equipment, key, class), each a
        // flight of the enquiry; a reservation of none is refused.
        static List<string[]> Flights(string EnquiryNo, IEnumerable<string[]> segments)
        {
            List<string[]> segs = segments.ToList();
            if (segs.Count == 0)
                throw new ArgumentException("The reservation of enquiry " + EnquiryNo + " has no segment.");
            foreach (string[] s in segs)
                Offer.Find(EnquiryNo, "TP", s[1], s[2]);
            return segs;
        }

        // Records the booking of those segments; travellers: title, first and last name, type.
        static string Book(string EnquiryNo, string pnr, string priceKey, string totalPrice, List<string[]> segs, IEnumerable<string[]> travellers)
        {
            var dao = new QuoteDAO();
            string uid = Convert.ToString(Program.Query("SELECT MIN(f.ProviderUsername) FROM FlightEnquiryDetail f WHERE f.EnquiryNo = @p0 AND f.Provider = 'TP' " +
                "AND f.FlightIdentification = @p1 AND f.DepartureLocation = @p2", EnquiryNo, segs[0][1].Trim(), segs[0][2]).Rows[0][0]), total = Amount(totalPrice).ToString();
            dao.InsertBookingCommitResponse(new BookingCommitResponse
            {
                EnquiryNo = EnquiryNo,
                BookingUpdateResponseData = new BookingUpdateResponseData { Success = new Success { RecordLocator = pnr, PNRAmount = new PNRAmount { TotalCost = Amount(totalPrice), SegmentCount = segs.Count } }, Warning = new Warning() },
            }, uid);
            foreach (string[] s in segs)
            {
                DateTime dep = DateTime.Parse(s[4], CultureInfo.InvariantCulture), arr = DateTime.Parse(s[5], CultureInfo.InvariantCulture);
                dao.InsertBookingDetails(EnquiryNo, s[0], s[2] + "-" + s[3], pnr, uid, priceKey, "0", total, "", "", "", "",
                    dep.ToString("yyyy-MM-dd"), arr.ToString("yyyy-MM-dd"), dep.ToString("HH:mm:ss"), arr.ToString("HH:mm:ss"), "0", s[1], s[6],
                    false, false, false, false, false, false, "API", "Normal", "HK", false, s[7], "Confirmed", "PaidInFull", "Valid",
                    totalPrice.Substring(0, 3), "1G", "", false, "Default", "", "", uid, true, "", "", "", s[8], "Y", s[8], "",
                    dep.ToString("yyyy-MM-dd HH:mm:ss"), arr.ToString("yyyy-MM-dd HH:mm:ss"), "0", false, "", "", "0", "Normal", "False", DateTime.Now.ToString("s"));
            }
            int n = 0;
            foreach (string[] p in travellers)
                dao.InsertBookingDetailsPax(EnquiryNo, p[1], p[2], p[0], "", p[3], pnr + "-" + ++n, null);
            return pnr;
        }

        // The booking recorded under the locator asked; a locator never booked is refused.
        public U.UniversalRecordRetrieveRsp GetBooking(GetBooking.GetBookingRequest obj)
        {
            DataTable segments = Program.Query("SELECT DISTINCT b.AirlineCode, b.Flgno, b.Sector, b.DepDate, b.DepTime, b.ArrDate, b.ArrTime, b.Eqipno, " +
                "b.ClassOfService FROM BookingDetails b WHERE b.Airlinepnr = @p0 ORDER BY b.DepDate, b.DepTime", obj.PNR);
            if (segments.Rows.Count == 0)
                throw new ArgumentException("No booking has the record locator " + obj.PNR + ".");
            DataTable travellers = Program.Query("SELECT DISTINCT p.Paxkey, p.Title, p.Fname, p.Lname FROM BookingDetailsPax p " +
                "WHERE p.Paxkey LIKE CONCAT(@p0, '-%') ORDER BY LENGTH(p.Paxkey), p.Paxkey", obj.PNR);
            return new U.UniversalRecordRetrieveRsp
            {
                UniversalRecord = new U.UniversalRecord
                {
                    LocatorCode = obj.PNR,
                    BookingTraveler = travellers.Rows.Cast<DataRow>().Select(r => new U.BookingTraveler
                    {
                        Key = Convert.ToString(r["Paxkey"]),
                        BookingTravelerName = new U.BookingTravelerName { Prefix = Convert.ToString(r["Title"]), First = Convert.ToString(r["Fname"]), Last = Convert.ToString(r["Lname"]) },
                    }).ToArray(),
                    AirReservation = new[]
                    {
                        new U.AirReservation
                        {
                            LocatorCode = obj.PNR,
                            AirSegment = segments.Rows.Cast<DataRow>().Select(r => new U.typeBaseAirSegment
                            {
                                Carrier = Convert.ToString(r["AirlineCode"]), FlightNumber = Convert.ToString(r["Flgno"]),
                                Origin = Convert.ToString(r["Sector"]).Split('-')[0], Destination = Convert.ToString(r["Sector"]).Split('-')[1],
                                DepartureTime = r["DepDate"] + "T" + r["DepTime"], ArrivalTime = r["ArrDate"] + "T" + r["ArrTime"],
                                Equipment = Convert.ToString(r["Eqipno"]), ClassOfService = Convert.ToString(r["ClassOfService"]), ProviderCode = "1G",
                            }).ToArray(),
                        },
                    },
                },
            };
        }
    }
}
