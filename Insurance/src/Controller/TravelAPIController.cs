/*
 * Exposes the flight-search endpoints. GetAvailableFlights and GetMultiCityAvailableFlights check
 * passenger counts and get a new enquiry number from quoteDAO. They then log and store the
 * request, dispatch it to the provider and airline integrations, and return that number. The
 * client passes the number back as Id to GetFlightsWithRT or GetFlightsWithRT1. These read back
 * the stored flights, fare descriptions, per-sector minimum fares, coupons and the retry-hit
 * counter. The text "No of Adults can not be zero" is both returned as an error and accepted back
 * as an Id or OldEnquiryNo, so the follow-up calls skip the lookup. GetFlightsWithRT also polls
 * the retry-hit counter and returns its payload compressed, encrypted and Base64-encoded.
 */
using InsuranceCommon;
using InsuranceDataContract;
using InsuranceDAL;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using System.Web.Http;
using System.Web.Http.Description;
using System.Xml;
using ZXing.Common;
using Newtonsoft.Json;

namespace Insurance.Controller
{
    public partial class TravelAPIController : ApiController
    {
        /// <summary>
        /// Returns the home-page lookup data as indented JSON. The search text goes straight to
        /// quoteDAO.GetHomepagedata. The DAO result must hold at least four tables; fewer throws
        /// and falls into the catch.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetHomePageData([FromBody]string Search)
        {
            try
            {
                // The empty DataSet created here is discarded, because the DAO result replaces it
                // on the next line.
                DataSet ds = new DataSet();
                ds = quoteDAO.GetHomepagedata(Search);
                // Json.NET writes each DataTable under its TableName, so these renames set the
                // four property names the client reads ("Sectors", "Classes", "FareType",
                // "Flights").
                ds.Tables[0].TableName = "Sectors";
                ds.Tables[1].TableName = "Classes";
                ds.Tables[2].TableName = "FareType";
                ds.Tables[3].TableName = "Flights";

                var response = this.Request.CreateResponse(HttpStatusCode.OK);
                // The JSON is written into a StringContent by hand, so the body is exactly this
                // indented text and does not go through Web API content negotiation.
                string jsonString = JsonConvert.SerializeObject(ds, Newtonsoft.Json.Formatting.Indented);
                response.Content = new StringContent(jsonString, Encoding.UTF8, "application/json");
                return response;
            }
            catch (Exception ex)
            {
               // Any failure, including a missing table, is only logged with the exception
               // message, and the method returns null instead of a response.
               quoteDAO.InsertErrorLogs(124, "TravelAPIController.cs", "Flight", ex.Message.ToString(), "Flight", "GetHomePageData");
                return null;
            }

        }

        /// <summary>
        /// Starts a one-way or return availability search and returns the new enquiry number, or a
        /// validation message, as a plain string. The search runs once for each user row from
        /// GetEnquiryUserStats: each row can start at most one provider call, chosen by Provider,
        /// and at most one airline call, chosen by AirlineCode and the requested carrier codes.
        /// </summary>
        [HttpPost]
        public string GetAvailableFlights(LocalAPIRequest enq)
        {
            // An empty or null UserId is replaced by a fixed default account before the request is
            // logged or stored.
            if (string.IsNullOrEmpty(enq.UserId))
                enq.UserId = "default.user@travel.example";

            // A client that fed the earlier zero-adult message back as OldEnquiryNo gets it
            // cleared here, so it is not stored as a previous enquiry in the retry-hit record.
            if (enq.OldEnquiryNo == "No of Adults can not be zero")
            {
                enq.OldEnquiryNo = "";
            }

            // This is a plain string comparison: only the exact text "0" is rejected here, and any
            // other value goes on to numeric conversion.
            if (enq.PaxAdultCount != "0")
            {

                // Example: PaxInfantCount "2" and PaxAdultCount "1" give 2 > 1, so the message is
                // returned and nothing is stored. Convert.ToInt32 treats null as 0 and throws on
                // non-numeric text.
                if (Convert.ToInt32(enq.PaxInfantCount) > Convert.ToInt32(enq.PaxAdultCount))
                    return "No of Infants can not be more than No of Adults.";
                else
                {
                    // The enquiry number has to be set before the request is serialized, so the
                    // saved JSON and every later DAO call carry the same number.
                    enq.EnquiryNo = Convert.ToString(quoteDAO.GetEnquiryNo());
                    string request = InsuranceCommon.Utilities.ToJSON(enq);
                    Utilities.SaveStringRequestResponse("SpiceJet", "GetAvailability", request, enq.EnquiryNo);

                    // check if it contains any of the ["SG","6E","QP"]
                    bool contains_SG = enq.CarrierCodes.Any(code => code == "SG");
                    bool contains_6E = enq.CarrierCodes.Any(code => code == "6E");
                    bool contains_QP = enq.CarrierCodes.Any(code => code == "QP");
                    bool contains_IX = enq.CarrierCodes.Any(code => code == "IX");
                    // "All" is matched case-insensitively and turns on all four carrier flags,
                    // whatever codes sit beside it. Only the exact, case-sensitive codes set the
                    // individual flags.
                    bool allCarriers = enq.CarrierCodes.Any(code => code.Equals("All", StringComparison.OrdinalIgnoreCase));
                    if (allCarriers)
                    {
                        contains_SG = true;
                        contains_6E = true;
                        contains_QP = true;
                        contains_IX = true;
                    }

                    // When no fare classes are given but product classes are, the product classes
                    // move into FareClasses and ProductClasses is emptied. This happens before
                    // InsertEnquiryRequest stores the enquiry.
                    if (enq.FareClasses.Count == 0 && enq.ProductClasses.Count > 0)
                    {
                        enq.FareClasses = enq.ProductClasses;
                        enq.ProductClasses = new List<string>();
                    }

                    // "Regular" is always part of the stored fare types, and it is added only
                    // once, even when the client already sent it.
                    if (!enq.FareTypes.Contains("Regular"))
                    {
                        enq.FareTypes.Add("Regular");
                    }

                    // The enquiry-level retry-hit row is written before any provider is called.
                    // The per-provider rows below are then added under the same enquiry number.
                    quoteDAO.InsertAirlineRetryHits(enq.EnquiryNo, enq.OldEnquiryNo);
                    quoteDAO.InsertEnquiryRequest(enq);
                    
                    // GetEnquiryUserStats decides which accounts are searched. Its FareClasses
                    // replace the request's own, so every dispatch below sees the DAO's list and
                    // not the one adjusted above.
                    var ListUsers = quoteDAO.GetEnquiryUserStats(enq);
                    enq.FareClasses = ListUsers.FareClasses;

                    // One service client is created per request and shared by every asynchronous
                    // airline call in the loop.
                    Insurance.Reference.Spicejet.InsurerServicesClient ws = new Insurance.Reference.Spicejet.InsurerServicesClient();

                    foreach (UserDetails user in ListUsers.UserDetails)
                    {
                        // Only this provider comparison ignores case. The other two provider names
                        // must match exactly.
                        if (user.Provider.ToString().ToUpper() == "TP")
                        {
                            AirController obj = new AirController();
                            obj.LowFarePriceSolution(enq, user.ProviderUsername);
                            quoteDAO.InsertAirlineRetryHitsIDWise(enq.EnquiryNo, user.Provider.ToString(), user.ProviderUsername);
                        }
                        else if (user.Provider.ToString() == "Mystifly")
                        {
                            MystiflyController obj = new MystiflyController();

                            // For this provider the retry-hit row is written before the search
                            // call. A second row, with "_RET" appended to the username, is added
                            // when EndDate is set, so a return search gets its own entry.
                            quoteDAO.InsertAirlineRetryHitsIDWise(enq.EnquiryNo, user.Provider.ToString(), user.ProviderUsername);
                            obj.GetEnquiry(enq, ListUsers, user.ProviderUsername);
                            if (!String.IsNullOrEmpty(enq.EndDate))
                            {
                                quoteDAO.InsertAirlineRetryHitsIDWise(enq.EnquiryNo, user.Provider.ToString(), user.ProviderUsername + "_RET");
                            }
                        }
                        else if (user.Provider.ToString() == "AirIQ")
                        {
                            FixedDepartureController obj = new FixedDepartureController();
                            obj.GetEnquiry(enq, ListUsers, user.ProviderUsername);
                            quoteDAO.InsertAirlineRetryHitsIDWise(enq.EnquiryNo, user.Provider.ToString(), user.ProviderUsername);
                        }

                        // The airline checks run independently of the provider branch above, so a
                        // single user row can start both a provider search and an airline search.
                        if (contains_6E)
                        {

                            if (user.AirlineCode.ToString().ToUpper() == "6E")
                            {
                                try
                                {
                                    // The Begin… call uses the asynchronous pattern with no
                                    // callback or state, so the loop does not wait for the airline
                                    // search. The retry-hit row is written as soon as the call has
                                    // started.
                                    ws.BeginCreateSessionGetIndigoFlights(enq, ListUsers, user.ProviderUsername, null, null);

                                    quoteDAO.InsertAirlineRetryHitsIDWise(enq.EnquiryNo, user.AirlineCode.ToString().ToUpper(), user.ProviderUsername);
                                }
                                catch (Exception ex)
                                {
                                    // Each airline call has its own try/catch, so a failure is
                                    // logged and the loop goes on to the remaining users. The
                                    // provider branches above have no such guard, and an exception
                                    // there leaves the method.
                                    quoteDAO.InsertErrorLogs(124, "TravelAPIController.cs", "GetAvailableFlights", ex.Message.ToString(), enq.EnquiryNo, "GetAvailableFlights");
                                }
                            }
                        }

                        if (contains_SG)
                        {
                            if (user.AirlineCode.ToString().ToUpper() == "SG")
                            {
                                try
                                {
                                    ws.BeginCreateSessionGetSpicejetFlights(enq, ListUsers, user.ProviderUsername, null, null);
                                    quoteDAO.InsertAirlineRetryHitsIDWise(enq.EnquiryNo, user.AirlineCode.ToString().ToUpper(), user.ProviderUsername);
                                }
                                catch (Exception ex)
                                {
                                    quoteDAO.InsertErrorLogs(124, "TravelAPIController.cs", "GetAvailableFlights", ex.Message.ToString(), enq.EnquiryNo, "GetAvailableFlights");
                                }
                            }
                        }
                        if (contains_QP)
                        {
                            if (user.AirlineCode.ToString().ToUpper() == "QP")
                            {
                                try
                                {
                                    // This airline search and the one below run synchronously on
                                    // the request thread, unlike the two Begin… calls.
                                    AkasaController obj = new AkasaController();
                                    obj.GetEnquiry(enq, ListUsers, user.ProviderUsername);
                                    quoteDAO.InsertAirlineRetryHitsIDWise(enq.EnquiryNo, user.AirlineCode.ToString().ToUpper(), user.ProviderUsername);
                                }
                                catch (Exception ex)
                                {
                                    quoteDAO.InsertErrorLogs(124, "TravelAPIController.cs", "GetAvailableFlights", ex.Message.ToString(), enq.EnquiryNo, "GetAvailableFlights");
                                }
                            }
                        }
                        if (contains_IX)
                        {
                            if (user.AirlineCode.ToString().ToUpper() == "IX")
                            {
                                try
                                {
                                    AirindiaExpressController obj = new AirindiaExpressController();
                                    obj.GetEnquiry(enq, ListUsers, user.ProviderUsername);
                                    quoteDAO.InsertAirlineRetryHitsIDWise(enq.EnquiryNo, user.AirlineCode.ToString().ToUpper(), user.ProviderUsername);
                                }
                                catch (Exception ex)
                                {
                                    quoteDAO.InsertErrorLogs(124, "TravelAPIController.cs", "GetAvailableFlights", ex.Message.ToString(), enq.EnquiryNo, "GetAvailableFlights");
                                }
                            }  
                        }

                    }
                    // The enquiry number is returned right after dispatch. Results are collected
                    // later through GetFlightsWithRT or GetFlightsWithRT1 using this value as Id.
                    return enq.EnquiryNo;
                }
            }
            else
                return "No of Adults can not be zero";
        }

        /// <summary>
        /// Starts a multi-city search. There is no zero-adult check and no per-user loop: every
        /// integration here receives only the enquiry number, so InsertEnquiryRequest runs before
        /// any of them.
        /// </summary>
        [HttpPost]
        public string GetMultiCityAvailableFlights(ArrayOfLocalAPIRequest enq)
        {
            // The same infant-versus-adult check as the one-way path. For example, infants "3" and
            // adults "2" return the message.
            if (Convert.ToInt32(enq.PaxInfantCount) > Convert.ToInt32(enq.PaxAdultCount))
                return "No of Infants can not be more than No of Adults.";
            else
            {

                enq.EnquiryNo = Convert.ToString(quoteDAO.GetEnquiryNo());
                string request = InsuranceCommon.Utilities.ToJSON(enq);
                Utilities.SaveStringRequestResponse("SpiceJet", "GetAvailability", request, enq.EnquiryNo);

                quoteDAO.InsertEnquiryRequest(enq);
                Insurance.Reference.Spicejet.InsurerServicesClient ws = new Insurance.Reference.Spicejet.InsurerServicesClient();
                // This search is started asynchronously with no callback. The two calls that
                // follow run synchronously, so the method returns only after they finish.
                ws.BeginGetMulticityAvailableFlights(enq.EnquiryNo, null, null);

                AirController obj2 = new AirController();
                obj2.LowFarePriceSolution(enq.EnquiryNo);

                AkasaController obj3 = new AkasaController();
                obj3.GetEnquiryMulticity(enq.EnquiryNo);

                return enq.EnquiryNo;
            }
        }

        /// <summary>
        /// Builds the search result for an enquiry in one pass, reading the retry-hit counter once
        /// and without waiting. Any number or text passed as Id is used directly as the lookup key.
        /// </summary>
        [HttpGet]
        public FlightList GetFlightsWithRT1(string Id)
        {

            FlightList List = new FlightList();
            // The zero-adult message fed back as Id skips all lookups. Only RetryHit and the error
            // log are filled in.
            if (Id == "No of Adults can not be zero")
            {
                List.RetryHit = false;
            }
            else
            {
                // The same fixed promotional text is returned for every enquiry.
                List.Coupon = "Flat 12% OFF upto Rs.1800 on using HSBC bank Credit Card. Use code - YRHSBC";
                List.oneway = GetFlightEnquiryDetail(Id);
                List.roundTrips = GetFlightEnquiryRoundTripDetail(Id);
                List.fareDescriptions = new List<FareDescription>();
                DataSet ds = new DataSet();
                // Fare descriptions come from two tables. The first uses FaretypeID and leaves
                // FareType empty; the second uses ID and copies FareType. Both tables are read
                // only when the DataSet is not null.
                ds = quoteDAO.GetAirlineFareDesc_New(Id);
                if (ds != null)
                {
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        string Description = ds.Tables[0].Rows[i]["Description"].ToString();
                        // Example: "Meal^Seat^" splits into "Meal", "Seat" and an empty piece. The
                        // empty piece fails the Trim check, so this row yields two FareDescription
                        // entries with the same id and name.
                        if (Description.Contains('^'))
                        {
                            string[] temp = Description.Split('^');
                            for (int t = 0; t < temp.Length; t++)
                            {
                                if (temp[t].ToString().Trim().Length > 0)
                                {
                                    FareDescription fredsc1 = new FareDescription();
                                    fredsc1.Airlinecode = ds.Tables[0].Rows[i]["Airlinecode"].ToString();
                                    fredsc1.Description = temp[t].ToString();
                                    // FaretypeID must hold numeric text, because Convert.ToInt32
                                    // throws on anything else and there is no catch in this
                                    // method.
                                    fredsc1.FareDescId = Convert.ToInt32(ds.Tables[0].Rows[i]["FaretypeID"].ToString());
                                    fredsc1.FareName = ds.Tables[0].Rows[i]["FareName"].ToString();
                                    fredsc1.FareType = "";
                                    List.fareDescriptions.Add(fredsc1);
                                }
                            }
                        }
                        else
                        {
                            FareDescription fredsc = new FareDescription();
                            fredsc.Airlinecode = ds.Tables[0].Rows[i]["Airlinecode"].ToString();
                            fredsc.Description = ds.Tables[0].Rows[i]["Description"].ToString();
                            fredsc.FareDescId = Convert.ToInt32(ds.Tables[0].Rows[i]["FaretypeID"].ToString());
                            fredsc.FareName = ds.Tables[0].Rows[i]["FareName"].ToString();
                            fredsc.FareType = "";
                            List.fareDescriptions.Add(fredsc);
                        }
                    }

                    // Second-table descriptions are split on the bullet character instead of '^',
                    // with the same rule that blank pieces are dropped.
                    for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
                    {
                        string Description = ds.Tables[1].Rows[i]["Description"].ToString();
                        if (Description.Contains('•'))
                        {
                            string[] temp = Description.Split('•');
                            for (int t = 0; t < temp.Length; t++)
                            {
                                if (temp[t].ToString().Trim().Length > 0)
                                {
                                    FareDescription fredsc1 = new FareDescription();
                                    fredsc1.Airlinecode = ds.Tables[1].Rows[i]["AirlineCode"].ToString();
                                    fredsc1.Description = temp[t].ToString();
                                    fredsc1.FareDescId = Convert.ToInt32(ds.Tables[1].Rows[i]["ID"].ToString());
                                    fredsc1.FareName = ds.Tables[1].Rows[i]["FareName"].ToString();
                                    fredsc1.FareType = ds.Tables[1].Rows[i]["FareType"].ToString();
                                    List.fareDescriptions.Add(fredsc1);
                                }
                            }
                        }
                        else
                        {
                            FareDescription fredsc = new FareDescription();
                            fredsc.Airlinecode = ds.Tables[1].Rows[i]["Airlinecode"].ToString();
                            fredsc.Description = ds.Tables[1].Rows[i]["Description"].ToString();
                            fredsc.FareDescId = Convert.ToInt32(ds.Tables[1].Rows[i]["ID"].ToString());
                            fredsc.FareName = ds.Tables[1].Rows[i]["FareName"].ToString();
                            fredsc.FareType = ds.Tables[1].Rows[i]["FareType"].ToString();
                            List.fareDescriptions.Add(fredsc);
                        }
                    }

                }
                List.minAirlines = new List<MinAirlineFares>();
                DataSet Minds = new DataSet();
                Minds = quoteDAO.MinFlightFareArray(Id);
                int TotalSector = 1;
                // The second table's first row must exist, or indexing throws. Example: a TripType
                // of "Return", in any case, gives TotalSector 2, so both directions are collected.
                if (Minds.Tables[1].Rows[0]["TripType"].ToString().ToUpper() == "RETURN")
                {
                    TotalSector = 2;
                }

                // Example: DepCode "aaa" and ArrCode "bbb" give "AAA-BBB" when i is 1 and
                // "BBB-AAA" when i is 2.
                for (int i = 1; i <= TotalSector; i++)
                {
                    string Sector = "";
                    if (i == 1)
                        Sector = Minds.Tables[1].Rows[0]["DepCode"].ToString().ToUpper() + "-" + Minds.Tables[1].Rows[0]["ArrCode"].ToString().ToUpper();
                    else
                        Sector = Minds.Tables[1].Rows[0]["ArrCode"].ToString().ToUpper() + "-" + Minds.Tables[1].Rows[0]["DepCode"].ToString().ToUpper();

                    for (int r = 0; r < Minds.Tables[0].Rows.Count; r++)
                    {
                        // Both sides are upper-cased, so a stored sector in lower case still
                        // matches. Rows for any other sector are ignored.
                        if (Minds.Tables[0].Rows[r]["Sector"].ToString().ToUpper() == Sector.ToUpper())
                        {
                            MinAirlineFares minafare = new MinAirlineFares();
                            minafare.AirlineCode = Minds.Tables[0].Rows[r]["AirlineCode"].ToString();
                            minafare.Fare = Minds.Tables[0].Rows[r]["Fare"].ToString();
                            minafare.Sector = Minds.Tables[0].Rows[r]["Sector"].ToString();
                            minafare.AirLineName = Minds.Tables[0].Rows[r]["AirLineName"].ToString();
                            // SortOrder records the direction: 1 for the outbound sector and 2 for
                            // the return sector.
                            minafare.SortOrder = i;
                            List.minAirlines.Add(minafare);
                        }
                    }
                }
                // Coupons are mapped from the first table returned by GetAirlineCoupons into
                // AirlineCoupon objects.
                List.coupons = InsuranceCommon.Utilities.ConvertDataTable<AirlineCoupon>(quoteDAO.GetAirlineCoupons(Id).Tables[0]);
                List.sectors = GetSectors(Id);

                DataSet dsAirRTHits = new DataSet();
                // The retry-hit counter is read once here. RetryHit keeps its default when the
                // DataSet is null or has no rows.
                dsAirRTHits = quoteDAO.GetAirlineRetryHits(Id);

                if (dsAirRTHits != null)
                {
                    if (dsAirRTHits.Tables[0].Rows.Count > 0)
                    {
                        int LB = 0;
                        // A count that cannot be parsed leaves LB at 0, so RetryHit becomes false.
                        int.TryParse(dsAirRTHits.Tables[0].Rows[0]["cnt"].ToString(), out LB);
                        if (LB > 0)
                            List.RetryHit = true;
                        else
                            List.RetryHit = false;

                    }
                }

            }
            // Error-log entries for the three search methods are attached on every path, including
            // the zero-adult path.
            List.Error = quoteDAO.GetErrorLog("GetFlightsWithRT,GetAvailableFlights,GetMultiCityAvailableFlights", Id);
            return List;
        }


        /// <summary>
        /// Waits for the retry-hit counter to reach zero, then builds the same result as
        /// GetFlightsWithRT1 and returns it as an encrypted string.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetFlightsWithRT(string Id)
        {

            FlightList List = new FlightList();
            if (Id == "No of Adults can not be zero")
            {
                List.RetryHit = false;

            }
            else
            {
                // The loop runs at most 60 times. It stops early only when a row's count parses to
                // 0 or less.
                const int maxPollAttempts = 60;
                int counter = 0;
                while (counter < maxPollAttempts)
                {
                    DataSet dsAirRTHits = new DataSet();
                    dsAirRTHits = quoteDAO.GetAirlineRetryHits(Id);
                    counter++;
                    if (dsAirRTHits != null)
                    {
                        // The one-second sleep comes before the count is checked, and only when
                        // the DataSet is not null. Example: counts 3, 2 and 0 give three reads,
                        // about three seconds, and a counter of 3. A null DataSet loops with no
                        // delay.
                        System.Threading.Thread.Sleep(1000);
                        if (dsAirRTHits.Tables[0].Rows.Count > 0)
                        {
                            int LB = 0;
                            int.TryParse(dsAirRTHits.Tables[0].Rows[0]["cnt"].ToString(), out LB);
                            if (LB > 0)
                                List.RetryHit = true;
                            else
                            {
                                // When the first table has no rows, nothing breaks the loop, so it
                                // runs all 60 attempts.
                                List.RetryHit = false;
                                break;
                            }

                        }
                    }
                }
                // The poll count is saved with the current time under the enquiry number, so the
                // time spent waiting on each enquiry can be traced.
                InsuranceCommon.Utilities.SaveStringRequestResponse("COMMON", "COUNT", DateTime.Now.ToString() + "_" + counter.ToString(), Id);
                List.Coupon = "Flat 12% OFF upto Rs.1800 on using HSBC bank Credit Card. Use code - YRHSBC";
                List.oneway = GetFlightEnquiryDetail(Id);
                List.roundTrips = GetFlightEnquiryRoundTripDetail(Id);
                List.fareDescriptions = new List<FareDescription>();
                // Coupons are loaded before the fare descriptions here, while GetFlightsWithRT1
                // loads them after the minimum fares. The contents are the same.
                List.coupons = InsuranceCommon.Utilities.ConvertDataTable<AirlineCoupon>(quoteDAO.GetAirlineCoupons(Id).Tables[0]);
                DataSet ds = new DataSet();
                // The fare descriptions are parsed exactly as in GetFlightsWithRT1: '^' splitting
                // for the first table and bullet splitting for the second.
                ds = quoteDAO.GetAirlineFareDesc_New(Id);
                if (ds != null)
                {
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        string Description = ds.Tables[0].Rows[i]["Description"].ToString();
                        if (Description.Contains('^'))
                        {
                            string[] temp = Description.Split('^');
                            for (int t = 0; t < temp.Length; t++)
                            {
                                if (temp[t].ToString().Trim().Length > 0)
                                {
                                    FareDescription fredsc1 = new FareDescription();
                                    fredsc1.Airlinecode = ds.Tables[0].Rows[i]["Airlinecode"].ToString();
                                    fredsc1.Description = temp[t].ToString();
                                    fredsc1.FareDescId = Convert.ToInt32(ds.Tables[0].Rows[i]["FaretypeID"].ToString());
                                    fredsc1.FareName = ds.Tables[0].Rows[i]["FareName"].ToString();
                                    fredsc1.FareType = "";
                                    List.fareDescriptions.Add(fredsc1);
                                }
                            }
                        }
                        else
                        {
                            FareDescription fredsc = new FareDescription();
                            fredsc.Airlinecode = ds.Tables[0].Rows[i]["Airlinecode"].ToString();
                            fredsc.Description = ds.Tables[0].Rows[i]["Description"].ToString();
                            fredsc.FareDescId = Convert.ToInt32(ds.Tables[0].Rows[i]["FaretypeID"].ToString());
                            fredsc.FareName = ds.Tables[0].Rows[i]["FareName"].ToString();
                            fredsc.FareType = "";
                            List.fareDescriptions.Add(fredsc);
                        }
                    }

                    for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
                    {
                        string Description = ds.Tables[1].Rows[i]["Description"].ToString();
                        if (Description.Contains('•'))
                        {
                            string[] temp = Description.Split('•');
                            for (int t = 0; t < temp.Length; t++)
                            {
                                if (temp[t].ToString().Trim().Length > 0)
                                {
                                    FareDescription fredsc1 = new FareDescription();
                                    fredsc1.Airlinecode = ds.Tables[1].Rows[i]["AirlineCode"].ToString();
                                    fredsc1.Description = temp[t].ToString();
                                    fredsc1.FareDescId = Convert.ToInt32(ds.Tables[1].Rows[i]["ID"].ToString());
                                    fredsc1.FareName = ds.Tables[1].Rows[i]["FareName"].ToString();
                                    fredsc1.FareType = ds.Tables[1].Rows[i]["FareType"].ToString();
                                    List.fareDescriptions.Add(fredsc1);
                                }
                            }
                        }
                        else
                        {
                            FareDescription fredsc = new FareDescription();
                            fredsc.Airlinecode = ds.Tables[1].Rows[i]["Airlinecode"].ToString();
                            fredsc.Description = ds.Tables[1].Rows[i]["Description"].ToString();
                            fredsc.FareDescId = Convert.ToInt32(ds.Tables[1].Rows[i]["ID"].ToString());
                            fredsc.FareName = ds.Tables[1].Rows[i]["FareName"].ToString();
                            fredsc.FareType = ds.Tables[1].Rows[i]["FareType"].ToString();
                            List.fareDescriptions.Add(fredsc);
                        }
                    }

                }
                List.minAirlines = new List<MinAirlineFares>();
                DataSet Minds = new DataSet();
                // The minimum fares follow the same sector rules as GetFlightsWithRT1: the first
                // row of the second table must exist, and "RETURN" adds the reversed sector with
                // SortOrder 2.
                Minds = quoteDAO.MinFlightFareArray(Id);
                int TotalSector = 1;
                if (Minds.Tables[1].Rows[0]["TripType"].ToString().ToUpper() == "RETURN")
                {
                    TotalSector = 2;
                }

                for (int i = 1; i <= TotalSector; i++)
                {
                    string Sector = "";
                    if (i == 1)
                        Sector = Minds.Tables[1].Rows[0]["DepCode"].ToString().ToUpper() + "-" + Minds.Tables[1].Rows[0]["ArrCode"].ToString().ToUpper();
                    else
                        Sector = Minds.Tables[1].Rows[0]["ArrCode"].ToString().ToUpper() + "-" + Minds.Tables[1].Rows[0]["DepCode"].ToString().ToUpper();

                    for (int r = 0; r < Minds.Tables[0].Rows.Count; r++)
                    {
                        if (Minds.Tables[0].Rows[r]["Sector"].ToString().ToUpper() == Sector.ToUpper())
                        {
                            MinAirlineFares minafare = new MinAirlineFares();
                            minafare.AirlineCode = Minds.Tables[0].Rows[r]["AirlineCode"].ToString();
                            minafare.Fare = Minds.Tables[0].Rows[r]["Fare"].ToString();
                            minafare.Sector = Minds.Tables[0].Rows[r]["Sector"].ToString();
                            minafare.AirLineName = Minds.Tables[0].Rows[r]["AirLineName"].ToString();
                            minafare.SortOrder = i;
                            List.minAirlines.Add(minafare);
                        }
                    }
                }
                List.sectors = GetSectors(Id);


            }
            // Error-log entries are attached after the branch, so the sentinel path is encrypted
            // and returned the same way.
            List.Error = quoteDAO.GetErrorLog("GetFlightsWithRT,GetAvailableFlights,GetMultiCityAvailableFlights", Id);

            // The encryption key is read from the ResponseEncryptionKey app setting on each call
            // and passed straight to EncryptData.
            string key = System.Configuration.ConfigurationManager.AppSettings["ResponseEncryptionKey"];

            // The result goes through three steps: serialize to JSON, compress, encrypt. A client
            // must reverse them in the opposite order: Base64-decode, decrypt, then decompress.
            string jsonString = JsonConvert.SerializeObject(List);

            // Apply compression
            byte[] compressedData = CompressData(jsonString);

            // Apply encryption
            byte[] encryptedData = EncryptData(compressedData, key);

            // Convert the encrypted data to a Base64 string for safe transport
            string finalval = Convert.ToBase64String(encryptedData);            
            // The response uses status 201 with the Base64 string as its value. Web API content
            // negotiation then formats that string, so a JSON client receives it as a quoted
            // string.
            return this.Request.CreateResponse(HttpStatusCode.Created, finalval);
        }

    }
}
