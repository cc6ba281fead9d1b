// The Travelport booking (T43/T44): books the reservation that TravelPortDAO.GetAirReservation builds from the enquiry's
// last price and its passengers under a record locator derived from its segments, travellers and price, and records it
// as the other suppliers' bookings are (LORLELIA.InsertBookingCommitResponse, InsertBookingDetails a segment), under the
// login that searched the flights; answers the record locator.
using System;
using System.Globalization;
using System.Linq;
using InsuranceDAL;
using InsuranceDataContract;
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
            var dao = new LORLELIA();
            string uid = dao.GetPriceEnquiryDetails(EnquiryNo).SellKeys.First(k => k.Provider == "TP").UID, total = Amount(price.TotalPrice).ToString();
            dao.InsertBookingCommitResponse(new BookingCommitResponse
            {
                EnquiryNo = EnquiryNo,
                BookingUpdateResponseData = new BookingUpdateResponseData { Success = new Success { RecordLocator = pnr, PNRAmount = new PNRAmount { TotalCost = Amount(price.TotalPrice), SegmentCount = price.AirSegment.Length } }, Warning = new Warning() },
            }, uid);
            foreach (U.typeBaseAirSegment s in price.AirSegment)
            {
                DateTime dep = DateTime.Parse(s.DepartureTime, CultureInfo.InvariantCulture), arr = DateTime.Parse(s.ArrivalTime, CultureInfo.InvariantCulture);
                dao.InsertBookingDetails(EnquiryNo, s.Carrier, s.Origin + "-" + s.Destination, pnr, uid, price.Key, "0", total, "", "", "", "",
                    dep.ToString("yyyy-MM-dd"), arr.ToString("yyyy-MM-dd"), dep.ToString("HH:mm:ss"), arr.ToString("HH:mm:ss"), "0", s.FlightNumber, s.Equipment,
                    false, false, false, false, false, false, "API", "Normal", "HK", false, s.Key, "Confirmed", "PaidInFull", "Valid",
                    price.TotalPrice.Substring(0, 3), "1G", "", false, "Default", "", "", uid, true, "", "", "", s.ClassOfService, "Y", s.ClassOfService, "",
                    dep.ToString("yyyy-MM-dd HH:mm:ss"), arr.ToString("yyyy-MM-dd HH:mm:ss"), "0", false, "", "", "0", "Normal", "False", DateTime.Now.ToString("s"));
            }
            return pnr;
        }
    }
}
