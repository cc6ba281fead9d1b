/*
 * Books one two-leg SpiceJet trip for the whole class through Trip.Booked, then checks what the
 * three retrieval routes answer for it and for an enquiry that has no booking. The booking is
 * shared through a Lazy, and its PNR is read back from the locator table each time, so every
 * assertion ties the routes' answers to the same stored locator.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using Xunit;
using ZXing;

namespace Insurance.Tests
{
    /// <summary>
    /// Booking retrieval (GetBooking), booking details (GetBookingDetails) and the e-ticket (GetBookingDetails1) of a
    /// SpiceJet trip of two segments for two passengers, booked through Payment once paid.
    /// </summary>
    [Collection("Booking")]
    public class BookingRetrievalTests
    {
        /// <summary>
        /// Lazy runs the booking only once, for whichever test reads it first, and the other tests
        /// reuse that enquiry; a test here that changed the booking would change what the others
        /// see.
        /// </summary>
        static readonly Lazy<string> booked = new Lazy<string>(() =>
        {
            return Trip.Booked("TKT", "LCCSG SG SGAGENT 101 DEL BOM 1", "LCCSG SG SGAGENT 103 BOM GOI 1");
        });

        /// <summary>
        /// Both legs are SpiceJet under the one login SGAGENT, so the first locator row is the PNR
        /// of the whole booking, and the ticket text expects that PNR on both flights.
        /// </summary>
        static string Pnr => (string)Trip.Pnrs(booked.Value).Rows[0]["RecordLocator"];

        [Fact]
        public void GetBookingAnswersThePassengersWithTheirOwnSeatsAndBaggage()
        {
            var booking = Trip.Post("api/TravelAPI/GetBooking", "{\"EnquiryNo\":\"" + booked.Value + "\",\"ServiceCode\":\"SG\",\"UID\":\"SGAGENT\"}");
            // 18800 is 2 legs x 9400, where each leg is 2 adults x 3500 (fare plus tax) plus 2 x
            // (300 seat + 900 bag). Booked paid exactly 18800, so the balance due is 0.
            Assert.Equal($"{Pnr} Confirmed PaidInFull 18800 0", $"{booking["PNR"]} {booking["BookingStatus"]} {booking["PaidStatus"]} {booking["TotalCost"]} {booking["BalanceDue"]}");
            Assert.Equal(new[] { "Asha DEL-BOM SG101 12A 15Kg, BOM-GOI SG103 13A 15Kg", "Ravi DEL-BOM SG101 12B 15Kg, BOM-GOI SG103 13B 15Kg" },
                booking["pax"].Select(p => p["FirstName"] + " " + string.Join(", ", p["seats"].Select(s =>
                    $"{s["DepartureStation"]}-{s["ArrivalStation"]} {s["CarrierCode"]}{s["FlightNumber"]} {s["SeatNo"]} {s["BaggageAllowanceWeight"]}{s["BaggageAllowanceUnit"]}"))));
        }

        [Fact]
        public void GetBookingDetailsAnswersTheBookingsRowsAndNoneForAnUnknownEnquiry()
        {
            var details = Trip.Get("api/TravelAPI/GetBookingDetails?Enquiryno=" + booked.Value);
            Assert.Equal(new[] { $"{Pnr} 101 DEL-BOM", $"{Pnr} 103 BOM-GOI" }, details["Table"].Select(r => $"{r["Airlinepnr"]} {r["Flgno"]} {r["Sector"]}"));
            Assert.Equal(new[] { "Asha Rao", "Ravi Kumar" }, details["Table1"].Select(r => $"{r["Fname"]} {r["Lname"]}"));
            // An enquiry with no booking answers both tables empty rather than with an error,
            // compared as normalised JSON text.
            Assert.Equal(JToken.Parse("{\"Table\":[],\"Table1\":[]}").ToString(), Trip.Get("api/TravelAPI/GetBookingDetails?Enquiryno=NONE" + Db.Tag).ToString());
        }

        [Fact]
        public void TheETicketsQrCodesDecodeToTheBookingsText()
        {
            var ticket = Trip.Get("api/TravelAPI/GetBookingDetails1?Enquiryno=" + booked.Value);
            // The passengers' parts follow each other with no comma between them; the comma comes
            // only before the PNR, airline and flight part of each leg.
            string text = "Pax :Asha Rao,Sector:DEL-BOM,Seatno:12A,Sector:BOM-GOI,Seatno:13A" + "Pax :Ravi Kumar,Sector:DEL-BOM,Seatno:12B,Sector:BOM-GOI,Seatno:13B"
                + $",PNR:{Pnr},Airline:SG,flgno:101,PNR:{Pnr},Airline:SG,flgno:103";
            // The second is a QR code of one pixel a module (ZXing, 300 x 100), read as a pure code.
            foreach (string image in new[] { (string)ticket["QrCode"], (string)ticket["Barcode"] })
                using (var bitmap = new Bitmap(new MemoryStream(Convert.FromBase64String(image))))
                    Assert.Equal(text, new BarcodeReader { Options = { PureBarcode = true } }.Decode(bitmap).Text);
            // The duration 2:0 follows from Trip.Priced, which puts each arrival two hours after
            // its departure.
            Assert.Equal(new[] { "DEL-BOM 101 2:0", "BOM-GOI 103 2:0" }, ticket["sectors"].Select(s => $"{s["SectorName"]} {s["flights"][0]["Flightno"]} {s["flights"][0]["FlightDuration"]}"));
            // Each sector's fares are both passengers' (2 x (3000 + 500 YQ)) with their SSRs: together the 18800 they paid.
            Assert.Equal(new[] { "6000.00 1000.00 0 0 2400.00 9400.00", "6000.00 1000.00 0 0 2400.00 9400.00" }, ticket["FlightFare"].Select(f => string.Join(" ", f["farebreakups"].Select(b => (string)b["Farevalue"]))));
            // An unknown enquiry still answers 200 OK, since Trip.Get asserts that; the failure is
            // only in the ErrorMessage.
            Assert.Equal("Details Error Please Contact to Support", (string)Trip.Get("api/TravelAPI/GetBookingDetails1?Enquiryno=NONE" + Db.Tag)["ErrorMessage"]);
        }
    }
}
