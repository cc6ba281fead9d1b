/*
 * Turns enquiry data stored in the policy database into flight-provider request objects, and
 * writes provider responses back, through stored procedures run on the class's _policyDb, or
 * _CommonDB for filter types. The SSR methods form a round trip: GetSSRAvailabilityRequest or
 * GetSSRRequestDetails build leg-level availability requests, and InsertSSRAvailabilityResponse
 * flattens the answer into XML per segment and saves it. Other methods read meal, baggage, SSR,
 * credential, booking and filter data as raw DataSets, build pricing, passenger and commit request
 * objects, or record hold-booking, contact-update, fare-type and retry-hit events. Every method
 * catches its own exceptions and sends them to InsertErrorLogs, tagged with the method name in the
 * IPAddress argument. So a caller never sees an exception from inside a try block, and instead
 * gets an empty or partly filled result.
 */
using System;
using System.Data;
using System.Data.Common;
using InsuranceCommon;
using System.Collections.Generic;
using InsuranceDataContract;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Net;
using System.Security.Cryptography;
using System.Globalization;
using System.Xml.Serialization;
using System.IO;

namespace InsuranceDAL
{
    public partial class QuoteDAO : BaseDAO
    {
        /// <summary>
        /// Builds a one-leg SSR availability request from the first row of the first table that the
        /// seat-availability procedure returns for this enquiry, session and flight. If the
        /// procedure returns no rows, Rows[0] throws, the error is logged, and the returned request
        /// has no inner SSRAvailabilityForBookingRequest assigned.
        /// </summary>
        public GetSSRAvailabilityForBookingRequest GetSSRAvailabilityRequest(SeatAvailability enq)
        {
            GetSSRAvailabilityForBookingRequest request = new GetSSRAvailabilityForBookingRequest();
            try
            {              
                // The three filters narrow the procedure's result to a single flight of the
                // enquiry. Only row 0 is read, so any further rows are ignored.
                DbCommand cmd = _policyDb.GetStoredProcCommand(Constants.SeatAvailability);
                _policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, enq.EnquiryNo);
                _policyDb.AddInParameter(cmd, "@SessionId", DbType.String, enq.SessionId);
                _policyDb.AddInParameter(cmd, "@FlightNo", DbType.String, enq.FlightNo); 
                DataSet dstStrings = _policyDb.ExecuteDataSet(cmd);
                SSRAvailabilityForBookingRequest grr = new SSRAvailabilityForBookingRequest();
                LegKey list = new LegKey();
                list.ArrivalStation = dstStrings.Tables[0].Rows[0]["ArrivalLocation"].ToString();
                // The date is converted and formatted with the invariant culture, so a stored
                // datetime always becomes a year-month-day string with no time part, whatever the
                // server's culture.
                list.DepartureDate = Convert.ToDateTime(dstStrings.Tables[0].Rows[0]["Departure_Date"]).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                list.DepartureStation = dstStrings.Tables[0].Rows[0]["DepartureLocation"].ToString();
                // The carrier code is a fixed literal here, and the flight number comes from the
                // input object rather than from the row. This differs from GetSSRRequestDetails,
                // which reads both from the data.
                list.CarrierCode = "SG";
                list.FlightNumber = enq.FlightNo;
                List<LegKey> ll = new List<LegKey>();
                ll.Add(list);
                grr.SegmentKeyList = ll;
                // The nested request is only attached once the whole leg is built. An exception
                // before this point leaves the outer request with its default inner value.
                request.SSRAvailabilityForBookingRequest = grr;
                cmd.Dispose();

            }
            catch (Exception ex)
            {
                // The IPAddress argument carries the method name, so log rows from the many
                // methods that share this FunctionName can be told apart.
                this.InsertErrorLogs(PageID: 124, PageName: "QuoteDAO.cs", FunctionName: "GetItineraryPrice", ErrorMessage: ex.Message.ToString(), OriginalTransID: enq.EnquiryNo, IPAddress: "GetSSRAvailabilityRequest");
            }
            return request;
        }

        /// <summary>
        /// Returns one availability request per flight row of the enquiry, each with a single leg.
        /// Only requests whose derived provider code equals enq.ServiceCode are kept. The list is
        /// empty when nothing matches or the procedure fails.
        /// </summary>
        public List<GetSSRAvailabilityForBookingRequest> GetSSRRequestDetails(SeatAvailability enq)
        {
            List<GetSSRAvailabilityForBookingRequest> request = new List<GetSSRAvailabilityForBookingRequest>();
            GetSSRAvailabilityForBookingRequest resquest1 = new GetSSRAvailabilityForBookingRequest();
            try
            {
                DbCommand cmd = _policyDb.GetStoredProcCommand("pGetSSRAvailableFlights");
                _policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, enq.EnquiryNo);
                DataSet dstStrings = _policyDb.ExecuteDataSet(cmd);
                // Each row is still processed on its own, and the table produced here does not
                // change the loop below.
                DataView view = new DataView(dstStrings.Tables[0]);
                DataTable distinctValues = view.ToTable(true, "JourneyNo");
                resquest1 = new GetSSRAvailabilityForBookingRequest();
                foreach (DataRow row in dstStrings.Tables[0].Rows)
                {
                    // A fresh request, inner request and leg list are made for every row, so the
                    // requests added to the list never share objects.
                    resquest1 = new GetSSRAvailabilityForBookingRequest();
                    SSRAvailabilityForBookingRequest grr = new SSRAvailabilityForBookingRequest();
                    List<LegKey> ll = new List<LegKey>();
                    LegKey list = new LegKey();
                    list.ArrivalStation = row["ArrivalLocation"].ToString();
                    list.DepartureDate = Convert.ToDateTime(row["Departure_Date"]).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                    list.DepartureStation = row["DepartureLocation"].ToString();
                    // Unlike GetSSRAvailabilityRequest, the carrier code and flight number come
                    // from the row, so a multi-airline enquiry yields legs with their own
                    // carriers.
                    list.CarrierCode = row["AirLineCode"].ToString();
                    list.FlightNumber = row["FlightIdentification"].ToString();
                    ll.Add(list);
                    resquest1.Provider = row["Provider"].ToString();
                    // The provider code is the fourth and fifth characters of the upper-cased
                    // Provider column. For example, "abcxy1" becomes "XY". A value shorter than
                    // five characters throws ArgumentOutOfRangeException. That exception is caught
                    // outside the loop, so the rows after it are skipped and the requests already
                    // collected are returned.
                    resquest1.Provider = resquest1.Provider.ToUpper().Substring(3, 2);
                    resquest1.UID = row["ProviderUsername"].ToString();
                    grr.SegmentKeyList = ll;
                    resquest1.SSRAvailabilityForBookingRequest = grr;
                    // Plain string equality is case-sensitive, so ServiceCode must be given in
                    // upper case to match the upper-cased code taken from Provider.
                    if (enq.ServiceCode == resquest1.Provider)
                        request.Add(resquest1);
                }
                cmd.Dispose();

            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(PageID: 124, PageName: "QuoteDAO.cs", FunctionName: "GetItineraryPrice", ErrorMessage: ex.Message.ToString(), OriginalTransID: enq.EnquiryNo, IPAddress: "GetSSRRequestDetails");
            }
            return request;
        }
        /// <summary>
        /// Saves an SSR availability response with one stored-procedure call per segment. Each call
        /// carries the segment's sector, carrier and flight number plus an XML document listing
        /// that segment's SSRs with their counts, names, amounts and tax parts.
        /// </summary>
        public void InsertSSRAvailabilityResponse(GetSSRAvailabilityForBookingResponse obj)
        {
            try
            {
                List<SaveSSR> lstGrp = new List<SaveSSR>();
                SaveSSR grpDate = new SaveSSR();
                // If any segment fails, the catch block ends the loop. Segments already executed
                // stay saved, and the rest are not written.
                foreach(SSRSegment sg in obj.SSRAvailabilityForBookingResponse.SSRSegmentList)
                {
                    // The list is reset for every segment, so each call's XML holds only that
                    // segment's SSRs, not the running total.
                    lstGrp = new List<SaveSSR>();
                    DbCommand cmd = _policyDb.GetStoredProcCommand(Constants.SaveSSRAvailabilityResponse);
                    _policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, obj.EnquiryNo);
                    // The sector is the departure and arrival stations joined by a hyphen. For
                    // example, stations "AAA" and "BBB" give "AAA-BBB".
                    string str = sg.LegKey.DepartureStation + "-" + sg.LegKey.ArrivalStation;
                    _policyDb.AddInParameter(cmd, "@Sector", DbType.String, str);
                    _policyDb.AddInParameter(cmd, "@AirlineCode", DbType.String, sg.LegKey.CarrierCode);
                    _policyDb.AddInParameter(cmd, "@FlightNo", DbType.String, sg.LegKey.FlightNumber);
                    foreach (AvailablePaxSSR av in sg.AvailablePaxSSRList)
                    {
                        grpDate = new SaveSSR();
                        grpDate.SSRCode = av.SSRCode;
                        // Available is stored as a string, matching the string-typed properties
                        // that ToDataTable turns into columns.
                        grpDate.AvailableCount = Convert.ToString(av.Available);
                        // Only the first entry of the price list is read. An SSR with no prices is
                        // still saved, with its code and count but no name, amount or tax values.
                        if (av.PaxSSRPriceList.Count > 0)
                        {
                            foreach (BookingServiceCharge xx in av.PaxSSRPriceList[0].PaxFee.ServiceCharges)
                            {
                                // A charge whose code equals the SSR code supplies the display
                                // name and amount. If several charges match, the last one in the
                                // list wins.
                                if (xx.ChargeCode == grpDate.SSRCode)
                                {
                                    grpDate.SSRName = xx.ChargeDetail;
                                    grpDate.Amount = xx.Amount;
                                }

                                // Either of the two codes fills the same CGST07 field. As with the
                                // name, a later matching charge overwrites an earlier one.
                                if (xx.ChargeCode == "CGST07" || xx.ChargeCode == "07GST")
                                    grpDate.CGST07 = xx.Amount;
                                if (xx.ChargeCode == "SGST07")
                                    grpDate.SGST07 = xx.Amount;
                                if (xx.ChargeCode == "CGST00")
                                    grpDate.CGST00 = xx.Amount;
                            }
                        }

                        lstGrp.Add(grpDate);
                    }

                    // The SaveSSR list becomes a DataTable and is then written as XML with the
                    // writeHierarchy flag set. This XML string is what the procedure receives in
                    // @XMLSSR.
                    System.Data.DataTable dt = Utilities.ToDataTable(lstGrp);
                    MemoryStream requestStream = new MemoryStream();
                    dt.WriteXml(requestStream, true);
                    // WriteXml leaves the stream positioned at its end. Without this rewind,
                    // ReadToEnd would return an empty string and the procedure would receive no
                    // SSR rows.
                    requestStream.Seek(0, SeekOrigin.Begin);
                    StreamReader sr = new StreamReader(requestStream);
                    string XMLSSR = sr.ReadToEnd();
                    // @XMLSSR is added only after the inner loop has finished, so the XML reflects
                    // every SSR of the segment. The command is then executed once per segment.
                    _policyDb.AddInParameter(cmd, "@XMLSSR", DbType.String, XMLSSR);
                    _policyDb.ExecuteNonQuery(cmd);
                }               

            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(PageID: 124, PageName: "QuoteDAO.cs", FunctionName: "GetItineraryPrice", ErrorMessage: ex.Message.ToString(), OriginalTransID: obj.EnquiryNo, IPAddress: "InsertSSRAvailabilityResponse");
            }
        }

        /// <summary>
        /// Reads meal data for one flight of an enquiry through pGetMeals. On failure the error is
        /// logged and a new DataSet with no tables is returned, so callers should check
        /// Tables.Count before indexing.
        /// </summary>
        public DataSet GetMeals(SeatAvailability obj)
        {
            System.Data.DataSet tSegmentSet = new System.Data.DataSet();
            try
            {
                using (System.Data.Common.DbCommand cmd = _policyDb.GetStoredProcCommand("pGetMeals"))
                {
                    _policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, obj.EnquiryNo);
                    _policyDb.AddInParameter(cmd, "@FlightNo", DbType.String, obj.FlightNo);
                    tSegmentSet = _policyDb.ExecuteDataSet(cmd);
                }
            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(PageID: 124, PageName: "QuoteDAO.cs", FunctionName: "GetItineraryDetails", ErrorMessage: ex.Message.ToString(), OriginalTransID: obj.EnquiryNo, IPAddress: "GetMeals");
            }
            return tSegmentSet;
        }

        /// <summary>
        /// Does the same as the SeatAvailability overload, taking the enquiry and flight numbers
        /// directly and calling the same procedure with the same parameters.
        /// </summary>
        public DataSet GetMeals(string EnquiryNo, string FlightNo)
        {
            System.Data.DataSet tSegmentSet = new System.Data.DataSet();
            try
            {
                using (System.Data.Common.DbCommand cmd = _policyDb.GetStoredProcCommand("pGetMeals"))
                {
                    _policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, EnquiryNo);
                    _policyDb.AddInParameter(cmd, "@FlightNo", DbType.String, FlightNo);
                    tSegmentSet = _policyDb.ExecuteDataSet(cmd);
                }
            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(PageID: 124, PageName: "QuoteDAO.cs", FunctionName: "GetItineraryDetails", ErrorMessage: ex.Message.ToString(), OriginalTransID: EnquiryNo, IPAddress: "GetMeals");
            }
            return tSegmentSet;
        }
        /// <summary>
        /// Calls a different procedure, pGetFlightMeals, which adds the original flight key and
        /// fare key to the enquiry and flight filters.
        /// </summary>
        public DataSet GetMeals(string EnquiryNo, string FlightNo, string ORGNLFlightKey, string ORGNLFareKey)
        {
            System.Data.DataSet tSegmentSet = new System.Data.DataSet();
            try
            {
                using (System.Data.Common.DbCommand cmd = _policyDb.GetStoredProcCommand("pGetFlightMeals"))
                {
                    _policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, EnquiryNo);
                    _policyDb.AddInParameter(cmd, "@FlightNo", DbType.String, FlightNo);
                    _policyDb.AddInParameter(cmd, "@ORGNLFlightKey", DbType.String, ORGNLFlightKey);
                    _policyDb.AddInParameter(cmd, "@ORGNLFareKey", DbType.String, ORGNLFareKey);
                    tSegmentSet = _policyDb.ExecuteDataSet(cmd);
                    
                }
            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(PageID: 124, PageName: "QuoteDAO.cs", FunctionName: "GetItineraryDetails", ErrorMessage: ex.Message.ToString(), OriginalTransID: EnquiryNo, IPAddress: "GetMeals");
            }
            return tSegmentSet;
        }

        /// <summary>
        /// Reads meals for a whole enquiry through pGetFlightMealsNew, with no flight filter.
        /// </summary>
        public DataSet GetMeals(string EnquiryNo)
        {
            System.Data.DataSet tSegmentSet = new System.Data.DataSet();
            try
            {
                using (System.Data.Common.DbCommand cmd = _policyDb.GetStoredProcCommand("pGetFlightMealsNew"))
                {
                    _policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, EnquiryNo);
                    tSegmentSet = _policyDb.ExecuteDataSet(cmd);

                }
            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(PageID: 124, PageName: "QuoteDAO.cs", FunctionName: "GetItineraryDetails", ErrorMessage: ex.Message.ToString(), OriginalTransID: EnquiryNo, IPAddress: "GetMeals");
            }
            return tSegmentSet;
        }
        /// <summary>
        /// Reads baggage SSR data for a whole enquiry through pGetFlightSSRBaggageNew. Like the
        /// meal readers, it returns a table-less DataSet on failure.
        /// </summary>
        public DataSet GetFlightSSRBaggage(string EnquiryNo)
        {
            System.Data.DataSet tSegmentSet = new System.Data.DataSet();
            try
            {
                using (System.Data.Common.DbCommand cmd = _policyDb.GetStoredProcCommand("pGetFlightSSRBaggageNew"))
                {
                    _policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, EnquiryNo);
                    tSegmentSet = _policyDb.ExecuteDataSet(cmd);

                }
            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(PageID: 124, PageName: "QuoteDAO.cs", FunctionName: "GetItineraryDetails", ErrorMessage: ex.Message.ToString(), OriginalTransID: EnquiryNo, IPAddress: "GetFlightSSRBaggage");
            }
            return tSegmentSet;
        }
        /// <summary>
        /// Calls the older pGetFlightSSRBaggage procedure, which takes an extra Provider filter. It
        /// is not the procedure the single-argument overload uses.
        /// </summary>
        public DataSet GetFlightSSRBaggage(string EnquiryNo, string Provider)
        {
            System.Data.DataSet tSegmentSet = new System.Data.DataSet();
            try
            {
                using (System.Data.Common.DbCommand cmd = _policyDb.GetStoredProcCommand("pGetFlightSSRBaggage"))
                {
                    _policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, EnquiryNo);
                    _policyDb.AddInParameter(cmd, "@Provider", DbType.String, Provider);
                    tSegmentSet = _policyDb.ExecuteDataSet(cmd);

                }
            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(PageID: 124, PageName: "QuoteDAO.cs", FunctionName: "GetItineraryDetails", ErrorMessage: ex.Message.ToString(), OriginalTransID: EnquiryNo, IPAddress: "GetFlightSSRBaggage");
            }
            return tSegmentSet;
        }
        /// <summary>
        /// Function to Insert Hold Booking Service Response to the Database
        /// </summary>
        public void InsertHoldBookingResponse(CancelResponse obj)
        {
            // Nothing is written unless the response carries a Success block. A null Success is
            // skipped silently, with no error log. A null BookingUpdateResponseData or PNRAmount
            // throws, and that exception is logged.
            try
            {
                DbCommand cmd = _policyDb.GetStoredProcCommand(Constants.InsertHoldBookingResponse);
                if (obj.BookingUpdateResponseData.Success != null)
                {
                    _policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, obj.EnquiryNo);
                    _policyDb.AddInParameter(cmd, "@RecordLocator", DbType.String, obj.BookingUpdateResponseData.Success.RecordLocator);
                    // Every PNR amount and count is sent with DbType.String, so the procedure
                    // receives their string forms whatever their types in the response object.
                    _policyDb.AddInParameter(cmd, "@PNRAmountAlternateCurrencyBalanceDue", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.AlternateCurrencyBalanceDue);
                    _policyDb.AddInParameter(cmd, "@PNRAmountAlternateCurrencyCode", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.AlternateCurrencyCode);
                    _policyDb.AddInParameter(cmd, "@PNRAmountAuthorizedBalanceDue", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.AuthorizedBalanceDue);
                    _policyDb.AddInParameter(cmd, "@PNRAmountBalanceDue", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.BalanceDue);
                    _policyDb.AddInParameter(cmd, "@PNRAmountPassiveSegmentCount", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.PassiveSegmentCount);
                    _policyDb.AddInParameter(cmd, "@PNRAmountPointsBalanceDue", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.PointsBalanceDue);
                    _policyDb.AddInParameter(cmd, "@PNRAmountSegmentCount", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.SegmentCount);
                    _policyDb.AddInParameter(cmd, "@PNRAmountTotalCost", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.TotalCost);
                    _policyDb.AddInParameter(cmd, "@PNRAmountTotalPointCost", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.TotalPointCost);
                    _policyDb.ExecuteNonQuery(cmd);
                }
            }
            catch (Exception Ex)
            {
                this.InsertErrorLogs(PageID: 124, PageName: "QuoteDAO.cs", FunctionName: "HoldBooking", ErrorMessage: Ex.Message.ToString(), OriginalTransID: obj.EnquiryNo, IPAddress: "InsertHoldBookingResponse");
            }
        }

        /// <summary>
        /// Function to Insert Update Contacts Service Response to the Database
        /// </summary>
        public void InsertUpdateContactsResponse(UpdateContactsResponse obj)
        {
            // Writes the same record locator and PNR amount fields as InsertHoldBookingResponse,
            // but through the update-contacts procedure. The same Success-null rule applies, so
            // nothing is saved and nothing is logged when it is absent.
            try
            {
                DbCommand cmd = _policyDb.GetStoredProcCommand(Constants.InsertUpdateContactsResponse);
                if (obj.BookingUpdateResponseData.Success != null)
                {
                    _policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, obj.EnquiryNo);
                    _policyDb.AddInParameter(cmd, "@RecordLocator", DbType.String, obj.BookingUpdateResponseData.Success.RecordLocator);
                    _policyDb.AddInParameter(cmd, "@PNRAmountAlternateCurrencyBalanceDue", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.AlternateCurrencyBalanceDue);
                    _policyDb.AddInParameter(cmd, "@PNRAmountAlternateCurrencyCode", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.AlternateCurrencyCode);
                    _policyDb.AddInParameter(cmd, "@PNRAmountAuthorizedBalanceDue", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.AuthorizedBalanceDue);
                    _policyDb.AddInParameter(cmd, "@PNRAmountBalanceDue", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.BalanceDue);
                    _policyDb.AddInParameter(cmd, "@PNRAmountPassiveSegmentCount", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.PassiveSegmentCount);
                    _policyDb.AddInParameter(cmd, "@PNRAmountPointsBalanceDue", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.PointsBalanceDue);
                    _policyDb.AddInParameter(cmd, "@PNRAmountSegmentCount", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.SegmentCount);
                    _policyDb.AddInParameter(cmd, "@PNRAmountTotalCost", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.TotalCost);
                    _policyDb.AddInParameter(cmd, "@PNRAmountTotalPointCost", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.TotalPointCost);
                    _policyDb.ExecuteNonQuery(cmd);
                }
            }
            catch (Exception Ex)
            {
                this.InsertErrorLogs(PageID: 124, PageName: "QuoteDAO.cs", FunctionName: "UpdateContacts", ErrorMessage: Ex.Message.ToString(), OriginalTransID: obj.EnquiryNo, IPAddress: "InsertUpdateContactsResponse");
            }
        }

        /// <summary>
        /// Passes all eight filters as strings, including hour, and returns the procedure's DataSet
        /// unchanged. On failure it returns an empty DataSet and logs the error under the given
        /// enquiry number.
        /// </summary>
        public DataSet GetFlight_SSRData(string airlinecode, string Type, string provider, string sector, string hour, string Fareclass, string ProductClass, string EnquiryNo)
        {
            DataSet datasetdata = new DataSet();
            try
            {
                using (System.Data.Common.DbCommand cmd = _policyDb.GetStoredProcCommand(Constants.GetFlight_SSRData))
                {
                    _policyDb.AddInParameter(cmd, "@airlinecode", DbType.String, airlinecode);
                    _policyDb.AddInParameter(cmd, "@type", DbType.String, Type);
                    _policyDb.AddInParameter(cmd, "@provider", DbType.String, provider);
                    _policyDb.AddInParameter(cmd, "@sector", DbType.String, sector);
                    _policyDb.AddInParameter(cmd, "@hour", DbType.String, hour);
                    _policyDb.AddInParameter(cmd, "@Fareclass", DbType.String, Fareclass);
                    _policyDb.AddInParameter(cmd, "@ProductClass", DbType.String, ProductClass);
                    _policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, EnquiryNo);
                    datasetdata = _policyDb.ExecuteDataSet(cmd);
                }
            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(PageID: 124, PageName: "QuoteDAO.cs", FunctionName: "GetItineraryDetails", ErrorMessage: ex.Message.ToString(), OriginalTransID: EnquiryNo, IPAddress: "GetFlight_SSRData");
            }
            return datasetdata;
        }
        /// <summary>
        /// Reads credentials by record ID. With no enquiry to log against, the error log uses the
        /// fixed text "Flight" as its transaction ID.
        /// </summary>
        public DataSet GetAirCredentials(string RecID)
        {
            System.Data.DataSet tSegmentSet = new System.Data.DataSet();
            try
            {
                using (System.Data.Common.DbCommand cmd = _policyDb.GetStoredProcCommand(Constants.GetAirCredentials))
                {
                    _policyDb.AddInParameter(cmd, "@RecID", DbType.String, RecID);
                    tSegmentSet = _policyDb.ExecuteDataSet(cmd);
                    cmd.Dispose();
                }
            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(PageID: 124, PageName: "QuoteDAO.cs", FunctionName: "Flight", ErrorMessage: ex.Message.ToString(), OriginalTransID: "Flight", IPAddress: "GetAirCredentials");
            }
            return tSegmentSet;
        }

        /// <summary>
        /// The command is created before the try block, so a failure in GetStoredProcCommand
        /// reaches the caller rather than the error log. Only the parameter binding and execution
        /// are guarded.
        /// </summary>
        public void InsertUIFareType(string EnquiryNo, string UITypeID)
        {
            DbCommand cmd = _policyDb.GetStoredProcCommand("InsertUIFareType");
            try
            {
                _policyDb.AddInParameter(cmd, "@Enquiryno", DbType.String, EnquiryNo);
                _policyDb.AddInParameter(cmd, "@UIFareTypeID", DbType.String, UITypeID);
                _policyDb.ExecuteNonQuery(cmd);
            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(PageID: 124, PageName: "QuoteDAO.cs", FunctionName: "Flight", ErrorMessage: ex.Message.ToString(), OriginalTransID: "Flight", IPAddress: "InsertUIFareType");
                cmd.Dispose();
            }
        }

        /// <summary>
        /// Runs against _CommonDB rather than _policyDb, so filter types come from a separate
        /// database connection. The Product value doubles as the transaction ID in the error log.
        /// </summary>
        public DataSet GetFilterTypes(String Product)
        {
            System.Data.DataSet FlightSet = new System.Data.DataSet();
            try
            {
                using (System.Data.Common.DbCommand cmd = _CommonDB.GetStoredProcCommand(Constants.GetFilterTypes))
                {
                    _CommonDB.AddInParameter(cmd, "@Product", DbType.String, Product);
                    FlightSet = _CommonDB.ExecuteDataSet(cmd);
                    cmd.Dispose();
                }
            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(PageID: 124, PageName: "QuoteDAO.cs", FunctionName: "GetFlightsWithRT", ErrorMessage: ex.Message.ToString(), OriginalTransID: Product, IPAddress: "GetFilterTypes");
            }
            return FlightSet;

        }

        /// <summary>
        /// Builds a pricing request from two result tables. Table 0 gives one sell key per row,
        /// with its segment key, fare key, UID, provider and session, and row 0 of table 1 gives
        /// the request-level UID. EnquiryNo is set before the tables are read, so it is filled even
        /// when reading fails.
        /// </summary>
        public LocalItineraryPriceRequest GetPriceEnquiryDetails(string EnquiryNo)
        {
            System.Data.DataSet tSegmentSet = new System.Data.DataSet();
            LocalItineraryPriceRequest liko = new LocalItineraryPriceRequest();
            try
            {
                List<ItineraryPriceSellKey> ss = new List<ItineraryPriceSellKey>();
                DbCommand cmd = _policyDb.GetStoredProcCommand("pGetPriceEnquiryDetails");
                _policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, EnquiryNo);
                tSegmentSet = _policyDb.ExecuteDataSet(cmd);

                liko.EnquiryNo = EnquiryNo;
                if (tSegmentSet != null)
                {
                    if (tSegmentSet.Tables.Count > 0)
                    {
                        
                        if (tSegmentSet.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow row in tSegmentSet.Tables[0].Rows)
                            {
                                ItineraryPriceSellKey gg = new ItineraryPriceSellKey();
                                gg.ORGNLFlightKey = row["SegmentKey"].ToString();
                                gg.ORGNLFareKey = row["FareSellKey"].ToString();
                                gg.UID = row["UID"].ToString();
                                gg.Provider = row["Provider"].ToString();
                                gg.sessionId = row["SessionId"].ToString();
                                ss.Add(gg);
                            }

                        }
                        // Table 1 is indexed whenever at least one table exists. If the procedure
                        // returns only one table, this throws and the catch runs, so the SellKeys
                        // assignment below is skipped and the sell keys collected so far are not
                        // attached.
                        if (tSegmentSet.Tables[1].Rows.Count > 0)
                        {
                            liko.UID = Convert.ToString(tSegmentSet.Tables[1].Rows[0]["UID"]);
                        }
                    }
                }
                // Sell keys are assigned only after both tables are read. On success with no rows,
                // SellKeys is an empty list rather than unset.
                liko.SellKeys = ss;
            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(PageID: 124, PageName: "QuoteDAO.cs", FunctionName: "GetItineraryPrice", ErrorMessage: ex.Message.ToString(), OriginalTransID: EnquiryNo, IPAddress: "GetPriceEnquiryDetails");
            }
            return liko;
        }

        /// <summary>
        /// Builds the passenger list for an enquiry from the first result table. Each row that is
        /// not an infant becomes one PassengerInformation in the order Select returns it, with an
        /// empty SSR list and the GST company details copied over.
        /// </summary>
        public LocalUpdatePassengerClass GetLocalUpdatePassengerClass(string EnquiryNo)
        {
            System.Data.DataSet tSegmentSet = new System.Data.DataSet();
            LocalUpdatePassengerClass lup = new LocalUpdatePassengerClass();
            try
            {
                DbCommand cmd = _policyDb.GetStoredProcCommand("pGetPassengerDetails");
                _policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, EnquiryNo);
                tSegmentSet = _policyDb.ExecuteDataSet(cmd);
                lup.EnquiryNo = EnquiryNo;
                lup.Passengers = new List<PassengerInformation>();
                PassengerInformation pInfo = new PassengerInformation();
                if (tSegmentSet.Tables.Count > 0)
                {
                    if (tSegmentSet.Tables[0].Rows.Count > 0)
                    {
                        // Infants are kept out of the passenger list and attached to other rows by
                        // position. The i-th row whose PaxType is ADT gets the i-th infant row,
                        // whatever other rows come before it. With two adults and two infants, adult 0 carries
                        // infant 0 and adult 1 carries infant 1.
                        System.Data.DataRow[] infants = tSegmentSet.Tables[0].Select("PaxType= 'INF'");
                        // This set includes every non-infant type, such as children, so those
                        // passengers are added too. They are only skipped when infants are handed
                        // out.
                        System.Data.DataRow[] Adults = tSegmentSet.Tables[0].Select("PaxType <> 'INF'");
                        int adtIndex = 0;
                       
                        for(int i = 0;i< Adults.Length;i++)
                        {
                           
                            System.Data.DataRow row = Adults[i];        

                            pInfo = new PassengerInformation();
                            pInfo.FirstName = Convert.ToString(row["FirstName"]);
                            // The row's Title column is stored in the Suffix property, while the
                            // infant's Title goes into its own Title property.
                            pInfo.Suffix = Convert.ToString(row["Title"]);
                            pInfo.MiddleName = Convert.ToString(row["MiddleName"]);
                            pInfo.LastName = Convert.ToString(row["LastName"]);
                            pInfo.DOB = Convert.ToString(row["DOB"]);
                            pInfo.Gender = Convert.ToString(row["Gender"]);
                            pInfo.Type = Convert.ToString(row["PaxType"]);
                            pInfo.Email = Convert.ToString(row["Email"]);
                            pInfo.SSRs = new List<SSRClass>();
                            pInfo.GSTCompany = Convert.ToString(row["GSTCompany"]);
                            pInfo.GSTCompanyAddress = Convert.ToString(row["GSTCompanyAddress"]);
                            pInfo.GSTRegNo = Convert.ToString(row["GSTRegNo"]);
                            // Infant is reset to null on each passenger, so a row that does not
                            // receive an infant never keeps one from an earlier row.
                            pInfo.Infant = null;
                            if (row["PaxType"].ToString() == "ADT")
                            {
                                // Adults beyond the number of infants keep a null Infant. Infants
                                // beyond the number of adults are never attached. For example,
                                // with one adult and two infants, the second infant does not
                                // appear in the result.
                                if (infants.Length > adtIndex)
                                {

                                    DataRow row1 = infants[adtIndex++];
                                    pInfo.Infant = new InfantClass();
                                    pInfo.Infant.FirstName = Convert.ToString(row1["FirstName"]);
                                    pInfo.Infant.Title = Convert.ToString(row1["Title"]);
                                    pInfo.Infant.MiddleName = Convert.ToString(row1["MiddleName"]);
                                    pInfo.Infant.LastName = Convert.ToString(row1["LastName"]);
                                    pInfo.Infant.DOB = Convert.ToString(row1["DOB"]);
                                    pInfo.Infant.Gender = Convert.ToString(row1["Gender"]);
                                    pInfo.Infant.Type = Convert.ToString(row1["PaxType"]);
                                }
                            }
                            lup.Passengers.Add(pInfo);
                        }
                    }
                  
                }
               
            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(PageID: 124, PageName: "QuoteDAO.cs", FunctionName: "Payment", ErrorMessage: ex.Message.ToString(), OriginalTransID: EnquiryNo, IPAddress: "GetLocalUpdatePassengerClass");
            }
            return lup;
        }

        /// <summary>
        /// Builds a booking commit request. The names come from the first result table, one per row
        /// in returned order, while the service code and every contact and address field are fixed
        /// values set in code.
        /// </summary>
        public LocalBookingCommitRequest GetLocalBookingCommitRequest(string EnquiryNo)
        {
            System.Data.DataSet tSegmentSet = new System.Data.DataSet();
            LocalBookingCommitRequest lbc = new LocalBookingCommitRequest();
            try
            {
                DbCommand cmd = _policyDb.GetStoredProcCommand("pGetLocalBookingCommitRequest");
                _policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, EnquiryNo);
                tSegmentSet = _policyDb.ExecuteDataSet(cmd);
                lbc.EnquiryNo = EnquiryNo;
                 // The service code is a literal, so this request is always built for that one
                 // code, whatever the enquiry's provider.
                 lbc.ServiceCode = "SG";
                lbc.Names = new List<Name>();
                Name nm = new Name();

                if (tSegmentSet.Tables.Count > 0)
                {
                    if (tSegmentSet.Tables[0].Rows.Count > 0)
                    {
                        foreach (System.Data.DataRow row in tSegmentSet.Tables[0].Rows)
                        {
                            nm = new Name();
                            nm.FirstName = Convert.ToString(row["FirstName"]);
                            nm.Title = Convert.ToString(row["Title"]);
                            nm.MiddleName = Convert.ToString(row["MiddleName"]);
                            nm.LastName = Convert.ToString(row["LastName"]);
                            lbc.Names.Add(nm);
                        }
                    }
                }
                // These contact, company and address values are constants, identical for every
                // enquiry, and are not read from the result set. They are set only if the earlier
                // steps did not throw.
                lbc.EmailAddress = "info@travels.example";
                lbc.Mobile = "5550100100";
                lbc.CompanyName = "Sample Tours and Travels";
                lbc.Address = "Sample tours Delhi";
                lbc.City = "DEL";
                lbc.CountryCode = "IN";
                lbc.PostalCode = "111111";

            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(PageID: 124, PageName: "QuoteDAO.cs", FunctionName: "Payment", ErrorMessage: ex.Message.ToString(), OriginalTransID: EnquiryNo, IPAddress: "GetLocalBookingCommitRequest");
            }
            return lbc;
        }

        public DataSet GetBookingDetails(String Enquiryno = "")
        {
            System.Data.DataSet tSegmentSet = new System.Data.DataSet();
            try
            {
                using (System.Data.Common.DbCommand cmd = _policyDb.GetStoredProcCommand(Constants.GetBookingDetails))
                {
                    _policyDb.AddInParameter(cmd, "@Enquiryno", DbType.String, Enquiryno);
                    tSegmentSet = _policyDb.ExecuteDataSet(cmd);
                }
            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(PageID: 124, PageName: "QuoteDAO.cs", FunctionName: "Payment", ErrorMessage: ex.Message.ToString(), OriginalTransID: Enquiryno, IPAddress: "GetBookingDetails");
            }
            return tSegmentSet;
        }

        /// <summary>
        /// Records a retry hit that links a new enquiry to the one it replaces, stamped with the
        /// server's local start time. As with InsertUIFareType, a failure while creating the
        /// command is not caught here.
        /// </summary>
        public void InsertAirlineRetryHits(string EnquiryNo, string OldEnquiryNo)
        {
            DbCommand cmd = _policyDb.GetStoredProcCommand("InsertAirlineRetryHits");
            try
            {
                _policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, EnquiryNo);
                // The time is formatted with the current culture, so the ':' characters are
                // replaced by that culture's time separator. This differs from the invariant
                // formatting used in GetSSRAvailabilityRequest. The 24-hour HH keeps afternoon
                // times sortable as text.
                _policyDb.AddInParameter(cmd, "@StartTime", DbType.String, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                _policyDb.AddInParameter(cmd, "@OldEnquiryNo", DbType.String, OldEnquiryNo);
                _policyDb.ExecuteNonQuery(cmd);
            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(PageID: 124, PageName: "QuoteDAO.cs", FunctionName: "GetAvailableFlights", ErrorMessage: ex.Message.ToString(), OriginalTransID: EnquiryNo, IPAddress: "InsertAirlineRetryHits");
                cmd.Dispose();
            }
        }

        /// <summary>
        /// Records a retry hit keyed by airline code and login ID, with the same local start-time
        /// stamp and the same format as InsertAirlineRetryHits. Its error log entry reuses the
        /// IPAddress label "InsertAirlineRetryHits", so a logged failure from this method carries
        /// the other method's name.
        /// </summary>
        public void InsertAirlineRetryHitsIDWise(string EnquiryNo, string AirlineCode,string LoginID)
        {
            DbCommand cmd = _policyDb.GetStoredProcCommand("InsertAirlineRetryHitsIDWISEPROC");
            try
            {
                _policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, EnquiryNo);
                _policyDb.AddInParameter(cmd, "@StartTime", DbType.String, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                _policyDb.AddInParameter(cmd, "@AirlineCode", DbType.String, AirlineCode);
                _policyDb.AddInParameter(cmd, "@LoginID", DbType.String, LoginID);
                _policyDb.ExecuteNonQuery(cmd);
            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(PageID: 124, PageName: "QuoteDAO.cs", FunctionName: "GetAvailableFlights", ErrorMessage: ex.Message.ToString(), OriginalTransID: EnquiryNo, IPAddress: "InsertAirlineRetryHits");
                cmd.Dispose();
            }
        }
    }


}
