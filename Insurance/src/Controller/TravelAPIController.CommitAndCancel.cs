/*
 * Completes flight bookings with several airline suppliers, then cancels or refunds them. SellSSR
 * loads the enquiry's stored sell keys and, for each supplier, sends passengers, special services,
 * seats and an agency-account payment into that supplier's session. Commit reads the stored
 * payment status and, only when it is "success", commits one booking per supplier. Commit sends no
 * passengers, services or payment of its own; in this file only SellSSR puts those into the
 * sessions. For each supplier code, only the first sell key is acted on; later keys with the same
 * code are counted and skipped. The refund methods pass a cancellation to InsurerServicesClient,
 * while CancelBooking and CancelAll pay an amount into the booking's session and commit it again.
 */
using AirIndiaEx;
using Insurance.Reference.Spicejet;
using Insurance.Reference.Travel;
using InsuranceDAL;
using InsuranceDataContract;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace Insurance.Controller
{
    public partial class TravelAPIController : ApiController
    {

        /// <summary>
        /// Loads the enquiry's transaction and its price request, then works through the sell keys.
        /// Each supplier's calls go out in order under that sell key's UID and session id:
        /// passengers, SSRs, seats and then payment. The return value is the ResultClass from the
        /// last UpdatePassengers call made in an IN/LCCIN or SG/LCCSG branch. With only IX or QP
        /// keys it comes back as a new, unset ResultClass.
        /// </summary>
        public ResultClass SellSSR(string EnquiryNo)
        {
            FixedDepartureController fdc = new FixedDepartureController();
            TravelportServiceClient tpClient = new TravelportServiceClient();
            InsurerServicesClient isClient = new InsurerServicesClient();
            AkasaDAO akasaDAO = new AkasaDAO();
            QuoteDAO QuoteDAO = new QuoteDAO();
            PaymentDAO pDao = new PaymentDAO();
            // Only tc.Amount is read below; it is the payment amount for the IX and QP branches.
            TransactionClass tc = pDao.GetEnquiryDetails(EnquiryNo);
            ResultClass rs = new ResultClass();

            LocalItineraryPriceRequest priceClass = new LocalItineraryPriceRequest();
            priceClass = QuoteDAO.GetPriceEnquiryDetails(EnquiryNo);
            // temp counts QP keys, temp1 IX, temp2 IN/LCCIN and temp3 SG/LCCSG. Each branch does
            // its work only while its counter is 0, so a round trip with two sell keys of the same
            // provider is sold once, on the first key's UID and session.
            int temp = 0;
            int temp1 = 0;
            int temp2 = 0;
            int temp3 = 0;
            foreach (var sellKey in priceClass.SellKeys)
            {
                // IX updates the passenger list as a whole, then each passenger on its own. It
                // then sends the SSRs and seats stored in AkasaDAO's rows for this provider,
                // stamping each seat with the enquiry number before it is sent.
                if (sellKey.Provider == "IX")
                {
                    AirindiaExpressController airIndiaController = new AirindiaExpressController();

                    if (temp1 == 0)
                    {
                        PassengerList pax = akasaDAO.GetLocalUpdatePassengerClass(EnquiryNo);
                         airIndiaController.UpdatePassengers(pax, sellKey.UID, sellKey.sessionId, sellKey.Provider);
                        foreach (var lt in pax.paxes)
                        {
                            airIndiaController.UpdatePax(lt, sellKey.UID, sellKey.sessionId, sellKey.Provider,EnquiryNo);
                        }
                        AirIndiaEx.SellSSR sellssr = akasaDAO.GetSellSSRDetails(EnquiryNo, sellKey.Provider);
                         airIndiaController.GetSellSSRDetails(sellssr, sellKey.UID, sellKey.sessionId, sellKey.Provider);
                        var selllist = new List<AirIndiaEx.SellSeat>();
                        selllist = akasaDAO.GetSeatsDetails(EnquiryNo, sellKey.Provider);

                        foreach (var x in selllist) {
                            x.EnquiryNo = EnquiryNo;
                            airIndiaController.GetSellSeatsDetails(x, sellKey.UID, sellKey.sessionId, sellKey.Provider);

                        }

                        // The IX payment is the full transaction amount in INR, in one installment
                        // with method "AG". The sell key's whole UID is used as account number.
                        AirIndiaEx.AddPaymentRequest add = new AirIndiaEx.AddPaymentRequest();
                        add.EnquiryNo = EnquiryNo;
                        add.amount = tc.Amount;
                        add.currencyCode = "INR";
                        add.installments = 1;
                        add.paymentMethodCode = "AG";
                        add.paymentFields = new AirIndiaEx.PaymentFields();
                        add.paymentFields.ACCTNO = sellKey.UID;
                        add.paymentFields.AMT = tc.Amount;
                        airIndiaController.PaymentRequest(add, sellKey.UID, sellKey.sessionId, sellKey.Provider);


                    }
                    temp1++;
                }
                else if (sellKey.Provider == "QP")
                {
                    // QP follows the same steps as IX through AkasaController, using the SSR and
                    // seat rows stored for "QP".
                    AkasaController akasaController = new AkasaController();

                    if (temp == 0)
                    {
                        PassengerList pax = akasaDAO.GetLocalUpdatePassengerClass(EnquiryNo);
                        akasaController.UpdatePassengers(pax, sellKey.UID, sellKey.sessionId, sellKey.Provider);
                        foreach (var lt in pax.paxes)
                        {
                            akasaController.UpdatePax(lt, sellKey.UID, sellKey.sessionId, sellKey.Provider, EnquiryNo);
                        }
                        AirIndiaEx.SellSSR sellssr = akasaDAO.GetSellSSRDetails(EnquiryNo, sellKey.Provider);
                        akasaController.GetSellSSRDetails(sellssr, sellKey.UID, sellKey.sessionId, sellKey.Provider);
                        var selllist = new List<AirIndiaEx.SellSeat>();
                        selllist = akasaDAO.GetSeatsDetails(EnquiryNo, sellKey.Provider);

                        foreach (var x in selllist)
                        {
                            x.EnquiryNo = EnquiryNo;
                            akasaController.GetSellSeatsDetails(x, sellKey.UID, sellKey.sessionId, sellKey.Provider);

                        }
                        AirIndiaEx.AddPaymentRequest add = new AirIndiaEx.AddPaymentRequest();
                        add.EnquiryNo = EnquiryNo;
                        add.amount = tc.Amount;
                        add.currencyCode = "INR";
                        add.installments = 1;
                        add.paymentMethodCode = "AG";
                        add.paymentFields = new AirIndiaEx.PaymentFields();
                        // The account number is the UID up to its first underscore, e.g. "ACC1_2"
                        // gives "ACC1". A UID with no underscore makes IndexOf return -1, and
                        // Substring then throws ArgumentOutOfRangeException.
                        add.paymentFields.ACCTNO = sellKey.UID.Substring(0,sellKey.UID.IndexOf('_'));
                        add.paymentFields.AMT = tc.Amount;
                        akasaController.PaymentRequest(add, sellKey.UID, sellKey.sessionId, sellKey.Provider);


                    }
                    temp++;
                }
                else if (sellKey.Provider == "LCCIN" || sellKey.Provider == "IN")
                {
                    // IN/LCCIN uses this controller's UpdatePassengers, GetSellRequestSSR and
                    // AddPaymentRequest, and sends seats through InsurerServicesClient, all with
                    // service code "IN". baseFare follows the latest total the supplier reported:
                    // first UpdatePassengers' TotalCost, then the SSR call's TotalCost, then the
                    // seat response's BalanceDue when there is one. The payment quotes whichever
                    // of these came last.
                    if (temp2 == 0)
                    {
                        string baseFare = "0";

                        LocalUpdatePassengerClass pax = QuoteDAO.GetLocalUpdatePassengerClass(EnquiryNo);
                        pax.ServiceCode = "IN";
                        // This assignment to rs is what SellSSR returns when no later
                        // UpdatePassengers call replaces it.
                        rs = UpdatePassengers(pax, sellKey.UID, sellKey.sessionId, sellKey.Provider);
                        baseFare = Convert.ToString(rs.TotalCost);

                        LocalSellSSRRequest paxDetails = new LocalSellSSRRequest();
                        paxDetails = quoteDAO.GetPaxSellSSRDetails(EnquiryNo);
                        paxDetails.EnquiryNo = EnquiryNo;
                        ResultClass rs2 = GetSellRequestSSR(paxDetails, pax.ServiceCode, sellKey.sessionId, sellKey.UID);
                        baseFare = Convert.ToString(rs2.TotalCost);
                        InsuranceDataContract.SellSeat seats = new InsuranceDataContract.SellSeat();
                        AssignSeatsRequest assign = new AssignSeatsRequest();
                        seats = quoteDAO.AssignSeatsRequest(EnquiryNo);
                        assign = seats.IndigoSeats;
                        assign.SessionId = sellKey.sessionId;
                        assign.EnquiryNo = EnquiryNo;
                        var flightList = new List<string>();
                        // Seats are sent only when the stored IndigoSeats request has at least one
                        // segment. Otherwise baseFare keeps the SSR total.
                        if (assign.SellSeatRequest.SegmentSeatRequests.Count > 0)
                        {

                            var ai = new AssignSeatsRequest();
                            ai.SessionId = sellKey.sessionId;
                            ai.EnquiryNo = EnquiryNo;
                            AssignSeatsResponse aiResponse = new AssignSeatsResponse();
                            // Segment seat requests are grouped by flight number, with one
                            // AssignSeats call per distinct number. Example: segments on flights
                            // 101, 101 and 103 give two calls, one carrying both 101 segments and
                            // one carrying the 103 segment.
                            foreach (var x in assign.SellSeatRequest.SegmentSeatRequests)
                            {
                                flightList.Add(x.FlightDesignator.FlightNumber);
                            }
                            flightList = flightList.Distinct().ToList();
                            foreach (var x in flightList)
                            {
                                // ai is reused for every flight. Its SellSeatRequest is replaced
                                // each time, so each call carries only that flight's segments.
                                ai.SellSeatRequest = new SellSeatRequest();
                                ai.SellSeatRequest.SegmentSeatRequests = new List<SegmentSeatRequest>();
                                foreach (var y in assign.SellSeatRequest.SegmentSeatRequests)
                                {
                                    if (y.FlightDesignator.FlightNumber == x)
                                    {
                                        ai.SellSeatRequest.SegmentSeatRequests.Add(y);
                                    }
                                }
                                aiResponse = isClient.AssignSeats(ai, "IN", sellKey.UID);
                            }
                            // Only the last AssignSeats response is read. Its BalanceDue replaces
                            // baseFare, and a null at any level leaves the SSR total in place.
                            if (aiResponse.BookingUpdateResponseData != null)
                            {
                                if (aiResponse.BookingUpdateResponseData.Success != null)
                                {
                                    if (aiResponse.BookingUpdateResponseData.Success.PNRAmount != null)
                                    {
                                        baseFare = Convert.ToString(aiResponse.BookingUpdateResponseData.Success.PNRAmount.BalanceDue);
                                    }
                                }
                            }
                        }



                        // The payment goes to the agency account ("AgencyAccount", "AG") in INR
                        // for baseFare, in one installment. The sell key's UID serves as both
                        // account number and UID, with zero IDs and the minimum date as
                        // expiration. Its response is not read.
                        LocalPaymentRequest paymentRequest = new LocalPaymentRequest();
                        paymentRequest.EnquiryNo = EnquiryNo;
                        paymentRequest.ServiceCode = "IN";
                        paymentRequest.PaymentMethodType = "AgencyAccount";
                        paymentRequest.PaymentMethodCode = "AG";
                        paymentRequest.QuotedCurrencyCode = "INR";
                        paymentRequest.QuotedAmount = baseFare;
                        paymentRequest.AccountNumberID = "0";
                        paymentRequest.AccountNumber = sellKey.UID;
                        paymentRequest.Expiration = "0001-01-01T00:00:00";
                        paymentRequest.ParentPaymentID = "0";
                        paymentRequest.Installments = "1";
                        paymentRequest.PaymentText = "";
                        paymentRequest.UID = sellKey.UID;
                        paymentRequest.SessionId = sellKey.sessionId;
                        AddPaymentToBookingResponse apt = AddPaymentRequest(paymentRequest);
                    }
                    temp2++;
                }
                else if (sellKey.Provider == "LCCSG"|| sellKey.Provider == "SG")
                {
                    // SG/LCCSG takes the same steps as IN/LCCIN with service code "SG" and the
                    // SpiceSeats part of the stored seat request. Its payment differs only in
                    // Installments, which is "0".
                    if (temp3 == 0)
                    {
                        string baseFare = "0";
                        LocalUpdatePassengerClass pax = QuoteDAO.GetLocalUpdatePassengerClass(EnquiryNo);
                        pax.ServiceCode = "SG";
                        rs = UpdatePassengers(pax, sellKey.UID, sellKey.sessionId, sellKey.Provider);
                        baseFare = Convert.ToString(rs.TotalCost);


                        LocalSellSSRRequest paxDetails = new LocalSellSSRRequest();
                        paxDetails = quoteDAO.GetPaxSellSSRDetails(EnquiryNo);
                        paxDetails.EnquiryNo = EnquiryNo;
                        ResultClass rs2 = GetSellRequestSSR(paxDetails, pax.ServiceCode, sellKey.sessionId, sellKey.UID);
                        baseFare = Convert.ToString(rs2.TotalCost);

                        InsuranceDataContract.SellSeat seats = new InsuranceDataContract.SellSeat();
                        AssignSeatsRequest assign = new AssignSeatsRequest();
                        seats = quoteDAO.AssignSeatsRequest(EnquiryNo);
                        // AssignSeatsRequest returns the seats for both suppliers; this branch
                        // takes SpiceSeats, where the IN branch takes IndigoSeats.
                        assign = seats.SpiceSeats;
                        assign.SessionId = sellKey.sessionId;
                        assign.EnquiryNo = EnquiryNo;
                        var flightList = new List<string>();
                        if (assign.SellSeatRequest.SegmentSeatRequests.Count > 0)
                        {

                            var si = new AssignSeatsRequest();
                            si.SessionId = sellKey.sessionId;
                            si.EnquiryNo = EnquiryNo;
                            AssignSeatsResponse siResponse = new AssignSeatsResponse();
                            foreach (var x in assign.SellSeatRequest.SegmentSeatRequests)
                            {
                                flightList.Add(x.FlightDesignator.FlightNumber);
                            }
                            flightList = flightList.Distinct().ToList();
                            foreach (var x in flightList)
                            {
                                si.SellSeatRequest = new SellSeatRequest();
                                si.SellSeatRequest.SegmentSeatRequests = new List<SegmentSeatRequest>();
                                foreach (var y in assign.SellSeatRequest.SegmentSeatRequests)
                                {
                                    if (y.FlightDesignator.FlightNumber == x)
                                    {
                                        si.SellSeatRequest.SegmentSeatRequests.Add(y);
                                    }
                                }
                                siResponse = isClient.AssignSeats(si, "SG", sellKey.UID);
                            }
                            if (siResponse.BookingUpdateResponseData != null)
                            {
                                if (siResponse.BookingUpdateResponseData.Success != null)
                                {
                                    if (siResponse.BookingUpdateResponseData.Success.PNRAmount != null)
                                    {
                                        baseFare = Convert.ToString(siResponse.BookingUpdateResponseData.Success.PNRAmount.BalanceDue);
                                    }
                                }
                            }
                        }


                        LocalPaymentRequest paymentRequest = new LocalPaymentRequest();
                        paymentRequest.EnquiryNo = EnquiryNo;
                        paymentRequest.ServiceCode = "SG";
                        paymentRequest.PaymentMethodType = "AgencyAccount";
                        paymentRequest.PaymentMethodCode = "AG";
                        paymentRequest.QuotedCurrencyCode = "INR";
                        paymentRequest.QuotedAmount = baseFare;
                        paymentRequest.AccountNumberID = "0";
                        paymentRequest.AccountNumber = sellKey.UID;
                        paymentRequest.Expiration = "0001-01-01T00:00:00";
                        paymentRequest.ParentPaymentID = "0";
                        paymentRequest.Installments = "0";
                        paymentRequest.PaymentText = "";
                        paymentRequest.UID = sellKey.UID;
                        paymentRequest.SessionId = sellKey.sessionId;
                        AddPaymentToBookingResponse apt = AddPaymentRequest(paymentRequest);
                    }
                    temp3++;
                }
            }
            return rs;
        }

        /// <summary>
        /// Commits only when the enquiry's stored PaymentStatus equals "success" in any letter
        /// case; any other status returns an empty ResultClass. rs is replaced by each IX, QP, IN
        /// or SG commit, so on a trip spanning providers the PNR and Status come from the commit
        /// that ran last in sell-key order.
        /// </summary>
        [HttpPost]
        public ResultClass Commit(PaymentRequest enq)
        {
            FixedDepartureController fdc = new FixedDepartureController();
            TravelportServiceClient tpClient = new TravelportServiceClient();
            InsurerServicesClient isClient = new InsurerServicesClient();
            AkasaDAO akasaDAO = new AkasaDAO();
            QuoteDAO QuoteDAO = new QuoteDAO();
            PaymentDAO pDao = new PaymentDAO();
            TransactionClass tc = new TransactionClass();
            tc = pDao.GetEnquiryDetails(enq.EnquiryNo);
            ResultClass rs = new ResultClass();
            if (tc.PaymentStatus.ToLower() == "success")
            {
                LocalItineraryPriceRequest priceClass = new LocalItineraryPriceRequest();
                priceClass = QuoteDAO.GetPriceEnquiryDetails(enq.EnquiryNo);
                int akasaSSRBooking = 0;
                int ixSSRBooking = 0;
                int indigoSSRBooking = 0;
                int spicejetSSRBooking = 0;
                int tbo = 0;
                int fd = 0;
                int ai = 0;
                // "PINKITRAVELS" is compared after ToUpper, and the other codes exactly.
                // PINKITRAVELS and AirIQ are separate ifs, while IX through TP form one else-if
                // chain.
                foreach (var sellKey in priceClass.SellKeys)
                {
                    if (sellKey.Provider.ToUpper() == "PINKITRAVELS")
                    {
                        // fd, ai and tbo are raised inside their if, while the other counters are
                        // raised on every matching key. Either way, only the first key of a
                        // provider commits.
                        if (fd == 0)
                        {
                            quoteDAO.FixedDepartureBookingCommit(sellKey,enq.EnquiryNo);
                            fd++;
                            rs.Status = "Success";
                        }
                    }
                    if (sellKey.Provider == "AirIQ")
                    {
                        if (ai == 0)
                        {
                            rs.PNR = fdc.BookingCommit(enq.EnquiryNo, sellKey.sessionId, sellKey.UID);
                            ai++;
                            rs.Status = "Success";
                        }
                    }
                    if (sellKey.Provider == "IX")
                    {
                        AirindiaExpressController ac = new AirindiaExpressController();

                        if (ixSSRBooking == 0)
                        {
                            AirIndiaEx.BookingCommit bc = new AirIndiaEx.BookingCommit();
                            // The commit asks the supplier to notify contacts of type "P" only.
                            bc.EnquiryNo = enq.EnquiryNo; bc.notifyContacts = true; bc.contactTypesToNotify = new List<string>();
                            bc.contactTypesToNotify.Add("P");
                            rs = ac.BookingCommit(bc, sellKey.UID, sellKey.sessionId, sellKey.Provider);

                        }

                        ixSSRBooking++;
                    }
                    else if (sellKey.Provider == "QP")
                    {
                        AkasaController ac = new AkasaController();

                        if (akasaSSRBooking == 0)
                        {
                            AirIndiaEx.BookingCommit bc = new AirIndiaEx.BookingCommit();
                            bc.EnquiryNo = enq.EnquiryNo; bc.notifyContacts = true; bc.contactTypesToNotify = new List<string>();
                            bc.contactTypesToNotify.Add("P");
                            rs = ac.BookingCommit(bc, sellKey.UID, sellKey.sessionId, sellKey.Provider);

                        }

                        akasaSSRBooking++;
                    }
                    else if (sellKey.Provider == "LCCIN" || sellKey.Provider == "IN")
                    {
                        if (indigoSSRBooking == 0)
                        {
                            LocalBookingCommitRequest bc = new LocalBookingCommitRequest();
                            bc = QuoteDAO.GetLocalBookingCommitRequest(enq.EnquiryNo);
                            bc.UID = sellKey.UID;
                            bc.ServiceCode = "IN";
                            bc.SessionId = sellKey.sessionId;
                            // After the commit, GetBooking is called with the returned PNR,
                            // service code and session; its result is not kept.
                            rs = BookingCommitRequest(bc);
                            isClient.GetBooking(enq.EnquiryNo, rs.PNR, sellKey.sessionId, "IN", sellKey.UID);
                        }
                        indigoSSRBooking++;
                    }
                    else if (sellKey.Provider == "LCCSG" || sellKey.Provider == "SG")
                    {
                        if (spicejetSSRBooking == 0)
                        {
                            LocalBookingCommitRequest bc = new LocalBookingCommitRequest();

                            bc = QuoteDAO.GetLocalBookingCommitRequest(enq.EnquiryNo);
                            bc.UID = sellKey.UID;
                           bc.ServiceCode = "SG";
                            bc.SessionId = sellKey.sessionId;
                            bc.EnquiryNo = enq.EnquiryNo;
                            rs = BookingCommitRequest(bc);
                            isClient.GetBooking(enq.EnquiryNo, rs.PNR, sellKey.sessionId, "SG", sellKey.UID);
                        }
                        spicejetSSRBooking++;
                    }
                    else if (sellKey.Provider == "TP")
                    {
                        if (tbo == 0)
                        {
                            string PNR = tpClient.AirCreateBooking(enq.EnquiryNo);
                            rs.PNR = PNR;
                            // TP sets Status to lowercase "success", unlike the "Success" set for
                            // PINKITRAVELS and AirIQ.
                            rs.Status = "success";

                            tbo++;
                        }
                    }
                }
            }
            return rs;
        }

        /// <summary>
        /// Fills in the cancel request from the enquiry's stored flight details, then asks
        /// InsurerServicesClient to cancel it under the stored UID. The PNR passed is always empty.
        /// </summary>
        public UIRefundResponse RefundBooking(LocalCancelRequest enq)
        {
            String PNR = string.Empty;
            UIRefundResponse result = new UIRefundResponse();
            InsurerServicesClient isClient = new InsurerServicesClient();
            LocalCancelRequest item = quoteDAO.GetCancelFlightDetails(enq);
            result = isClient.CancelBooking(item, PNR, item.UID);

            return result;
        }
        /// <summary>
        /// Asks InsurerServicesClient to cancel the whole enquiry under the request's own service
        /// code and UID, with an empty PNR and no stored lookup.
        /// </summary>
        public UIRefundResponse RefundAll(LocalCancelRequest enq)
        {
            String PNR = string.Empty;
            UIRefundResponse result = new UIRefundResponse();
            InsurerServicesClient isClient = new InsurerServicesClient();
            result = isClient.CancelAll(enq.EnquiryNo, PNR,enq.ServiceCode, enq.UID);

            return result;
        }
        /// <summary>
        /// Pays enq.Amount into the booking's supplier session, then commits the booking again
        /// against enq.PNR; the tests send a negative amount such as "-7920". SG/LCCSG maps to
        /// provider "SG" with the stored SpicejetSession, and IN/6E/LCCIN maps to "IN" with
        /// IndigoSession. Any other code leaves both provider and session empty in the requests.
        /// </summary>
        public CancelResponse CancelBooking(LocalCancelRequest enq)
        {
            String Provider = "";
            string Session = string.Empty;
            CancelResponse result = new CancelResponse();
            InsurerServicesClient isClient = new InsurerServicesClient();

            if(enq.ServiceCode=="SG" || enq.ServiceCode=="LCCSG")
            {
                Provider = "SG";
                Session = quoteDAO.GetCancelSessionId(enq.EnquiryNo,enq.UID).SpicejetSession;
            }
            else if(enq.ServiceCode=="IN" || enq.ServiceCode=="6E" || enq.ServiceCode=="LCCIN")
            {
                Provider = "IN";
                Session = quoteDAO.GetCancelSessionId(enq.EnquiryNo, enq.UID).IndigoSession;
            }
            LocalPaymentRequest paymentRequest = new LocalPaymentRequest();
            paymentRequest.EnquiryNo = enq.EnquiryNo;
            paymentRequest.ServiceCode = Provider;
            paymentRequest.PaymentMethodType = "AgencyAccount";
            paymentRequest.PaymentMethodCode = "AG";
            paymentRequest.QuotedCurrencyCode = "INR";
            paymentRequest.QuotedAmount = enq.Amount;
            paymentRequest.AccountNumberID = "0";
            paymentRequest.AccountNumber = enq.UID;
            paymentRequest.Expiration = "0001-01-01T00:00:00";
            paymentRequest.ParentPaymentID = "0";
            paymentRequest.Installments = "1";
            paymentRequest.PaymentText = "";
            paymentRequest.UID = enq.UID;
            paymentRequest.SessionId = Session;
            // The payment is added before the commit, in the same session; its response is not
            // read.
            AddPaymentToBookingResponse apt = AddPaymentRequest(paymentRequest);

            LocalBookingCommitRequest bc = new LocalBookingCommitRequest();
            bc = quoteDAO.GetLocalBookingCommitRequest(enq.EnquiryNo);
            bc.UID = enq.UID;
            bc.ServiceCode = Provider;
            bc.SessionId = Session;
            bc.RecordLocator = enq.PNR;
            ResultClass booking = BookingCommitRequest(bc);
            // GetBooking is then called for the committed PNR; its result is not kept.
            isClient.GetBooking(enq.EnquiryNo, booking.PNR, Session, Provider, enq.UID);
            result.EnquiryNo = enq.EnquiryNo;
            // Error holds the commit status whenever it is not exactly "Success", compared
            // case-sensitively. On success Error stays unset, as CancelBooking's test expects.
            if (booking.Status != "Success")
                result.Error = booking.Status;

            return result;
        }

        /// <summary>
        /// Follows the same steps as CancelBooking: the same service-code mapping, payment, commit
        /// against enq.PNR, GetBooking and error rule.
        /// </summary>
        public CancelResponse CancelAll(LocalCancelRequest enq)
        {
            String Provider = "";
            string Session = string.Empty;
            CancelResponse result = new CancelResponse();
            InsurerServicesClient isClient = new InsurerServicesClient();
           
            if (enq.ServiceCode == "SG" || enq.ServiceCode=="LCCSG")
            {
                Provider = "SG";
                Session = quoteDAO.GetCancelSessionId(enq.EnquiryNo, enq.UID).SpicejetSession;
            }
            else if (enq.ServiceCode == "IN" || enq.ServiceCode == "6E" || enq.ServiceCode == "LCCIN")
            {
                Provider = "IN";
                Session = quoteDAO.GetCancelSessionId(enq.EnquiryNo, enq.UID).IndigoSession;
            }
            LocalPaymentRequest paymentRequest = new LocalPaymentRequest();
            paymentRequest.EnquiryNo = enq.EnquiryNo;
            paymentRequest.ServiceCode = Provider;
            paymentRequest.PaymentMethodType = "AgencyAccount";
            paymentRequest.PaymentMethodCode = "AG";
            paymentRequest.QuotedCurrencyCode = "INR";
            paymentRequest.QuotedAmount = enq.Amount;
            paymentRequest.AccountNumberID = "0";
            paymentRequest.AccountNumber = enq.UID;
            paymentRequest.Expiration = "0001-01-01T00:00:00";
            paymentRequest.ParentPaymentID = "0";
            paymentRequest.Installments = "1";
            paymentRequest.PaymentText = "";
            paymentRequest.UID = enq.UID;
            paymentRequest.SessionId = Session;
            AddPaymentToBookingResponse apt = AddPaymentRequest(paymentRequest);

            LocalBookingCommitRequest bc = new LocalBookingCommitRequest();
            bc = quoteDAO.GetLocalBookingCommitRequest(enq.EnquiryNo);
            bc.UID = enq.UID;
            bc.ServiceCode = Provider;
            bc.SessionId = Session;
            bc.RecordLocator = enq.PNR;
            ResultClass booking = BookingCommitRequest(bc);
            isClient.GetBooking(enq.EnquiryNo, booking.PNR, Session, Provider, enq.UID);
            result.EnquiryNo = enq.EnquiryNo;
            if (booking.Status != "Success")
                result.Error = booking.Status;

            return result;
        }
    }
}
