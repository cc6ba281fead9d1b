/*
 * Turns a paid enquiry into airline bookings, and later refunds or cancels those bookings. Payment
 * reads the stored transaction. Once that transaction is marked successful, Payment walks the
 * enquiry's sell keys and runs one sequence per provider. For QP, IX, IN and SG that sequence is
 * passenger update, SSR and seat selling, payment, then commit; the other providers get a single
 * booking call. Refund and Cancel load stored booking rows and send each row to the handler for
 * its service code, handling whole bookings or single journeys depending on IsFull. SaveSellSSR
 * stores passenger SSR choices and then sells them.
 */
using AirIndiaEx;
using InsuranceDataContract;
using InsuranceDAL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using Insurance.Reference.Spicejet;
using Insurance.Reference.Travel;

namespace Insurance.Controller
{
    public partial class TravelAPIController : ApiController
    {
        /// <summary>
        /// Acts only when the stored payment for enq.EnquiryNo is marked success; otherwise the
        /// empty ResultClass created below is returned unchanged. The returned object is whatever
        /// the last provider branch wrote. The carrier branches replace it with their commit
        /// result, while the fixed departure, AirIQ and TP branches only set fields on the current
        /// instance.
        /// </summary>
        [HttpPost]
        public ResultClass Payment(PaymentRequest enq)
        {
            // Clients and data access objects are created per request. spiceService serves seat
            // assignment and booking retrieval in both the IN and SG branches, not only SG.
            FixedDepartureController fixedDepartureController = new FixedDepartureController();
            TravelportServiceClient travelService = new TravelportServiceClient();
            Insurance.Reference.Spicejet.InsurerServicesClient spiceService = new InsurerServicesClient();
            AkasaDAO akasaDAO = new AkasaDAO();
            QuoteDAO quoteDAO = new QuoteDAO();
            PaymentDAO paymentDAO = new PaymentDAO();
            // The transaction row supplies both the status check below and the Amount sent as the
            // payment total in the IX and QP flows.
            TransactionClass transactionClass = paymentDAO.GetEnquiryDetails(enq.EnquiryNo);
            ResultClass obj = new ResultClass();
            // The comparison ignores case, so stored values such as Success or SUCCESS both pass.
            if (transactionClass.PaymentStatus.ToLower() == "success")
            {
                // Each sell key carries a provider code plus the UID and sessionId that the
                // provider calls below need. Several keys in one enquiry can name the same
                // provider.
                LocalItineraryPriceRequest localItineraryPriceRequest = quoteDAO.GetPriceEnquiryDetails(enq.EnquiryNo);
                // One counter per provider. Each branch acts only while its counter is zero, so a
                // provider's booking sequence runs once per enquiry however many sell keys name
                // it. SG counts QP keys and spice counts SG keys.
                int SG = 0;
                int IX = 0;
                int spice = 0;
                int indigo = 0;
                int flag_tp = 0;
                int fixedDeparture = 0;
                int air = 0;
                // The first two provider checks are separate if statements, while IX, QP, IN, SG
                // and TP form one else-if chain. A sell key matching none of these is skipped.
                foreach (ItineraryPriceSellKey sell in localItineraryPriceRequest.SellKeys)
                {
                    // Only this check upper-cases the provider; every other check compares the
                    // exact stored string.
                    if (sell.Provider.ToUpper() == "PINKITRAVELS")
                    {
                        if (fixedDeparture == 0)
                        {
                            // Only the first fixed departure key is committed.
                            quoteDAO.FixedDepartureBookingCommit(sell, enq.EnquiryNo);
                            fixedDeparture++;
                            obj.Status = "Success";
                        }
                    }
                    if (sell.Provider == "AirIQ")
                    {
                        if (air == 0)
                        {
                            // The PNR returned by the AirIQ commit goes straight onto the result,
                            // using the first AirIQ key's sessionId and UID.
                            obj.PNR = fixedDepartureController.BookingCommit(enq.EnquiryNo, sell.sessionId, sell.UID);
                            air++;
                            obj.Status = "Success";
                        }
                    }
                    // The IX flow makes these calls in order, all against the same UID and
                    // session: bulk passenger update, one update per passenger, SSR sale, one sale
                    // per stored seat, payment, and commit last.
                    if (sell.Provider == "IX")
                    {
                        // A controller is built for every IX key, though only the first key
                        // reaches the calls below.
                        AirindiaExpressController AirindiaExpressController = new AirindiaExpressController();
                        if (IX == 0)
                        {
                            // Passenger, SSR and seat data come from the local store, keyed by
                            // enquiry and provider, not from the incoming request.
                            PassengerList paxList = akasaDAO.GetLocalUpdatePassengerClass(enq.EnquiryNo);
                            AirindiaExpressController.UpdatePassengers(paxList, sell.UID, sell.sessionId, sell.Provider);
                            foreach (PassengerInformation item in paxList.paxes)
                            {
                                AirindiaExpressController.UpdatePax(item, sell.UID, sell.sessionId, sell.Provider, enq.EnquiryNo);
                            }
                            AirIndiaEx.SellSSR obj1 = akasaDAO.GetSellSSRDetails(enq.EnquiryNo, sell.Provider);
                            AirindiaExpressController.GetSellSSRDetails(obj1, sell.UID, sell.sessionId, sell.Provider);
                            List<AirIndiaEx.SellSeat> obj2 = new List<AirIndiaEx.SellSeat>();
                            obj2 = akasaDAO.GetSeatsDetails(enq.EnquiryNo, sell.Provider);
                            // Each stored seat is stamped with the enquiry number and sold one at
                            // a time; an empty list simply means no seat calls.
                            foreach (AirIndiaEx.SellSeat sell1 in obj2)
                            {
                                sell1.EnquiryNo = enq.EnquiryNo;
                                AirindiaExpressController.GetSellSeatsDetails(sell1, sell.UID, sell.sessionId, sell.Provider);
                            }

                            // Payment is agency account, code AG, in INR with one instalment. The
                            // amount is taken from the stored transaction rather than recomputed
                            // after the SSR and seat sales.
                            AirIndiaEx.AddPaymentRequest addPaymentRequest = new AirIndiaEx.AddPaymentRequest();
                            addPaymentRequest.EnquiryNo = enq.EnquiryNo;
                            addPaymentRequest.amount = transactionClass.Amount;
                            addPaymentRequest.currencyCode = "INR";
                            addPaymentRequest.installments = 1;
                            addPaymentRequest.paymentMethodCode = "AG";
                            addPaymentRequest.paymentFields = new AirIndiaEx.PaymentFields();
                            // For IX the whole UID is the account number.
                            addPaymentRequest.paymentFields.ACCTNO = sell.UID;
                            addPaymentRequest.paymentFields.AMT = transactionClass.Amount;
                            AirindiaExpressController.PaymentRequest(addPaymentRequest, sell.UID, sell.sessionId, sell.Provider);
                            AirIndiaEx.BookingCommit bookingCommit = new AirIndiaEx.BookingCommit();
                            bookingCommit.EnquiryNo = enq.EnquiryNo;
                            bookingCommit.notifyContacts = true;
                            bookingCommit.contactTypesToNotify = new List<string>();
                            bookingCommit.contactTypesToNotify.Add("P");
                            // The commit result replaces obj, so its PNR and status become the
                            // response unless a later sell key replaces obj again.
                            obj = AirindiaExpressController.BookingCommit(bookingCommit, sell.UID, sell.sessionId, sell.Provider);
                        }
                        // Incremented for every IX key, keeping later IX keys out of the block
                        // above.
                        IX++;
                    }
                    else if (sell.Provider == "QP")
                    {
                        // QP runs the same sequence as IX through the Akasa controller; only the
                        // account number below differs.
                        AkasaController akasaController = new AkasaController();
                        if (SG == 0)
                        {
                            PassengerList paxList = akasaDAO.GetLocalUpdatePassengerClass(enq.EnquiryNo);
                            akasaController.UpdatePassengers(paxList, sell.UID, sell.sessionId, sell.Provider);
                            foreach (PassengerInformation item in paxList.paxes)
                            {
                                akasaController.UpdatePax(item, sell.UID, sell.sessionId, sell.Provider, enq.EnquiryNo);
                            }
                            AirIndiaEx.SellSSR obj1 = akasaDAO.GetSellSSRDetails(enq.EnquiryNo, sell.Provider);
                            akasaController.GetSellSSRDetails(obj1, sell.UID, sell.sessionId, sell.Provider);
                            List<AirIndiaEx.SellSeat> obj2 = new List<AirIndiaEx.SellSeat>();
                            obj2 = akasaDAO.GetSeatsDetails(enq.EnquiryNo, sell.Provider);
                            foreach (AirIndiaEx.SellSeat sell1 in obj2)
                            {
                                sell1.EnquiryNo = enq.EnquiryNo;
                                akasaController.GetSellSeatsDetails(sell1, sell.UID, sell.sessionId, sell.Provider);
                            }

                            AirIndiaEx.AddPaymentRequest addPaymentRequest = new AirIndiaEx.AddPaymentRequest();
                            addPaymentRequest.EnquiryNo = enq.EnquiryNo;
                            addPaymentRequest.amount = transactionClass.Amount;
                            addPaymentRequest.currencyCode = "INR";
                            addPaymentRequest.installments = 1;
                            addPaymentRequest.paymentMethodCode = "AG";
                            addPaymentRequest.paymentFields = new AirIndiaEx.PaymentFields();
                            // The account number is the part of UID before the first underscore,
                            // so a UID of ABC_12 gives ABC. UID must contain an underscore:
                            // otherwise IndexOf returns -1 and Substring(0, -1) throws
                            // ArgumentOutOfRangeException.
                            addPaymentRequest.paymentFields.ACCTNO = sell.UID.Substring(0, sell.UID.IndexOf('_'));
                            addPaymentRequest.paymentFields.AMT = transactionClass.Amount;
                            akasaController.PaymentRequest(addPaymentRequest, sell.UID, sell.sessionId, sell.Provider);
                            AirIndiaEx.BookingCommit bookingCommit = new AirIndiaEx.BookingCommit();
                            bookingCommit.EnquiryNo = enq.EnquiryNo;
                            bookingCommit.notifyContacts = true;
                            bookingCommit.contactTypesToNotify = new List<string>();
                            bookingCommit.contactTypesToNotify.Add("P");
                            obj = akasaController.BookingCommit(bookingCommit, sell.UID, sell.sessionId, sell.Provider);
                        }
                        SG++;
                    }
                    else if (sell.Provider == "LCCIN" || sell.Provider == "IN")
                    {
                        // IN and LCCIN keys share one run. TotalCost starts at zero and each step
                        // that reports an amount overwrites it: passenger update, then SSR sale,
                        // then the last seat response if it carries a balance due. The final value
                        // becomes the quoted payment amount.
                        if (indigo == 0)
                        {
                            string TotalCost = "0";
                            LocalUpdatePassengerClass localUpdatePassengerClass = quoteDAO.GetLocalUpdatePassengerClass(enq.EnquiryNo);
                            localUpdatePassengerClass.ServiceCode = "IN";
                            // The service code is forced to IN before the update, whichever of IN
                            // or LCCIN the sell key named.
                            obj = UpdatePassengers(localUpdatePassengerClass, sell.UID, sell.sessionId, sell.Provider);
                            TotalCost = Convert.ToString(obj.TotalCost);
                            LocalSellSSRRequest localSellSSRRequest = new LocalSellSSRRequest();
                            localSellSSRRequest = quoteDAO.GetPaxSellSSRDetails(enq.EnquiryNo);
                            localSellSSRRequest.EnquiryNo = enq.EnquiryNo;
                            // The SSR sale uses the forced service code rather than sell.Provider.
                            ResultClass obj2 = GetSellRequestSSR(localSellSSRRequest, localUpdatePassengerClass.ServiceCode, sell.sessionId, sell.UID);
                            TotalCost = Convert.ToString(obj2.TotalCost);
                            InsuranceDataContract.SellSeat sellSeat = new InsuranceDataContract.SellSeat();
                            AssignSeatsRequest assignSeatsRequest = new AssignSeatsRequest();
                            // The stored seat selection has both IndigoSeats and SpiceSeats; this
                            // branch takes only IndigoSeats.
                            sellSeat = quoteDAO.AssignSeatsRequest(enq.EnquiryNo);
                            assignSeatsRequest = sellSeat.IndigoSeats;
                            assignSeatsRequest.SessionId = sell.sessionId;
                            assignSeatsRequest.EnquiryNo = enq.EnquiryNo;
                            List<string> d = new List<string>();
                            // Seats are assigned only when at least one segment request exists;
                            // otherwise TotalCost keeps the SSR amount.
                            if (assignSeatsRequest.SellSeatRequest.SegmentSeatRequests.Count > 0)
                            {
                                AssignSeatsRequest spicereq;
                                AssignSeatsResponse response;
                                spicereq = new AssignSeatsRequest();
                                spicereq.SessionId = sell.sessionId;
                                spicereq.EnquiryNo = enq.EnquiryNo;
                                response = new AssignSeatsResponse();
                                foreach (SegmentSeatRequest item in assignSeatsRequest.SellSeatRequest.SegmentSeatRequests)
                                {
                                    d.Add(item.FlightDesignator.FlightNumber);
                                }
                                // Requests are grouped by flight number, with one AssignSeats call
                                // per distinct flight. Segment requests for flights 101, 101 and
                                // 202 give two calls: the first carries both 101 requests and the
                                // second the 202 request.
                                d = d.Distinct().ToList();
                                foreach (string item in d)
                                {
                                    // spicereq is reused across flights, but its seat request is
                                    // rebuilt each pass, so a call never carries another flight's
                                    // segments.
                                    spicereq.SellSeatRequest = new SellSeatRequest();
                                    spicereq.SellSeatRequest.SegmentSeatRequests = new List<SegmentSeatRequest>();
                                    foreach (SegmentSeatRequest item1 in assignSeatsRequest.SellSeatRequest.SegmentSeatRequests)
                                    {
                                        if (item1.FlightDesignator.FlightNumber == item)
                                        {
                                            spicereq.SellSeatRequest.SegmentSeatRequests.Add(item1);
                                        }
                                    }
                                    response = spiceService.AssignSeats(spicereq, "IN", sell.UID);
                                }
                                // Only the last flight's response is read, so in the example above
                                // BalanceDue comes from the 202 call. Each nested level is checked
                                // for null before reading.
                                if (response.BookingUpdateResponseData != null)
                                {
                                    if (response.BookingUpdateResponseData.Success != null)
                                    {
                                        if (response.BookingUpdateResponseData.Success.PNRAmount != null)
                                        {
                                            TotalCost = Convert.ToString(response.BookingUpdateResponseData.Success.PNRAmount.BalanceDue);
                                        }
                                    }
                                }
                            }
                            // Payment is agency account in INR, with the UID as account number and
                            // the TotalCost traced above, as a string, as the quoted amount.
                            LocalPaymentRequest localPaymentRequest = new LocalPaymentRequest();
                            localPaymentRequest.EnquiryNo = enq.EnquiryNo;
                            localPaymentRequest.ServiceCode = "IN";
                            localPaymentRequest.PaymentMethodType = "AgencyAccount";
                            localPaymentRequest.PaymentMethodCode = "AG";
                            localPaymentRequest.QuotedCurrencyCode = "INR";
                            localPaymentRequest.QuotedAmount = TotalCost;
                            localPaymentRequest.AccountNumberID = "0";
                            localPaymentRequest.AccountNumber = sell.UID;
                            localPaymentRequest.Expiration = "0001-01-01T00:00:00";
                            localPaymentRequest.ParentPaymentID = "0";
                            localPaymentRequest.Installments = "1";
                            localPaymentRequest.PaymentText = "";
                            localPaymentRequest.UID = sell.UID;
                            localPaymentRequest.SessionId = sell.sessionId;
                            // The payment response is not inspected; the commit runs next whatever
                            // it returned.
                            AddPaymentToBookingResponse addPaymentToBookingResponse = AddPaymentRequest(localPaymentRequest);
                            LocalBookingCommitRequest localBookingCommitRequest = new LocalBookingCommitRequest();
                            // Commit data is loaded from the store, then given the sell key's UID
                            // and session so it targets the same booking session as the earlier
                            // calls.
                            localBookingCommitRequest = quoteDAO.GetLocalBookingCommitRequest(enq.EnquiryNo);
                            localBookingCommitRequest.UID = sell.UID;
                            localBookingCommitRequest.ServiceCode = "IN";
                            localBookingCommitRequest.SessionId = sell.sessionId;
                            obj = BookingCommitRequest(localBookingCommitRequest);
                            // After commit the booking is fetched again by the returned PNR. The
                            // fetched result is discarded, and obj keeps the commit result.
                            spiceService.GetBooking(enq.EnquiryNo, obj.PNR, sell.sessionId, "IN", sell.UID);
                        }
                        // Incremented for every IN or LCCIN key so that later ones are skipped.
                        indigo++;

                    }
                    else if (sell.Provider == "LCCSG" || sell.Provider == "SG")
                    {
                        // SG and LCCSG keys repeat the IN sequence with these differences: service
                        // code SG, SpiceSeats, Installments of 0, and the enquiry number also set
                        // on the commit request.
                        if (spice == 0)
                        {
                            string TotalCost = "0";
                            LocalUpdatePassengerClass localUpdatePassengerClass = quoteDAO.GetLocalUpdatePassengerClass(enq.EnquiryNo);
                            localUpdatePassengerClass.ServiceCode = "SG";
                            obj = UpdatePassengers(localUpdatePassengerClass, sell.UID, sell.sessionId, sell.Provider);
                            TotalCost = Convert.ToString(obj.TotalCost);
                            LocalSellSSRRequest localSellSSRRequest = new LocalSellSSRRequest();
                            localSellSSRRequest = quoteDAO.GetPaxSellSSRDetails(enq.EnquiryNo);
                            localSellSSRRequest.EnquiryNo = enq.EnquiryNo;
                            ResultClass obj2 = GetSellRequestSSR(localSellSSRRequest, localUpdatePassengerClass.ServiceCode, sell.sessionId, sell.UID);
                            TotalCost = Convert.ToString(obj2.TotalCost);
                            InsuranceDataContract.SellSeat sellSeat = new InsuranceDataContract.SellSeat();
                            AssignSeatsRequest assignSeatsRequest = new AssignSeatsRequest();
                            sellSeat = quoteDAO.AssignSeatsRequest(enq.EnquiryNo);
                            assignSeatsRequest = sellSeat.SpiceSeats;
                            assignSeatsRequest.SessionId = sell.sessionId;
                            assignSeatsRequest.EnquiryNo = enq.EnquiryNo;
                            List<string> d = new List<string>();
                            if (assignSeatsRequest.SellSeatRequest.SegmentSeatRequests.Count > 0)
                            {
                                AssignSeatsRequest spicereq;
                                AssignSeatsResponse response;
                                spicereq = new AssignSeatsRequest();
                                spicereq.SessionId = sell.sessionId;
                                spicereq.EnquiryNo = enq.EnquiryNo;
                                response = new AssignSeatsResponse();
                                foreach (SegmentSeatRequest item in assignSeatsRequest.SellSeatRequest.SegmentSeatRequests)
                                {
                                    d.Add(item.FlightDesignator.FlightNumber);
                                }
                                d = d.Distinct().ToList();
                                foreach (string item in d)
                                {
                                    spicereq.SellSeatRequest = new SellSeatRequest();
                                    spicereq.SellSeatRequest.SegmentSeatRequests = new List<SegmentSeatRequest>();
                                    foreach (SegmentSeatRequest item1 in assignSeatsRequest.SellSeatRequest.SegmentSeatRequests)
                                    {
                                        if (item1.FlightDesignator.FlightNumber == item)
                                        {
                                            spicereq.SellSeatRequest.SegmentSeatRequests.Add(item1);
                                        }
                                    }
                                    // The flights are grouped as in the IN branch, and only the
                                    // last call's response feeds TotalCost below.
                                    response = spiceService.AssignSeats(spicereq, "SG", sell.UID);
                                }
                                if (response.BookingUpdateResponseData != null)
                                {
                                    if (response.BookingUpdateResponseData.Success != null)
                                    {
                                        if (response.BookingUpdateResponseData.Success.PNRAmount != null)
                                        {
                                            TotalCost = Convert.ToString(response.BookingUpdateResponseData.Success.PNRAmount.BalanceDue);
                                        }
                                    }
                                }
                            }
                            LocalPaymentRequest localPaymentRequest = new LocalPaymentRequest();
                            localPaymentRequest.EnquiryNo = enq.EnquiryNo;
                            localPaymentRequest.ServiceCode = "SG";
                            localPaymentRequest.PaymentMethodType = "AgencyAccount";
                            localPaymentRequest.PaymentMethodCode = "AG";
                            localPaymentRequest.QuotedCurrencyCode = "INR";
                            localPaymentRequest.QuotedAmount = TotalCost;
                            localPaymentRequest.AccountNumberID = "0";
                            localPaymentRequest.AccountNumber = sell.UID;
                            localPaymentRequest.Expiration = "0001-01-01T00:00:00";
                            localPaymentRequest.ParentPaymentID = "0";
                            localPaymentRequest.Installments = "0";
                            localPaymentRequest.PaymentText = "";
                            localPaymentRequest.UID = sell.UID;
                            localPaymentRequest.SessionId = sell.sessionId;
                            AddPaymentToBookingResponse addPaymentToBookingResponse = AddPaymentRequest(localPaymentRequest);
                            LocalBookingCommitRequest localBookingCommitRequest = new LocalBookingCommitRequest();
                            localBookingCommitRequest = quoteDAO.GetLocalBookingCommitRequest(enq.EnquiryNo);
                            localBookingCommitRequest.UID = sell.UID;
                            localBookingCommitRequest.ServiceCode = "SG";
                            localBookingCommitRequest.SessionId = sell.sessionId;
                            localBookingCommitRequest.EnquiryNo = enq.EnquiryNo;
                            // The commit result replaces obj and supplies the PNR used in the
                            // fetch that follows.
                            obj = BookingCommitRequest(localBookingCommitRequest);
                            // The fetched booking is discarded; only the commit result is
                            // returned.
                            spiceService.GetBooking(enq.EnquiryNo, obj.PNR, sell.sessionId, "SG", sell.UID);
                        }
                        spice++;

                    }
                    else if (sell.Provider == "TP")
                    {
                        // A single booking call keyed by enquiry number. Its return value is
                        // stored as the PNR with status in lower case, success, unlike the Success
                        // written by the other branches.
                        if (flag_tp == 0)
                        {
                            var x = travelService.AirCreateBooking(enq.EnquiryNo);
                            obj.PNR = x;
                            obj.Status = "success";
                            flag_tp++;
                        }
                    }
                }
            }
            // Still the empty ResultClass from the start when the payment was not successful or no
            // sell key matched a handled provider.
            return obj;
        }

        /// <summary>
        /// Records the cancellation request, then refunds either whole bookings or selected
        /// journeys. Responses are collected in booking order. Rows with an unhandled service code,
        /// and partial airline rows sent to the cancel queue, add nothing to the list.
        /// </summary>
        [HttpPost]
        public List<UIRefundResponse> Refund(UICancelRequest enq)
        {
            List<UIRefundResponse> mylist = new List<UIRefundResponse>();
            UIRefundResponse sample = new UIRefundResponse();
            bool flag = enq.IsFull;
            // Saved before any refund call, so the request is stored even if a refund call later
            // throws.
            quoteDAO.SaveCancel(enq);
            AkasaController akasaController = new AkasaController();
            AirindiaExpressController airindiaExpressController = new AirindiaExpressController();
            if (flag)
            {
                // Full Refund
                List<LocalCancelRequest> list = quoteDAO.GetBookingDetailsForCancellation(enq.EnquiryNo);
                foreach (LocalCancelRequest item in list)
                {
                    // SG, LCCSG, IN, 6E and LCCIN rows are refunded by this controller's own
                    // RefundAll; QP and IX rows go to their carrier controllers.
                    if (item.ServiceCode == "SG" || item.ServiceCode == "LCCSG" || item.ServiceCode == "IN" || item.ServiceCode == "6E" || item.ServiceCode == "LCCIN")
                        mylist.Add(RefundAll(item));
                    else if (item.ServiceCode == "QP")
                    {
                        mylist.Add(akasaController.RefundAll(item));
                    }
                    else if (item.ServiceCode == "IX")
                    {
                        mylist.Add(airindiaExpressController.RefundAll(item));
                    }
                }

            }
            else
            {
                //Partial Refund
                List<LocalCancelRequest> list = quoteDAO.GetBookingDetailsForPartialCancellation(enq);
                // The partial list is built from the whole request rather than from the enquiry
                // number alone.
                foreach (LocalCancelRequest item in list)
                {
                    if (item.ServiceCode == "SG" || item.ServiceCode == "LCCSG" || item.ServiceCode == "IN" || item.ServiceCode == "6E" || item.ServiceCode == "LCCIN")
                    {
                        // Only the first journey is examined, since both paths end in break. If it
                        // lists as many passenger IDs as the row's PaxCount, the booking is
                        // refunded; otherwise the row is saved to the cancel flight queue and no
                        // response is added. With PaxCount 3 and two IDs on the first journey, the
                        // row is queued. A row with no journeys produces neither.
                        foreach (JourneyClass junone in item.Journeys)
                        {
                            if (junone.PaxIds.Count == item.PaxCount)
                            {
                                mylist.Add(RefundBooking(item));
                                break;
                            }
                            else
                            {
                                quoteDAO.SaveCancelFlightQueue(item, enq.EnquiryNo, item.PNR);
                                break;
                            }
                        }
                    }
                    else if (item.ServiceCode == "QP")
                    {
                        // The carrier controllers return a list for each row, so AddRange is used.
                        mylist.AddRange(akasaController.RefundJourney(item));
                    }
                    else if (item.ServiceCode == "IX")
                    {
                        mylist.AddRange(airindiaExpressController.RefundJourney(item));
                    }
                }

            }
            return mylist;
        }

        /// <summary>
        /// Cancels the enquiry's bookings with the same routing as Refund, but without saving the
        /// request first. The individual cancel results are not collected; the response carries
        /// only the enquiry number and the refund amount computed at the end.
        /// </summary>
        [HttpPost]
        public UICancelResponse Cancel(UICancelRequest enq)
        {
            UICancelResponse result = new UICancelResponse();
            bool flag = enq.IsFull;
            AkasaController akasaController = new AkasaController();
            AirindiaExpressController airindiaExpressController = new AirindiaExpressController();
            // Full cancellation works from the payment details stored for the enquiry, while
            // partial cancellation works from the request's selection.
            if (flag)
            {
                // Full Cancellation
                List<LocalCancelRequest> list = quoteDAO.GetPaymentDetailsForCancellation(enq.EnquiryNo);
                foreach (LocalCancelRequest item in list)
                {
                    // SG, LCCSG, IN, 6E and LCCIN rows are cancelled by this controller; QP and IX
                    // rows go to their carrier controllers, and other codes are skipped.
                    if (item.ServiceCode == "SG" || item.ServiceCode == "LCCSG" || item.ServiceCode == "IN" || item.ServiceCode == "6E" || item.ServiceCode == "LCCIN")
                        CancelAll(item);
                    else if (item.ServiceCode == "QP")
                    {
                        akasaController.CancelAll(item);
                    }
                    else if (item.ServiceCode == "IX")
                    {
                        airindiaExpressController.CancelAll(item);
                    }
                }
            }
            else
            {
                // Partial Cancellation
                List<LocalCancelRequest> list = quoteDAO.GetPaymentDetailsForPartialCancellation(enq);
                foreach (LocalCancelRequest item in list)
                {

                    if (item.ServiceCode == "SG" || item.ServiceCode == "LCCSG" || item.ServiceCode == "IN" || item.ServiceCode == "6E" || item.ServiceCode == "LCCIN")
                    {
                        // As in Refund, only the first journey decides. If it covers PaxCount
                        // passengers the booking is cancelled; otherwise the row is saved to the
                        // cancel flight queue.
                        foreach (JourneyClass jourone in item.Journeys)
                        {
                            if (jourone.PaxIds.Count == item.PaxCount)
                            {
                                CancelBooking(item);
                                break;
                            }
                            else
                            {
                                quoteDAO.SaveCancelFlightQueue(item, enq.EnquiryNo, item.PNR);
                                break;
                            }
                        }
                    }
                    else if (item.ServiceCode == "QP")
                    {
                        akasaController.CancelJourney(item);
                    }
                    else if (item.ServiceCode == "IX")
                    {
                        airindiaExpressController.CancelJourney(item);
                    }
                }
            }
            result.EnquiryNo = enq.EnquiryNo;
            // Computed from the store after all cancel calls, for both full and partial
            // cancellation.
            result.RefundAmount = quoteDAO.CalculateCancelRefund(enq.EnquiryNo);
            return result;
        }


        /// <summary>
        /// Stores the passengers' SSR choices, then sells SSRs for the same enquiry. An exception
        /// from either step is caught and an empty ResultClass returned, so the caller gets no
        /// error detail.
        /// </summary>
        [HttpPost]
        public ResultClass SaveSellSSR(PassengerList obj)
        {
            try
            {
                // Saving comes first because SellSSR receives only the enquiry number, not the
                // passenger list.
                quoteDAO.SavePaxSSR(obj);
                ResultClass result = SellSSR(obj.EnquiryNo);
                return result;
            }
            catch (Exception)
            {
                return new ResultClass();
            }
        }

    }
}
