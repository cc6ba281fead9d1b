/*
 * Data for rendering a ticket. TicketImageResponse gathers booking status, amounts, passengers,
 * sectors, fares and information blocks, plus QR and barcode text and issuing-office details.
 * Sectors hold their flights, passengers hold seats and service lists per sector, and fares hold
 * named breakups per sector. The sector string is what ties these lists together.
 */
using System;
using System.Collections.Generic;

namespace InsuranceDataContract
{
    public  class TicketImageResponse
    {
        public string Enquiryno { get; set; }

        public string BookingStatus { get; set; }
        public string PaymentStatus { get; set; }

        public String BookingDate { get; set; }

        /// <summary>
        /// Booking date and amount are strings, so their formatting and currency are up to whoever
        /// fills them.
        /// </summary>
        public String BookingAmount { get; set; }
        public String ErrorMessage { get; set; }

        public List<PaxList> paxes { get; set; }
        public List<SectorsList> sectors { get; set; }
        public List<TicketFlightFares> FlightFare { get; set; }

        public List<InformationData> informationDescrip { get; set; }

        public string QrCode { get; set; }
        public string Barcode { get; set; }

        /// <summary>
        /// These office and support fields start with fixed default text whenever a response is
        /// created, so they change only if a caller overwrites them.
        /// </summary>
        public string IssuingOffice { get; set; } = "Sample Agency Office";
        public string Address1 { get; set; } = "Unit 1,Sample Business Park";
        public string Address2 { get; set; } = "Sample City-000000";
        /// <summary>
        /// SupportEmail holds more than one address in a single comma-separated string.
        /// </summary>
        public string SupportEmail { get; set; } = "support@agency.example,helpdesk@agency.example";
        public string SupportPhone { get; set; } = "0000000000";
    }
    public class SectorsList
    {
        public string SectorName { get; set; }
        public string RecordLocator { get; set; }

        /// <summary>
        /// Ticketno and RecordLocator are set per sector, so one booking can show different values
        /// for different sectors.
        /// </summary>
        public string Ticketno { get; set; }

        public List<FlightsList> flights { get; set; }
    }
    public class FlightsList
    {
        public string AirlineCode { get; set; }
        public string AirlineName { get; set; }
        public string DepartureAirport { get; set; }
        public string ArrivalAirport { get; set; }
        /// <summary>
        /// Dates, times and duration are separate strings, and no DateTime parsing is done here.
        /// </summary>
        public string DepDate { get; set; }
        public string DepTime { get; set; }
        public string DepTerminal { get; set; }
        public string Flightno { get; set; }
        public string ArrDate { get; set; }
        public string ArrTime { get; set; }
        public string ArrTerminal { get; set; }
        public string FlightDuration { get; set; }
        public string ClassName { get; set; }
        public string FareBasis { get; set; }
        public string CraftType { get; set; }


    }

    public class Farebreakup
    {
        public String Farename { get; set; }
        /// <summary>
        /// Farevalue is text, so totals across breakups need parsing.
        /// </summary>
        public String Farevalue { get; set; }
    }

    public class TicketFlightFares
    {
        public int FlightType { get; set; }

        public String Sector { get; set; }

        public List<Farebreakup> farebreakups { get; set; }
    }

    public class PaxList
    {

        public String Title { get; set; }

        public String Firstname { get; set; }

        public String Lastname { get; set; }

        public String PaxType { get; set; }

        /// <summary>
        /// Seats1 and SSRList entries carry a Sector string, so one passenger can hold a seat and
        /// services for each sector.
        /// </summary>
        public List<Seats1> PaxSeats { get; set; }

        public List<TicketSSRSector> ssrsectors { get; set; }
    }
    public class TicketSSRSector
    {

        public String Sector { get; set; }

        public List<SSRList> SSRlist { get; set; }

    }

    public class SSRList
    {
        public String SSRCode { get; set; }
        public String SSRDescription { get; set; }
    }

    public class Seats1
    {
        public String Sector { get; set; }

        public String Seatno { get; set; }
    }
    public class InformationData
    {
        public String InformationHeading { get; set; }

        public List<informationDetails> information { get; set; }
    }

    public class informationDetails
    {
        public String ClassName { get; set; }

        public String Details { get; set; }

    }
}
