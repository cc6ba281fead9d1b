/*
 * Builds, for one enquiry, a list of per-sector ancillary offers: seat maps, meals, extra baggage,
 * SSR types and grouped other SSRs. GetItineraryDetails first sends LCC sell requests once per
 * call and asks TP for SSR availability. It then calls GetItineraryDetailsAPIGST once to refresh
 * supplier seat and SSR data, and reads the stored results back through quoteDAO for every
 * itinerary row of every sell key. GetItineraryDetailsClosed runs the same read path without the
 * sell requests or the refresh. Each row's lists are narrowed to its sector by string comparison.
 * An exception stops the loops and is logged with the enquiry number, and the list built so far is
 * returned.
 */
namespace Insurance.Controller
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Web.Http;
    using InsuranceCommon;
    using InsuranceDAL;
    using InsuranceDataContract;
    using Insurance.Reference.Spicejet;

    public partial class TravelAPIController : ApiController
    {
        /// <summary>get itinerary priceg ST for current API (26-june)
        /// </summary>
        /// <param name="enq">new quote object</param>
        [HttpPost]
        public List<ItineraryDetails> GetItineraryDetailsClosed(LocalItineraryPriceRequest enq)
        {
            // The result list is created outside the try, so after a caught exception the caller
            // gets the sectors added before the failure, or an empty list.
            List<ItineraryDetails> lstItineraryDetails = new List<ItineraryDetails>();

            try
            {
                AkasaController akasacontroller = new AkasaController();
                AirindiaExpressController backupController = new AirindiaExpressController();
                AkasaDAO backdao = new AkasaDAO();
                // pGetItinerarySessions supplies the sell keys walked below; every sell key is
                // expanded into its itinerary rows through its original flight and fare keys.
                LocalItineraryPriceRequest localItineraryPrice = quoteDAO.pGetItinerarySessions(enq);
                string lstrdetails = Utilities.ToJSON(enq);
                // The incoming request is serialized and stored under the enquiry number before
                // any lookup, so it is saved even when a later step throws.
                Utilities.SaveStringRequestResponse("SpiceJet", "GetItineraryDetails", lstrdetails, enq.EnquiryNo);

                InsurerServicesClient spicejet = new InsurerServicesClient();
                List<LocalItineraryDetail> itineraryPrice = new List<LocalItineraryDetail>();
                ItineraryDetails itineraryDetail = new ItineraryDetails();
                TravelPortDAO Gds = new TravelPortDAO();
                AirController Air = new AirController();
                List<ExtraBaggage> liAdditionalBaggage = new List<ExtraBaggage>();
                List<SeatMapResponse> liseatmaps = new List<SeatMapResponse>();
                List<Mealclass> lstMealclasses = new List<Mealclass>();

                OtherDetails otherdetails = new OtherDetails();
                string sessionId = string.Empty;
                string provider = "";
                int jdatecheckiex = 0, jdatecheckqp = 0, spiceseat = 0, ssrspicejet = 0;
                foreach (ItineraryPriceSellKey item in localItineraryPrice.SellKeys)
                {
                    // Meals and seat maps are reset for each sell key, but liAdditionalBaggage is
                    // not. When a row's baggage query returns no rows, the baggage list from an
                    // earlier row, even one from an earlier sell key, is kept and then filtered by
                    // this row's sector.
                    itineraryDetail = new ItineraryDetails();
                    sessionId = item.sessionId;
                    lstMealclasses = new List<Mealclass>();
                    liseatmaps = new List<SeatMapResponse>();
                    itineraryPrice = quoteDAO.GetItineraryDetails(enq.EnquiryNo, sessionId, item.ORGNLFlightKey, item.ORGNLFareKey);
                    // In this method an LCCSG or LCCIN sell key sends nothing to the supplier.
                    // Only a TP sell key triggers an SSR availability call through Gds and Air
                    // before its rows are read.
                    if (item.Provider.ToUpper() == "LCCSG" || item.Provider.ToUpper() == "LCCIN")
                    {
                        itineraryDetail = new ItineraryDetails();
                    }
                    else if (item.Provider.ToUpper() == "TP")
                    {
                        GalileoSSR galileo = Gds.GetSSRAvailability(enq.EnquiryNo);
                        Air.SSRAvailability(galileo, enq.EnquiryNo);
                    }

                    foreach (LocalItineraryDetail liItem in itineraryPrice)
                    {
                        itineraryDetail = new ItineraryDetails();
                        itineraryDetail.Sector = liItem.SectorName;

                        // A provider longer than two characters loses its first three, so "LCCSG"
                        // becomes "SG" and "LCCIN" becomes "IN", while a two-letter code such as
                        // "IX" stays as it is.
                        if (liItem.Provider.Length > 2) provider = liItem.Provider.Substring(3); else provider = liItem.Provider;

                        SeatMapResponse index = new SeatMapResponse();
                        // The seat structure is looked up with liItem.Sector but later kept only
                        // where its Sector equals liItem.SectorName, so the two values have to
                        // agree for seats to appear.
                        index = GetSeatStructureFare(enq.EnquiryNo, provider, liItem.Sector);
                        liseatmaps.Add(index);


                        string provider1 = "";
                        if (liItem.Provider.Length > 2) provider1 = liItem.Provider.Substring(3); else provider1 = liItem.Provider;
                        DataSet dsMealResponse = quoteDAO.GetMeals(enq.EnquiryNo, liItem.FlightIdentification, item.ORGNLFlightKey, item.ORGNLFareKey);
                        if (dsMealResponse.Tables.Count > 0)
                        {
                            DataTable dtMeal = dsMealResponse.Tables[0];
                            // For IX and QP the meal rows are reduced to distinct rows over the
                            // seven listed columns, so rows identical in those columns become one.
                            // If nothing remains, lstMealclasses keeps the meals of the previous
                            // row of the same sell key.
                            if (provider1 == "IX" || provider1 == "QP")
                            {
                                DataView view = new DataView(dsMealResponse.Tables[0]);
                                DataTable distinctValues = view.ToTable(true, "FlightNo", "Airlinecode", "Code", "Description", "Price", "sector", "AvailableCount");
                                if (distinctValues.Rows.Count > 0)
                                {
                                    lstMealclasses = Utilities.ConvertDataTable<Mealclass>(distinctValues);
                                }
                            }
                            else
                            {
                                lstMealclasses = Utilities.ConvertDataTable<Mealclass>(dtMeal);
                            }
                        }
                        // The baggage query receives the untrimmed provider, for example "LCCSG",
                        // while the IX and QP test below uses the trimmed code.
                        DataSet dsResponse = quoteDAO.GetFlightSSRBaggage(enq.EnquiryNo, liItem.Provider);
                        if (dsResponse.Tables.Count > 0)
                        {
                            if (dsResponse.Tables[0].Rows.Count > 0)
                            {
                                if (provider1 == "IX" || provider1 == "QP")
                                {
                                    liAdditionalBaggage = new List<ExtraBaggage>();
                                    DataView view = new DataView(dsResponse.Tables[0]);
                                    // For IX and QP, rows that are equal in all eight listed
                                    // columns collapse into one ExtraBaggage entry. Other
                                    // providers keep every row.
                                    DataTable distinctValues = view.ToTable(true, "FlightNo", "Airlinecode", "Currency", "ssrCode", "Weight", "Value", "Sector", "AvailableCount");
                                    liAdditionalBaggage = Utilities.ConvertDataTable<ExtraBaggage>(distinctValues);
                                }
                                else
                                {
                                    liAdditionalBaggage = Utilities.ConvertDataTable<ExtraBaggage>(dsResponse.Tables[0]);
                                }
                            }
                        }

                        List<SSRTypes> lstssrtypes = new List<SSRTypes>();
                        // SSR types are loaded for the whole enquiry and narrowed to this row's
                        // sector further down.
                        lstssrtypes = SSRTypes(enq.EnquiryNo);
                        itineraryDetail.Others = new List<OtherSSR>();
                        // One OtherSSR is created for each distinct ssrgroup in the enquiry. A
                        // group with no rows for this sector is still added, with an empty Details
                        // list.
                        DataSet OtherSSRDS = quoteDAO.GetFlightOtherSSR(enq.EnquiryNo);
                        if (OtherSSRDS.Tables.Count > 0)
                        {
                            DataView view = new DataView(OtherSSRDS.Tables[0]);
                            DataTable distinctValues = view.ToTable(true, "ssrgroup");
                            foreach (DataRow dast in distinctValues.Rows)
                            {
                                OtherSSR objssr = new OtherSSR();
                                string ssrgroup = Convert.ToString(dast["ssrgroup"]);
                                objssr.SSR = ssrgroup;
                                objssr.Details = new List<SSRDetail>();
                                foreach (DataRow dt in OtherSSRDS.Tables[0].Rows)
                                {
                                    // Here a detail row has to match both the group and this row's
                                    // SectorName. GetItineraryDetails matches JourneySector
                                    // instead.
                                    if (Convert.ToString(dt["ssrgroup"]) == ssrgroup && Convert.ToString(dt["Sector"]) == liItem.SectorName)
                                    {
                                        SSRDetail objsd = new SSRDetail();
                                        objsd.AirlineCode = Convert.ToString(dt["Airlinecode"]);
                                        objsd.Currency = Convert.ToString(dt["Currency"]);
                                        objsd.SSRCode = Convert.ToString(dt["SSRCode"]);
                                        objsd.Description = Convert.ToString(dt["Description"]);
                                        objsd.Amount = Convert.ToString(dt["Amount"]);
                                        objsd.AvailableCount = Convert.ToString(dt["AvailableCount"]);
                                        objsd.Sector = Convert.ToString(dt["Sector"]);
                                        objsd.FlightNo = Convert.ToString(dt["FlightNo"]);
                                        objssr.Details.Add(objsd);
                                    }
                                }
                                itineraryDetail.Others.Add(objssr);
                            }
                        }
                        // Every list is filtered by exact string equality on Sector. Entries whose
                        // sector text differs only in case or spacing are dropped.
                        List<SSRTypes> ssr = lstssrtypes.Where(jk => jk.Sector == Convert.ToString(liItem.SectorName)).ToList();
                        itineraryDetail.ssr = ssr;
                        List<SeatMapResponse> seatmaps = liseatmaps.Where(jk => jk.Sector == Convert.ToString(liItem.SectorName)).ToList();
                        itineraryDetail.seats = seatmaps;
                        List<Mealclass> meals = lstMealclasses.Where(jk => jk.Sector == Convert.ToString(liItem.SectorName)).ToList();
                        itineraryDetail.meals = meals;
                        List<ExtraBaggage> baggages = liAdditionalBaggage.Where(jk => jk.Sector == Convert.ToString(liItem.SectorName)).ToList();
                        itineraryDetail.Baggage = baggages;
                        if (itineraryDetail != null)
                        {
                            // The same error-log lookup for the three operation names is attached
                            // to every sector of the enquiry, not only to the sector that failed.
                            itineraryDetail.Error = quoteDAO.GetErrorLog("GetItineraryPrice,GetItineraryDetailsAPI,GetItineraryDetails", enq.EnquiryNo);
                            lstItineraryDetails.Add(itineraryDetail);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged, with code 124 and the enquiry number. The exception
                // is not rethrown, so the caller sees no failure beyond a shorter list.
                quoteDAO.InsertErrorLogs(124, "TravelAPIController.cs", "GetItineraryDetails", ex.Message.ToString(), enq.EnquiryNo, "GetItineraryDetails");
            }

            return lstItineraryDetails;            
        }

        /// <summary>
        /// Clears the stored seat responses and IX/QP SSR availability for the enquiry, then asks each
        /// supplier at most once per call for seat maps and SSR availability. IX goes through
        /// backupController, QP through akasacontroller, and SG and IN through SeatAvailabilityGST
        /// and SSRAvailability. TP sell keys get seat maps through Gds and Air. A supplier failure
        /// is not caught here and reaches the caller.
        /// </summary>
        public void GetItineraryDetailsAPIGST(LocalItineraryPriceRequest enq)
        {
            TravelPortDAO Gds = new TravelPortDAO();
            AkasaController akasacontroller = new AkasaController();
            AirindiaExpressController backupController = new AirindiaExpressController();
            AkasaDAO backdao = new AkasaDAO();
            LocalItineraryPriceRequest localItineraryPrice = quoteDAO.pGetItinerarySessions(enq);
            string lstrdetails = Utilities.ToJSON(enq);
            Utilities.SaveStringRequestResponse("SpiceJet", "GetItineraryDetails", lstrdetails, enq.EnquiryNo);

            InsurerServicesClient spicejet = new InsurerServicesClient();
            List<LocalItineraryDetail> itineraryPrice = new List<LocalItineraryDetail>();
            ItineraryDetails itineraryDetail = new ItineraryDetails();
            List<ItineraryDetails> lstItineraryDetails = new List<ItineraryDetails>();
            List<ExtraBaggage> liAdditionalBaggage = new List<ExtraBaggage>();
            List<SeatMapResponse> liseatmaps = new List<SeatMapResponse>();
            List<Mealclass> lstMealclasses = new List<Mealclass>();
            // Stored seat responses are cleared before the loop, so later reads of seat data for
            // this enquiry rest on what the calls below store.
            quoteDAO.DeleteSeatResponse(enq.EnquiryNo);
            OtherDetails otherdetails = new OtherDetails();
            string sessionId = string.Empty;
            string provider = "";
            // These counters cap each supplier at one seat-map and one SSR request per call,
            // however many sell keys or rows it has.
            int ssrcheckiex = 0, jdatecheckiex = 0, ssrcheckqp = 0, jdatecheckqp = 0, jdatechecksg = 0, jdatecheckin = 0;
            // Stored SSR availability is cleared before any IX or QP SSR request in the loop is
            // made.
            backdao.DeleteSSRAvailability(enq.EnquiryNo);
            foreach (ItineraryPriceSellKey item in localItineraryPrice.SellKeys)
            {
                itineraryDetail = new ItineraryDetails();
                sessionId = item.sessionId;
                lstMealclasses = new List<Mealclass>();
                liseatmaps = new List<SeatMapResponse>();
                itineraryPrice = quoteDAO.GetItineraryDetails(enq.EnquiryNo, sessionId, item.ORGNLFlightKey, item.ORGNLFareKey);
                if (item.Provider.ToUpper() == "LCCSG" || item.Provider.ToUpper() == "LCCIN")
                {
                    itineraryDetail = new ItineraryDetails();
                }
                else if (item.Provider.ToUpper() == "TP")
                {
                    // The TP seat map is not guarded by a counter, so it is requested once for
                    // every TP sell key.
                    GalileoSeat galileo;
                    galileo = Gds.GetSeatAvailableRequests(enq.EnquiryNo);
                    AirController Air = new AirController();
                    Air.SeatMap(galileo, enq.EnquiryNo);
                }
                foreach (LocalItineraryDetail liItem in itineraryPrice)
                {
                    itineraryDetail = new ItineraryDetails();
                    itineraryDetail.Sector = liItem.SectorName;
                    if (liItem.Provider.Length > 2) provider = liItem.Provider.Substring(3); else provider = liItem.Provider;
                    SeatMapResponse index = new SeatMapResponse();
                    SeatAvailability saitem = new SeatAvailability();
                    // IX and QP are compared against the full provider string here, while SG and
                    // IN are matched further down on the trimmed code.
                    if (liItem.Provider == "IX")
                    {
                        // jdatecheckiex rises only when a seat map is actually fetched. If
                        // CheckAlreadySeatMap returns true for the first IX row, the check is
                        // repeated for every later IX row.
                        if (jdatecheckiex == 0)
                        {
                            bool lReaccheckiex = backdao.CheckAlreadySeatMap(enq.EnquiryNo);
                            if (lReaccheckiex == false)
                            {
                                index = backupController.GetSeatMaps(enq.EnquiryNo, liItem.UID, liItem.SessionId, liItem.Provider);
                                jdatecheckiex++;
                            }
                        }
                        if (ssrcheckiex == 0)
                        {
                            // The SSR request is built from the itinerary row and gets the enquiry
                            // number set before it is sent. QP uses the same builder and request
                            // type with akasacontroller.
                            AirIndiaEx.SSRAvailability apiSSRAvailability = backdao.GetAkasaFlightDetailsforSRS(liItem, enq.EnquiryNo);
                            apiSSRAvailability.EnquiryNo = enq.EnquiryNo;
                            backupController.GetAvailableSRS(apiSSRAvailability, liItem.UID, liItem.SessionId, liItem.Provider);
                            ssrcheckiex++;
                        }
                    }
                    else if (liItem.Provider == "QP")
                    {
                        if (jdatecheckqp == 0)
                        {
                            // QP runs the same CheckAlreadySeatMap call on the enquiry as IX, so a
                            // true result skips the QP seat fetch in the same way.
                            bool lReaccheckqp = backdao.CheckAlreadySeatMap(enq.EnquiryNo);
                            if (lReaccheckqp == false)
                            {
                                index = akasacontroller.GetSeatMaps(enq.EnquiryNo, liItem.UID, liItem.SessionId, liItem.Provider);
                                jdatecheckqp++;
                            }
                        }
                        if (ssrcheckqp == 0)
                        {
                            AirIndiaEx.SSRAvailability apiSSRAvailability = backdao.GetAkasaFlightDetailsforSRS(liItem, enq.EnquiryNo);
                            apiSSRAvailability.EnquiryNo = enq.EnquiryNo;
                            akasacontroller.GetAvailableSRS(apiSSRAvailability, liItem.UID, liItem.SessionId, liItem.Provider);
                            ssrcheckqp++;
                        }
                    }
                    // The trimmed code is used here, so an "LCCSG" row reaches the SG branch and
                    // an "LCCIN" row reaches the IN branch.
                    if (provider == "IN" || provider == "SG")
                    {
                        saitem.EnquiryNo = enq.EnquiryNo;
                        saitem.FlightNo = liItem.FlightIdentification;
                        saitem.ServiceCode = provider;
                        saitem.SessionId = liItem.SessionId;
                        // The row's Sector, not its SectorName, goes into the seat request.
                        saitem.Sector = liItem.Sector;
                        if (saitem.ServiceCode == "SG")
                        {
                            if (jdatechecksg == 0)
                            {
                                // For SG, the first qualifying row triggers both seat availability
                                // and SSR availability, and later SG rows in the same call are
                                // skipped. IN follows the same once-per-call rule below with its
                                // own counter.
                                index = SeatAvailabilityGST(saitem, liItem.UID);
                                InsuranceDataContract.SSRAvailabilityForBookingResponse lspiceresponseSSR = SSRAvailability(saitem, liItem.UID, liItem.SessionId);
                                jdatechecksg++;
                            }
                        }
                        if (saitem.ServiceCode == "IN")
                        {
                            if (jdatecheckin == 0)
                            {
                                index = SeatAvailabilityGST(saitem, liItem.UID);
                                InsuranceDataContract.SSRAvailabilityForBookingResponse lspiceresponseSSR = SSRAvailability(saitem, liItem.UID, liItem.SessionId);
                                jdatecheckin++;
                            }
                        }
                    }
                }
            }
        }

        [HttpPost]
        public List<ItineraryDetails> GetItineraryDetails(LocalItineraryPriceRequest enq)
        {
            // As in GetItineraryDetailsClosed, the list survives a caught exception and is
            // returned with whatever was added.
            List<ItineraryDetails> lstItineraryDetails = new List<ItineraryDetails>();

            try
            {
                AkasaController akasacontroller = new AkasaController();
                AirindiaExpressController backupController = new AirindiaExpressController();
                AkasaDAO backdao = new AkasaDAO();
                LocalItineraryPriceRequest localItineraryPrice = quoteDAO.pGetItinerarySessions(enq);
                string lstrdetails = Utilities.ToJSON(enq);
                Utilities.SaveStringRequestResponse("SpiceJet", "GetItineraryDetails", lstrdetails, enq.EnquiryNo);

                InsurerServicesClient spicejet = new InsurerServicesClient();
                List<LocalItineraryDetail> itineraryPrice = new List<LocalItineraryDetail>();
                ItineraryDetails itineraryDetail = new ItineraryDetails();
                TravelPortDAO Gds = new TravelPortDAO();
                AirController Air = new AirController();
                List<ExtraBaggage> liAdditionalBaggage = new List<ExtraBaggage>();
                List<SeatMapResponse> liseatmaps = new List<SeatMapResponse>();
                List<Mealclass> lstMealclasses = new List<Mealclass>();

                OtherDetails otherdetails = new OtherDetails();
                string sessionId = string.Empty;
                string provider = "";
                // lccsell lets only the first LCC sell key send sell requests. ssrspicejet lets
                // the supplier refresh run only once.
                int jdatecheckiex = 0, jdatecheckqp = 0, jdatechecksg = 0, jdatecheckin = 0, ssrspicejet = 0, lccsell = 0;
                foreach (ItineraryPriceSellKey item in localItineraryPrice.SellKeys)
                {
                    itineraryDetail = new ItineraryDetails();
                    LocalItineraryPriceRequest newItineraryPrice = new LocalItineraryPriceRequest();
                    List<LocalItineraryDetail> LocalItineraryPricels = new List<LocalItineraryDetail>();

                    sessionId = item.sessionId;
                    lstMealclasses = new List<Mealclass>();
                    liseatmaps = new List<SeatMapResponse>();
                    itineraryPrice = quoteDAO.GetItineraryDetails(enq.EnquiryNo, sessionId, item.ORGNLFlightKey, item.ORGNLFareKey);
                    
                    // When lccsell is already nonzero, a later LCC sell key skips this block, and
                    // it also fails the TP test, so it goes straight to reading its rows.
                    if ((item.Provider.ToUpper() == "LCCSG" || item.Provider.ToUpper() == "LCCIN") && lccsell == 0)
                    {
                        itineraryDetail = new ItineraryDetails();

                        int j = 0;
                        int k = 0;
                        lccsell++;
                        // JourneyType is compared in lower case. A value other than oneway, onward
                        // or return sends no sell request, but lccsell has already been raised, so
                        // no later LCC key tries again.
                        if (localItineraryPrice.JourneyType.ToLower() == "oneway")
                        {
                            // This loop walks every sell key, not only item, and it sits inside
                            // the outer sell-key loop. It runs only for the first LCC sell key,
                            // so each sell request is sent once per call.
                            foreach (ItineraryPriceSellKey lspice in localItineraryPrice.SellKeys)
                            {
                                sessionId = lspice.sessionId;
                                // A price request is stored for every sell key, TP ones included,
                                // but only LCC keys are sent. Substring(3, 2) turns "LCCSG" into
                                // "SG" and "LCCIN" into "IN".
                                newItineraryPrice = quoteDAO.InsertItineraryPriceRequestJ(enq.EnquiryNo, sessionId, lspice.ORGNLFlightKey, lspice.ORGNLFareKey);
                                // In the oneway path each LCC sell key is sent on its own,
                                // carrying its own UID.
                                newItineraryPrice.UID = lspice.UID;
                                if (lspice.Provider.ToUpper() == "LCCSG" || lspice.Provider.ToUpper() == "LCCIN")
                                {
                                    spicejet.GetSellRequest(newItineraryPrice, lspice.Provider.ToUpper().Substring(3, 2));
                                }
                            }
                        }
                        else if (localItineraryPrice.JourneyType.ToLower() == "onward" || localItineraryPrice.JourneyType.ToLower() == "return")
                        {
                            LocalItineraryPriceRequest newItineraryPrice1 = new LocalItineraryPriceRequest();
                            LocalItineraryPriceRequest newItineraryPrice2 = new LocalItineraryPriceRequest();
                            foreach (ItineraryPriceSellKey lspice in localItineraryPrice.SellKeys)
                            {
                                sessionId = lspice.sessionId;
                                newItineraryPrice = quoteDAO.InsertItineraryPriceRequestJ(enq.EnquiryNo, sessionId, lspice.ORGNLFlightKey, lspice.ORGNLFareKey);
                                // In the onward and return path every stored request takes the UID
                                // of the outer sell key, not that of the key being stored.
                                newItineraryPrice.UID = item.UID;
                                if (lspice.Provider.ToUpper() == "LCCSG" || lspice.Provider.ToUpper() == "LCCIN")
                                {
                                    if (lspice.Provider.ToUpper() == "LCCIN")
                                    {
                                        // LCCIN requests are merged into one. The first request
                                        // with a non-empty SessionId is kept by reference, and
                                        // later ones add their sell keys to it. For example, LCCIN
                                        // keys A and B give one request with A's session and the
                                        // sell keys of A followed by B.
                                        if (string.IsNullOrEmpty(newItineraryPrice1.SessionId)) newItineraryPrice1 = newItineraryPrice;
                                        else
                                        {
                                            newItineraryPrice1.SellKeys.AddRange(newItineraryPrice.SellKeys);
                                        }
                                    }
                                    else if (lspice.Provider.ToUpper() == "LCCSG")
                                    {
                                        // LCCSG requests are merged into newItineraryPrice2 in the
                                        // same way, independently of the IN group.
                                        if (string.IsNullOrEmpty(newItineraryPrice2.SessionId)) newItineraryPrice2 = newItineraryPrice;
                                        else
                                        {
                                            newItineraryPrice2.SellKeys.AddRange(newItineraryPrice.SellKeys);
                                        }
                                    }
                                }
                            }
                            // The IN group is sent before the SG group, each with its two-letter
                            // code, and each only when its SellKeys is not null.
                            if ((newItineraryPrice1.SellKeys) != null) spicejet.GetSellRequest(newItineraryPrice1, "IN");
                            if ((newItineraryPrice2.SellKeys) != null) spicejet.GetSellRequest(newItineraryPrice2, "SG");
                        }
                    }
                    else if (item.Provider.ToUpper() == "TP")
                    {
                        // TP SSR availability is requested for every TP sell key, not only once
                        // per call.
                        GalileoSSR galileo = Gds.GetSSRAvailability(enq.EnquiryNo);
                        Air.SSRAvailability(galileo, enq.EnquiryNo);
                    }
                    // The refresh runs during the first sell key, after any sell request that key
                    // triggered and before rows are read. Example: with sell keys [TP, LCCSG], TP
                    // SSR availability and the refresh run first, and the LCC sell request only
                    // happens on the second pass. An exception thrown inside the refresh ends up
                    // in this method's catch.
                    if(ssrspicejet == 0)
                    {
                        GetItineraryDetailsAPIGST(enq);
                        ssrspicejet++;
                    }

                    foreach (LocalItineraryDetail liItem in itineraryPrice)
                    {
                        itineraryDetail = new ItineraryDetails();
                        itineraryDetail.Sector = liItem.SectorName;

                        if (liItem.Provider.Length > 2) provider = liItem.Provider.Substring(3); else provider = liItem.Provider;
                        SeatMapResponse index = new SeatMapResponse();
                        // The seat structure comes from what GetItineraryDetailsAPIGST and the TP
                        // branch stored, looked up by the trimmed provider and liItem.Sector.
                        index = GetSeatStructureFare(enq.EnquiryNo, provider, liItem.Sector);
                        liseatmaps.Add(index);


                        string provider1 = "";
                        if (liItem.Provider.Length > 2) provider1 = liItem.Provider.Substring(3); else provider1 = liItem.Provider;
                        DataSet dsMealResponse = quoteDAO.GetMeals(enq.EnquiryNo, liItem.FlightIdentification, item.ORGNLFlightKey, item.ORGNLFareKey);
                        if (dsMealResponse.Tables.Count > 0)
                        {
                            DataTable dtMeal = dsMealResponse.Tables[0];
                            if (provider1 == "IX" || provider1 == "QP")
                            {
                                DataView view = new DataView(dsMealResponse.Tables[0]);
                                DataTable distinctValues = view.ToTable(true, "FlightNo", "Airlinecode", "Code", "Description", "Price", "sector", "AvailableCount");
                                if (distinctValues.Rows.Count > 0)
                                {
                                    lstMealclasses = Utilities.ConvertDataTable<Mealclass>(distinctValues);
                                }
                            }
                            else
                            {
                                lstMealclasses = Utilities.ConvertDataTable<Mealclass>(dtMeal);
                            }
                        }

                        // As in the closed variant, baggage is not reset per sell key, so an empty
                        // result leaves the earlier list in place for this row's filter.
                        DataSet dsResponse = quoteDAO.GetFlightSSRBaggage(enq.EnquiryNo, liItem.Provider);
                        if (dsResponse.Tables.Count > 0) 
                        {
                            if (dsResponse.Tables[0].Rows.Count > 0)
                            {
                                if (provider1 == "IX" || provider1 == "QP")
                                {
                                    liAdditionalBaggage = new List<ExtraBaggage>();
                                    DataView view = new DataView(dsResponse.Tables[0]);
                                    DataTable distinctValues = view.ToTable(true, "FlightNo", "Airlinecode", "Currency", "ssrCode", "Weight", "Value", "Sector", "AvailableCount");
                                    liAdditionalBaggage = Utilities.ConvertDataTable<ExtraBaggage>(distinctValues);
                                }
                                else 
                                {
                                    liAdditionalBaggage = Utilities.ConvertDataTable<ExtraBaggage>(dsResponse.Tables[0]);
                                }
                            }
                        }

                        List<SSRTypes> lstssrtypes = new List<SSRTypes>();
                        // SSR types are reloaded for the whole enquiry on every row and then
                        // narrowed by SectorName.
                        lstssrtypes = SSRTypes(enq.EnquiryNo);
                        itineraryDetail.Others = new List<OtherSSR>();
                        DataSet OtherSSRDS = quoteDAO.GetFlightOtherSSR(enq.EnquiryNo);
                        if (OtherSSRDS.Tables.Count > 0) 
                        {
                            DataView view = new DataView(OtherSSRDS.Tables[0]);
                            DataTable distinctValues = view.ToTable(true, "ssrgroup");
                            foreach (DataRow dast in distinctValues.Rows) 
                            {
                                OtherSSR objssr = new OtherSSR();
                                string ssrgroup = Convert.ToString(dast["ssrgroup"]);
                                objssr.SSR = ssrgroup;
                                objssr.Details = new List<SSRDetail>();
                                foreach (DataRow dt in OtherSSRDS.Tables[0].Rows) 
                                {
                                    // Other-SSR details match on JourneySector here, while seats,
                                    // meals and SSR types below match on SectorName.
                                    if (Convert.ToString(dt["ssrgroup"]) == ssrgroup && Convert.ToString(dt["Sector"]) == liItem.JourneySector)
                                    {
                                        SSRDetail objsd = new SSRDetail();
                                        objsd.AirlineCode = Convert.ToString(dt["Airlinecode"]);
                                        objsd.Currency = Convert.ToString(dt["Currency"]);
                                        objsd.SSRCode = Convert.ToString(dt["SSRCode"]);
                                        objsd.Description = Convert.ToString(dt["Description"]);
                                        objsd.Amount = Convert.ToString(dt["Amount"]);
                                        objsd.AvailableCount = Convert.ToString(dt["AvailableCount"]);
                                        objsd.Sector = Convert.ToString(dt["Sector"]);
                                        objsd.FlightNo = Convert.ToString(dt["FlightNo"]);
                                        objssr.Details.Add(objsd);
                                    }
                                }
                                itineraryDetail.Others.Add(objssr);
                            }
                        }
                        List<SSRTypes> ssr = lstssrtypes.Where(jk => jk.Sector == Convert.ToString(liItem.SectorName)).ToList();
                        itineraryDetail.ssr = ssr;
                        List<SeatMapResponse> seatmaps = liseatmaps.Where(jk => jk.Sector == Convert.ToString(liItem.SectorName)).ToList();
                        itineraryDetail.seats = seatmaps;
                        List<Mealclass> meals = lstMealclasses.Where(jk => jk.Sector == Convert.ToString(liItem.SectorName)).ToList();
                        itineraryDetail.meals = meals;
                        // Baggage is filtered by JourneySector, unlike the other lists, so rows
                        // whose SectorName and JourneySector differ get baggage and seats chosen
                        // by different keys.
                        List<ExtraBaggage> baggages = liAdditionalBaggage.Where(jk => jk.Sector == Convert.ToString(liItem.JourneySector)).ToList();
                        itineraryDetail.Baggage = baggages;
                        if (itineraryDetail != null)
                        {
                            // Every sector of the enquiry gets the same error-log text for the
                            // three operation names.
                            itineraryDetail.Error = quoteDAO.GetErrorLog("GetItineraryPrice,GetItineraryDetailsAPI,GetItineraryDetails", enq.EnquiryNo);
                            lstItineraryDetails.Add(itineraryDetail);
                        }
                    }

                    
                }
                
            }
            catch (Exception ex) 
            {
                // The message is logged with code 124 under the name GetItineraryDetails, and the
                // list built so far is returned without rethrowing.
                quoteDAO.InsertErrorLogs(124, "TravelAPIController.cs", "GetItineraryDetails", ex.Message.ToString(), enq.EnquiryNo, "GetItineraryDetails");
            }

            return lstItineraryDetails;
        }
    }
}
