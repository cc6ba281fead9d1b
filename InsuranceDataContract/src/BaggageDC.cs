/*
 * Contracts for saving chosen special services and for seat maps. SaveSSR records one chosen
 * service with its amount and tax figures. GalileoSeat and GalileoSSR bundle air segments, host
 * tokens and session details, and GalileoSSR adds travelers. UIGetSeat asks for a map by enquiry,
 * airline and sector. SeatMapResponse nests decks, rows, columns and finally SeatClass entries, so
 * a seat is found by walking the deck, row and column lists in turn.
 */
using System;
using System.Collections.Generic;

namespace InsuranceDataContract
{
    public class SaveSSR
    {
        public string EnquiryNo { get; set; }
        public string SSRCode { get; set; }
        /// <summary>
        /// AvailableCount is text, not a number, so any arithmetic needs parsing first.
        /// </summary>
        public string AvailableCount { get; set; }
        public Double Amount { get; set; }

        public string SSRName { get; set; }
        /// <summary>
        /// Amount and the three tax fields are independent doubles; no total is derived here.
        /// </summary>
        public Double CGST07 { get; set; }
        public Double SGST07 { get; set; }
        public Double CGST00 { get; set; }

    }

    public class GalileoSeat
    {
        public List<InsuranceDataContract.AirService.typeBaseAirSegment> seats { get; set; }
        public List<InsuranceDataContract.AirService.HostToken> tokns { get; set; }
        public string EnquiryNo { get; set; }

        public String SessionId { get; set; }
        public String UID { get; set; }
        public string Provider { get; set; }
    }

    public class GalileoSSR
    {
        public List<InsuranceDataContract.AirService.typeBaseAirSegment> seats { get; set; }
        public List<InsuranceDataContract.AirService.HostToken> tokns { get; set; }
        public List<InsuranceDataContract.AirService.SearchTraveler> pax { get; set; }
        public string EnquiryNo { get; set; }

        public String SessionId { get; set; }
        public String UID { get; set; }
        public string Provider { get; set; }
    }

    



    public class UIGetSeat
    {
        public string EnquiryNo { get; set; }

        public string AirlineCode { get; set; }

        public string Sector { get; set; }
    }


    public class SeatMapResponse
    {
        public string EquipmentNo { get; set; }

        public string Sector { get; set; }

        public List<Decks> decks { get; set; }

        public string ErrorMessage { get; set; }
    }

    public class Decks
    {
        public int Deckno { get; set; }

        public List<Rownum> rownums { get; set; }
    }

    public class Rownum
    {
        public int Rowno { get; set; }

        public List<Colnum> colnums { get; set; }
    }

    public class Colnum
    {
        public int Colno { get; set; }

        /// <summary>
        /// Each column holds a list of seats rather than one seat, so a column can hold zero or
        /// several SeatClass entries.
        /// </summary>
        public List<SeatClass> seats { get; set; }
    }

    public class SeatClass
    {
        public string FlightNo { get; set; }

        public string Sector { get; set; }

        public string CompartmentDesignator { get; set; }

        public string SeatNo { get; set; }

        public String SeatType { get; set; }

        public string SeatFareType { get; set; }
        public Boolean IsSeatAvailable { get; set; }
        public Double SeatFare { get; set; }
        public Boolean IsEmergencyExit { get; set; }
        public Boolean IsWindowSeat { get; set; }
        public Boolean IsAisle { get; set; }

        /// <summary>
        /// Dimensions and priority are stored as strings, so their units and number format are not
        /// fixed by this type.
        /// </summary>
        public string Length { get; set; }
        public string Width { get; set; }
        public string Height { get; set; }
        public string Priority { get; set; }
        public string Pitch { get; set; }

        public string unitKey { get; set; }

    }
}
