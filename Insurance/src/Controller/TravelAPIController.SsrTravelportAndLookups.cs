/*
 * Exposes HTTP actions for flight search, pricing, booking, seat and special-service (SSR)
 * lookups, contact updates, booking holds and group enquiries. Most actions either pass their
 * input to a data-access object (quoteDAO), an InsurerServicesClient proxy or an AirController and
 * return the result, or read a DataSet and reshape its first table into typed lists. Search
 * actions first get a new enquiry number from quoteDAO, then log the request under that number and
 * store the enquiry. Booking-update actions pick a stored session id by the request's ServiceCode
 * before calling the proxy.
 */
using InsuranceDAL;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Web.Http;
using InsuranceCommon;
using InsuranceDataContract;
using InsuranceDataContract.AirService;
using Newtonsoft.Json;
using QRCoder;
namespace Insurance.Controller
{
    public partial class TravelAPIController : ApiController
    {
        [HttpGet]
        public List<Baggage> Baggage()
        {
            // Only Tables[0] is used, so the query must return at least one table or indexing
            // throws.
            DataSet BaggageData = new DataSet();
            BaggageData = quoteDAO.GetBaggage();
            DataTable Data = BaggageData.Tables[0];
            var response = Request.CreateResponse(HttpStatusCode.OK);
            // A DataTable serializes to a JSON array with one object per row, keyed by column
            // name; deserializing that array into Baggage maps columns onto matching property
            // names.
            string JSONString = JsonConvert.SerializeObject(Data, Newtonsoft.Json.Formatting.Indented);
            response.Content = new StringContent(JSONString, Encoding.UTF8, "application/json");
            List<Baggage> Details = JsonConvert.DeserializeObject<List<Baggage>>(JSONString);
            return Details;
        }
        [HttpPost]
        public InsuranceDataContract.SSRAvailabilityForBookingResponse SSRAvailability(SeatAvailability enq, string UID, string sessionId)
        {
            Insurance.Reference.Spicejet.InsurerServicesClient proxy = new Insurance.Reference.Spicejet.InsurerServicesClient();
            InsuranceDataContract.GetSSRAvailabilityForBookingRequest objRequest = new InsuranceDataContract.GetSSRAvailabilityForBookingRequest();
            // The session id is set on enq before logging, so the saved JSON and the DAO lookup
            // both carry it.
            enq.SessionId = sessionId;
            string JSONString = Utilities.ToJSON(enq);
            Utilities.SaveStringRequestResponse("SpiceJet", "SSRAvailability", JSONString, enq.EnquiryNo);
            InsuranceDataContract.SSRAvailabilityForBookingResponse response = new InsuranceDataContract.SSRAvailabilityForBookingResponse();
            // Each returned request is sent as its own proxy call, and the segment lists are
            // merged into one response.
            List<GetSSRAvailabilityForBookingRequest> RequestList = quoteDAO.GetSSRRequestDetails(enq);
            // Inside this loop, Request is the list item and hides the controller's HTTP Request
            // property.
            foreach (var Request in RequestList)
            {
                objRequest = Request;
                objRequest.EnquiryNo = enq.EnquiryNo;
                objRequest.SessionId = enq.SessionId;
                InsuranceDataContract.SSRAvailabilityForBookingResponse segmentResponse = proxy.SSRAvailability(objRequest, objRequest.Provider, objRequest.UID);
                // The first response whose SSRSegmentList is not null becomes the aggregate,
                // keeping its other fields. Later lists are appended to it. For example, calls
                // returning 2, null and 3 segments give 5. If the DAO returns no requests, an
                // empty response with a null list is returned.
                if (response.SSRSegmentList == null)
                    response = segmentResponse;
                else
                    response.SSRSegmentList.AddRange(segmentResponse.SSRSegmentList ?? new List<SSRSegment>());
            }
            return response;
        }

        private InsuranceDataContract.GetSSRAvailabilityForBookingRequest SSRAvailabilityRequest(InsuranceDataContract.SeatAvailability enq)
        {
            InsuranceDataContract.GetSSRAvailabilityForBookingRequest Details = new InsuranceDataContract.GetSSRAvailabilityForBookingRequest();
            Details = quoteDAO.GetSSRAvailabilityRequest(enq);
            return Details;
        }
        [HttpPost]
        public List<Mealclass> GetMeals(SeatAvailability enq)
        {
            DataSet MealData = new DataSet();
            MealData = quoteDAO.GetMeals(enq);
            DataTable Data = MealData.Tables[0];
            var response = Request.CreateResponse(HttpStatusCode.OK);
            string JSONString = JsonConvert.SerializeObject(Data, Newtonsoft.Json.Formatting.Indented);
            response.Content = new StringContent(JSONString, Encoding.UTF8, "application/json");
            List<Mealclass> Details = JsonConvert.DeserializeObject<List<Mealclass>>(JSONString);
            return Details;
        }
        #region CancelBooking

        public ResultClass HoldBooking(LocalCancelRequest enq)
        {
            string SessionId = string.Empty;
            CancelResponse response = new CancelResponse();
            Insurance.Reference.Spicejet.InsurerServicesClient proxy = new Insurance.Reference.Spicejet.InsurerServicesClient();
            // Codes SG and IN/6E read different session columns for the enquiry. Any other code
            // leaves SessionId empty, and that empty value is still passed to the proxy.
            if (enq.ServiceCode == "SG")
            {
                SessionId = quoteDAO.GetSessionId(enq.EnquiryNo).SpicejetSession;
            }
            else if (enq.ServiceCode == "IN" || enq.ServiceCode == "6E")
            {
                SessionId = quoteDAO.GetSessionId(enq.EnquiryNo).IndigoSession;
            }
            // The proxy gets the flight details that the DAO looks up for enq, not enq itself.
            LocalCancelRequest request = quoteDAO.GetCancelFlightDetails(enq);
            response = proxy.HoldBooking(request, SessionId, enq.UID);
            ResultClass result = new ResultClass();
            // Status is "Success" only when both BookingUpdateResponseData and its Success block
            // are present. Only then are the amounts and the record locator copied.
            if (response.BookingUpdateResponseData != null)
            {
                if (response.BookingUpdateResponseData.Success != null)
                {
                    result.BalanceDue = response.BookingUpdateResponseData.Success.PNRAmount.BalanceDue;
                    result.TotalCost = response.BookingUpdateResponseData.Success.PNRAmount.TotalCost;
                    result.Status = "Success";
                    result.PNR = response.BookingUpdateResponseData.Success.RecordLocator;
                }
                else
                {
                    result.Status = "Error";
                }
            }
            else
            {
                result.Status = "Error";
            }

            return result;
        }
        #endregion
        [HttpPost]
        public AvailabilitySearchRsp GetFlights(LocalAPIRequest enq)
        {
            // Requests with more infants than adults are rejected with null before an enquiry
            // number is used. For example, 2 infants and 1 adult return null. Convert.ToInt32
            // gives 0 for null and throws on non-numeric text.
            if (Convert.ToInt32(enq.PaxInfantCount) > Convert.ToInt32(enq.PaxAdultCount))
            {
                return null;
            }
            // The enquiry number is assigned before logging and inserting, so both are stored
            // under the same number.
            enq.EnquiryNo = Convert.ToString(quoteDAO.GetEnquiryNo());
            string temp = Utilities.ToJSON(enq);
            Utilities.SaveStringRequestResponse("SpiceJet", "GetAvailability", temp, enq.EnquiryNo);
            quoteDAO.InsertEnquiryRequest(enq);
            AirController proxy = new AirController();
            AvailabilitySearchRsp objResp = proxy.Availability(enq);
            return objResp;
        }
        [HttpPost]
        public string LowFarePricePoint(LocalAPIRequest enq,string UID)
        {
            enq.EnquiryNo = Convert.ToString(quoteDAO.GetEnquiryNo());
            string temp = Utilities.ToJSON(enq);
            Utilities.SaveStringRequestResponse("TravelPort", "GetAvailability", temp, enq.EnquiryNo);
            quoteDAO.InsertEnquiryRequest(enq);
            AirController proxy = new AirController();
            // Whatever the proxy produces is not passed back. The caller only receives the
            // generated enquiry number.
            proxy.LowFarePricePoint(enq,UID);

            return enq.EnquiryNo;
        }
        [HttpPost]
        public void LowFarePriceSolution(LocalAPIRequest enq)
        {
            AirController proxy = new AirController();
            // The second argument, which LowFarePricePoint fills with the caller's UID, is an
            // empty string here.
            proxy.LowFarePriceSolution(enq,string.Empty);
        }
        [HttpPost]
        public void AirPrice(LocalItineraryPriceRequest enq)
        {
            string temp = Utilities.ToJSON(enq);
            // The request is logged under its existing EnquiryNo, and no new number is generated.
            Utilities.SaveStringRequestResponse("TravelPort", "AirPrice", temp, enq.EnquiryNo);
            AirController proxy = new AirController();
            proxy.AirPrice(enq);
        }
        [HttpPost]
        public string AirBook(AirBookRequest enq)
        {
            string temp = Utilities.ToJSON(enq);
            Utilities.SaveStringRequestResponse("TravelPort", "AirBook", temp, enq.EnquiryNo);
            AirController proxy = new AirController();
            // The proxy's string result is returned unchanged.
            string response = proxy.AirBook(enq);
            return response;
        }
        [HttpPost]
        public InsuranceDataContract.UniversalService.UniversalRecordRetrieveRsp GetAirBooking(GetBooking.GetBookingRequest obj)
        {
            AirController proxy = new AirController();
            // Unlike the other actions here, nothing is logged before the call.
            InsuranceDataContract.UniversalService.UniversalRecordRetrieveRsp response = proxy.GetBooking(obj);
            return response;
        }
        [HttpPost]
        public ResultClass UpdateContacts(AddContcats enq, string UID)
        {
            string SessionId = string.Empty;
            UpdateContactsResponse response = new UpdateContactsResponse();
            Insurance.Reference.Spicejet.InsurerServicesClient proxy = new Insurance.Reference.Spicejet.InsurerServicesClient();
            // Uses the same session selection and result mapping as HoldBooking, but enq goes to
            // the proxy directly with no DAO lookup.
            if (enq.ServiceCode == "SG")
            {
                SessionId = quoteDAO.GetSessionId(enq.EnquiryNo).SpicejetSession;
            }
            else if (enq.ServiceCode == "IN" || enq.ServiceCode == "6E")
            {
                SessionId = quoteDAO.GetSessionId(enq.EnquiryNo).IndigoSession;
            }
            response = proxy.UpdateContacts(enq, SessionId, UID);
            ResultClass result = new ResultClass();
            if (response.BookingUpdateResponseData != null)
            {
                if (response.BookingUpdateResponseData.Success != null)
                {
                    result.BalanceDue = response.BookingUpdateResponseData.Success.PNRAmount.BalanceDue;
                    result.TotalCost = response.BookingUpdateResponseData.Success.PNRAmount.TotalCost;
                    result.Status = "Success";
                    result.PNR = response.BookingUpdateResponseData.Success.RecordLocator;
                }
                else
                {
                    result.Status = "Error";
                }
            }
            else
            {
                result.Status = "Error";
            }

            return result;
        }
        /// <summary>
        /// Returns the first table of quoteDAO.ProductClasses, mapped column-to-property into
        /// ProductClass objects.
        /// </summary>
        [HttpGet]
        public List<ProductClass> ProductClasses()
        {
            DataSet productData = new DataSet();
            productData = quoteDAO.ProductClasses();
            DataTable Data = productData.Tables[0];
            var response = Request.CreateResponse(HttpStatusCode.OK);
            string JSONString = JsonConvert.SerializeObject(Data, Newtonsoft.Json.Formatting.Indented);
            response.Content = new StringContent(JSONString, Encoding.UTF8, "application/json");
            List<ProductClass> Details = JsonConvert.DeserializeObject<List<ProductClass>>(JSONString);
            return Details;
        }

        /// <summary>
        /// This overload filters the SSR types by airline code and provider. The next overload
        /// filters them by enquiry number.
        /// </summary>
        [HttpGet]
        public List<SSRTypes> SSRTypes(string AirlineCode, string Provider)
        {
            DataSet SSRData = new DataSet();
            SSRData = quoteDAO.SSRTypes(AirlineCode, Provider);
            DataTable Data = SSRData.Tables[0];
            var response = Request.CreateResponse(HttpStatusCode.OK);
            string JSONString = JsonConvert.SerializeObject(Data, Newtonsoft.Json.Formatting.Indented);
            response.Content = new StringContent(JSONString, Encoding.UTF8, "application/json");
            List<SSRTypes> Details = JsonConvert.DeserializeObject<List<SSRTypes>>(JSONString);
            return Details;
        }
        [HttpGet]
        public List<SSRTypes> SSRTypes(string EnquiryNo)
        {
            DataSet SSRData = new DataSet();
            SSRData = quoteDAO.SSRTypes(EnquiryNo);
            DataTable Data = SSRData.Tables[0];
            var response = Request.CreateResponse(HttpStatusCode.OK);
            string JSONString = JsonConvert.SerializeObject(Data, Newtonsoft.Json.Formatting.Indented);
            response.Content = new StringContent(JSONString, Encoding.UTF8, "application/json");
            List<SSRTypes> Details = JsonConvert.DeserializeObject<List<SSRTypes>>(JSONString);
            return Details;
        }
        /// <summary>
        /// Produces GZip-compressed UTF-8 bytes of text.
        /// </summary>
        private static byte[] CompressData(string text)
        {
            var buffer = System.Text.Encoding.UTF8.GetBytes(text);

            using (var ms = new MemoryStream())
            {
                // leaveOpen is true so ms stays usable after the GZip stream is disposed. Disposal
                // must come first because it writes the last block and the GZip footer, which
                // ToArray then includes.
                using (var zipStream = new GZipStream(ms, CompressionMode.Compress, true))
                {
                    zipStream.Write(buffer, 0, buffer.Length);
                }
                return ms.ToArray();
            }
        }
        /// <summary>
        /// Encrypts data with AES using the default CBC mode and PKCS7 padding. Output length is
        /// data length rounded up to the next 16-byte multiple, so 20 bytes become 32 and 32 bytes
        /// become 48.
        /// </summary>
        private static byte[] EncryptData(byte[] data, string key)
        {
            using (Aes aes = Aes.Create())
            {
                // Set the key and initialization vector (IV)
                aes.Key = Encoding.UTF8.GetBytes(key);
                aes.IV = new byte[16];

                using (MemoryStream ms = new MemoryStream())
                {
                    // The CryptoStream is closed before ToArray so that the final padded block is
                    // flushed into ms.
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(data, 0, data.Length);
                    }
                    return ms.ToArray();
                }
            }
        }

        [HttpGet]
        public HttpResponseMessage GetBookingDetails(string Enquiryno = "")
        {
            try
            {
                DataSet BookingDetails = new DataSet();
                // An empty Enquiryno is the default and is passed to the DAO as is.
                BookingDetails = quoteDAO.GetBookingDetails(Enquiryno);
                var response = Request.CreateResponse(HttpStatusCode.OK);
                // The whole DataSet is serialized, with every table keyed by its table name, not
                // just the first table.
                string JSONString = JsonConvert.SerializeObject(BookingDetails, Newtonsoft.Json.Formatting.Indented);
                response.Content = new StringContent(JSONString, Encoding.UTF8, "application/json");
                return response;
            }
            catch (Exception ex)
            {
                // Any failure is written to the error log with the enquiry number, and the action
                // returns null in place of a response.
                quoteDAO.InsertErrorLogs(124, "TravelAPIController.cs", "Payment", ex.Message.ToString(), Enquiryno, "GetBookingDetails");

                return null;
            }
        }
        [HttpPost]
        public ResultClass GetSellSeatsDetails(AirIndiaEx.SellSeat enq)
        {
            // The returned result is always a new, empty ResultClass, whatever the proxy call
            // does.
            ResultClass result = new ResultClass();
            AirindiaExpressController proxy = new AirindiaExpressController();
            // The seat details are sent with the fixed strings "OTAAPI" and "IX" and the session
            // id carried on enq.
            proxy.GetSellSeatsDetails(enq, "OTAAPI", enq.sessionId, "IX");
            return result;
        }
        [HttpPost]
        public HttpResponseMessage GenrateSession(int RecID)
        {
            Insurance.Reference.Spicejet.InsurerServicesClient proxy = new Insurance.Reference.Spicejet.InsurerServicesClient();
            Random r = new Random();
            // Random.Next(1111, 9999) excludes the upper bound, so the first argument is a
            // four-digit number from 1111 to 9998 as text. RecID is passed as text too.
            var SessionRes = proxy.CreateIndigoSession(r.Next(1111, 9999).ToString(), RecID.ToString());
            var response = Request.CreateResponse(HttpStatusCode.OK);
            // The proxy's session string is returned as the body, labelled as JSON.
            response.Content = new StringContent(SessionRes, Encoding.UTF8, "application/json");
            return response;
        }
        [HttpPost]
        public HttpResponseMessage SaveGroupBooking(GroupBookingRequest bookingRequest)
        {
            // A new enquiry number is taken before the insert so the stored group booking and the
            // confirmation message share it.
            string EnqNo = Convert.ToString(quoteDAO.GetEnquiryNo());
            quoteDAO.InsertGroupBooking(EnqNo, bookingRequest.FlightType, bookingRequest.TripType, bookingRequest.Fname, bookingRequest.Lname, bookingRequest.DepCity, bookingRequest.DepCityCode, bookingRequest.Arrcity, bookingRequest.ArrcityCode, bookingRequest.DepDate, bookingRequest.ReturnDate, bookingRequest.NoofPax, bookingRequest.Phone, bookingRequest.EmailID);

            var response = Request.CreateResponse(HttpStatusCode.OK);
            response.Content = new StringContent("Your Enquiry Receievd Your Enquiry no is " + EnqNo + ". Our Team Contact you shortly", Encoding.UTF8, "application/json");
            return response;
        }
    }
}
