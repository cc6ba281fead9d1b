/*
 * Data shapes for a seat-assignment result. AssignSeatsResponse carries the enquiry number, the
 * booking update outcome and an AssignedSeatInfo tree of journeys, and each journey holds segments
 * that list passenger seats. Journeys and segments are linked only by the shared
 * AssignedSeatJourneyId string. AssignPaxSeat and Seat are separate records that none of the other
 * types here refer to.
 */
using InsuranceDataContract.AirService;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace InsuranceDataContract
{
    public class Seat
    {
        public string FlightNo { get; set; }

        public string SeatNo { get; set; }
    }

    public class AssignSeatSegment
    {
        public string AssignedSeatJourneyId { get; set; }

        public string AssignSeatSegmentId { get; set; }

        public string ArrivalStation { get; set; }

        public string DepartureStation { get; set; }

        /// <summary>
        /// STA and STD are non-nullable DateTime, so a segment built without them holds
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime STA { get; set; }

        public DateTime STD { get; set; }

        public string CabinOfService { get; set; }

        public FlightDesignator FlightDesignator { get; set; }

        /// <summary>
        /// PaxSeats holds the PaxSeat type, not the AssignPaxSeat class below.
        /// </summary>
        public List<PaxSeat> PaxSeats { get; set; }

        public string CarrierCode { get; set; }
        
        public string FlightNumber { get; set; }
        
        public string OpSuffix { get; set; }


    }

    public class AssignedSeatJourney
    {
        public string AssignedSeatJourneyId { get; set; }

        public List<AssignSeatSegment> Segments { get; set; }
    }

    public class AssignedSeatInfo
    {
        public List<AssignedSeatJourney> JourneyList { get; set; }
    }

    public class AssignSeatsResponse
    {
        public String EnquiryNo { get; set; }

        public BookingUpdateResponseData BookingUpdateResponseData { get; set; }

        public AssignedSeatInfo AssignedSeatInfo { get; set; }
    }

    public class AssignPaxSeat
    {
        public string PaxSeatId { get; set; }

        /// <summary>
        /// Holds the AssignSeatSegmentId of the segment this seat belongs to; the link is a plain
        /// string, so callers must match it themselves.
        /// </summary>
        public string AssignSeatSegmentId { get; set; }

        public string State { get; set; }

        public string PassengerNumber { get; set; }

        public string ArrivalStation { get; set; }

        public string DepartureStation { get; set; }

        public string UnitDesignator { get; set; }

        public string CompartmentDesignator { get; set; }

        public string SeatPreference { get; set; }
        
        public string Penalty { get; set; }

        public string SeatTogetherPreference { get; set; }

        public string SeatSet { get; set; }

        public string Deck { get; set; }
    }
}
