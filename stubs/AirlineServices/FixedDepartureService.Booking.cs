// The fixed-departure (AirIQ) booking: books the priced flight under a PNR derived from the enquiry and records it as
// the service does (FixedDepartureDAO.SaveBookingCommit, and the ticket through SavePNR); answers the PNR.
using System.Collections.Generic;
using System.Linq;
using FixedDepartureDataContract;
using InsuranceDAL;

namespace AirlineServices
{
    public partial class FixedDepartureService
    {
        public string BookingCommit(string EnquiryNo, string sessionId, string UID)
        {
            GetBooking.Booking b = InsurerServices.Booking(EnquiryNo, "AirIQ", sessionId, true);
            var s = b.Journeys.SelectMany(j => j.Segments).ToList();
            List<PaxInfo> Pax(string type) => b.Passengers.Where(p => p.PassengerTypeInfos[0].PaxType == type)
                .Select(p => new PaxInfo { Name = (p.Names[0].FirstName + " " + p.Names[0].LastName).Trim(), dob = p.PassengerTypeInfos[0].DOB.ToString("yyyy-MM-dd") }).ToList();
            var dao = new FixedDepartureDAO();
            dao.SaveBookingCommit(new BookingCommitResponse { status = "success", booking_id = b.RecordLocator }, EnquiryNo, UID);
            if (s.Count > 0)
                dao.SavePNR(new TicketResponse { data = new TicketData
                {
                    sector = s[0].DepartureStation + "-" + s.Last().ArrivalStation, pnr = b.RecordLocator, agency_name = UID, booking_id = b.BookingID, total_amount = b.BookingSum.TotalCost,
                    departure_date = s[0].Legs[0].STD.ToString("yyyy-MM-dd"), departure_time = s[0].Legs[0].STD.ToString("HH:mm"), arrival_date = s.Last().Legs.Last().STA.ToString("yyyy-MM-dd"),
                    arrival_time = s.Last().Legs.Last().STA.ToString("HH:mm"), flight_no = s[0].FlightDesignator.FlightNumber, booking_date = b.BookingInfo.BookingDate.ToString("s"),
                    passenger_details = new PassengerDetails { Adult = Pax("ADT"), Child = Pax("CHD") }
                } }, EnquiryNo);
            return b.RecordLocator;
        }
    }
}
