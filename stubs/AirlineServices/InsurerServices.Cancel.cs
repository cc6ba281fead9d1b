// SpiceJet / IndiGo cancel and refund; Refund() serves Air India Express and Akasa too. A cancelled journey of a booked PNR
// (BookedFlight) is refunded its share of the booking amount (BookingDetails.BookingAmount, shared by the fare charges
// recorded for its legs' sectors in BookingDetailsFare, evenly without them) less a cancellation fee of 10 %; its legs are
// recorded cancelled (QuoteDAO.InsertBookingDetails, status Cancelled), so a journey is refunded once. SG / IN record the
// refund as the balance due after the cancel through QuoteDAO.InsertCancelResponse, which answers it with the agent's
// commission. CancelAll cancels the booking loaded into the session (GetBooking), else the one booked by the login.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using InsuranceDAL;
using InsuranceDataContract;

namespace AirlineServices
{
    public class Refunded
    {
        public string PNR, UID, AirlineCode;
        public DateTime Departure;
        public decimal Amount;
    }

    public partial class InsurerServices
    {
        // The booking (record locator) GetBooking loaded into each session.
        static readonly ConcurrentDictionary<string, string> loaded = new ConcurrentDictionary<string, string>();

        // The site sends no session and no UID here: the booking is found from the journeys.
        public AirIndiaEx.UIRefundResponse CancelBooking(LocalCancelRequest enq, string SessionId, string UID)
        {
            List<string> keys = enq.Journeys.Select(j => j.JourneyKey).ToList();
            return Answer(enq.EnquiryNo, Refund(enq.EnquiryNo, keys.FirstOrDefault(), keys));
        }

        public AirIndiaEx.UIRefundResponse CancelAll(string EnquiryNo, string SessionId, string ServiceCode, string UID) =>
            Answer(EnquiryNo, Refund(EnquiryNo, loaded.TryGetValue(SessionId ?? "", out string pnr) ? pnr : UID, null));

        static AirIndiaEx.UIRefundResponse Answer(string EnquiryNo, Refunded r) => new QuoteDAO().InsertCancelResponse(new CancelResponse
        {
            EnquiryNo = EnquiryNo,
            BookingUpdateResponseData = new BookingUpdateResponseData
            {
                Success = new Success { RecordLocator = r.PNR, PNRAmount = new PNRAmount { BalanceDue = (double)r.Amount } }
            }
        }, r.UID, r.AirlineCode, r.Departure.ToString("s"));

        // The refund of the journeys (those of `keys`, all when null) not cancelled yet of the enquiry's PNR that `booking`
        // names (its record locator, the login that booked it or one of its journeys' keys); they are cancelled.
        internal static Refunded Refund(string EnquiryNo, string booking, ICollection<string> keys)
        {
            List<DataRow> journeys = Program.Query("SELECT b.RecordLocator, b.UID, b.ORGNJourneyKey, MIN(b.AirLineCode) AS AirLineCode, MIN(b.Sector) AS Sector, " +
                "GROUP_CONCAT(DISTINCT b.FlightIdentification) AS Flights, MAX(EXISTS (SELECT 1 FROM BookingDetails d WHERE d.EnquiryNo = b.EnquiryNo " +
                "AND d.Airlinepnr = b.RecordLocator AND d.Flgno = b.FlightIdentification AND d.Bookingstatus = 'Cancelled')) AS Cancelled, " +
                "MIN(b.DepFullDT) AS Departure, IFNULL(SUM(x.Amount), 0) AS Fare, (SELECT MAX(d.BookingAmount) FROM BookingDetails d " +
                "WHERE d.EnquiryNo = b.EnquiryNo AND d.Airlinepnr = b.RecordLocator) AS Amount FROM BookedFlight b " +
                "LEFT JOIN BookingDetailsFare x ON x.EnquiryNo = b.EnquiryNo AND x.Sector = CONCAT(b.DepartureLocation, '-', b.ArrivalLocation) " +
                "WHERE b.EnquiryNo = @p0 AND b.RecordLocator = (SELECT MIN(c.RecordLocator) FROM BookedFlight c WHERE c.EnquiryNo = @p0 " +
                "AND @p1 IN (c.RecordLocator, c.UID, c.ORGNJourneyKey)) GROUP BY b.RecordLocator, b.UID, b.ORGNJourneyKey ORDER BY MIN(b.SectorIndex)",
                EnquiryNo, booking).Rows.Cast<DataRow>().ToList();
            decimal fares = journeys.Sum(j => (decimal)j["Fare"]);
            List<DataRow> cancelled = journeys.Where(j => (keys == null || keys.Contains((string)j["ORGNJourneyKey"])) && Convert.ToInt32(j["Cancelled"]) == 0).ToList();
            foreach (DataRow j in cancelled)
                foreach (string flight in j["Flights"].ToString().Split(','))
                    new QuoteDAO().InsertBookingDetails(EnquiryNo, j["AirLineCode"] as string, j["Sector"] as string, (string)j["RecordLocator"], (string)j["UID"], null, null, null,
                        null, null, null, null, null, null, null, null, null, flight, null, false, false, false, false, false, false, null, null, null, false,
                        (string)j["ORGNJourneyKey"], "Cancelled", null, null, "INR", null, null, false, null, null, null, null, false, null, null, null, null, null,
                        null, null, null, null, null, false, null, null, null, "Cancelled", null, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            decimal gross = Math.Round(cancelled.Sum(j => ((j["Amount"] as decimal?) ?? 0) * (fares == 0 ? 1m / journeys.Count : (decimal)j["Fare"] / fares)), 2);
            DataRow first = journeys.FirstOrDefault();
            return new Refunded
            {
                PNR = first?["RecordLocator"] as string, UID = first?["UID"] as string, AirlineCode = first?["AirLineCode"] as string,
                Departure = (first?["Departure"] as DateTime?) ?? DateTime.Today, Amount = gross - Math.Round(gross / 10, 2)
            };
        }
    }
}
