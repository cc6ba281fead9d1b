/*
 * Prices a chosen flight itinerary across several airline suppliers, saves passenger and add-on
 * choices, and lists the add-on services (baggage, meals, seats and other SSRs) on offer for an
 * enquiry. GetItineraryPrice checks the submitted sell keys, renews expired supplier sessions,
 * rewrites the stored price requests and sends them to each provider. It then reads the price back
 * from quoteDAO. GetItineraryDetailsv2 reads the same stored sessions, sends sell requests for the
 * LCC providers, runs the GST step once, and builds the SSR lists from database tables. The
 * enquiry number links every step: results and errors are read back from storage by that number
 * rather than taken from the supplier calls' return values.
 */
using AirIndiaEx;
using Insurance.Reference.AirIndiaExpress;
using Insurance.Reference.Akasa;
using Insurance.Reference.FixedDeparture;
using Insurance.Reference.Spicejet;
using InsuranceDAL;
using InsuranceDataContract;
using InsuranceCommon;
using MystiflyDataContract;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Http;

namespace Insurance.Controller
{
    public partial class TravelAPIController : ApiController
    {
        /// <summary>
        /// Returns the stored price for the enquiry, with its error log and passenger keys.
        /// Supplier pricing runs only when CheckItineraryExists reports no stored itinerary;
        /// otherwise the method goes straight to reading stored prices. A validation failure
        /// returns early with an empty paxes list rather than throwing.
        /// </summary>
        [HttpPost]
        public ItineraryPrice GetItineraryPrice(LocalItineraryPriceRequest enq)
        {
            try
            {
                // inValid counts the sell keys whose journey and fare id pair fails the check; a
                // single bad key rejects the whole request.
                int inValid = 0;
                int specialFare = 0;

                foreach (ItineraryPriceSellKey itinerarysellkey in enq.SellKeys)
                {

                    if (!quoteDAO.IsJourneyFareIdOk(itinerarysellkey, enq.EnquiryNo))
                        inValid++;
                }

                if (inValid > 0)
                {
                    // Every log call in this file passes code 124. The response's Error is read
                    // back through GetErrorLog for this enquiry rather than built from the text
                    // given here.
                    quoteDAO.InsertErrorLogs(124, "TravelAPIController.cs", "GetItineraryPrice", "Journey No and Fare Id combinations are incorrect.", enq.EnquiryNo, "GetItineraryPrice");
                    ItineraryPrice timeoutException1 = new ItineraryPrice();
                    timeoutException1.Error = quoteDAO.GetErrorLog("GetItineraryPrice,GetItineraryDetailsAPI", enq.EnquiryNo);
                    timeoutException1.paxes = new List<PaxType>();
                    return timeoutException1;
                }

                foreach (ItineraryPriceSellKey itinerarysellkey in enq.SellKeys)
                {
                    if (quoteDAO.IsFareRTSpecial(itinerarysellkey,enq.EnquiryNo))
                        specialFare++;
                }

                // Round-trip special fares must be all or none. With 3 keys, 0 or 3 special keys
                // pass, while 1 or 2 special keys reject the request.
                if (specialFare < enq.SellKeys.Count && specialFare > 0)
                {
                    quoteDAO.InsertErrorLogs(124, "TravelAPIController.cs", "GetItineraryPrice", "The Fare selected is a Round Trip Special Fare.", enq.EnquiryNo, "GetItineraryPrice");
                    ItineraryPrice timeoutException1 = new ItineraryPrice();
                    timeoutException1.Error = quoteDAO.GetErrorLog("GetItineraryPrice,GetItineraryDetailsAPI", enq.EnquiryNo);
                    timeoutException1.paxes = new List<PaxType>();
                    return timeoutException1;
                }

                // res holds the stored sell keys with their session id, provider, expiry flag and
                // journey type. It is read again after sessions are renewed.
                var res = quoteDAO.pGetItinerarySessions(enq);
               
                string SessionId = "";
         
                var inputstring = Utilities.ToJSON(enq);
                // The request is logged as JSON under the "SpiceJet" label whatever providers the
                // keys belong to.
                Utilities.SaveStringRequestResponse("SpiceJet", "GetItineraryPrice", inputstring, enq.EnquiryNo);
              
                LocalItineraryPriceRequest localItineraryPriceRequest = new LocalItineraryPriceRequest();
                PriceResponse priceResponse = new PriceResponse();
                List<PriceResponse> MltpriceResponse = new List<PriceResponse>();

                List<ItineraryPriceSellKey> AIXFareDetails = new List<ItineraryPriceSellKey>();
                List<ItineraryPriceSellKey> AkasaFareDetails = new List<ItineraryPriceSellKey>();
              
                // itineraryPriceSellKeys gathers every IX key and AkasaFareDetails every QP key,
                // so each of those two providers gets one combined price call.
                List<ItineraryPriceSellKey> itineraryPriceSellKeys = new List<ItineraryPriceSellKey>();

                LocalItineraryPriceRequest AIXRequest = new LocalItineraryPriceRequest();
                LocalItineraryPriceRequest AkasaRequest = new LocalItineraryPriceRequest();
                LocalItineraryPriceRequest mystiRequest = new LocalItineraryPriceRequest();
              
                AirindiaExpressServiceClient AIXclient = new Reference.AirIndiaExpress.AirindiaExpressServiceClient();
                AkasaServicesClient Akasaclient = new Reference.Akasa.AkasaServicesClient();
                FixedDepartureServiceClient FDclient = new FixedDepartureServiceClient();
                InsurerServicesClient client = new InsurerServicesClient();

                // These counters give each session-creating provider at most one new session per
                // request, even when several of its keys have expired.
                int spicesessioncreate = 0, indigosessioncreate = 0, iraqsessioncreate = 0, mysifkeycreate = 0;

                bool itineraryexists = quoteDAO.CheckItineraryExists(enq);

                if (itineraryexists == false)
                {
                    foreach (ItineraryPriceSellKey itinerarysellkey in res.SellKeys)
                    {
                        SessionId = itinerarysellkey.sessionId;

                        // A key counts as expired only when IsExpired is "1" or "true" in any
                        // letter case; any other value keeps the stored session.
                        if (itinerarysellkey.IsExpired == "1" || itinerarysellkey.IsExpired.ToLower() == "true")
                        {
                            if (itinerarysellkey.Provider.ToUpper() == "LCCSG" && spicesessioncreate == 0)
                            {
                                SessionId = client.CreateSession(enq.EnquiryNo, itinerarysellkey.UID);
                                spicesessioncreate++;
                            }
                            else if (itinerarysellkey.Provider.ToUpper() == "LCCIN" && indigosessioncreate == 0)
                            {
                                SessionId = client.CreateIndigoSession(enq.EnquiryNo, itinerarysellkey.UID);
                                indigosessioncreate++;
                            }
                            else if (itinerarysellkey.Provider.ToUpper() == "AIRIQ" && iraqsessioncreate == 0)
                            {
                                SessionId = FDclient.CreateSession(enq.EnquiryNo, itinerarysellkey.UID);
                                iraqsessioncreate++;
                            }
                        }
                    }

                    // The sell keys are re-read from quoteDAO after the renewals instead of being
                    // updated in place. DeleteItineraryPriceRequest runs before any
                    // InsertItineraryPriceRequestJ call below.
                    res = quoteDAO.pGetItinerarySessions(enq);

                    quoteDAO.DeleteItineraryPriceRequest(enq.EnquiryNo);
                    int airindiaexcount = 0, mltpindiaexcount = 0;


                    foreach (ItineraryPriceSellKey res1 in res.SellKeys)
                    {
                        // The provider match ignores case for PINKITRAVELS but is exact for
                        // "AirIQ". These keys get a price request and a fixed-departure record,
                        // and no pricing call in this method.
                        if (res1.Provider.ToUpper() == "PINKITRAVELS" || res1.Provider == "AirIQ")
                        {
                            localItineraryPriceRequest = quoteDAO.InsertItineraryPriceRequestJ(enq.EnquiryNo, res1.sessionId, res1.ORGNLFlightKey, res1.ORGNLFareKey);
                            quoteDAO.SaveFixedDepartureItinerary(res1, enq.EnquiryNo);
                        }

                        SessionId = res1.sessionId;
                        // An IX key gets a fresh session whether or not it expired, and the new id
                        // is written back onto the key.
                        if (res1.Provider.ToUpper() == "IX")
                        {
                                SessionId = AIXclient.CreateSession(enq.EnquiryNo, res1.UID);
                                res1.sessionId = SessionId;
                                localItineraryPriceRequest = quoteDAO.InsertItineraryPriceRequestJ(enq.EnquiryNo, SessionId, res1.ORGNLFlightKey, res1.ORGNLFareKey);
                                airindiaexcount++;

                            // The keys returned by each insert are appended. With two IX legs,
                            // AIXRequest.SellKeys holds both and one call prices them together,
                            // while the other request fields come from the last IX key processed.
                            foreach (ItineraryPriceSellKey AIXsellKeys in localItineraryPriceRequest.SellKeys)
                            {
                                itineraryPriceSellKeys.Add(AIXsellKeys);
                            }

                            localItineraryPriceRequest.UID = res1.UID;
                            AIXRequest.UID = localItineraryPriceRequest.UID;
                            AIXRequest.Type = localItineraryPriceRequest.Type;
                            AIXRequest.TotalPaxCount = localItineraryPriceRequest.TotalPaxCount;
                            AIXRequest.SessionId = localItineraryPriceRequest.SessionId;
                            AIXRequest.PaxPriceTypes = localItineraryPriceRequest.PaxPriceTypes;
                            AIXRequest.EnquiryNo = localItineraryPriceRequest.EnquiryNo;
                            AIXRequest.SellKeys = itineraryPriceSellKeys;
                        }
                        else if (res1.Provider.ToUpper() == "QP")
                        {
                                SessionId = Akasaclient.CreateSession(enq.EnquiryNo, res1.UID);
                                res1.sessionId = SessionId;
                                localItineraryPriceRequest = quoteDAO.InsertItineraryPriceRequestJ(enq.EnquiryNo, SessionId, res1.ORGNLFlightKey, res1.ORGNLFareKey);
                                mltpindiaexcount++;

                            // QP keys follow the same pattern as IX: a fresh Akasa session,
                            // appended keys, and header fields from the last QP key.
                            foreach (ItineraryPriceSellKey Mltpsellkeys in localItineraryPriceRequest.SellKeys)
                            {
                                AkasaFareDetails.Add(Mltpsellkeys);
                            }

                            localItineraryPriceRequest.UID = res1.UID;
                            AkasaRequest.UID = localItineraryPriceRequest.UID;
                            AkasaRequest.Type = localItineraryPriceRequest.Type;
                            AkasaRequest.TotalPaxCount = localItineraryPriceRequest.TotalPaxCount;
                            AkasaRequest.SessionId = localItineraryPriceRequest.SessionId;
                            AkasaRequest.PaxPriceTypes = localItineraryPriceRequest.PaxPriceTypes;
                            AkasaRequest.EnquiryNo = localItineraryPriceRequest.EnquiryNo;
                            AkasaRequest.SellKeys = AkasaFareDetails;
                        }
                    }

                    // Each provider is called once, and only if at least one of its keys was seen.
                    // Prices are read back later through GetPriceDetailsJ.
                    if (airindiaexcount > 0)
                        AIXclient.GetItineraryPrice(AIXRequest);
                    if (mltpindiaexcount > 0)
                        Akasaclient.GetItineraryPrice(AkasaRequest);

                    int LCCsg = 0;
                    int LCCin = 0;
                    // Journey types other than oneway, onward or return skip LCC, TP and Mystifly
                    // pricing entirely.
                    if (res.JourneyType.ToLower() == "oneway")
                    {
                        foreach (ItineraryPriceSellKey itinerarysellkey in res.SellKeys)
                        {
                            SessionId = itinerarysellkey.sessionId;

                            // Each key gets a price request inserted here, whatever its provider.
                            // Only LCCSG, LCCIN, TP and MYSTIFLY keys are then sent on.
                            localItineraryPriceRequest = quoteDAO.InsertItineraryPriceRequestJ(enq.EnquiryNo, SessionId, itinerarysellkey.ORGNLFlightKey, itinerarysellkey.ORGNLFareKey);
                            localItineraryPriceRequest.UID = itinerarysellkey.UID;

                            if (itinerarysellkey.Provider.ToUpper() == "LCCSG" || itinerarysellkey.Provider.ToUpper() == "LCCIN")
                            {
                                // Substring(3, 2) turns "LCCSG" into "SG" and "LCCIN" into "IN",
                                // the carrier code passed to the client. In a oneway journey each
                                // LCC key is priced in its own call.
                                priceResponse = client.GetItineraryPrice(localItineraryPriceRequest, itinerarysellkey.Provider.ToUpper().Substring(3, 2), "hello");
                            }
                            else if (itinerarysellkey.Provider.ToUpper() == "TP")
                            {
                                // A TP key is priced alone through AirPrice, in a request holding
                                // only that key.
                                ItineraryPriceSellKey itinerarysellkey1 = itinerarysellkey;
                                List<ItineraryPriceSellKey> ITk = new List<ItineraryPriceSellKey>();
                                ITk.Add(itinerarysellkey1);
                                localItineraryPriceRequest.SellKeys = ITk;
                                AirPrice(localItineraryPriceRequest);
                            }
                            else if (itinerarysellkey.Provider.ToUpper() == "MYSTIFLY")
                            {
                                MystiflyController mcon = new MystiflyController();
                                MystiflyDAO mysifdao = new MystiflyDAO();

                                // Mystifly keys go through MystiflyDAO and MystiflyController
                                // using the key's own session id, not the quoteDAO request
                                // inserted above.
                                MystiflyItineraryPriceRequest mysiflight = mysifdao.InsertItineraryPriceRequestJ(enq.EnquiryNo, itinerarysellkey.sessionId, itinerarysellkey.ORGNLFlightKey, itinerarysellkey.ORGNLFareKey);

                                mysiflight.UID = itinerarysellkey.UID;
                                mystiRequest.UID = mysiflight.UID;
                                mystiRequest.SessionId = mysiflight.SessionId;
                                mystiRequest.EnquiryNo = mysiflight.EnquiryNo;
                                mcon.GetItineraryPrice(mysiflight);
                            }
                        }
                    }
                    else if (res.JourneyType.ToLower() == "onward" || res.JourneyType.ToLower() == "return")
                    {
                        // For onward and return journeys, keys of the same carrier are merged, so
                        // each carrier gets one price call covering both directions.
                        LocalItineraryPriceRequest localItineraryPriceRequestLCCin = new LocalItineraryPriceRequest();
                        LocalItineraryPriceRequest localItineraryPriceRequestLCCsg = new LocalItineraryPriceRequest();
                        LocalItineraryPriceRequest localItineraryPriceRequestTP = new LocalItineraryPriceRequest();
                        List<ItineraryPriceSellKey> ITkeys = new List<ItineraryPriceSellKey>();

                        foreach (ItineraryPriceSellKey itinerarysellkey in res.SellKeys)
                        {
                            SessionId = itinerarysellkey.sessionId;
                            localItineraryPriceRequest = quoteDAO.InsertItineraryPriceRequestJ(enq.EnquiryNo, SessionId, itinerarysellkey.ORGNLFlightKey, itinerarysellkey.ORGNLFareKey);
                            localItineraryPriceRequest.UID = itinerarysellkey.UID;
                            
                            if (itinerarysellkey.Provider.ToUpper() == "LCCSG" || itinerarysellkey.Provider.ToUpper() == "LCCIN")
                            {
                                if (itinerarysellkey.Provider.ToUpper() == "LCCIN")
                                {
                                    // The fresh placeholder has no SessionId, so the first LCCIN
                                    // key's stored request is adopted whole and later LCCIN keys
                                    // add their sell keys to it. For example, onward and return
                                    // both on LCCIN give one two-key request sent with "IN". If an
                                    // adopted request has an empty SessionId, the next key
                                    // replaces it instead of appending.
                                    if (string.IsNullOrEmpty(localItineraryPriceRequestLCCin.SessionId))
                                        localItineraryPriceRequestLCCin = localItineraryPriceRequest;
                                    else
                                        localItineraryPriceRequestLCCin.SellKeys.AddRange(localItineraryPriceRequest.SellKeys);
                                }
                                else if (itinerarysellkey.Provider.ToUpper() == "LCCSG")
                                {
                                    if (string.IsNullOrEmpty(localItineraryPriceRequestLCCsg.SessionId))
                                        localItineraryPriceRequestLCCsg = localItineraryPriceRequest;
                                    else
                                        localItineraryPriceRequestLCCsg.SellKeys.AddRange(localItineraryPriceRequest.SellKeys);

                                }
                            }
                            else if (itinerarysellkey.Provider.ToUpper() == "TP")
                            {
                                // Every TP key goes into the shared ITkeys list, and the latest TP
                                // request takes that list, so one AirPrice call covers all TP
                                // legs. Here mysifkeycreate counts TP keys.
                                ItineraryPriceSellKey itinerarysellkey1 = itinerarysellkey;
                                ITkeys.Add(itinerarysellkey1);
                                localItineraryPriceRequest.SellKeys = ITkeys;
                                localItineraryPriceRequestTP = localItineraryPriceRequest;
                                mysifkeycreate++;
                            }
                        }

                        // Each merged carrier request is sent once, and only if its SellKeys is
                        // not null, which happens when a key of that carrier replaced the
                        // placeholder. The third argument is "1" here and "hello" in the oneway
                        // path.
                        if (localItineraryPriceRequestLCCin.SellKeys != null)
                            priceResponse = client.GetItineraryPrice(localItineraryPriceRequestLCCin, "IN", "1");
                        if (localItineraryPriceRequestLCCsg.SellKeys != null)
                            priceResponse = client.GetItineraryPrice(localItineraryPriceRequestLCCsg, "SG", "1");
                        if (mysifkeycreate > 0)
                            AirPrice(localItineraryPriceRequestTP);
                    }
                }
                // Both paths end here, and so does the path where the itinerary already existed.
                // The returned price is always the stored one for the enquiry.
                ItineraryPrice miscFee = quoteDAO.GetPriceDetailsJ(enq.EnquiryNo);

                miscFee.Error = quoteDAO.GetErrorLog("GetItineraryPrice,GetItineraryDetailsAPI", enq.EnquiryNo);

                List<PaxType> pPax = new List<PaxType>();
                AkasaDAO akaDAO = new AkasaDAO();
                // Passenger keys come from AkasaDAO for every provider, not only QP.
                pPax = akaDAO.GetPaxKeys(enq.EnquiryNo);
                miscFee.paxes = pPax;
               
                return miscFee;


            }
            catch (Exception e1)
            {
                // The exception message is logged and returned through GetErrorLog. Unlike the
                // validation returns, paxes is not set on this response.
                quoteDAO.InsertErrorLogs(124, "TravelAPIController.cs", "GetItineraryPrice", e1.Message.ToString(), enq.EnquiryNo, "GetItineraryPrice");
                ItineraryPrice timeoutException = new ItineraryPrice();
                timeoutException.Error = quoteDAO.GetErrorLog("GetItineraryPrice,GetItineraryDetailsAPI", enq.EnquiryNo);
                return timeoutException;
            }
        }

        /// <summary>
        /// Saves the passenger list and returns "Saved". Exceptions from the DAO are not caught
        /// here, unlike in the v2 and SSR methods.
        /// </summary>
        [HttpPost]
        public string SavePaxDetail(PassengerList obj)
        {

            quoteDAO.SavePassengerInformation(obj);
            String result = "Saved";
            return result;
        }

        [HttpPost]
        public SavePaxResponse SavePaxDetailv2(PassengerList obj)
        {
            // CheckSSRApply runs outside the try block, so its failure propagates to the caller.
            // Its result is reported whether or not the save succeeds.
            bool checkOtherService = quoteDAO.CheckSSRApply(obj.EnquiryNo);

            SavePaxResponse res = new SavePaxResponse();

            try
            {
                quoteDAO.SavePassengerInformationNew(obj);

                res.Message = "Saved";
                res.IsSSRApply = checkOtherService;
            }
            catch (Exception ex)
            {
                // On failure the exception message replaces "Saved", so callers detect errors only
                // by Message differing from "Saved".
                res.Message = ex.Message;
                res.IsSSRApply = checkOtherService;
            }

            return res;
        }


        /// <summary>
        /// Returns "Saved" on success, or the exception message as a plain string on failure.
        /// </summary>
        [HttpPost]
        public string SavePaxSSR(PassengerList obj)
        {
            try
            {
                quoteDAO.SavePaxSSR(obj);
                string result = "Saved";
                return result;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }


        /// <summary>
        /// Sends the supplier sell requests and runs the GST step once. It then builds one SSRData
        /// per distinct SSR type returned by SSRTypes, filling each list from database tables.
        /// Errors from the price and detail steps are returned together through GetErrorLog.
        /// </summary>
        [HttpPost]
        public SSRDetails GetItineraryDetailsv2(LocalItineraryPriceRequest enq)
        {
            SSRDetails SSRCompleteData = new SSRDetails();
            List<SSRData> SSRdata = new List<SSRData>();
            try
            {
                AkasaController akasaController = new AkasaController();
                AirindiaExpressController AIXController = new AirindiaExpressController();
                AkasaDAO akaDAO = new AkasaDAO();
                var res = quoteDAO.pGetItinerarySessions(enq);

                var inputstring = Utilities.ToJSON(enq);
                Utilities.SaveStringRequestResponse("SpiceJet", "GetItineraryDetails", inputstring, enq.EnquiryNo);

                InsurerServicesClient client = new Reference.Spicejet.InsurerServicesClient();

                List<LocalItineraryDetail> LItDtl = new List<LocalItineraryDetail>();
                SSRData data = new SSRData();
                TravelPortDAO TPDAO = new TravelPortDAO();
                AirController AirCont = new AirController();
                List<ExtraBaggage> brDA = new List<ExtraBaggage>();
                List<SeatMapResponse> dss = new List<SeatMapResponse>();
                List<Mealclass> mealss = new List<Mealclass>();

                OtherDetails otherDetails = new OtherDetails();
                string SessionId = string.Empty;
                string provider = "";

                LocalItineraryPriceRequest SGrequest = new LocalItineraryPriceRequest();
                LocalItineraryPriceRequest INrequest = new LocalItineraryPriceRequest();
                int gstspice = 0, gstindigo = 0, gsttp = 0, gstcalled = 0;

                foreach (ItineraryPriceSellKey itinerarysellkey in res.SellKeys)
                {
                    // data and the meal and seat lists are reset for each sell key, and the
                    // itinerary details are read again for each key.
                    data = new SSRData();
                    LocalItineraryPriceRequest localItineraryPriceRequest = new LocalItineraryPriceRequest();
                    List<LocalItineraryDetail> LItDtl1 = new List<LocalItineraryDetail>();

                    SessionId = itinerarysellkey.sessionId;
                    mealss = new List<Mealclass>();
                    dss = new List<SeatMapResponse>();
                    LItDtl = quoteDAO.GetItineraryDetails(enq.EnquiryNo, SessionId, itinerarysellkey.ORGNLFlightKey, itinerarysellkey.ORGNLFareKey);

                    // The inner loops below run over all keys each time the outer loop meets an
                    // LCC key. With two LCC keys, the oneway sell requests go out twice.
                    if (itinerarysellkey.Provider.ToUpper() == "LCCSG" || itinerarysellkey.Provider.ToUpper() == "LCCIN")
                    {
                        data = new SSRData();

                        int spice = 0, indigo = 0;

                        if (res.JourneyType.ToLower() == "oneway")
                        {
                            foreach (ItineraryPriceSellKey itinerarysellkey1 in res.SellKeys)
                            {
                                SessionId = itinerarysellkey1.sessionId;
                                localItineraryPriceRequest = quoteDAO.InsertItineraryPriceRequestJ(enq.EnquiryNo, SessionId, itinerarysellkey1.ORGNLFlightKey, itinerarysellkey1.ORGNLFareKey);
                                localItineraryPriceRequest.UID = itinerarysellkey1.UID;

                                if (itinerarysellkey1.Provider.ToUpper() == "LCCSG" || itinerarysellkey1.Provider.ToUpper() == "LCCIN")
                                {

                                    // In a oneway journey each LCC key's sell request is sent
                                    // straight away, with the carrier code taken from Substring(3,
                                    // 2).
                                    var sellres = client.GetSellRequest(localItineraryPriceRequest, itinerarysellkey1.Provider.ToUpper().Substring(3, 2));
                                }
                            }
                        }
                        else if (res.JourneyType.ToLower() == "onward" || res.JourneyType.ToLower() == "return")
                        {
                            // The placeholders are reset on each LCC pass. The last pass regroups
                            // every LCC key, and that grouping is what gets sent at the end.
                            SGrequest = new LocalItineraryPriceRequest();
                            INrequest = new LocalItineraryPriceRequest();

                            foreach (ItineraryPriceSellKey itinerarysellkey1 in res.SellKeys)
                            {
                                SessionId = itinerarysellkey1.sessionId;
                                localItineraryPriceRequest = quoteDAO.InsertItineraryPriceRequestJ(enq.EnquiryNo, SessionId, itinerarysellkey1.ORGNLFlightKey, itinerarysellkey1.ORGNLFareKey);
                                localItineraryPriceRequest.UID = itinerarysellkey1.UID;

                                if (itinerarysellkey1.Provider.ToUpper() == "LCCSG" || itinerarysellkey1.Provider.ToUpper() == "LCCIN")
                                {
                                    // The names are crossed: SGrequest collects LCCIN keys and is
                                    // sent with "IN", and INrequest collects LCCSG keys and is
                                    // sent with "SG".
                                    if (itinerarysellkey1.Provider.ToUpper() == "LCCIN")
                                    {
                                        if (string.IsNullOrEmpty(SGrequest.SessionId))
                                            SGrequest = localItineraryPriceRequest;
                                        else
                                            SGrequest.SellKeys.AddRange(localItineraryPriceRequest.SellKeys);

                                    }
                                    else if (itinerarysellkey1.Provider.ToUpper() == "LCCSG")
                                    {
                                        if (string.IsNullOrEmpty(INrequest.SessionId))
                                            INrequest = localItineraryPriceRequest;
                                        else
                                            INrequest.SellKeys.AddRange(localItineraryPriceRequest.SellKeys);
                                    }
                                }
                            }
                        }
                    }
                    else if (itinerarysellkey.Provider.ToUpper() == "TP")
                    {
                        // For each TP key, the Galileo SSR availability is read from TravelPortDAO
                        // and passed to AirController with the enquiry number.
                        GalileoSSR objssr = TPDAO.GetSSRAvailability(enq.EnquiryNo);
                        AirCont.SSRAvailability(objssr, enq.EnquiryNo);
                    }
                    else if (itinerarysellkey.Provider.ToUpper() == "IX" || itinerarysellkey.Provider.ToUpper() == "QP")
                    {
                        // provider keeps the last IX or QP key seen. It later selects the
                        // de-duplicated table shape for baggage and meals.
                        provider = itinerarysellkey.Provider.ToUpper();
                    }

                    // gstcalled limits the combined sell requests and the GST call to one, on the
                    // last pass of the outer loop, so LCC keys after a TP key are sold too.
                    if (gstcalled == 0 && itinerarysellkey == res.SellKeys.Last())
                    {
                        // Only the onward and return path fills these grouped requests. The oneway
                        // path sends its sell requests in the branch above.
                        if (SGrequest.SellKeys != null)
                            client.GetSellRequest(SGrequest, "IN");
                        if (INrequest.SellKeys != null)
                            client.GetSellRequest(INrequest, "SG");
                        GetItineraryDetailsAPIGST(enq);
                        gstcalled++;
                    }
                }

                List<SSRTypes> ssrtypeslist = new List<SSRTypes> ();
                // SSRTypes returns rows of type and sector. Distinct gives one SSRData per type,
                // whose Sectors lists every row of that type. For example, Baggage rows for two
                // sectors give one Baggage entry with both sectors.
                ssrtypeslist = SSRTypes(enq.EnquiryNo);
                string provi = provider;
                List<string> ssrgroup = ssrtypeslist.Select(x=>x.Type).Distinct().ToList();
                foreach(string s in ssrgroup)
                {
                    data = new SSRData();

                    data.SSR = s;
                    data.Sectors = new List<string>();
                    data.Sectors = ssrtypeslist.Where(x => x.Type == data.SSR).Select(x => x.Sector).ToList();
                    
                    if (s == "Baggage")
                    {
                        brDA = new List<ExtraBaggage>();
                        DataSet dsBaggage = quoteDAO.GetFlightSSRBaggage(enq.EnquiryNo);

                        if (dsBaggage.Tables.Count > 0)
                        {
                            if (dsBaggage.Tables[0].Rows.Count > 0)
                            {
                                if (provi == "IX" || provi == "QP")
                                {
                                    brDA = new List<ExtraBaggage>();
                                    DataView view = new DataView(dsBaggage.Tables[0]);
                                    // ToTable(true, ...) keeps only distinct rows over the named
                                    // columns, which collapses repeated offerings for IX and QP.
                                    // Other providers get the first table with all its columns.
                                    DataTable baggage = view.ToTable(true, "FlightNo", "Airlinecode", "Currency", "ssrCode", "Weight", "Value", "Sector", "AvailableCount");
                                    brDA = Utilities.ConvertDataTable<ExtraBaggage>(baggage);
                                }
                                else
                                {
                                    brDA = Utilities.ConvertDataTable<ExtraBaggage>(dsBaggage.Tables[0]);
                                }
                            }
                        }
                        // If there is no table or no rows, brDA stays empty and the entry carries
                        // an empty list.
                        data.list = brDA; 
                    }
                    else if (s == "Meals")
                    {
                        DataSet ssr = quoteDAO.GetMeals(enq.EnquiryNo);
                        if (ssr.Tables.Count > 0)
                        {
                            DataTable dt = ssr.Tables[0];
                            if (provi == "IX" || provi == "QP")
                            {
                                DataView view = new DataView(ssr.Tables[0]);
                                // Meals for IX and QP are de-duplicated the same way as baggage.
                                // An empty result leaves mealss as the empty list set during the
                                // sell-key loop.
                                DataTable table = view.ToTable(true, "FlightNo", "Airlinecode", "Code", "Description", "Price", "sector", "AvailableCount");

                                if (table.Rows.Count > 0)
                                {
                                    mealss = Utilities.ConvertDataTable<Mealclass>(table);
                                }
                            }
                            else
                            {
                                mealss = Utilities.ConvertDataTable<Mealclass>(dt);
                            }
                        }
                        data.list = mealss;
                    }
                    else if (s == "Seats")
                    {
                        // The Seats entry is rebuilt with only its type and sectors. No seat list
                        // is attached here.
                        data = new SSRData();

                        data.SSR = s;
                        data.Sectors = new List<string>();
                        data.Sectors = ssrtypeslist.Where(x => x.Type == data.SSR).Select(x => x.Sector).ToList();
                    }
                    else
                    {
                        List<SSRDetail> SSRList = new List<SSRDetail>();
                        // Every other type reads the same table and keeps only the rows whose
                        // ssrgroup column equals the type name. Convert.ToString maps DBNull
                        // values to empty strings.
                        DataSet dsOther = quoteDAO.GetFlightOtherSSR(enq.EnquiryNo);

                        if (dsOther.Tables.Count > 0)
                        {
                            foreach (DataRow dr in dsOther.Tables[0].Rows)
                            {
                                if (dr["ssrgroup"].ToString() == s)
                                {
                                    SSRDetail ssr = new SSRDetail();
                                    ssr.AirlineCode = Convert.ToString(dr["Airlinecode"]);
                                    ssr.Currency = Convert.ToString(dr["Currency"]);
                                    ssr.SSRCode = Convert.ToString(dr["SSRCode"]);
                                    ssr.Description = Convert.ToString(dr["Description"]);
                                    ssr.Amount = Convert.ToString(dr["Amount"]);
                                    ssr.AvailableCount = Convert.ToString(dr["AvailableCount"]);
                                    ssr.Sector = Convert.ToString(dr["Sector"]);
                                    ssr.FlightNo = Convert.ToString(dr["FlightNo"]);
                                    SSRList.Add(ssr);
                                }
                            }
                        }
                        data.list = SSRList;
                    }
                    if (data != null) {
                        SSRdata.Add(data);
                    }
                }

                // The error log gathers entries for the price, GST detail and detail steps of this
                // enquiry.
                SSRCompleteData.Error = quoteDAO.GetErrorLog("GetItineraryPrice,GetItineraryDetailsAPI,GetItineraryDetails", enq.EnquiryNo);
                SSRCompleteData.data = SSRdata;
            }
            catch (Exception ex)
            {
                // Only logging happens here. Error and data are assigned at the end of the try
                // block, so after a failure the caller receives an object with neither set.
                quoteDAO.InsertErrorLogs(124, "TravelAPIController.cs", "GetItineraryDetails", ex.Message.ToString(), enq.EnquiryNo, "GetItineraryDetails");
            }
            return SSRCompleteData;
        }
    }
}
