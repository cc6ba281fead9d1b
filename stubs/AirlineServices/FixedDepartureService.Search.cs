// The AirIQ fixed-departure search (GetEnquiry): the flights of the asked legs (on the first carrier asked, else AI),
// recorded with FixedDepartureDAO.SaveFlightEnquiry, then the end of the search.
using System.Linq;
using FixedDepartureDataContract;
using InsuranceDataContract;
using InsuranceDAL;

namespace AirlineServices
{
    public partial class FixedDepartureService
    {
        public void GetAvailableFlights(LocalAPIRequest allinfo, UserStatsEnquiry user, string UID)
        {
            string carrier = allinfo.CarrierCodes.FirstOrDefault(c => c.Length == 2) ?? "AI";
            var response = new FixedDepartureEnquiryResponse { EnquiryNo = allinfo.EnquiryNo, OldEnquiryNo = allinfo.OldEnquiryNo,
                data = Flights.Legs(allinfo).SelectMany(leg => Flights.For(allinfo.EnquiryNo, carrier, leg[0], leg[1], leg[2])).Select(f =>
                {
                    var fares = Flights.PaxFares(allinfo, f.Fare);
                    return new FDJourney { origin = f.From, destination = f.To, departure_date = f.Std.Date, departure_time = f.Std.ToString("HH:mm"),
                        arival_date = f.Sta.Date, arival_time = f.Sta.ToString("HH:mm"), flight_number = carrier + f.Number, airline = carrier,
                        ticket_id = f.Key.Substring(0, 10), pax = f.Seats.ToString(), price = (fares[0].Item2 + fares[0].Item3).ToString(),
                        infant_price = fares.Where(p => p.Item1 == "INF").Select(p => p.Item2.ToString()).FirstOrDefault() ?? "0" };
                }).ToList() };
            new FixedDepartureDAO().SaveFlightEnquiry(allinfo.EnquiryNo, response, Program.Session("AirIQ", allinfo.EnquiryNo, UID), UID);
            new QuoteDAO().UpdateAirlineRetryHits(allinfo.EnquiryNo, "AirIQ", UID);
        }
    }
}
