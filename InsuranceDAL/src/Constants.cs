/*
 * Holds fixed name strings for database routines, grouped by flight-booking step: enquiry,
 * pricing, sell, passengers, payment, seats, SSR, commit, hold, contacts and cancellation. Values
 * starting with p follow the naming of pInsertErrorLog, which BaseDAO runs as a stored procedure.
 * The rest carry no prefix, so callers must pass each string exactly as written. Several steps
 * have one name for saving the request and another for the response, such as SavePaymentBooking
 * and SavePaymentResponse.
 */
namespace InsuranceDAL
{
    /// <summary>
    /// The class itself is not static, but every member is static readonly, so members are reached
    /// through the class name. Unlike const, readonly fields are read at run time, so callers in
    /// other assemblies see a changed value without being rebuilt.
    /// </summary>
    public  class Constants
    {
        public static readonly string GetHomePageData = "GetHomePageData";
        public static readonly string GetFlightEnquiryDetail = "GetFlightEnquiryDetail";

        public static readonly string GetEnquiryNo = "GetEnquiryNo";

        // Session 
        public static readonly string GetSessionId = "pGetSessionId";

        public static readonly string InsertEnquiryRequest = "pSaveEnquiryRequest";

        public static readonly string GetFlightEnquiryRequest = "pGetFlightEnquiryRequest";

        public static readonly string InsertFlightEnquiryDetails = "pInsertFlightEnquiryDetails";

        public static readonly string InsertItineraryPriceRequest = "pInsertItineraryPriceRequest";

        public static readonly string InsertSellRequest = "pInsertSellRequest";

        public static readonly string InsertItineraryPriceResponse = "pInsertItineraryPriceResponse";

        public static readonly string InsertSellResponse = "pInsertSellResponse";

        public static readonly string UpdatePassengers = "pUpdatePassengers";

        public static readonly string InsertUpdatePassengersResponse = "pInsertUpdatePassengersResponse";

        public static readonly string SavePaymentBooking = "pSavePaymentBooking";
        public static readonly string SavePaymentResponse = "pSavePaymentResponse";

        public static readonly string GetSeatStructure = "GetSeatStructure";

        public static readonly string SaveBookingCommitRequest = "pSaveBookingCommitRequest";
        public static readonly string InsertBookingCommitResponse = "pInsertBookingCommitResponse";

        public static readonly string SaveSellRequestSSR = "pSaveSellRequestSSR";
        public static readonly string InsertSellSSRResponse = "pInsertSellSSRResponse";

        public static readonly string InsertCancelResponse = "pInsertCancelResponse";

        public static readonly string InsertCancelBookingResponse = "pInsertCancelBookingResponse";

        public static readonly string SeatAvailability = "pGetSeatAvailability";
        public static readonly string SaveSeatAvailabilityResponse = "pSaveSeatAvailabilityResponse";

        public static readonly string InsertAssignSeatsResponse = "pInsertAssignSeatsResponse";

        public static readonly string SaveSSRAvailabilityResponse = "pSaveSSRAvailabilityResponse";

        public static readonly string InsertHoldBookingResponse = "pInsertHoldBookingResponse";

        public static readonly string InsertUpdateContactsResponse = "pInsertUpdateContactsResponse";

        /// <summary>
        /// The underscore is part of both the field name and its value.
        /// </summary>
        public static readonly string GetFlight_SSRData = "GetFlight_SSRData"; 
        public static readonly string GetAirCredentials = "GetAirCredentials";

        public static readonly string GetFilterTypes = "GetFilterTypes";


        public static readonly string GetBookingDetails = "GetBookingDetails";

        /// <summary>
        /// This is a separate name from GetBookingDetails, differing only by the trailing 1;
        /// choosing one never falls back to the other.
        /// </summary>
        public static readonly string GetBookingDetails1 = "GetBookingDetails1";




    }
}
