/*
 * Runs stored procedures on _policyDb for one enquiry number and converts between JSON, XML and
 * DataSet forms. Two update methods run the journey fare and journey detail procedures.
 * GetInfantQuoteDetails reads a two-table result set and combines it with sell keys from the
 * caller to build an infant quote request object. Every database method sends its failures to
 * InsertErrorLogs, which writes to an error log procedure and swallows its own errors. The private
 * converters can be chained: JSON text to XML, then XML to a DataSet.
 */
using AirIndiaEx;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Xml;
using InsuranceCommon;
using InsuranceDataContract;
using System.Diagnostics;

namespace InsuranceDAL
{
    public partial class AkasaDAO : BaseDAO
    {
        /// <summary>
        /// Akasa Air Next
        /// Updates the flight journey fare.
        /// </summary>
        /// <param name="EnquiryNo">The enquiry no.</param>
        /// <param name="Type">The type.</param>
        /// <param name="JourneyNo">The journey no.</param>
        public void UpdateFlightJourneyFare(string EnquiryNo, string Type, int JourneyNo)
        {
            // Runs pUpdateFlightJourneyFare with a 1000 second timeout. If the first attempt
            // throws, the error is logged and the same call is issued once more from the catch
            // block. That second call has no handler, so a second failure reaches the caller.
            try
            {
                DbCommand updateLog = _policyDb.GetStoredProcCommand("pUpdateFlightJourneyFare");
                updateLog.CommandTimeout = 1000;
                _policyDb.AddInParameter(updateLog, "@EnquiryNo", DbType.String, EnquiryNo);
                _policyDb.AddInParameter(updateLog, "@Type", DbType.String, Type);
                _policyDb.AddInParameter(updateLog, "@JourneyNo", DbType.String, JourneyNo);
                _policyDb.ExecuteNonQuery(updateLog);
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "AkasaDAO.cs", "GetAvailableFlights", ex.Message.ToString(), EnquiryNo, "UpdateFlightJourneyFare");
                DbCommand updateLog = _policyDb.GetStoredProcCommand("pUpdateFlightJourneyFare");
                updateLog.CommandTimeout = 1000;
                _policyDb.AddInParameter(updateLog, "@EnquiryNo", DbType.String, EnquiryNo);
                _policyDb.AddInParameter(updateLog, "@Type", DbType.String, Type);
                _policyDb.AddInParameter(updateLog, "@JourneyNo", DbType.String, JourneyNo);
                _policyDb.ExecuteNonQuery(updateLog);
            }
        }

        /// <summary>
        /// Akasa Air Next
        /// Updates the flight journey details.
        /// </summary>
        /// <param name="EnquiryNo">The enquiry no.</param>
        /// <param name="UID">The uid.</param>
        /// <param name="Type">The type.</param>
        public void UpdateFlightJourneyDetails(string EnquiryNo, string UID, string Type)
        {
            // Unlike the fare update, failures here are only logged and are never retried or
            // rethrown, so the caller cannot tell whether the update ran.
            try
            {
                DbCommand updateLog = _policyDb.GetStoredProcCommand("pUpdateFlightJourneyDetails");
                updateLog.CommandTimeout = 1000;
                _policyDb.AddInParameter(updateLog, "@EnquiryNo", DbType.String, EnquiryNo);
                _policyDb.AddInParameter(updateLog, "@Type", DbType.String, Type);
                _policyDb.AddInParameter(updateLog, "@UID", DbType.String, UID);
                _policyDb.ExecuteNonQuery(updateLog);

            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "AkasaDAO.cs", "GetAvailableFlights", ex.Message.ToString(), EnquiryNo, "UpdateFlightJourneyDetails");
            }
        }

        /// <summary>
        /// Akasa Air Next
        /// Converts the XML to data set.
        /// </summary>
        /// <param name="xmlString">The XML string.</param>
        /// <returns></returns>
        private static DataSet ConvertXmlToDataSet(string xmlString)
        {
            // ReadXml with no schema infers tables and columns from the element structure, so
            // repeated child elements become rows of a table named after that element.
            DataSet xmlDataSet = new DataSet();
            using (StringReader stringReader = new StringReader(xmlString))
            {
                using (XmlTextReader xmlReader = new XmlTextReader(stringReader))
                {
                    // DTDs are rejected: the reader throws an XmlException when one is present.
                    // With no resolver, no external entities or resources are fetched.
                    xmlReader.DtdProcessing = DtdProcessing.Prohibit;
                    xmlReader.XmlResolver = null;
                    xmlDataSet.ReadXml(xmlReader);
                }
            }
            return xmlDataSet;
        }

        /// <summary>
        /// Akasa Air Next
        /// Converts the json array to XML.
        /// </summary>
        /// <param name="jsonArrayString">The json array string.</param>
        /// <returns></returns>
        private static string ConvertJsonArrayToXml(string jsonArrayString)
        {
            // Debug.WriteLine is compiled only into DEBUG builds, so release builds do not echo
            // the input.
            Debug.WriteLine(jsonArrayString);

            // JArray.Parse throws if the text is not a JSON array. Wrapping the array under a Root
            // property and passing Root as the root element name gives an outer Root element that
            // holds one Root element per array item. For example, [{"a":1},{"a":2}] becomes
            // <Root><Root><a>1</a></Root><Root><a>2</a></Root></Root>.
            var jArray = JArray.Parse(jsonArrayString);
            var root = new JObject();
            root.Add("Root", jArray);
            var xml = JsonConvert.DeserializeXNode(root.ToString(), "Root");
            return xml.ToString();
        }

        /// <summary>
        /// Akasa Air Next
        /// Converts the json object to XML.
        /// </summary>
        /// <param name="jsonString">The json string.</param>
        /// <returns></returns>
        private static string ConvertJsonObjectToXml(string jsonString)
        {
            Debug.WriteLine(jsonString);
            // Uses the same wrapping as the array version but for a single object, giving
            // <Root><Root>...</Root></Root>. JObject.Parse throws for JSON that is not an object,
            // and nothing here catches it.
            var json = JObject.Parse(jsonString);
            var root = new JObject();
            root.Add("Root", json);
            var xml = JsonConvert.DeserializeXNode(root.ToString(), "Root");
            return xml.ToString();
        }

        /// <summary>
        /// Akasa Air Next
        /// Gets the infant quote details.
        /// </summary>
        /// <param name="EnquiryNo">The enquiry no.</param>
        /// <returns></returns>
        public InfantQuote GetInfantQuoteDetails(string EnquiryNo,LocalItineraryPriceRequest allinfo)
        {
            // The quote is created before the try, so a partly filled one is still returned when
            // any step fails; failures are logged and never thrown.
            InfantQuote classInfantQuote = new InfantQuote();
            try
            {
                classInfantQuote.currencyCode = "INR";
                classInfantQuote.EnquiryNo = EnquiryNo;
                DbCommand syncCustom = _policyDb.GetStoredProcCommand("pGetInfantQuoteDetails");
                _policyDb.AddInParameter(syncCustom, "@EnquiryNo", DbType.String, EnquiryNo);
                // Table 0 is read as one row per flight segment, and table 1 as one row per
                // passenger type with PaxType and PaxCount columns.
                var dataset = _policyDb.ExecuteDataSet(syncCustom);
                if (dataset.Tables.Count > 0)
                {
                    
                    string key1 = "";
                    classInfantQuote.ssrs = new List<Ssr>();
                    // Only the outer table count check guards this, so a result with a single
                    // table makes Tables[1] throw, and the method returns the quote with just the
                    // currency and enquiry number set.
                    List<PaxPriceType> TotalPaxCount = Utilities.ConvertDataTable<PaxPriceType>(dataset.Tables[1]);
                    var infantCount = TotalPaxCount.Where(x => x.PaxType == "INF").ToList();
                    var ADTCount = TotalPaxCount.Where(x => x.PaxType == "ADT").ToList();
                    if (dataset.Tables.Count > 0)
                    {
                        if (dataset.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow item in dataset.Tables[0].Rows)
                            {
                                Ssr ssr = new Ssr();
                                ssr.market = new Market();
                                ssr.market.departureDate = Convert.ToString(item["Departure_Date"]);
                                ssr.market.origin = Convert.ToString(item["OrgDestFrom"]);
                                ssr.market.destination = Convert.ToString(item["OrgDestTo"]);
                                ssr.market.identifier = new Identifier();
                                key1 = Convert.ToString(item["ORGNJourneyKey"]);
                                ssr.market.identifier.identifier = Convert.ToString(item["FlightIdentification"]);
                                ssr.market.identifier.carrierCode = Convert.ToString(item["AirLineCode"]);
                                ssr.items = new List<Item>();
                                
                                // Adds one item per INF row; each item takes its passenger type
                                // from the ADT row at the same index. If table 1 has fewer ADT
                                // rows than INF rows, the indexing throws and the catch ends the
                                // build. With two INF rows and two segment rows, the quote holds
                                // two Ssr entries, each with two items carrying one INFT code with
                                // count 1.
                                for (int i = 0; i < infantCount.Count(); i++)
                                {
                                    Item Item = new Item();
                                    Item.passengerType = ADTCount[i].PaxType;
                                    Item.ssrs = new List<Ssr>();
                                    Ssr ssr1 = new Ssr();
                                    ssr1.count = 1;
                                    ssr1.designator = new Designator();
                                    ssr1.designator.departureDate = Convert.ToString(item["Departure_Date"]);
                                    ssr1.designator.destination = Convert.ToString(item["OrgDestTo"]);
                                    ssr1.designator.origin = Convert.ToString(item["OrgDestFrom"]);
                                    ssr1.ssrCode = "INFT";
                                    Item.ssrs.Add(ssr1);
                                    ssr.items.Add(Item);
                                }
                                classInfantQuote.ssrs.Add(ssr);
                            }
                        }
                    }
                    classInfantQuote.keys = new List<AirIndiaEx.Key>();
                    // Sell keys come from the caller's request, not the database. A null allinfo
                    // or SellKeys throws here and is logged. Every key is marked HoldSpace.
                    foreach (ItineraryPriceSellKey flight1 in allinfo.SellKeys)
                    {
                        AirIndiaEx.Key keys = new AirIndiaEx.Key();
                        keys.fareAvailabilityKey = flight1.ORGNLFareKey;
                        keys.journeyKey = flight1.ORGNLFlightKey;
                        keys.inventoryControl = "HoldSpace";
                        classInfantQuote.keys.Add(keys);
                    }

                    classInfantQuote.passengers = new AirIndiaEx.Passengers();
                    List<PaxType> list = new List<PaxType>();
                    foreach (DataRow Pax in dataset.Tables[1].Rows)
                    {
                        // Infants appear only through the INFT entries above, so INF rows are
                        // skipped here. With rows ADT 2, CHD 1 and INF 2, the list holds ADT "2"
                        // and CHD "1". Counts are copied as strings.
                        if (Pax["PaxType"].ToString() != "INF")
                        {
                            PaxType paxtype = new PaxType();
                            paxtype.type = Pax["PaxType"].ToString();
                            paxtype.count = Pax["PaxCount"].ToString();
                            list.Add(paxtype);
                        }
                    }
                    classInfantQuote.passengers.types = list;
                    classInfantQuote.promotionCode = "";
                }
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "AkasaDAO.cs", "GetItineraryPrice", ex.Message.ToString(), EnquiryNo, "GetInfantQuoteDetails");
            }
            return classInfantQuote;
        }

        /// <summary>
        /// Akasa Air Next
        /// Inserts the error logs.
        /// </summary>
        /// <param name="CompanyID">The company identifier.</param>
        /// <param name="PageName">Name of the page.</param>
        /// <param name="MethodName">Name of the method.</param>
        /// <param name="Error">The error.</param>
        /// <param name="EnquiryNo">The enquiry no.</param>
        public void InsertErrorLogs(int CompanyID, string PageName, string MethodName, string Error, string EnquiryNo, string summary="")
        {
            try
            {
                // The error type is always sent as UAT, and the summary defaults to an empty
                // string when the caller gives none.
                DbCommand dbLogin = _policyDb.GetStoredProcCommand("pInsertErrorLog");
                _policyDb.AddInParameter(dbLogin, "@CompanyID", DbType.Int32, CompanyID);
                _policyDb.AddInParameter(dbLogin, "@Page", DbType.String, PageName);
                _policyDb.AddInParameter(dbLogin, "@Method", DbType.String, MethodName);
                _policyDb.AddInParameter(dbLogin, "@Error", DbType.String, Error);
                _policyDb.AddInParameter(dbLogin, "@EnquiryNo", DbType.String, EnquiryNo);
                _policyDb.AddInParameter(dbLogin, "@ErrorType", DbType.String, "UAT");
                _policyDb.AddInParameter(dbLogin, "@Summary", DbType.String, summary);
                _policyDb.ExecuteNonQuery(dbLogin);
                // Dispose is reached only when the insert succeeds.
                dbLogin.Dispose();
            }
            catch (Exception Ex)
            {
               // Any exception while logging is caught and discarded, so the logging call itself
               // never throws into a caller's catch block.
               String a = Ex.Message;
            }
        }
    }
}
