/*
 * Stores and reloads flight enquiry requests and itinerary price requests through stored
 * procedures on _policyDb. Multicity legs are written one procedure call per leg, with the leg and
 * its four string lists serialized to XML from DataTables, and read back by regrouping a flat
 * value table onto the legs by leg id and type. The price-request methods first insert a request
 * and then run a second procedure whose result sets (pax price types, pax count, sell keys and, in
 * most cases, a fare rule) fill the object handed back. Every method catches its own exceptions
 * and logs them through InsertErrorLogs with code 124, so callers see a default, partial or false
 * result instead of an exception.
 */
using InsuranceCommon;
using InsuranceDataContract;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.Linq;

namespace InsuranceDAL
{
    public partial class QuoteDAO : BaseDAO
    {
        #region Multicity
        /// <summary>
        /// Writes each entry of objArray.requests with its own stored procedure call under the
        /// shared EnquiryNo, numbering legs 1, 2, 3 in list order. That number becomes
        /// AvailabilityRequestId on the leg and on each of its child list rows, which is what
        /// GetMulticityEnquiryRequest matches on when it regroups values. Because each leg is a
        /// separate call and the exception is only logged, a failure on a later leg leaves earlier
        /// legs written.
        /// </summary>
        public void InsertEnquiryRequest(ArrayOfLocalAPIRequest objArray)
        {
            try
            {
                // Leg numbering starts at 1, so a three-leg request produces ids "1", "2" and "3".
                int count = 1;
                foreach (LocalAPIRequest enq in objArray.requests)
                {
                    DbCommand objCmd = _policyDb.GetStoredProcCommand(Constants.InsertEnquiryRequest);
                    _policyDb.AddInParameter(objCmd, "@EnquiryNo", DbType.String, objArray.EnquiryNo);
                    _policyDb.AddInParameter(objCmd, "@TripType", DbType.String, "Multicity");
                    String _availReq, _fareTypes, _prodClass, _fareClasses, _carrierCodes;
                    List<AvailabilityRequest> availReqList = new List<AvailabilityRequest>();
                    List<ListClass> FareTypeList = new List<ListClass>();
                    List<ListClass> ProdClassList = new List<ListClass>();
                    List<ListClass> FareClassList = new List<ListClass>();
                    List<ListClass> CarrierCodeList = new List<ListClass>();
                    LocalAPIRequest L = new LocalAPIRequest();
                    L = enq;
                    // The leg id is set before serialization so the availability XML carries the
                    // same id as the child rows built below.
                    L.AvailabilityRequestId = Convert.ToString(count);

                    ListClass lst = new ListClass();
                    lst.AvailabilityRequestId = Convert.ToString(count);
                    // Each of the four loops flattens one string list of the leg into ListClass
                    // rows holding Value plus the leg id, so each list type goes to the procedure
                    // as its own table. An empty list yields an empty table; a null list makes
                    // foreach throw, which lands in the outer catch.
                    foreach (string prodClass in enq.ProductClasses)
                    {
                        lst = new ListClass();
                        lst.Value = prodClass;
                        lst.AvailabilityRequestId = Convert.ToString(count);
                        ProdClassList.Add(lst);
                    }
                    foreach (string FareClass in enq.FareClasses)
                    {
                        lst = new ListClass();
                        lst.Value = FareClass;
                        lst.AvailabilityRequestId = Convert.ToString(count);
                        FareClassList.Add(lst);
                    }
                    foreach (string CarrierCode in enq.CarrierCodes)
                    {
                        lst = new ListClass();
                        lst.Value = CarrierCode;
                        lst.AvailabilityRequestId = Convert.ToString(count);
                        CarrierCodeList.Add(lst);
                    }
                    foreach (string FareType in enq.FareTypes)
                    {
                        lst = new ListClass();
                        lst.Value = FareType;
                        lst.AvailabilityRequestId = Convert.ToString(count);
                        FareTypeList.Add(lst);
                    }
                    // count moves to the next leg only after this leg's rows are tagged; nothing
                    // further down this iteration reads it.
                    count++;
                    DataTable xmlProd = Utilities.ToDataTable(ProdClassList);
                    DataTable xmlFare = Utilities.ToDataTable(FareClassList);
                    DataTable xmlFareType = Utilities.ToDataTable(FareTypeList);
                    DataTable xmlCarrier = Utilities.ToDataTable(CarrierCodeList);
                    List<LocalAPIRequest> lst1 = new List<LocalAPIRequest>();
                    // Pax counts live once on the array but are copied onto each leg so the
                    // one-row availability table carries them; GetMulticityEnquiryRequest reads
                    // them back from the first returned row.
                    L.PaxAdultCount = objArray.PaxAdultCount;
                    L.PaxChildCount = objArray.PaxChildCount;
                    L.PaxInfantCount = objArray.PaxInfantCount;
                    lst1.Add(L);
                    // The leg is wrapped in a one-element list so ToDataTable produces a
                    // single-row table.
                    DataTable xml = Utilities.ToDataTable(lst1);
                    MemoryStream myStreamOuter = new MemoryStream();
                    xml.WriteXml(myStreamOuter, true);
                    // The stream must be rewound after WriteXml; without the Seek the reader
                    // starts at the end and ReadToEnd returns an empty string.
                    myStreamOuter.Seek(0, SeekOrigin.Begin);
                    StreamReader sr = new StreamReader(myStreamOuter);
                    _availReq = sr.ReadToEnd();
                    // A fresh MemoryStream per table keeps each XML document separate instead of
                    // appending one after another.
                    myStreamOuter = new MemoryStream();
                    xmlProd.WriteXml(myStreamOuter, true);
                    myStreamOuter.Seek(0, SeekOrigin.Begin);
                    sr = new StreamReader(myStreamOuter);
                    _prodClass = sr.ReadToEnd();

                    myStreamOuter = new MemoryStream();
                    xmlFare.WriteXml(myStreamOuter, true);
                    myStreamOuter.Seek(0, SeekOrigin.Begin);
                    sr = new StreamReader(myStreamOuter);
                    _fareClasses = sr.ReadToEnd();

                    myStreamOuter = new MemoryStream();
                    xmlCarrier.WriteXml(myStreamOuter, true);
                    myStreamOuter.Seek(0, SeekOrigin.Begin);
                    sr = new StreamReader(myStreamOuter);
                    _carrierCodes = sr.ReadToEnd();

                    myStreamOuter = new MemoryStream();
                    xmlFareType.WriteXml(myStreamOuter, true);
                    myStreamOuter.Seek(0, SeekOrigin.Begin);
                    sr = new StreamReader(myStreamOuter);
                    _fareTypes = sr.ReadToEnd();

                    // All five XML parameters go in one call, so the procedure receives the leg
                    // and its four value lists together.
                    _policyDb.AddInParameter(objCmd, "@XMLAvailabilityRequest", DbType.Xml, _availReq);
                    _policyDb.AddInParameter(objCmd, "@XMLFareTypes", DbType.Xml, _fareTypes);
                    _policyDb.AddInParameter(objCmd, "@XMLProductClasses", DbType.Xml, _prodClass);
                    _policyDb.AddInParameter(objCmd, "@XMLFareClasses", DbType.Xml, _fareClasses);
                    _policyDb.AddInParameter(objCmd, "@XMLCarrierCodes", DbType.Xml, _carrierCodes);
                    _policyDb.ExecuteNonQuery(objCmd);
                    objCmd.Dispose();

                }
            }
            catch (Exception ex)
            {
                // The method returns normally after logging, so the caller cannot tell from the
                // call whether any legs were saved.
                InsertErrorLogs(124, "QuoteDAO.cs", "GetAvailableFlights", ex.Message, objArray.EnquiryNo, "InsertEnquiryRequest");
            }
        }
        /// <summary>
        /// Rebuilds what InsertEnquiryRequest stored: pGetEnquiryRequestDetails is read as legs in
        /// table 0 and tagged list values in table 1. For an enquiry with no rows the result has an
        /// empty requests list and the given EnquiryNo; after an error, neither requests nor
        /// EnquiryNo has been assigned.
        /// </summary>
        public ArrayOfLocalAPIRequest GetMulticityEnquiryRequest(string EnquiryNo)
        {
            ArrayOfLocalAPIRequest arr = new ArrayOfLocalAPIRequest();
            List<LocalAPIRequest> response = new List<LocalAPIRequest>();
            List<ListClass> ListVals = new List<ListClass>();
            DataSet ds = new DataSet();
            try
            {
                using (DbCommand objCmd = _policyDb.GetStoredProcCommand("pGetEnquiryRequestDetails"))
                {
                    _policyDb.AddInParameter(objCmd, "@EnquiryNo", DbType.String, EnquiryNo);

                    ds = _policyDb.ExecuteDataSet(objCmd);

                    if (ds.Tables.Count > 0)
                    {
                        // Pax counts are taken from the first leg row only, and table 1 is read
                        // only when at least one leg exists.
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            response = Utilities.ConvertDataTable<LocalAPIRequest>(ds.Tables[0]);
                            arr.PaxAdultCount = Convert.ToString(ds.Tables[0].Rows[0]["PaxAdultCount"]);
                            arr.PaxChildCount = Convert.ToString(ds.Tables[0].Rows[0]["PaxChildCount"]);
                            arr.PaxInfantCount = Convert.ToString(ds.Tables[0].Rows[0]["PaxInfantCount"]);
                            // Indexing Tables[1] requires the procedure to return a second result
                            // set; if it does not, the exception goes to the catch and the partly
                            // filled arr is returned.
                            if (ds.Tables[1].Rows.Count > 0)
                                ListVals = Utilities.ConvertDataTable<ListClass>(ds.Tables[1]);
                        }
                    }
                    if (response.Count > 0)
                    {
                        foreach (LocalAPIRequest item in response)
                        {
                            // Values are filtered per leg by AvailabilityRequestId and Type; for
                            // example a row with id "2", Type "CarrierCode" and a value lands in
                            // CarrierCodes of the leg whose id is "2". Rows with any other Type
                            // are ignored, and a leg with no matching rows gets empty lists rather
                            // than null.
                            List<ListClass> AvailabilityFareTypes = ListVals.Where(o => o.AvailabilityRequestId == item.AvailabilityRequestId && o.Type == "FareType").ToList();
                            List<ListClass> AvailabilityCarrierCodes = ListVals.Where(o => o.AvailabilityRequestId == item.AvailabilityRequestId && o.Type == "CarrierCode").ToList();
                            List<ListClass> AvailabilityFareTypeESes = ListVals.Where(o => o.AvailabilityRequestId == item.AvailabilityRequestId && o.Type == "FareClass").ToList();
                            List<ListClass> AvailabilityProductClasses = ListVals.Where(o => o.AvailabilityRequestId == item.AvailabilityRequestId && o.Type == "ProductClass").ToList();
                            item.CarrierCodes = AvailabilityCarrierCodes.Select(l => l.Value).ToList();
                            item.FareTypes = AvailabilityFareTypes.Select(l => l.Value).ToList();
                            item.FareClasses = AvailabilityFareTypeESes.Select(l => l.Value).ToList();
                            item.ProductClasses = AvailabilityProductClasses.Select(l => l.Value).ToList();
                        }
                    }

                }
                // Assigned only after the read succeeds, which is why an error leaves these unset.
                arr.requests = response;
                arr.EnquiryNo = EnquiryNo;
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "GetAvailableFlights", ex.Message, EnquiryNo, "GetMulticityEnquiryRequest");
            }
            return arr;
        }
        #endregion

        #region ItineraryPriceRequest
        /// <summary>
        /// Saves the sell keys of enq as XML, then calls pGetItineraryPricePaxDetails with the same
        /// XML and replaces PaxPriceTypes, TotalPaxCount, SellKeys and fareRule on enq from four
        /// result sets. The same enq object is returned; after an error it holds whatever fields
        /// were already replaced before the failure.
        /// </summary>
        public LocalItineraryPriceRequest InsertItineraryPriceRequest(LocalItineraryPriceRequest enq)
        {
            try
            {
                DbCommand objCmd = _policyDb.GetStoredProcCommand(Constants.InsertItineraryPriceRequest);
                _policyDb.AddInParameter(objCmd, "@EnquiryNo", DbType.String, enq.EnquiryNo);
                _policyDb.AddInParameter(objCmd, "@SessionId", DbType.String, enq.SessionId);
                // Serialized once and reused for both procedures so the insert and the read see
                // identical sell keys.
                DataTable xml = Utilities.ToDataTable(enq.SellKeys);
                MemoryStream myStreamOuter = new MemoryStream();
                xml.WriteXml(myStreamOuter, true);
                myStreamOuter.Seek(0, SeekOrigin.Begin);
                StreamReader sr = new StreamReader(myStreamOuter);
                string _sellKey = sr.ReadToEnd();

                _policyDb.AddInParameter(objCmd, "@XMLSellKeys", DbType.Xml, _sellKey);
                _policyDb.ExecuteNonQuery(objCmd);

                // The read runs after the insert on the same enquiry, so it reflects the rows just
                // written.
                objCmd = _policyDb.GetStoredProcCommand("pGetItineraryPricePaxDetails");
                _policyDb.AddInParameter(objCmd, "@EnquiryNo", DbType.String, enq.EnquiryNo);
                _policyDb.AddInParameter(objCmd, "@XMLSellKeys", DbType.Xml, _sellKey);
                DataSet ds = _policyDb.ExecuteDataSet(objCmd);

                List<PaxPriceType> objPaxPriceTypes = Utilities.ConvertDataTable<PaxPriceType>(ds.Tables[0]);
                enq.PaxPriceTypes = objPaxPriceTypes;
                // Takes PaxCount from the first row of table 1; an empty table throws and is
                // caught and logged.
                enq.TotalPaxCount = Convert.ToString(ds.Tables[1].Rows[0]["PaxCount"]);
                List<ItineraryPriceSellKey> objSellKeys = Utilities.ConvertDataTable<ItineraryPriceSellKey>(ds.Tables[2]);
                enq.SellKeys = objSellKeys;
                List<FareRuleReqData> objFareRule = Utilities.ConvertDataTable<FareRuleReqData>(ds.Tables[3]);
                // Only the first fare rule row is used; an empty table 3 throws, leaving enq with
                // pax types, count and sell keys already overwritten. EnquiryNo is copied onto the
                // fare rule so it is set there as well.
                enq.fareRule = objFareRule[0];
                enq.fareRule.EnquiryNo = enq.EnquiryNo;
                objCmd.Dispose();
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "GetItineraryPrice", ex.Message, enq.EnquiryNo, "InsertItineraryPriceRequest");
            }
            return enq;
        }
        /// <summary>
        /// Returns the procedure's scalar converted to bool. False comes back both when the
        /// procedure reports false and after a logged error, so false alone does not show which
        /// happened.
        /// </summary>
        public bool DeleteItineraryPriceRequest(string EnquiryNo)
        {
            try
            {
                DbCommand objCmd = _policyDb.GetStoredProcCommand("pDeleteItineraryPriceRequest");
                _policyDb.AddInParameter(objCmd, "@EnquiryNo", DbType.String, EnquiryNo);
                bool result = Convert.ToBoolean(_policyDb.ExecuteScalar(objCmd));
                objCmd.Dispose();
                return result;
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "GetItineraryPrice", ex.Message, EnquiryNo, "DeleteItineraryPriceRequest");
                return false;
            }
        }
        /// <summary>
        /// Overload keyed by original flight and fare keys instead of a sell-key list. It builds a
        /// new request from the insert-then-read pair of procedures, filling the same four parts as
        /// the other overload, and returns an empty LocalItineraryPriceRequest on error rather than
        /// a partly filled one.
        /// </summary>
        public LocalItineraryPriceRequest InsertItineraryPriceRequest(string EnquiryNo, string SessionId, string ORGNLFlightKey, string ORGNLFareKey)
        {
            try
            {
                DbCommand objCmd = _policyDb.GetStoredProcCommand("pInsertItineraryPriceRequestNew");
                _policyDb.AddInParameter(objCmd, "@EnquiryNo", DbType.String, EnquiryNo);
                _policyDb.AddInParameter(objCmd, "@SessionId", DbType.String, SessionId);
                _policyDb.AddInParameter(objCmd, "@ORGNLFlightKey", DbType.String, ORGNLFlightKey);
                _policyDb.AddInParameter(objCmd, "@ORGNLFareKey", DbType.String, ORGNLFareKey);
                _policyDb.ExecuteNonQuery(objCmd);

                objCmd = _policyDb.GetStoredProcCommand("pGetItineraryPricePaxDetailsNew");
                _policyDb.AddInParameter(objCmd, "@EnquiryNo", DbType.String, EnquiryNo);
                _policyDb.AddInParameter(objCmd, "@SessionId", DbType.String, SessionId);
                _policyDb.AddInParameter(objCmd, "@ORGNLFlightKey", DbType.String, ORGNLFlightKey);
                _policyDb.AddInParameter(objCmd, "@ORGNLFareKey", DbType.String, ORGNLFareKey);

                DataSet ds = _policyDb.ExecuteDataSet(objCmd);

                // Same four-table layout as the sell-key overload: pax price types, pax count,
                // sell keys, then fare rule, with only the first fare rule row kept.
                List<PaxPriceType> objPaxPriceTypes = Utilities.ConvertDataTable<PaxPriceType>(ds.Tables[0]);
                LocalItineraryPriceRequest request = new LocalItineraryPriceRequest();
                request.EnquiryNo = EnquiryNo;
                request.SessionId = SessionId;
                request.PaxPriceTypes = objPaxPriceTypes;
                request.TotalPaxCount = Convert.ToString(ds.Tables[1].Rows[0]["PaxCount"]);
                List<ItineraryPriceSellKey> objSellKeys = Utilities.ConvertDataTable<ItineraryPriceSellKey>(ds.Tables[2]);
                request.SellKeys = objSellKeys;
                List<FareRuleReqData> objFareRule = Utilities.ConvertDataTable<FareRuleReqData>(ds.Tables[3]);
                request.fareRule = objFareRule[0];
                request.fareRule.EnquiryNo = request.EnquiryNo;
                objCmd.Dispose();
                return request;
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "GetItineraryPrice", ex.Message, EnquiryNo, "InsertItineraryPriceRequest");
                return new LocalItineraryPriceRequest();
            }
        }
        /// <summary>
        /// Serializes the sell keys exactly as InsertItineraryPriceRequest does, so the procedure
        /// compares against the same XML shape that was stored. The scalar result is read as bool;
        /// false after an error looks the same as not found.
        /// </summary>
        public bool CheckItineraryExists(LocalItineraryPriceRequest enq)
        {
            try
            {
                DbCommand objCmd = _policyDb.GetStoredProcCommand("pCheckItineraryExists");
                _policyDb.AddInParameter(objCmd, "@EnquiryNo", DbType.String, enq.EnquiryNo);
                DataTable xml = Utilities.ToDataTable(enq.SellKeys);
                MemoryStream myStreamOuter = new MemoryStream();
                xml.WriteXml(myStreamOuter, true);
                myStreamOuter.Seek(0, SeekOrigin.Begin);
                StreamReader sr = new StreamReader(myStreamOuter);
                string _sellKey = sr.ReadToEnd();

                _policyDb.AddInParameter(objCmd, "@XMLSellKeys", DbType.Xml, _sellKey);
                bool result = Convert.ToBoolean(_policyDb.ExecuteScalar(objCmd));
                return result;
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "GetItineraryPrice", ex.Message, enq.EnquiryNo, "CheckItineraryExists");
                return false;
            }
        }
        /// <summary>
        /// Variant keyed by journey number and fare id, using the flights price procedures. Only
        /// three result sets are read; fareRule is a new FareRuleReqData holding just EnquiryNo, so
        /// this path returns no fare rule data from the database. After an error the request is
        /// returned with whatever was set before the failure.
        /// </summary>
        public LocalItineraryPriceRequest InsertItineraryPriceRequestJ(string EnquiryNo, string SessionId, string JourneyNo, string FareId)
        {
            LocalItineraryPriceRequest request = new LocalItineraryPriceRequest();
            try
            {
                DbCommand objCmd = _policyDb.GetStoredProcCommand("pInsertFlightsPriceRequest");
                _policyDb.AddInParameter(objCmd, "@EnquiryNo", DbType.String, EnquiryNo);
                _policyDb.AddInParameter(objCmd, "@SessionId", DbType.String, SessionId);
                _policyDb.AddInParameter(objCmd, "@JourneyNo", DbType.String, JourneyNo);
                _policyDb.AddInParameter(objCmd, "@FareId", DbType.String, FareId);
                _policyDb.ExecuteNonQuery(objCmd);

                objCmd = _policyDb.GetStoredProcCommand("pGetFlightsPriceDetails");
                _policyDb.AddInParameter(objCmd, "@EnquiryNo", DbType.String, EnquiryNo);
                _policyDb.AddInParameter(objCmd, "@SessionId", DbType.String, SessionId);
                _policyDb.AddInParameter(objCmd, "@JourneyNo", DbType.String, JourneyNo);
                _policyDb.AddInParameter(objCmd, "@FareId", DbType.String, FareId);

                DataSet ds = _policyDb.ExecuteDataSet(objCmd);

                List<PaxPriceType> objPaxPriceTypes = Utilities.ConvertDataTable<PaxPriceType>(ds.Tables[0]);

                request.EnquiryNo = EnquiryNo;
                request.SessionId = SessionId;
                request.PaxPriceTypes = objPaxPriceTypes;
                // PaxCount comes from the first row of table 1; if that table is empty the
                // exception leaves request without TotalPaxCount and SellKeys.
                request.TotalPaxCount = Convert.ToString(ds.Tables[1].Rows[0]["PaxCount"]);
                List<ItineraryPriceSellKey> objSellKeys = Utilities.ConvertDataTable<ItineraryPriceSellKey>(ds.Tables[2]);
                request.SellKeys = objSellKeys;
                List<FareRuleReqData> objFareRule = new List<FareRuleReqData>();
                request.fareRule = new FareRuleReqData();
                request.fareRule.EnquiryNo = request.EnquiryNo;
                objCmd.Dispose();
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "GetItineraryPrice", ex.Message, request.EnquiryNo, "InsertItineraryPriceRequestJ");
            }
            return request;
        }
        /// <summary>
        /// Runs pGetItineraryDetails with the enquiry, session and original keys and maps table 0
        /// to LocalItineraryDetail. An error returns an empty list, the same shape as a query with
        /// no rows.
        /// </summary>
        public List<LocalItineraryDetail> GetItineraryDetails(string EnquiryNo, string SessionId, string ORGNLFlightKey, string ORGNLFareKey)
        {
            try
            {
                DbCommand objCmd = _policyDb.GetStoredProcCommand("pGetItineraryDetails");
                _policyDb.AddInParameter(objCmd, "@EnquiryNo", DbType.String, EnquiryNo);
                _policyDb.AddInParameter(objCmd, "@SessionId", DbType.String, SessionId);
                _policyDb.AddInParameter(objCmd, "@ORGNLFlightKey", DbType.String, ORGNLFlightKey);
                _policyDb.AddInParameter(objCmd, "@ORGNLFareKey", DbType.String, ORGNLFareKey);
                DataSet ds = _policyDb.ExecuteDataSet(objCmd);

                // Only the first result set is mapped; any further tables the procedure returns
                // are ignored.
                List<LocalItineraryDetail> objLocalItineraryDetails = Utilities.ConvertDataTable<LocalItineraryDetail>(ds.Tables[0]);
                objCmd.Dispose();
                return objLocalItineraryDetails;
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "GetItineraryPrice", ex.Message, EnquiryNo, "GetItineraryDetails");
                return new List<LocalItineraryDetail>();
            }
        }
        #endregion

    }
}
