/*
 * Runs the booking stage of a flight enquiry against airline services, reached through
 * InsurerServicesClient and AirindiaExpressController. PaymentNoSSR and BookSSR act only after the
 * stored payment transaction reads success. They walk the enquiry's stored sell keys and, for each
 * provider code they handle, run passenger update, optional SSR and seat sales, agency-account
 * payment and booking commit in that order, using the session and UID carried by the sell key. The
 * single-step actions save a JSON copy of each request through Utilities and fold the service
 * reply into a ResultClass of status, amounts and PNR. Other actions read a booking back as a
 * per-passenger view, render QR and CODE_128 images as base64 PNG, and start seat-map requests
 * without waiting for replies.
 */
namespace Insurance.Controller
{
    using InsuranceDataContract;
    using Reference.Spicejet;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Web.Http;
    using System.Linq;
    using System.IO;
    using ZXing;
    using ZXing.Common;
    using InsuranceCommon;
    using QRCoder;
    using InsuranceDAL;

    public partial class TravelAPIController : ApiController
    {
        /// <summary>
        /// Sends the passenger list for one airline session and reduces the reply to a ResultClass.
        /// SessionId is written onto enq before it is serialized, so the saved request copy and the
        /// service call both carry it. The airline service is chosen by enq.ServiceCode, not by
        /// Provider.
        /// </summary>
        [HttpPost]
        public ResultClass UpdatePassengers(LocalUpdatePassengerClass enq,string UID, string SessionId, string Provider)
        {
            ResultClass response = new ResultClass();
            InsurerServicesClient client = new InsurerServicesClient();
            enq.SessionId = SessionId;
            string strReq = Utilities.ToJSON(enq);
            Utilities.SaveStringRequestResponse("SpiceJet", "UpdatePassengers", strReq, enq.EnquiryNo);
            var bookingResponse = client.UpdatePassengers(enq, enq.ServiceCode, UID);
            // Amounts and PNR are filled only when both the response data and its Success part are
            // present. In both failure branches Status takes the service's Error text rather than
            // a fixed word, so callers that test for "success" treat any other text as failure.
            if (bookingResponse.BookingUpdateResponseData != null)
            {
                if (bookingResponse.BookingUpdateResponseData.Success != null)
                {
                    response.BalanceDue = bookingResponse.BookingUpdateResponseData.Success.PNRAmount.BalanceDue;
                    response.TotalCost = bookingResponse.BookingUpdateResponseData.Success.PNRAmount.TotalCost;
                    response.Status = "Success";
                    response.PNR = bookingResponse.BookingUpdateResponseData.Success.RecordLocator;
                }
                else
                {
                    response.Status = bookingResponse.Error;
                }
            }
            else
            {
                response.Status = bookingResponse.Error;
            }

            return response;
        }

        /// <summary>
        /// Records the outgoing payment and forwards it to the airline service. The service reply
        /// is returned unchanged, so callers read its Error field themselves.
        /// </summary>
        [HttpPost]
        public AddPaymentToBookingResponse AddPaymentRequest(LocalPaymentRequest enq)
        {


            InsurerServicesClient client = new InsurerServicesClient();
            string strReq = Utilities.ToJSON(enq);
            Utilities.SaveStringRequestResponse("SpiceJet", "AddPaymentToBookingRequest", strReq, enq.EnquiryNo);
            // The payment row is saved before the service call, so it is written even when that
            // call fails or throws.
            quoteDAO.SavePaymentBooking(enq);
            return client.AddPaymentToBookingRequest(enq, enq.ServiceCode, enq.UID);
        }
        /// <summary>
        /// Completes booking for an enquiry without extra services. Nothing is sent unless the
        /// stored transaction's PaymentStatus equals "success", ignoring case; otherwise an empty
        /// ResultClass comes back with no Status set. The result is that of the last provider
        /// handled, since each branch overwrites res.
        /// </summary>
        public ResultClass PaymentNoSSR(PaymentRequest enq)
        {
            AkasaDAO akasaDAO = new AkasaDAO();
            // This local shadows the controller's quoteDAO field for the rest of the method.
            QuoteDAO quoteDAO = new QuoteDAO();
            PaymentDAO paymentDAO = new PaymentDAO();
            TransactionClass trans = paymentDAO.GetEnquiryDetails(enq.EnquiryNo);
            ResultClass res = new ResultClass();
            if (trans.PaymentStatus.ToLower() == "success")
            {
                LocalItineraryPriceRequest price = quoteDAO.GetPriceEnquiryDetails(enq.EnquiryNo);
                // The counters make each provider act once per enquiry even when several sell keys
                // share it. For keys IX, IX, LCCIN, the first IX key runs the full sequence, the
                // second only raises i to 2, and the LCCIN key then runs its own. Because of &&,
                // indigo++ == 0 and spice++ == 0 are reached only when the provider code matches,
                // so each counter counts just its own keys.
                int i = 0;
                int indigo = 0;
                int spice = 0;
                foreach (ItineraryPriceSellKey data in price.SellKeys)
                {
                    if (data.Provider == "IX")
                    {
                        AirindiaExpressController controllerIX = new AirindiaExpressController();
                        // Passenger update, per-passenger updates, payment and commit run in this
                        // order on the sell key's session. Only the commit's ResultClass is kept
                        // in res.
                        if (i == 0)
                        {
                            PassengerList paxList = akasaDAO.GetLocalUpdatePassengerClass(enq.EnquiryNo);//pax details are fetched from the database
                            controllerIX.UpdatePassengers(paxList, data.UID, data.sessionId, data.Provider);

                            foreach (PassengerInformation pax in paxList.paxes)
                            {
                                controllerIX.UpdatePax(pax, data.UID, data.sessionId, data.Provider, enq.EnquiryNo);
                            }

                            AirIndiaEx.AddPaymentRequest add = new AirIndiaEx.AddPaymentRequest();
                            add.EnquiryNo = enq.EnquiryNo;
                            // The whole transaction amount is paid from the agency account in INR
                            // as a single instalment.
                            add.amount = trans.Amount;
                            add.currencyCode = "INR";
                            add.installments = 1;
                            add.paymentMethodCode = "AG";
                            add.paymentFields = new AirIndiaEx.PaymentFields();
                            add.paymentFields.ACCTNO = "OTAAPI";
                            add.paymentFields.AMT = trans.Amount;
                            controllerIX.PaymentRequest(add, data.UID, data.sessionId, data.Provider);

                            AirIndiaEx.BookingCommit com = new AirIndiaEx.BookingCommit();
                            com.EnquiryNo = enq.EnquiryNo;
                            // The commit asks the service to notify contacts of type "P".
                            com.notifyContacts = true;
                            com.contactTypesToNotify = new List<string>();
                            com.contactTypesToNotify.Add("P");
                            res = controllerIX.BookingCommit(com, data.UID, data.sessionId, data.Provider);
                        }
                        i++;
                    }
                    else if (data.Provider == "LCCIN" && indigo++ == 0)
                    {
                        // The stored passenger list is tagged with service code "IN" before the
                        // update. Payment and commit follow only when the update's Status reads
                        // success, ignoring case.
                        LocalUpdatePassengerClass paxList = quoteDAO.GetLocalUpdatePassengerClass(enq.EnquiryNo);
                        paxList.ServiceCode = "IN";

                        res = UpdatePassengers(paxList, data.UID, data.sessionId, data.Provider);

                        if (res.Status.ToLower() == "success")
                        {
                            LocalPaymentRequest request = new LocalPaymentRequest();
                            request.EnquiryNo = enq.EnquiryNo;
                            request.ServiceCode = "IN";
                            request.PaymentMethodType = "AgencyAccount";
                            request.PaymentMethodCode = "AG";
                            request.QuotedCurrencyCode = "INR";
                            // QuotedAmount is the whole transaction amount. If the enquiry also
                            // has an LCCSG key, that branch quotes the same full amount.
                            request.QuotedAmount = trans.Amount;
                            request.AccountNumberID = "0";
                            request.AccountNumber = "YOUR_AGENCY_ACCOUNT_NUMBER";
                            request.Expiration = "0001-01-01T00:00:00";
                            request.ParentPaymentID = "0";
                            request.Installments = "1";
                            request.PaymentText = "";
                            request.UID = data.UID;
                            request.SessionId = data.sessionId;

                            AddPaymentToBookingResponse responseValue = AddPaymentRequest(request);
                            if (String.IsNullOrEmpty(responseValue.Error))
                            {
                                LocalBookingCommitRequest commitEnq = new LocalBookingCommitRequest();
                                // The commit request is loaded from storage, then UID, session and
                                // service code are overwritten from this sell key, replacing any
                                // stored values.
                                commitEnq = quoteDAO.GetLocalBookingCommitRequest(enq.EnquiryNo);
                                commitEnq.UID = data.UID;
                                commitEnq.SessionId = data.sessionId;
                                commitEnq.ServiceCode = "IN";

                                res = BookingCommitRequest(commitEnq);



                            }
                            else
                            {
                                // On payment failure res is still the object returned by
                                // UpdatePassengers, so the amounts and PNR from the update stay
                                // next to the payment error text.
                                res.Status = responseValue.Error;
                            }

                        }

                    }
                    else if (data.Provider == "LCCSG" && spice++ == 0)
                    {
                        // Runs the same sequence as the LCCIN branch, with service code "SG" and
                        // its own account number.
                        LocalUpdatePassengerClass paxList = quoteDAO.GetLocalUpdatePassengerClass(enq.EnquiryNo);
                        paxList.ServiceCode = "SG";

                        res = UpdatePassengers(paxList, data.UID, data.sessionId, data.Provider);

                        if (res.Status.ToLower() == "success")
                        {
                            LocalPaymentRequest request = new LocalPaymentRequest();
                            request.EnquiryNo = enq.EnquiryNo;
                            request.ServiceCode = "SG";
                            request.PaymentMethodType = "AgencyAccount";
                            request.PaymentMethodCode = "AG";
                            request.QuotedCurrencyCode = "INR";
                            request.QuotedAmount = trans.Amount;
                            request.AccountNumberID = "0";
                            request.AccountNumber = "APITESTID";
                            request.Expiration = "0001-01-01T00:00:00";
                            request.ParentPaymentID = "0";
                            request.Installments = "1";
                            request.PaymentText = "";
                            request.UID = data.UID;
                            request.SessionId = data.sessionId;

                            AddPaymentToBookingResponse responseValue = AddPaymentRequest(request);
                            if (String.IsNullOrEmpty(responseValue.Error))
                            {
                                LocalBookingCommitRequest commitEnq = new LocalBookingCommitRequest();
                                // Unlike the LCCIN branch, ServiceCode is not set here, so the
                                // commit goes to the service named in the stored request.
                                commitEnq = quoteDAO.GetLocalBookingCommitRequest(enq.EnquiryNo);
                                commitEnq.UID = data.UID;
                                commitEnq.SessionId = data.sessionId;

                                res = BookingCommitRequest(commitEnq);



                            }
                            else
                            {
                                res.Status = responseValue.Error;
                            }

                        }

                    }
                }
            }

            return res;
        }
        /// <summary>
        /// Completes booking when extra services and seats are included. It uses the same success
        /// check on the stored transaction and the same once-per-provider counters as PaymentNoSSR.
        /// SSR and seat sales come after the passenger update and before payment.
        /// </summary>
        public ResultClass BookSSR(PaymentRequest enq)
        {
            InsurerServicesClient client = new InsurerServicesClient();
            AkasaDAO akasaDAO = new AkasaDAO();
            // Plain quoteDAO below means this local instance, while this.quoteDAO reads the
            // controller's field.
            QuoteDAO quoteDAO = new QuoteDAO();
            PaymentDAO paymentDAO = new PaymentDAO();
            TransactionClass trans = paymentDAO.GetEnquiryDetails(enq.EnquiryNo);
            ResultClass res = new ResultClass();
            if (trans.PaymentStatus.ToLower() == "success")
            {
                LocalItineraryPriceRequest price = quoteDAO.GetPriceEnquiryDetails(enq.EnquiryNo);
                int i = 0;
                int indigo = 0;
                int spice = 0;
                foreach (ItineraryPriceSellKey data in price.SellKeys)
                {
                    if (data.Provider == "IX")
                    {
                        AirindiaExpressController controllerIX = new AirindiaExpressController();
                        if (i == 0)
                        {
                            // GetBookingPNR returns a session id that replaces data.sessionId on
                            // the sell key. SSR, seats, payment and commit therefore all run on
                            // the session opened for the existing PNR.
                            data.sessionId = controllerIX.GetBookingPNR(enq.PNR, enq.EnquiryNo, data.UID, data.sessionId, data.Provider);
                            AirIndiaEx.SellSSR sellSSR = akasaDAO.GetSellSSRDetails(enq.EnquiryNo, data.Provider);
                            controllerIX.GetSellSSRDetails(sellSSR, data.UID, data.sessionId, data.Provider);

                            // Each stored seat is sold by its own call and is stamped with the
                            // enquiry number first.
                            List<AirIndiaEx.SellSeat> SellSeats = new List<AirIndiaEx.SellSeat>();
                            SellSeats = akasaDAO.GetSeatsDetails(enq.EnquiryNo);
                            foreach (AirIndiaEx.SellSeat sellSeat in SellSeats)
                            {
                                sellSeat.EnquiryNo = enq.EnquiryNo;
                                controllerIX.GetSellSeatsDetails(sellSeat, data.UID, data.sessionId, data.Provider);

                            }


                            AirIndiaEx.AddPaymentRequest add = new AirIndiaEx.AddPaymentRequest();
                            add.EnquiryNo = enq.EnquiryNo;
                            add.amount = trans.Amount;
                            add.currencyCode = "INR";
                            add.installments = 1;
                            add.paymentMethodCode = "AG";
                            add.paymentFields = new AirIndiaEx.PaymentFields();
                            add.paymentFields.ACCTNO = "OTAAPI";
                            add.paymentFields.AMT = trans.Amount;
                            controllerIX.PaymentRequest(add, data.UID, data.sessionId, data.Provider);

                            // Payment and commit match PaymentNoSSR's IX branch, but they now run
                            // on the session returned by GetBookingPNR.
                            AirIndiaEx.BookingCommit com = new AirIndiaEx.BookingCommit();
                            com.EnquiryNo = enq.EnquiryNo;
                            com.notifyContacts = true;
                            com.contactTypesToNotify = new List<string>();
                            com.contactTypesToNotify.Add("P");
                            res = controllerIX.BookingCommit(com, data.UID, data.sessionId, data.Provider);

                        }
                        i++;
                    }
                    else if (data.Provider == "LCCIN" && indigo++ == 0)
                    {
                        LocalUpdatePassengerClass paxList = quoteDAO.GetLocalUpdatePassengerClass(enq.EnquiryNo);
                        paxList.ServiceCode = "IN";

                        // The update result goes into res, but the SSR sale and seat assignment
                        // below run whatever it says. Their results sit in ssrResponse and
                        // assignSeats and are not read afterwards, so only res decides whether
                        // payment happens.
                        res = UpdatePassengers(paxList, data.UID, data.sessionId, data.Provider);
                        LocalSellSSRRequest sellSsr = new LocalSellSSRRequest();
                        sellSsr = this.quoteDAO.GetPaxSellSSRDetails(enq.EnquiryNo);
                        sellSsr.EnquiryNo = enq.EnquiryNo;
                        ResultClass ssrResponse = GetSellRequestSSR(sellSsr, paxList.ServiceCode, data.sessionId, data.UID);

                        SellSeat sellSeats = new SellSeat();
                        AssignSeatsRequest assignSeatsRequest = new AssignSeatsRequest();
                        // The seat request is the IndigoSeats part of the stored seat data,
                        // stamped with this session and enquiry and sent with service code "IN".
                        sellSeats = this.quoteDAO.AssignSeatsRequest(enq.EnquiryNo);
                        assignSeatsRequest = sellSeats.IndigoSeats;
                        assignSeatsRequest.SessionId = data.sessionId;
                        assignSeatsRequest.EnquiryNo = enq.EnquiryNo;
                        AssignSeatsResponse assignSeats = new AssignSeatsResponse();
                        assignSeats = client.AssignSeats(assignSeatsRequest, "IN", data.UID);


                        if (res.Status.ToLower() == "success")
                        {
                            LocalPaymentRequest request = new LocalPaymentRequest();
                            request.EnquiryNo = enq.EnquiryNo;
                            request.ServiceCode = "IN";
                            request.PaymentMethodType = "AgencyAccount";
                            request.PaymentMethodCode = "AG";
                            request.QuotedCurrencyCode = "INR";
                            request.QuotedAmount = trans.Amount;
                            request.AccountNumberID = "0";
                            request.AccountNumber = "YOUR_AGENCY_ACCOUNT_NUMBER";
                            request.Expiration = "0001-01-01T00:00:00";
                            request.ParentPaymentID = "0";
                            request.Installments = "1";
                            request.PaymentText = "";
                            request.UID = data.UID;
                            request.SessionId = data.sessionId;

                            AddPaymentToBookingResponse responseValue = AddPaymentRequest(request);
                            if (String.IsNullOrEmpty(responseValue.Error))
                            {
                                LocalBookingCommitRequest commitEnq = new LocalBookingCommitRequest();
                                commitEnq = quoteDAO.GetLocalBookingCommitRequest(enq.EnquiryNo);
                                commitEnq.UID = data.UID;
                                commitEnq.SessionId = data.sessionId;
                                commitEnq.ServiceCode = "IN";


                                res = BookingCommitRequest(commitEnq);
                            }
                            else
                            {
                                res.Status = responseValue.Error;
                            }
                        }

                    }
                    else if (data.Provider == "LCCSG" && spice++ == 0)
                    {
                        LocalUpdatePassengerClass paxList = quoteDAO.GetLocalUpdatePassengerClass(enq.EnquiryNo);
                        paxList.ServiceCode = "SG";

                        // This branch sells SSRs but assigns no seats before payment.
                        res = UpdatePassengers(paxList, data.UID, data.sessionId, data.Provider);

                        LocalSellSSRRequest sellSsr = new LocalSellSSRRequest();
                        sellSsr = this.quoteDAO.GetPaxSellSSRDetails(enq.EnquiryNo);
                        sellSsr.EnquiryNo = enq.EnquiryNo;
                        // paxList.ServiceCode, set to "SG" above, is passed as the service type
                        // for the SSR sale.
                        ResultClass ssrResponse = GetSellRequestSSR(sellSsr, paxList.ServiceCode, data.sessionId, data.UID);

                        if (res.Status.ToLower() == "success")
                        {
                            LocalPaymentRequest request = new LocalPaymentRequest();
                            request.EnquiryNo = enq.EnquiryNo;
                            request.ServiceCode = "SG";
                            request.PaymentMethodType = "AgencyAccount";
                            request.PaymentMethodCode = "AG";
                            request.QuotedCurrencyCode = "INR";
                            request.QuotedAmount = trans.Amount;
                            request.AccountNumberID = "0";
                            request.AccountNumber = "APITESTID";
                            request.Expiration = "0001-01-01T00:00:00";
                            request.ParentPaymentID = "0";
                            request.Installments = "1";
                            request.PaymentText = "";
                            request.UID = data.UID;
                            request.SessionId = data.sessionId;

                            AddPaymentToBookingResponse responseValue = AddPaymentRequest(request);
                            if (String.IsNullOrEmpty(responseValue.Error))
                            {
                                LocalBookingCommitRequest commitEnq = new LocalBookingCommitRequest();
                                commitEnq = quoteDAO.GetLocalBookingCommitRequest(enq.EnquiryNo);
                                commitEnq.UID = data.UID;
                                commitEnq.SessionId = data.sessionId;

                                res = BookingCommitRequest(commitEnq);



                            }
                            else
                            {
                                res.Status = responseValue.Error;
                            }

                        }

                    }
                }

            }
            return res;
        }


        /// <summary>
        /// Commits the booking and reduces the reply to a ResultClass. Any exception, whether from
        /// logging, storage or the service, is caught, logged with its message and reported as
        /// Status "Error", so callers never see it thrown.
        /// </summary>
        [HttpPost]
        public ResultClass BookingCommitRequest(LocalBookingCommitRequest enq)
        {

            ResultClass response = new ResultClass();
            try
            {
                InsurerServicesClient client = new InsurerServicesClient();
                string strReq = Utilities.ToJSON(enq);
                Utilities.SaveStringRequestResponse("SpiceJet", "BookingCommitRequest", strReq, enq.EnquiryNo);
                // Saving the commit locally yields a record locator. It is put on the request
                // before the call, so the service receives the stored locator.
                string recordLocator = quoteDAO.SaveBookingCommitRequest(enq);
                enq.RecordLocator = recordLocator;
                var bookingResponse = client.BookingCommitRequest(enq, enq.ServiceCode, enq.UID);
                // Unlike UpdatePassengers, both failure branches report the fixed text "Error" and
                // drop any error detail from the service.
                if (bookingResponse.BookingUpdateResponseData != null)
                {
                    if (bookingResponse.BookingUpdateResponseData.Success != null)
                    {
                        response.BalanceDue = bookingResponse.BookingUpdateResponseData.Success.PNRAmount.BalanceDue;
                        response.TotalCost = bookingResponse.BookingUpdateResponseData.Success.PNRAmount.TotalCost;
                        response.Status = "Success";
                        response.PNR = bookingResponse.BookingUpdateResponseData.Success.RecordLocator;
                    }
                    else
                    {
                        response.Status = "Error";
                    }
                }
                else
                {
                    response.Status = "Error";
                }

            }
            catch (Exception ex)
            {
                response.Status = "Error";
                quoteDAO.InsertErrorLogs(124, "TravelAPIController.cs", "Payment", ex.Message.ToString(), enq.EnquiryNo, "BookingCommitRequest");
            }

            return response;
        }

        /// <summary>
        /// Sells special service requests on an existing session, with type selecting the airline
        /// service. There is no catch, so a failing call throws to the caller. A reply without
        /// Success data gives Status "Error".
        /// </summary>
        [HttpPost]
        public ResultClass GetSellRequestSSR(LocalSellSSRRequest enq, string type, string SessionId, string UID)
        {
            InsurerServicesClient client = new InsurerServicesClient();

            enq.SessionId = SessionId;
            string strReq = Utilities.ToJSON(enq);
            Utilities.SaveStringRequestResponse("SpiceJet", "SellRequestSSR", strReq, enq.EnquiryNo);
            var bookingResponse = client.SellRequestSSR(enq, type, UID);
            ResultClass response = new ResultClass();
            if (bookingResponse.BookingUpdateResponseData != null)
            {
                if (bookingResponse.BookingUpdateResponseData.Success != null)
                {
                    response.BalanceDue = bookingResponse.BookingUpdateResponseData.Success.PNRAmount.BalanceDue;
                    response.TotalCost = bookingResponse.BookingUpdateResponseData.Success.PNRAmount.TotalCost;
                    response.Status = "Success";
                    response.PNR = bookingResponse.BookingUpdateResponseData.Success.RecordLocator;
                }
                else
                {
                    response.Status = "Error";
                }
            }else
            {
                response.Status = "Error";
            }
            return response;
        }

        /// <summary>
        /// Fetches a booking and flattens it into one PaxDetail per passenger, with one seat entry
        /// per leg. If no booking with a record locator is found, an empty BookingDetail is
        /// returned.
        /// </summary>
        [HttpPost]
        public GetBooking.BookingDetail GetBooking(GetBooking.GetBookingRequest obj)
        {
            string sessionId = string.Empty;
            GetBooking.Booking booking = new GetBooking.Booking();
            InsurerServicesClient client = new InsurerServicesClient();

            sessionId = obj.sessionId;

            // With an EnquiryNo, the stored record locator replaces the caller's PNR before the
            // first lookup. The caller's PNR is therefore used only when EnquiryNo is empty.
            if (!string.IsNullOrEmpty(obj.EnquiryNo))
            {
                obj.PNR = quoteDAO.GetRecordLocator(obj.EnquiryNo);
                booking = client.GetBooking(obj.EnquiryNo, obj.PNR, sessionId , obj.ServiceCode, obj.UID);
            }

            // This second lookup runs when the first gave no record locator or was skipped. When
            // EnquiryNo was set, it repeats the first call with the same arguments.
            if (booking.RecordLocator == null)
                if (!string.IsNullOrEmpty(obj.PNR))
                    booking = client.GetBooking(obj.EnquiryNo, obj.PNR, sessionId, obj.ServiceCode, obj.UID);

            GetBooking.BookingDetail bookingDetail = new GetBooking.BookingDetail();

            if (booking.RecordLocator != null)
            {
                bookingDetail.BookingID = booking.BookingID;
                bookingDetail.BookingStatus = booking.BookingInfo.BookingStatus;
                bookingDetail.PaidStatus = booking.BookingInfo.PaidStatus;
                bookingDetail.BalanceDue = booking.BookingSum.BalanceDue;
                bookingDetail.PNR = booking.RecordLocator;
                bookingDetail.TotalCost = booking.BookingSum.TotalCost;
                List<InsuranceDataContract.PaxDetail> pax = new List<InsuranceDataContract.PaxDetail>();
                List<GetBooking.Seats> seats = new List<GetBooking.Seats>();
                // seats is recreated for each passenger so seat entries are not shared between
                // passengers. Only the first entry in Names is used.
                foreach (GetBooking.Passenger psg in booking.Passengers)
                {
                    seats = new List<GetBooking.Seats>();
                    string pasNo = psg.PassengerNumber;
                    InsuranceDataContract.PaxDetail person = new InsuranceDataContract.PaxDetail();
                    person.PassengerNumber = pasNo;
                    person.FirstName = psg.Names[0].FirstName;
                    person.LastName = psg.Names[0].LastName;
                    person.MiddleName = psg.Names[0].MiddleName;
                    person.Title = psg.Names[0].Title;
                    foreach (GetBooking.Journey jrn in booking.Journeys)
                    {
                        foreach (GetBooking.Segment seg in jrn.Segments)
                        {
                            // Every leg of every segment of every journey adds one seat entry,
                            // whether or not the passenger holds a seat on it. SeatNo stays unset
                            // when nothing matches.
                            foreach (InsuranceDataContract.Leg leg in seg.Legs)
                            {
                                GetBooking.Seats seat = new GetBooking.Seats();
                                seat.ArrivalStation = leg.ArrivalStation;
                                seat.DepartureStation = leg.DepartureStation;
                                seat.FlightNumber = leg.FlightDesignator.FlightNumber;
                                seat.CarrierCode = leg.FlightDesignator.CarrierCode;
                                // A PaxSeat counts when its passenger number equals pasNo parsed
                                // as an integer and its stations equal the leg's. If several
                                // match, the last one wins.
                                foreach (GetBooking.PaxSeat paxSeat in seg.PaxSeats)
                                {
                                    if (paxSeat.PassengerNumber == Convert.ToInt32(pasNo))
                                    {
                                        GetBooking.PaxSeat paxSeats = paxSeat;
                                        if (paxSeats.ArrivalStation == seat.ArrivalStation && paxSeats.DepartureStation == seat.DepartureStation)
                                            seat.SeatNo = paxSeats.UnitDesignator;
                                    }
                                }

                                // PaxSegments is indexed by the passenger number itself, so
                                // passenger "1" reads the second element. Baggage is copied only
                                // if that element's PassengerNumber equals pasNo, and the
                                // segment's baggage is repeated on each of its legs. A number past
                                // the end of the list throws, and this method has no catch.
                                InsuranceDataContract.PaxSegment paxSeg = seg.PaxSegments[Convert.ToInt32(pasNo)];
                                if (paxSeg.PassengerNumber == pasNo)
                                {
                                    seat.BaggageAllowanceUnit = paxSeg.BaggageAllowanceWeightType;
                                    seat.BaggageAllowanceWeight = paxSeg.BaggageAllowanceWeight;
                                }

                                seats.Add(seat);
                            }
                        }
                    }
                    person.seats = seats;
                    pax.Add(person);
                }
                // Comment texts are joined with ", " after each one, so "A" and "B" give "A, B, "
                // and no comments give an empty string.
                string comments = "";
                foreach (InsuranceDataContract.BookingComment comment in booking.BookingComments)
                {
                    comments += comment.CommentText + ", ";
                }
                bookingDetail.BookingComments = comments;
                bookingDetail.pax = pax;
            }

            return bookingDetail;
        }
               

        /// <summary>
        /// Encodes content.content as a QR code with error-correction level Q and returns the PNG
        /// as base64. GetGraphic(20) draws each module 20 pixels wide. On failure the message is
        /// logged and a plain sentence comes back in the same string, so callers can't tell it from
        /// image data by type.
        /// </summary>
        [HttpPost]
        public string GetQrCode(Content content)
        {
            try
            {
                QRCodeGenerator qrGenerator = new QRCodeGenerator();
                QRCodeData qrCodeData = qrGenerator.CreateQrCode(content.content, QRCodeGenerator.ECCLevel.Q);
                QRCode qrCode = new QRCode(qrCodeData);
                Bitmap qrCodeImage = qrCode.GetGraphic(20);
                byte[] byteArray = ImageToByteArray(qrCodeImage);
                string base64String = Convert.ToBase64String(byteArray);
                return base64String;
            }
            catch (Exception ex)
            {
                quoteDAO.InsertErrorLogs(124, "TravelAPIController.cs", "Payment", ex.Message.ToString(), "Flight", "GetQrCode");
                return "Error generating QR code";
            }

        }
        /// <summary>
        /// Encodes content.content as a CODE_128 barcode of 300 by 150 pixels and returns the PNG
        /// as base64. Errors are logged and return a plain sentence, as in GetQrCode.
        /// </summary>
        [HttpPost]
        public string GetBarcode(Content content)
        {
            try
            {
                BarcodeWriter writer = new BarcodeWriter();
                writer.Format = BarcodeFormat.CODE_128;
                writer.Options = new EncodingOptions
                {
                    Width = 300,
                    Height = 150
                };

                Bitmap barcodeBitmap = writer.Write(content.content);
                byte[] byteArray = ImageToByteArray(barcodeBitmap);
                string base64String = Convert.ToBase64String(byteArray);
                return base64String;
            }
            catch (Exception ex)
            {
                quoteDAO.InsertErrorLogs(124, "TravelAPIController.cs", "Payment", ex.Message.ToString(), "Flight", "GetBarcode");
                return "Error generating barcode";
            }
        }
        /// <summary>
        /// Writes the image as PNG into a memory buffer and returns its bytes. The stream is
        /// disposed on return.
        /// </summary>
        private byte[] ImageToByteArray(System.Drawing.Image imageIn)
        {
            using (var ms = new System.IO.MemoryStream())
            {
                imageIn.Save(ms,System.Drawing.Imaging.ImageFormat.Png);
                return ms.ToArray();
            }
        }


        /// <summary>
        /// Starts one asynchronous seat-availability call per stored request for the enquiry and
        /// returns an empty SeatMapResponse at once. The Begin calls get no callback or state, so
        /// no reply is collected here.
        /// </summary>
        [HttpPost]
        public SeatMapResponse SeatAvailability(SeatAvailability enq, string UID)
        {
            InsurerServicesClient client = new InsurerServicesClient();
            string strReq = Utilities.ToJSON(enq);
            GetSeatAvailabilityRequest req = new GetSeatAvailabilityRequest();

            Utilities.SaveStringRequestResponse("SpiceJet", "SeatAvailability", strReq, enq.EnquiryNo);
            List<GetSeatAvailabilityRequest> lstSeatAvailableRequests = quoteDAO.GetSeatAvailableRequests(enq);
            // Each stored request gets the caller's enquiry number and session before it is sent.
            foreach (var _req in lstSeatAvailableRequests)
            {
                req = _req;
                req.EnquiryNo = enq.EnquiryNo;
                req.SessionId = enq.SessionId;
                client.BeginSeatAvailability(req, enq.ServiceCode, UID, null, null);
            }

            SeatMapResponse response = new SeatMapResponse();
            return response;
        }


        /// <summary>
        /// Works like SeatAvailability but sends all stored requests in one BeginGetSeats call, and
        /// makes no call when none are stored. The saved request copy uses the same
        /// "SeatAvailability" label.
        /// </summary>
        [HttpPost]
        public SeatMapResponse SeatAvailabilityGST(SeatAvailability enq, string UID)
        {
            InsurerServicesClient client = new InsurerServicesClient();

            string strReq = Utilities.ToJSON(enq);
            GetSeatAvailabilityRequest req = new GetSeatAvailabilityRequest();
            Utilities.SaveStringRequestResponse("SpiceJet", "SeatAvailability", strReq, enq.EnquiryNo);
            List<GetSeatAvailabilityRequest> lstSeatAvailableRequests = quoteDAO.GetSeatAvailableRequests(enq);

            List<GetSeatAvailabilityRequest> lstSeatAvailRequests = new List<GetSeatAvailabilityRequest>();
            if (lstSeatAvailableRequests.Count > 0)
            {
                foreach (var _req in lstSeatAvailableRequests)
                {
                    req = _req;
                    req.EnquiryNo = enq.EnquiryNo;
                    req.SessionId = enq.SessionId;
                    lstSeatAvailRequests.Add(req);

                }
                client.BeginGetSeats(lstSeatAvailRequests.ToArray(), enq.ServiceCode, UID, null, null);
            }

            SeatMapResponse response = new SeatMapResponse();
            return response;
        }

        /// <summary>
        /// Loads a single seat-availability request for the enquiry from storage and returns it
        /// unchanged.
        /// </summary>
        private GetSeatAvailabilityRequest SeatAvailabilityRequest(SeatAvailability enq)
        {
            GetSeatAvailabilityRequest requestData = new GetSeatAvailabilityRequest();
            requestData = quoteDAO.GetSeatAvailabilityRequest(enq);
            return requestData;
        }
    }
}
