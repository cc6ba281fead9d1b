/*
 * Part of TravelAPIController that builds round-trip fare pairings from stored enquiry data,
 * prices selected itineraries across several supplier clients, and then fetches extras (SSR
 * availability and seat maps) for them. Everything is keyed by the enquiry number and read through
 * quoteDAO, so the methods share state only through stored data. Closed pricing runs in a fixed
 * order: renew expired SG/IN sessions, clear and re-insert stored price requests, price IX and QP
 * in one batch each, price SG/IN/TP by journey type, then call GetItineraryDetailsAPI to fetch SSR
 * and seats. Its result is always read back from storage, whether or not the supplier calls ran on
 * this request.
 */
using AirIndiaEx;
using Insurance.Reference.Akasa;
using InsuranceCommon;
using InsuranceDAL;
using InsuranceDataContract;
using Newtonsoft.Json;
using QRCoder;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using static InsuranceDataContract.SeatMapResponse;

namespace Insurance.Controller
{
    public partial class TravelAPIController : ApiController
    {
        #region Flight Round Trip Enquiry

        /// <summary>
        /// Builds one RoundTrip per pairing row, each with an onward and a return JourneyDetail
        /// made of that journey's segments and fares. The three tables from GetRTFlights are read
        /// by index: 0 holds pairings (FareBasisCode, OJourneyNo, RJourneyNo), 1 holds flight
        /// segments and 2 holds fares, both keyed by JourneyNo.
        /// </summary>
        [HttpGet]
        public List<RoundTrip> GetFlightEnquiryRoundTripDetail(string Id)
        {
            List<RoundTrip> rtTrip = new List<RoundTrip>();
            RoundTrip oTrip = new RoundTrip();
            List<FlightEnquiryDetail> flightDetail = new List<FlightEnquiryDetail>();
            FlightEnquiryDetail ftDetail = new FlightEnquiryDetail();
            List<Availability> avl = new List<Availability>();
            Availability nAvailability = new Availability();
            JourneyDetail jdetail = new JourneyDetail();
            List<AvailabilitySegment> lstsegment = new List<AvailabilitySegment>();
            string OutJourneyNo = "";
            string InJourneyNo = "";
            List<AvailabilitySegment> flights = new List<AvailabilitySegment>();
            try
            {
                DataSet dr = new DataSet();
                dr = quoteDAO.GetRTFlights(Id);
                if (dr.Tables.Count > 0)
                {
                    if (dr.Tables[1].Rows.Count > 0)
                    {
                        var response = Request.CreateResponse(HttpStatusCode.OK);
                        // The segment table becomes objects by serialising it to JSON and reading
                        // it back, so AvailabilitySegment properties are filled from columns of
                        // the same name; by Json.NET's default, columns with no matching property
                        // are ignored.
                        var json = Newtonsoft.Json.JsonConvert.SerializeObject(dr.Tables[1], Newtonsoft.Json.Formatting.Indented);
                        response.Content = new StringContent(json, System.Text.Encoding.UTF8, "application/json");
                        flights = JsonConvert.DeserializeObject<List<AvailabilitySegment>>(json);
                    }
                    if (dr.Tables[0].Rows.Count > 0)
                    {
                        // Every pairing row adds a RoundTrip to the result, even when neither of
                        // its journeys is found.
                        foreach (DataRow dataRow in dr.Tables[0].Rows)
                        {
                            oTrip = new RoundTrip();
                            oTrip.FareBasisCode = dataRow["FareBasisCode"].ToString();
                            ftDetail = new FlightEnquiryDetail();
                            avl = new List<Availability>();
                            OutJourneyNo = dataRow["OJourneyNo"].ToString();
                            InJourneyNo = dataRow["RJourneyNo"].ToString();
                            // Only the first segment row whose JourneyNo matches starts the
                            // journey, because the loop breaks after it. All segments with that
                            // number are then taken from flights. Example: with OJourneyNo "3" and
                            // segment rows numbered 3, 3, 4, the onward journey holds both "3"
                            // segments.
                            foreach (DataRow jDR in dr.Tables[1].Rows)
                            {
                                if (jDR["JourneyNo"].ToString() == OutJourneyNo)
                                {
                                    jdetail = new JourneyDetail();
                                    if (dr.Tables[2].Rows.Count > 0)
                                    {
                                        // Field<string> needs the fare table's JourneyNo column to
                                        // hold strings, and matching is by exact text, so "03" and
                                        // "3" do not match.
                                        var rFares = dr.Tables[2].AsEnumerable().Where(r => r.Field<string>("JourneyNo") == jDR["JourneyNo"].ToString());
                                        if (rFares.Any())
                                        {
                                            if (rFares.ToList().Count > 0)
                                            {
                                                // CopyToDataTable keeps the fare table's columns, so
                                                // the same JSON round trip maps each matching fare
                                                // row onto a JourneyFare by column name. When no
                                                // fare matches, this method leaves fares unset.
                                                var fareResonse = rFares.CopyToDataTable<DataRow>();
                                                var response = Request.CreateResponse(HttpStatusCode.OK);
                                                var json = Newtonsoft.Json.JsonConvert.SerializeObject(fareResonse, Newtonsoft.Json.Formatting.Indented);
                                                response.Content = new StringContent(json, System.Text.Encoding.UTF8, "application/json");
                                                List<JourneyFare> journeyfare = JsonConvert.DeserializeObject<List<JourneyFare>>(json);
                                                jdetail.fares = journeyfare;
                                            }
                                        }
                                    }

                                    var FullFlights = flights.Where(j => j.JourneyNo == Convert.ToString(jDR["JourneyNo"]));
                                    lstsegment = new List<AvailabilitySegment>();
                                    foreach (AvailabilitySegment objFlight in FullFlights)
                                    {
                                        lstsegment.Add(objFlight);
                                    }

                                    jdetail.flights = lstsegment;
                                    jdetail.JourneyNo = Convert.ToString(jDR["JourneyNo"]);

                                    // A journey with no segments is not attached, even if fares
                                    // were found, so onwardJourney keeps whatever the RoundTrip
                                    // constructor gave it.
                                    if (jdetail.flights.Count > 0)
                                    {
                                        oTrip.onwardJourney = jdetail;
                                    }
                                    break;
                                }
                            }
                            // Same steps as the onward leg, keyed by RJourneyNo and stored in
                            // returnJourney.
                            foreach (DataRow jDR in dr.Tables[1].Rows)
                            {
                                if (jDR["JourneyNo"].ToString() == InJourneyNo)
                                {
                                    jdetail = new JourneyDetail();
                                    if (dr.Tables[2].Rows.Count > 0)
                                    {
                                        var rFares = dr.Tables[2].AsEnumerable().Where(r => r.Field<string>("JourneyNo") == jDR["JourneyNo"].ToString());
                                        if (rFares.Any())
                                        {
                                            if (rFares.ToList().Count > 0)
                                            {
                                                var fareResonse = rFares.CopyToDataTable<DataRow>();
                                                var response = Request.CreateResponse(HttpStatusCode.OK);
                                                var json = Newtonsoft.Json.JsonConvert.SerializeObject(fareResonse, Newtonsoft.Json.Formatting.Indented);
                                                response.Content = new StringContent(json, System.Text.Encoding.UTF8, "application/json");
                                                List<JourneyFare> journeyfare = JsonConvert.DeserializeObject<List<JourneyFare>>(json);
                                                jdetail.fares = journeyfare;
                                            }
                                        }
                                    }
                                    var FullFlights = flights.Where(j => j.JourneyNo == Convert.ToString(jDR["JourneyNo"]));
                                    lstsegment = new List<AvailabilitySegment>();
                                    foreach (AvailabilitySegment objFlight in FullFlights)
                                    {
                                        lstsegment.Add(objFlight);
                                    }
                                    jdetail.flights = lstsegment;
                                    jdetail.JourneyNo = Convert.ToString(jDR["JourneyNo"]);
                                    if (jdetail.flights.Count > 0)
                                    {
                                        oTrip.returnJourney = jdetail;
                                    }
                                    break;
                                }
                            }
                            rtTrip.Add(oTrip);
                        }
                    }
                }
                // An empty list comes back when there are no tables or no pairing rows.
                return rtTrip;
            }
            catch (Exception ex)
            {
                // Any exception is logged with code 124 under the method name GetAvailableFlights
                // and yields null instead of a partial list, so callers must handle null.
                quoteDAO.InsertErrorLogs(124, "TravelAPIController.cs", "GetAvailableFlights", ex.Message.ToString(), Id, "GetFlightEnquiryRoundTripDetail");
                return null;
            }
        }
        #endregion

        #region Get ItineraryPrice
        /// <summary>
        /// Returns the caller's address from the current HTTP context, so it only works while a
        /// request is being served.
        /// </summary>
        public string getIpAddress()
        {

            var ip_address = "";
            var context = HttpContext.Current;
            // X-Forwarded-For is preferred when present and is returned as received, which under
            // that header's convention may be a comma-separated chain of addresses. REMOTE_ADDR is
            // used only when the header is absent.
            ip_address = context.Request.ServerVariables["HTTP_X_FORWARDED_FOR"];
            if (ip_address == null)
            {
                ip_address = context.Request.ServerVariables["REMOTE_ADDR"];
            }
            return Convert.ToString(ip_address);
        }
        /// <summary>
        /// Prices each stored sell key of the enquiry separately and returns the SG/IN supplier
        /// responses. It has no exception handling, so a failing DAO or client call reaches the
        /// caller.
        /// </summary>
        [HttpPost]
        public List<PriceResponse> GetItineraryPriceOld(LocalItineraryPriceRequest enq)
        {
            LocalItineraryPriceRequest requestnew = quoteDAO.pGetItinerarySessions(enq);
            string JSON = Utilities.ToJSON(enq);
            // The incoming request is saved as JSON under "SpiceJet"/"GetItineraryPrice" before
            // any supplier call.
            Utilities.SaveStringRequestResponse("SpiceJet", "GetItineraryPrice", JSON, enq.EnquiryNo);
            LocalItineraryPriceRequest request = new LocalItineraryPriceRequest();
            PriceResponse response = new PriceResponse();
            List<PriceResponse> priceResponses = new List<PriceResponse>();
            foreach (ItineraryPriceSellKey sels in requestnew.SellKeys)
            {
                // A new SpiceJet client is made for each sell key.
                Reference.Spicejet.InsurerServicesClient client = new Reference.Spicejet.InsurerServicesClient();
                string sessionId = sels.sessionId;
                // The stored price request is built from this key's session, flight key and fare
                // key; the UID is then copied onto it from the sell key.
                request = quoteDAO.InsertItineraryPriceRequest(enq.EnquiryNo, sessionId, sels.ORGNLFlightKey, sels.ORGNLFareKey);
                request.UID = sels.UID;
                response = null;
                // Provider is compared in upper case, and Substring(3, 2) gives the carrier code
                // passed to the client: "lccsg" gives "SG", "LCCIN" gives "IN".
                if (sels.Provider.ToUpper() == "LCCSG" || sels.Provider.ToUpper() == "LCCIN")
                    response = client.GetItineraryPrice(request, sels.Provider.ToUpper().Substring(3, 2), "");
                else if (sels.Provider.ToUpper() == "TP")
                {
                    // TP keys are priced through AirPrice with a list holding only this key. Its
                    // result is not kept and response stays null, so TP keys add nothing to the
                    // returned list.
                    ItineraryPriceSellKey price = sels;
                    List<ItineraryPriceSellKey> itineraryPrices = new List<ItineraryPriceSellKey>();
                    itineraryPrices.Add(price);
                    request.SellKeys = itineraryPrices;
                    AirPrice(request);
                }
                // Only non-null responses are added; keys from any other provider are passed over
                // without error.
                if (response != null)
                {
                    priceResponses.Add(response);
                }
            }
            return priceResponses;
        }

        /// <summary>
        /// Runs the full pricing pass once per enquiry, then returns the stored price details along
        /// with any logged errors and the passenger keys. When CheckItineraryExists reports the
        /// enquiry as already processed, no supplier is called and only the read-back runs. Any
        /// exception is logged and returns an ItineraryPrice with only Error filled.
        /// </summary>
        [HttpPost]
        public ItineraryPrice GetItineraryPriceClosed(LocalItineraryPriceRequest enq)
        {
            try
            {
                LocalItineraryPriceRequest requestnew = quoteDAO.pGetItinerarySessions(enq);
                string sessionId = "";
                string JSON = Utilities.ToJSON(enq);
                Utilities.SaveStringRequestResponse("SpiceJet", "GetItineraryPrice", JSON, enq.EnquiryNo);
                LocalItineraryPriceRequest request = new LocalItineraryPriceRequest();
                PriceResponse response = new PriceResponse();
                List<PriceResponse> priceResponses = new List<PriceResponse>();
                // sellkeynew/newrequest gather IX rows and qpkeys/qprequest gather QP rows, so
                // each of those carriers gets one batched price call.
                List<ItineraryPriceSellKey> sellkeynew = new List<ItineraryPriceSellKey>(), qpkeys = new List<ItineraryPriceSellKey>();
                LocalItineraryPriceRequest newrequest = new LocalItineraryPriceRequest(), qprequest = new LocalItineraryPriceRequest();
                Reference.AirIndiaExpress.AirindiaExpressServiceClient AIXclient = new Reference.AirIndiaExpress.AirindiaExpressServiceClient();
                Reference.Akasa.AkasaServicesClient AkasaClient = new Reference.Akasa.AkasaServicesClient();
                Reference.Spicejet.InsurerServicesClient client = new Reference.Spicejet.InsurerServicesClient();
                // These counters allow at most one new session per carrier, from the first expired
                // row of that carrier.
                int sgsesioncount = 0;
                int insesioncount = 0;
                bool AlreadyProcessed = quoteDAO.CheckItineraryExists(enq);
                if (!AlreadyProcessed)
                {
                    foreach (ItineraryPriceSellKey sels in requestnew.SellKeys)
                    {
                        sessionId = sels.sessionId;
                        // A key counts as expired when IsExpired is "1" or "true" in any case. For
                        // example, "True" renews the session and "0" does not.
                        if (sels.IsExpired == "1" || sels.IsExpired.ToLower() == "true")
                        {
                            if (sels.Provider.ToUpper() == "LCCSG" && sgsesioncount == 0)
                            {
                                // The new session id is kept only in the local sessionId. Later
                                // steps take their sessions from pGetItinerarySessions, which is
                                // called again right after this loop.
                                sessionId = client.CreateSession(enq.EnquiryNo, sels.UID);
                                sgsesioncount++;
                            }
                            else if (sels.Provider.ToUpper() == "LCCIN" && insesioncount == 0)
                            {
                                sessionId = client.CreateIndigoSession(enq.EnquiryNo, sels.UID);
                                insesioncount++;
                            }
                        }
                    }
                    // Sessions are read again after the renewals so the following loops work from
                    // the stored values.
                    requestnew = quoteDAO.pGetItinerarySessions(enq);
                    // Stored price requests for the enquiry are cleared before being inserted
                    // again below, so repeated passes do not leave copies of earlier rows.
                    quoteDAO.DeleteItineraryPriceRequest(enq.EnquiryNo);
                    int AIXproc = 0;
                    int QPproc = 0;
                    foreach (ItineraryPriceSellKey sels in requestnew.SellKeys)
                    {
                        // "PINKITRAVELS" is matched in any case but "AirIQ" only in this exact
                        // case. These rows get a stored price request and are saved as
                        // fixed-departure itineraries; no supplier price call is made for them
                        // here.
                        if (sels.Provider.ToUpper() == "PINKITRAVELS" || sels.Provider == "AirIQ")
                        {
                            request = quoteDAO.InsertItineraryPriceRequestJ(enq.EnquiryNo, sessionId, sels.ORGNLFlightKey, sels.ORGNLFareKey);
                            quoteDAO.SaveFixedDepartureItinerary(sels, enq.EnquiryNo);
                        }
                        sessionId = sels.sessionId;
                        // Each IX row opens its own session. The id is written back onto sels, so
                        // later loops over requestnew.SellKeys use it.
                        if (sels.Provider.ToUpper() == "IX")
                        {
                            sessionId = AIXclient.CreateSession(enq.EnquiryNo, sels.UID);
                            sels.sessionId = sessionId;
                            request = quoteDAO.InsertItineraryPriceRequestJ(enq.EnquiryNo, sessionId, sels.ORGNLFlightKey, sels.ORGNLFareKey);
                            AIXproc++;
                            // Sell keys from every IX row gather in one list (QP's in another).
                            // newrequest takes its header fields (UID, session, pax data) from the
                            // last such row processed.
                            foreach (ItineraryPriceSellKey sellkey in request.SellKeys)
                            {
                                sellkeynew.Add(sellkey);
                            }        
                            request.UID = sels.UID;
                            newrequest.UID = request.UID;
                            newrequest.Type = request.Type;
                            newrequest.TotalPaxCount = request.TotalPaxCount;
                            newrequest.SessionId = request.SessionId;
                            newrequest.PaxPriceTypes = request.PaxPriceTypes;
                            newrequest.EnquiryNo = request.EnquiryNo;
                            newrequest.SellKeys = sellkeynew;
                        }
                        else if (sels.Provider.ToUpper() == "QP")
                        {
                            // QP rows follow the IX steps with the Akasa client: a new session per
                            // row, the sell keys gathered into qpkeys, and header fields taken
                            // from the last QP row.
                            sessionId = AkasaClient.CreateSession(enq.EnquiryNo, sels.UID);
                            sels.sessionId = sessionId;
                            request = quoteDAO.InsertItineraryPriceRequestJ(enq.EnquiryNo, sessionId, sels.ORGNLFlightKey, sels.ORGNLFareKey);
                            QPproc++;
                            foreach (ItineraryPriceSellKey sellkey in request.SellKeys)
                            {
                                qpkeys.Add(sellkey);
                            }
                            request.UID = sels.UID;
                            qprequest.UID = request.UID;
                            qprequest.Type = request.Type;
                            qprequest.TotalPaxCount = request.TotalPaxCount;
                            qprequest.SessionId = request.SessionId;
                            qprequest.PaxPriceTypes = request.PaxPriceTypes;
                            qprequest.EnquiryNo = request.EnquiryNo;
                            qprequest.SellKeys = qpkeys;
                        }
                    }

                    // One batched call per carrier, made only if at least one row matched; the
                    // returned prices are not kept here.
                    if (AIXproc > 0) AIXclient.GetItineraryPrice(newrequest);
                    if (QPproc > 0) AkasaClient.GetItineraryPrice(qprequest); 

                    int sgprocessed = 0;
                    int inprocessed = 0;
                    // Only "oneway", "onward" and "return" (in any case) lead to SG/IN/TP pricing;
                    // any other journey type skips straight to GetItineraryDetailsAPI.
                    if (requestnew.JourneyType.ToLower() == "oneway")
                    {
                        
                        foreach (ItineraryPriceSellKey sels in requestnew.SellKeys)
                        {
                            sessionId = sels.sessionId;
                            // Every row, including IX, QP and fixed-departure rows, gets another
                            // stored price request here, using the session id now on the row.
                            request = quoteDAO.InsertItineraryPriceRequestJ(enq.EnquiryNo, sessionId, sels.ORGNLFlightKey, sels.ORGNLFareKey);
                            request.UID = sels.UID;
                            if (sels.Provider.ToUpper() == "LCCSG" || sels.Provider.ToUpper() == "LCCIN")                                
                            {
                                response = client.GetItineraryPrice(request, sels.Provider.ToUpper().Substring(3, 2), "");
                                // The counters are reset for each sell key, so SSRAvailability
                                // runs once per SG/IN key, using its first matching detail row.
                                // Example: two LCCSG keys with two legs each make two SSR calls.
                                sgprocessed = 0;
                                inprocessed = 0;
                                List<LocalItineraryDetail> _ProvDetails = new List<LocalItineraryDetail>();
                                _ProvDetails = quoteDAO.GetItineraryDetails(enq.EnquiryNo, sessionId, sels.ORGNLFlightKey, sels.ORGNLFareKey);
                                // A single SeatAvailability object is reused and overwritten for
                                // every detail row of this key.
                                SeatAvailability _sa = new SeatAvailability();
                                foreach (LocalItineraryDetail _ProvDetail in _ProvDetails)
                                {
                                    _sa.EnquiryNo = enq.EnquiryNo;
                                    _sa.FlightNo = _ProvDetail.FlightIdentification;
                                    // ServiceCode comes from the provider's letters after "LCC",
                                    // so only "SG" or "IN" can match the checks below.
                                    _sa.ServiceCode = sels.Provider.ToUpper().Substring(3, 2);
                                    _sa.SessionId = _ProvDetail.SessionId;
                                    _sa.Sector = _ProvDetail.Sector;
                                    if (_sa.ServiceCode == "SG")
                                    {
                                        if (sgprocessed == 0) 
                                        {
                                            SSRAvailabilityForBookingResponse res = SSRAvailability(_sa, _ProvDetail.UID, _ProvDetail.SessionId);
                                        }
                                        sgprocessed++;
                                        
                                    }
                                    if (_sa.ServiceCode == "IN")
                                    {
                                        if (inprocessed == 0)
                                        {
                                            SSRAvailabilityForBookingResponse res = SSRAvailability(_sa, _ProvDetail.UID, _ProvDetail.SessionId);
                                        }
                                        inprocessed++;
                                    }
                                }
                            }
                            else if (sels.Provider.ToUpper() == "TP")
                            {
                                // TP keys are priced one at a time through AirPrice with a list
                                // holding only this key.
                                ItineraryPriceSellKey price = sels;
                                List<ItineraryPriceSellKey> itineraryPrices = new List<ItineraryPriceSellKey>();
                                itineraryPrices.Add(price);
                                request.SellKeys = itineraryPrices;
                                AirPrice(request);
                            }
                        }
                    }
                    else if (requestnew.JourneyType.ToLower() == "onward" || requestnew.JourneyType.ToLower() == "return")
                    {
                        // request1 collects LCCIN keys and request2 collects LCCSG keys, so each
                        // carrier is priced once for the whole onward/return set.
                        LocalItineraryPriceRequest request1 = new LocalItineraryPriceRequest();
                        LocalItineraryPriceRequest request2 = new LocalItineraryPriceRequest();
                        foreach (ItineraryPriceSellKey sels in requestnew.SellKeys)
                        {
                            sessionId = sels.sessionId;
                            request = quoteDAO.InsertItineraryPriceRequestJ(enq.EnquiryNo, sessionId, sels.ORGNLFlightKey, sels.ORGNLFareKey);
                            request.UID = sels.UID;
                            if (sels.Provider.ToUpper() == "LCCSG" || sels.Provider.ToUpper() == "LCCIN")
                            {
                                if (sels.Provider.ToUpper() == "LCCIN")
                                {
                                    // The first row's request becomes the holder itself, and later
                                    // rows add their keys to its SellKeys list. If the holder's
                                    // SessionId is empty, the next row replaces it instead of
                                    // adding to it. Example: IN rows A (session "x") and B end up
                                    // as one request with A's keys followed by B's.
                                    if (string.IsNullOrEmpty(request1.SessionId)) request1 = request;
                                    else
                                    {
                                        request1.SellKeys.AddRange(request.SellKeys);
                                    }
                                }
                                else if (sels.Provider.ToUpper() == "LCCSG")
                                {
                                    if (string.IsNullOrEmpty(request2.SessionId)) request2 = request;
                                    else
                                    {
                                        request2.SellKeys.AddRange(request.SellKeys);
                                    }
                                }
                            }
                        }
                        // A carrier is priced only if its holder has a SellKeys list. response is
                        // overwritten, so when both carriers run, the SG result is the one left.
                        if (request1.SellKeys != null) response = client.GetItineraryPrice(request1, "IN", "");
                        if (request2.SellKeys != null) response = client.GetItineraryPrice(request2, "SG", "");
                        
                        foreach (ItineraryPriceSellKey sels in requestnew.SellKeys)
                        {
                            
                            // Only the first SG/IN key is served, because the loop breaks after
                            // it. Example: keys [LCCIN, LCCSG] fetch SSR for IN only. Within that
                            // key, SSRAvailability runs once, for the first detail row.
                            if (sels.Provider.ToUpper() == "LCCSG" || sels.Provider.ToUpper() == "LCCIN")
                            {
                                List<LocalItineraryDetail> _ProvDetails = new List<LocalItineraryDetail>();
                                _ProvDetails = quoteDAO.GetItineraryDetails(enq.EnquiryNo, sels.sessionId, sels.ORGNLFlightKey, sels.ORGNLFareKey);
                                sgprocessed = 0;
                                inprocessed = 0;
                                SeatAvailability _sa = new SeatAvailability();
                                foreach (LocalItineraryDetail _ProvDetail in _ProvDetails)
                                {
                                    _sa.EnquiryNo = enq.EnquiryNo;
                                    _sa.FlightNo = _ProvDetail.FlightIdentification;
                                    _sa.ServiceCode = sels.Provider.ToUpper().Substring(3, 2);
                                    _sa.SessionId = _ProvDetail.SessionId;
                                    _sa.Sector = _ProvDetail.Sector;
                                    if (_sa.ServiceCode == "SG")
                                    {
                                        if (sgprocessed == 0)
                                        {
                                            SSRAvailabilityForBookingResponse res = SSRAvailability(_sa, _ProvDetail.UID, _ProvDetail.SessionId);
                                        }
                                        sgprocessed++;

                                    }
                                    if (_sa.ServiceCode == "IN")
                                    {
                                        if (inprocessed == 0)
                                        {
                                            SSRAvailabilityForBookingResponse res = SSRAvailability(_sa, _ProvDetail.UID, _ProvDetail.SessionId);
                                        }
                                        inprocessed++;
                                    }
                                }
                                break;
                            }
                        }                        
                    }

                    // Extras are fetched only on the first processing pass, after every price call
                    // above.
                    GetItineraryDetailsAPI(enq);
                }
                
                // The read-back runs on every call, so an already-processed enquiry returns the
                // details stored by its first pass.
                ItineraryPrice _itinprice = quoteDAO.GetPriceDetailsJ(enq.EnquiryNo);
                // Errors logged under either method name for this enquiry are attached, so
                // supplier failures logged elsewhere reach the caller with the prices.
                _itinprice.Error = quoteDAO.GetErrorLog("GetItineraryPrice,GetItineraryDetailsAPI", enq.EnquiryNo);               
                List<PaxType> _paxes = new List<PaxType>();
                AkasaDAO _akasaDAO = new AkasaDAO();
                // Passenger keys come from AkasaDAO whatever the enquiry's carriers are.
                _paxes = _akasaDAO.GetPaxKeys(enq.EnquiryNo);
                _itinprice.paxes = _paxes;
                return _itinprice;
            }
            catch (Exception ex)
            {
                // The exception is logged first, so the GetErrorLog call below also returns this
                // failure.
                quoteDAO.InsertErrorLogs(124, "TravelAPIController.cs", "GetItineraryPrice", ex.Message, enq.EnquiryNo, "GetItineraryPrice");
                ItineraryPrice exResp = new ItineraryPrice();
                exResp.Error = quoteDAO.GetErrorLog("GetItineraryPrice,GetItineraryDetailsAPI", enq.EnquiryNo);
                return exResp;                
            }            
        }
        #endregion

        #region Get Itinerary Details
        /// <summary>
        /// Fetches SSR availability and seat maps for every stored sell key of the enquiry. It
        /// returns nothing, and it has no exception handling, so failures reach the caller.
        /// </summary>
        public void GetItineraryDetailsAPI(LocalItineraryPriceRequest enq)
        {
            TravelPortDAO tpDAO = new TravelPortDAO();            
            AkasaController akasaControl = new AkasaController();
            AirindiaExpressController aiController = new AirindiaExpressController();
            AkasaDAO _akasaDAO = new AkasaDAO();
            LocalItineraryPriceRequest requestnew = quoteDAO.pGetItinerarySessions(enq);
            string JSON = Utilities.ToJSON(enq);
            // The request is saved under "SpiceJet"/"GetItineraryDetails" before any supplier
            // call.
            Utilities.SaveStringRequestResponse("SpiceJet", "GetItineraryDetails", JSON, enq.EnquiryNo);
            Reference.Spicejet.InsurerServicesClient client = new Reference.Spicejet.InsurerServicesClient();
            List<LocalItineraryDetail> itineraryDetail = new List<LocalItineraryDetail>();
            ItineraryDetails idetail = new ItineraryDetails();
            List<ItineraryDetails> itineraryDetails = new List<ItineraryDetails>();
            List<ExtraBaggage> extrabaggages = new List<ExtraBaggage>();
            List<SeatMapResponse> seats = new List<SeatMapResponse>();
            List<Mealclass> meals = new List<Mealclass>();

            // Stored seat responses and IX/QP SSR availability are cleared first. If a later supplier
            // call fails, the enquiry is left without the earlier data.
            quoteDAO.DeleteSeatResponse(enq.EnquiryNo);
            OtherDetails _other = new OtherDetails();
            string sessionId = string.Empty;
            string ProviderCode = "";
            // These counters are not reset between sell keys, so each carrier's SSR and seat call
            // runs at most once per call of this method.
            int AIXALLACTProcessed = 0;
            int QPSSRProcessed = 0;
            int AIXSeatProcessed = 0;
            int QPSeatProcessed = 0;
            _akasaDAO.DeleteSSRAvailability(enq.EnquiryNo);
            int sgprocessed = 0;
            int inprocessed = 0;

            foreach (ItineraryPriceSellKey sels in requestnew.SellKeys)
            {
                idetail = new ItineraryDetails();
                sessionId = sels.sessionId;
                meals = new List<Mealclass>();
                seats = new List<SeatMapResponse>();
                // Detail rows are looked up by enquiry, session, flight key and fare key for this
                // sell key.
                itineraryDetail = quoteDAO.GetItineraryDetails(enq.EnquiryNo, sessionId, sels.ORGNLFlightKey, sels.ORGNLFareKey);
                if (sels.Provider.ToUpper() == "LCCSG" || sels.Provider.ToUpper() == "LCCIN")
                {
                    idetail = new ItineraryDetails();
                }
                else if (sels.Provider.ToUpper() == "TP")
                {
                    // TP seat maps are requested for every TP sell key, as no counter guards this
                    // call.
                    GalileoSeat _req = tpDAO.GetSeatAvailableRequests(enq.EnquiryNo);
                    AirController _airCtrl = new AirController();
                    _airCtrl.SeatMap(_req, enq.EnquiryNo);                    
                }
                foreach (LocalItineraryDetail LID in itineraryDetail)
                {
                    idetail = new ItineraryDetails();

                    idetail.Sector = LID.SectorName;
                    // The code after the third character is used when Provider is longer than two
                    // characters: "LCCSG" gives "SG", while "IX", "QP" and "TP" stay as they are.
                    if (LID.Provider.Length > 2)
                        ProviderCode = LID.Provider.Substring(3);
                    else
                        ProviderCode = LID.Provider;

                    // AIR INDIA EXPRESS Processing
                    if (LID.Provider == "IX")
                    {
                        if (AIXALLACTProcessed == 0)
                        {
                            // The SSR request for IX is built by the Akasa DAO's
                            // GetAkasaFlightDetailsforSRS, the same builder used for QP below.
                            AirIndiaEx.SSRAvailability req = _akasaDAO.GetAkasaFlightDetailsforSRS(LID, enq.EnquiryNo);
                            req.EnquiryNo = enq.EnquiryNo;
                            aiController.GetAvailableSRS(req, LID.UID, LID.SessionId, LID.Provider); //Getting Baggages & Meals
                            AIXALLACTProcessed++;
                        }
                    }
                    // AKASA Processing
                    else if (LID.Provider == "QP")
                    {
                        if (QPSSRProcessed == 0)
                        {
                            AirIndiaEx.SSRAvailability req = _akasaDAO.GetAkasaFlightDetailsforSRS(LID, enq.EnquiryNo);
                            req.EnquiryNo = enq.EnquiryNo;
                            akasaControl.GetAvailableSRS(req, LID.UID, LID.SessionId, LID.Provider); //Getting Baggages & Meals
                            QPSSRProcessed++;
                        }
                    }

                    SeatMapResponse seat = new SeatMapResponse();
                    SeatAvailability _sa = new SeatAvailability();
                    // SG and IN each get one seat-availability call per method call, from the
                    // first detail row of that code across all sell keys.
                    if (ProviderCode == "IN" || ProviderCode == "SG")
                    {
                        _sa.EnquiryNo = enq.EnquiryNo;
                        _sa.FlightNo = LID.FlightIdentification;
                        _sa.ServiceCode = ProviderCode;
                        _sa.SessionId = LID.SessionId;
                        _sa.Sector = LID.Sector;
                        if (_sa.ServiceCode == "SG")
                        {
                            if (sgprocessed == 0)
                            {
                                seat = SeatAvailability(_sa, LID.UID);
                                sgprocessed++;
                            }
                        }
                        if (_sa.ServiceCode == "IN")
                        {
                            if (inprocessed == 0)
                            {
                                seat = SeatAvailability(_sa, LID.UID);
                                inprocessed++;
                            }
                        }
                    }
                    else if (ProviderCode == "IX")
                    {
                        if (AIXSeatProcessed == 0)
                        {
                            // The counter is raised only when a seat map is fetched, so while
                            // CheckAlreadySeatMap reports true, every later IX row checks again.
                            if (!_akasaDAO.CheckAlreadySeatMap(enq.EnquiryNo))
                            {
                                seat = aiController.GetSeatMaps(enq.EnquiryNo, LID.UID, LID.SessionId, LID.Provider);
                                AIXSeatProcessed++;
                            }
                        }
                    }

                    // AKASA Processing
                    if (ProviderCode == "QP")
                    {
                        // QP seat maps follow the IX rule: one fetch per call, skipped while
                        // CheckAlreadySeatMap reports a stored map for the enquiry.
                        if (QPSeatProcessed == 0)
                        {
                            if (!_akasaDAO.CheckAlreadySeatMap(enq.EnquiryNo))
                            {
                                seat = akasaControl.GetSeatMaps(enq.EnquiryNo, LID.UID, LID.SessionId, LID.Provider);
                                QPSeatProcessed++;
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
