/*
 * Runs stored procedures, plus one inline SQL query, against _policyDb to save booking commit,
 * payment and SSR data for an enquiry and to read seat structures and passenger SSRs. Each method
 * builds a command, binds its parameters, executes it and catches any exception. It logs the
 * exception through InsertErrorLogs with the method name and usually the enquiry number rather
 * than rethrowing, so on failure callers get a default: an empty DataSet, an empty string, or the
 * request they passed in. Lists such as names, flights and SSRs are sent as one XML string each:
 * converted to a DataTable by Utilities.ToDataTable, written to a MemoryStream, rewound and read
 * back, then bound as DbType.Xml. GetPaxSellSSRDetails reads SSR rows back, grouped per flight,
 * into the LocalSellSSRRequest shape that SaveSellRequestSSR takes; SaveSellRequestSSR numbers the
 * flights and links each SSR to its flight before saving.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using InsuranceDataContract;
using InsuranceCommon;
using System.Data.Common;
using Newtonsoft.Json;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Xml.Serialization;

namespace InsuranceDAL
{
    public partial class QuoteDAO: BaseDAO
    {       
        /// <summary>
        /// Saves one payment from a booking payment response in a single stored procedure call.
        /// Payment and its nested SourcePointOfSale, PointOfSale, DCC and ThreeDSecure objects are
        /// flattened into one parameter per property. Every value is bound as DbType.String
        /// whatever its property type, so numbers, flags and dates reach the procedure as text, and
        /// the procedure must accept them in that form.
        /// </summary>
        public void SavePaymentResponse(AddPaymentToBookingResponse obj)
        {
            try
            {                

                // The command is built inside the try, so a null anywhere in the
                // BookingPaymentResponse.ValidationPayment.Payment chain throws before
                // ExecuteNonQuery runs. The exception is then logged and nothing is saved.
                var dbCmd = _policyDb.GetStoredProcCommand(Constants.SavePaymentResponse);
                _policyDb.AddInParameter(dbCmd, "@EnquiryNo", System.Data.DbType.String, obj.EnquiryNo);
                _policyDb.AddInParameter(dbCmd, "@ReferenceType", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.ReferenceType);
                _policyDb.AddInParameter(dbCmd, "@State", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.State);
                _policyDb.AddInParameter(dbCmd, "@ReferenceID", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.ReferenceID);
                _policyDb.AddInParameter(dbCmd, "@PaymentMethodType", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.PaymentMethodType);
                _policyDb.AddInParameter(dbCmd, "@PaymentMethodCode", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.PaymentMethodCode);
                _policyDb.AddInParameter(dbCmd, "@CurrencyCode", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.CurrencyCode);
                _policyDb.AddInParameter(dbCmd, "@PaymentAmount", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.PaymentAmount);
                _policyDb.AddInParameter(dbCmd, "@CollectedCurrencyCode", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.CollectedCurrencyCode);
                _policyDb.AddInParameter(dbCmd, "@CollectedAmount", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.CollectedAmount);
                _policyDb.AddInParameter(dbCmd, "@QuotedCurrencyCode", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.QuotedCurrencyCode);
                _policyDb.AddInParameter(dbCmd, "@QuotedAmount", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.QuotedAmount);
                _policyDb.AddInParameter(dbCmd, "@Status", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.Status);
                _policyDb.AddInParameter(dbCmd, "@AccountNumber", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.AccountNumber);
                _policyDb.AddInParameter(dbCmd, "@AccountNumberID", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.AccountNumberID);
                _policyDb.AddInParameter(dbCmd, "@Expiration", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.Expiration);
                _policyDb.AddInParameter(dbCmd, "@AuthorizationCode", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.AuthorizationCode);
                _policyDb.AddInParameter(dbCmd, "@AuthorizationStatus", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.AuthorizationStatus);
                _policyDb.AddInParameter(dbCmd, "@ParentPaymentID", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.ParentPaymentID);
                _policyDb.AddInParameter(dbCmd, "@Transferred", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.Transferred);
                _policyDb.AddInParameter(dbCmd, "@ReconcilliationID", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.ReconcilliationID);
                _policyDb.AddInParameter(dbCmd, "@FundedDate", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.FundedDate);
                _policyDb.AddInParameter(dbCmd, "@Installments", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.Installments);
                _policyDb.AddInParameter(dbCmd, "@PaymentText", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.PaymentText);
                _policyDb.AddInParameter(dbCmd, "@ChannelType", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.ChannelType);
                _policyDb.AddInParameter(dbCmd, "@PaymentNumber", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.PaymentNumber);
                _policyDb.AddInParameter(dbCmd, "@AccountName", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.AccountName);
                // From here on, nested objects of Payment (point of sale, DCC, ThreeDSecure) are
                // read directly. Each must be non-null, or the whole save is abandoned through the
                // catch.
                _policyDb.AddInParameter(dbCmd, "@SourcePointOfSaleState", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.SourcePointOfSale.State);
                _policyDb.AddInParameter(dbCmd, "@SourcePointOfSaleAgentCode", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.SourcePointOfSale.AgentCode);
                _policyDb.AddInParameter(dbCmd, "@SourcePointOfSaleOrganizationCode", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.SourcePointOfSale.OrganizationCode);
                _policyDb.AddInParameter(dbCmd, "@SourcePointOfSaleDomainCode", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.SourcePointOfSale.DomainCode);
                _policyDb.AddInParameter(dbCmd, "@SourcePointOfSaleLocationCode", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.SourcePointOfSale.LocationCode);
                _policyDb.AddInParameter(dbCmd, "@PointOfSaleState", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.PointOfSale.State);
                _policyDb.AddInParameter(dbCmd, "@PointOfSaleAgentCode", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.PointOfSale.AgentCode);
                _policyDb.AddInParameter(dbCmd, "@PointOfSaleOrganizationCode", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.PointOfSale.OrganizationCode);
                _policyDb.AddInParameter(dbCmd, "@PointOfSaleDomainCode", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.PointOfSale.DomainCode);
                _policyDb.AddInParameter(dbCmd, "@PointOfSaleLocationCode", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.PointOfSale.LocationCode);
                _policyDb.AddInParameter(dbCmd, "@PaymentID", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.PaymentID);
                _policyDb.AddInParameter(dbCmd, "@Deposit", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.Deposit);
                _policyDb.AddInParameter(dbCmd, "@AccountID", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.AccountID);
                _policyDb.AddInParameter(dbCmd, "@Password", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.Password);
                _policyDb.AddInParameter(dbCmd, "@AccountTransactionCode", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.AccountTransactionCode);
                _policyDb.AddInParameter(dbCmd, "@VoucherID", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.VoucherID);
                _policyDb.AddInParameter(dbCmd, "@VoucherTransactionID", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.VoucherTransactionID);
                _policyDb.AddInParameter(dbCmd, "@OverrideVoucherRestrictions", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.OverrideVoucherRestrictions);
                _policyDb.AddInParameter(dbCmd, "@OverrideAmount", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.OverrideAmount);
                _policyDb.AddInParameter(dbCmd, "@RecordLocator", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.RecordLocator);
                _policyDb.AddInParameter(dbCmd, "@PaymentAddedToState", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.PaymentAddedToState);
                _policyDb.AddInParameter(dbCmd, "@DCCRateID", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.DCC.DCCRateID);
                _policyDb.AddInParameter(dbCmd, "@DCCStatus", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.DCC.DCCStatus);
                _policyDb.AddInParameter(dbCmd, "@ValidationDCCApplicable", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.DCC.ValidationDCCApplicable);
                _policyDb.AddInParameter(dbCmd, "@ValidationDCCRateValue", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.DCC.ValidationDCCRateValue);
                _policyDb.AddInParameter(dbCmd, "@ValidationDCCCurrency", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.DCC.ValidationDCCCurrency);
                _policyDb.AddInParameter(dbCmd, "@ValidationDCCAmount", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.DCC.ValidationDCCAmount);
                _policyDb.AddInParameter(dbCmd, "@ValidationDCCPutInState", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.DCC.ValidationDCCPutInState);
                _policyDb.AddInParameter(dbCmd, "@BrowserAccept", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.ThreeDSecure.BrowserAccept);
                _policyDb.AddInParameter(dbCmd, "@BrowserUserAgent", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.ThreeDSecure.BrowserUserAgent);
                _policyDb.AddInParameter(dbCmd, "@RemoteIpAddress", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.ThreeDSecure.RemoteIpAddress);
                _policyDb.AddInParameter(dbCmd, "@TermUrl", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.ThreeDSecure.TermUrl);
                _policyDb.AddInParameter(dbCmd, "@ProxyVia", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.ThreeDSecure.ProxyVia);
                _policyDb.AddInParameter(dbCmd, "@ValidationTDSApplicable", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.ThreeDSecure.ValidationTDSApplicable);
                _policyDb.AddInParameter(dbCmd, "@ValidationTDSPaReq", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.ThreeDSecure.ValidationTDSPaReq);
                _policyDb.AddInParameter(dbCmd, "@ValidationTDSAcsUrl", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.ThreeDSecure.ValidationTDSAcsUrl);
                _policyDb.AddInParameter(dbCmd, "@ValidationTDSPaRes", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.ThreeDSecure.ValidationTDSPaRes);
                _policyDb.AddInParameter(dbCmd, "@ValidationTDSSuccessful", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.ThreeDSecure.ValidationTDSSuccessful);
                _policyDb.AddInParameter(dbCmd, "@ValidationTDSAuthResult", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.ThreeDSecure.ValidationTDSAuthResult);
                _policyDb.AddInParameter(dbCmd, "@ValidationTDSCavv", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.ThreeDSecure.ValidationTDSCavv);
                _policyDb.AddInParameter(dbCmd, "@ValidationTDSCavvAlgorithm", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.ThreeDSecure.ValidationTDSCavvAlgorithm);
                _policyDb.AddInParameter(dbCmd, "@ValidationTDSEci", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.ThreeDSecure.ValidationTDSEci);
                _policyDb.AddInParameter(dbCmd, "@ValidationTDSXid", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.ThreeDSecure.ValidationTDSXid);
                _policyDb.AddInParameter(dbCmd, "@CreatedDate", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.CreatedDate);
                _policyDb.AddInParameter(dbCmd, "@CreatedAgentID", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.CreatedAgentID);
                _policyDb.AddInParameter(dbCmd, "@BookingID", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.BookingID);
                _policyDb.AddInParameter(dbCmd, "@ModifiedDate", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.ModifiedDate);
                _policyDb.AddInParameter(dbCmd, "@ModifiedAgentID", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.ModifiedAgentID);
                _policyDb.AddInParameter(dbCmd, "@BinRange", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.BinRange);
                _policyDb.AddInParameter(dbCmd, "@ApprovalDate", System.Data.DbType.String, obj.BookingPaymentResponse.ValidationPayment.Payment.ApprovalDate);                                
                // The method returns void, so callers learn neither the row count nor whether the
                // save succeeded; a failure shows only in the error log.
                int result = _policyDb.ExecuteNonQuery(dbCmd);
            }
            catch (Exception ex)
            {
                // Logs the exception message against the enquiry number and does not rethrow, so
                // the caller carries on as if the save had run.
                InsertErrorLogs(124, "QuoteDAO.cs", "Payment", ex.Message.ToString(), obj.EnquiryNo, "SavePaymentResponse");
            }
        }

        /// <summary>
        /// Returns the seat layout rows that the stored procedure selects for an equipment number
        /// and airline code.
        /// </summary>
        public DataSet GetSeatStructure(string EquipmentNo, string AirlineCode)
        {
            // Created before the try, so a failed query still returns an empty DataSet rather than
            // null.
            DataSet dsResult = new DataSet();
            try
            {
                // The using block disposes the command even when ExecuteDataSet throws.
                using (DbCommand dbCmd = _policyDb.GetStoredProcCommand(Constants.GetSeatStructure))
                {
                    _policyDb.AddInParameter(dbCmd, "@EquipmentNo", System.Data.DbType.String, EquipmentNo);
                    _policyDb.AddInParameter(dbCmd, "@AirlineCode", System.Data.DbType.String, AirlineCode);
                    dsResult = _policyDb.ExecuteDataSet(dbCmd);
                }
            }
            catch (Exception ex)
            {
                // Logs "Flight" in the slot where other methods pass the enquiry number, because
                // this method receives no enquiry number.
                InsertErrorLogs(124, "QuoteDAO.cs", "GetItineraryDetails", ex.Message.ToString(), "Flight", "GetSeatStructure");
            }
            return dsResult;
        }
        /// <summary>
        /// Same pattern as GetSeatStructure, but keyed by enquiry number, airline code and sector.
        /// It returns whatever the GetSeatStructureFare procedure selects.
        /// </summary>
        public DataSet GetSeatStructureFare(string EnquiryNo, string AirlineCode,string Sector)
        {
            DataSet dsResult = new DataSet();
            try
            {
                using (DbCommand dbCmd = _policyDb.GetStoredProcCommand("GetSeatStructureFare"))
                {
                    // CommandTimeout is in seconds, so the procedure may run for about 16 minutes
                    // before the call throws and is logged.
                    dbCmd.CommandTimeout = 1000;
                    _policyDb.AddInParameter(dbCmd, "@EnquiryNo", System.Data.DbType.String, EnquiryNo);
                    _policyDb.AddInParameter(dbCmd, "@AirlineCode", System.Data.DbType.String, AirlineCode);
                    _policyDb.AddInParameter(dbCmd, "@Sector", System.Data.DbType.String, Sector);                        
                    dsResult = _policyDb.ExecuteDataSet(dbCmd);
                }
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "GetItineraryDetails", ex.Message.ToString(), EnquiryNo, "GetSeatStructureFare");
            }
            // Callers receive an empty DataSet on failure, so they should check Tables.Count
            // before reading Tables[0].
            return dsResult;
        }

        /// <summary>
        /// Saves the contact details and passenger names of a booking commit request. It returns
        /// the first column of the first row the procedure yields, as a string.
        /// </summary>
        public string SaveBookingCommitRequest(LocalBookingCommitRequest enq)
        {
            try
            {
                var dbCmd = _policyDb.GetStoredProcCommand(Constants.SaveBookingCommitRequest);

                _policyDb.AddInParameter(dbCmd, "@EnquiryNo", System.Data.DbType.String, enq.EnquiryNo);
                _policyDb.AddInParameter(dbCmd, "@SessionId", System.Data.DbType.String, enq.SessionId);
                _policyDb.AddInParameter(dbCmd, "@Address", System.Data.DbType.String, enq.Address);
                _policyDb.AddInParameter(dbCmd, "@City", System.Data.DbType.String, enq.City);
                _policyDb.AddInParameter(dbCmd, "@CompanyName", System.Data.DbType.String, enq.CompanyName);
                _policyDb.AddInParameter(dbCmd, "@CountryCode", System.Data.DbType.String, enq.CountryCode);
                _policyDb.AddInParameter(dbCmd, "@EmailAddress", System.Data.DbType.String, enq.EmailAddress);
                _policyDb.AddInParameter(dbCmd, "@Mobile", System.Data.DbType.String, enq.Mobile);
                _policyDb.AddInParameter(dbCmd, "@PostalCode", System.Data.DbType.String, enq.PostalCode);

                // Turns the names into a DataTable so the whole passenger list travels in one XML
                // parameter instead of one call per name.
                DataTable dt = Utilities.ToDataTable(enq.Names);
                var memoryStream = new MemoryStream();
                // Writes the table rows as XML to the stream without an inline schema.
                dt.WriteXml(memoryStream, true);
                // Writing leaves the stream positioned at its end. Without this rewind, ReadToEnd
                // would return an empty string and the procedure would receive no names.
                memoryStream.Seek(0, SeekOrigin.Begin);
                StreamReader reader = new StreamReader(memoryStream);
                string streamstring = reader.ReadToEnd();
                _policyDb.AddInParameter(dbCmd, "@XMLNames", System.Data.DbType.Xml, streamstring);

                // Convert.ToString turns a null or DBNull scalar into an empty string, so an empty
                // id comes back both when the procedure returns no value and when the call fails.
                string id = Convert.ToString(_policyDb.ExecuteScalar(dbCmd));
                dbCmd.Dispose();
                return id;

            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "Payment", ex.Message.ToString(), enq.EnquiryNo, "SaveBookingCommitRequest");
                // Returns the same empty string as a missing scalar, so callers cannot tell a
                // failure from an empty result by the return value alone.
                return "";
            }
        }

        /// <summary>
        /// Stores the success part of a commit response, the record locator and the PNR amount
        /// fields, against an enquiry and a UID. An Error takes precedence over a Warning. Either
        /// one is logged and ends the method before any database work is done.
        /// </summary>
        public void InsertBookingCommitResponse(BookingCommitResponse obj, string UID)
        {
            // These checks run before the try, so a null BookingUpdateResponseData throws to the
            // caller instead of being logged. A null Warning counts as no warning.
            if (!string.IsNullOrEmpty(obj.Error))
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "Payment", obj.Error, obj.EnquiryNo, "InsertBookingCommitResponse");
                return;
            }
            else if (!string.IsNullOrEmpty(obj.BookingUpdateResponseData.Warning?.WarningText))
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "Payment", obj.BookingUpdateResponseData.Warning.WarningText, obj.EnquiryNo, "InsertBookingCommitResponse");
                return;
            }
            try
            {
                var dbCmd = _policyDb.GetStoredProcCommand(Constants.InsertBookingCommitResponse);
                // When Success is null, no parameters are bound and nothing is executed or logged,
                // so the call has no effect.
                if (obj.BookingUpdateResponseData.Success != null)
                {
                    _policyDb.AddInParameter(dbCmd, "@EnquiryNo", System.Data.DbType.String, obj.EnquiryNo);
                    _policyDb.AddInParameter(dbCmd, "@RecordLocator", System.Data.DbType.String, obj.BookingUpdateResponseData.Success.RecordLocator);
                    // PNRAmount is read directly and must be non-null. Otherwise the
                    // NullReferenceException is caught and logged, and no row is written.
                    _policyDb.AddInParameter(dbCmd, "@PNRAmountAlternateCurrencyBalanceDue", System.Data.DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.AlternateCurrencyBalanceDue);
                    _policyDb.AddInParameter(dbCmd, "@PNRAmountAlternateCurrencyCode", System.Data.DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.AlternateCurrencyCode);
                    _policyDb.AddInParameter(dbCmd, "@PNRAmountAuthorizedBalanceDue", System.Data.DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.AuthorizedBalanceDue);
                    _policyDb.AddInParameter(dbCmd, "@PNRAmountBalanceDue", System.Data.DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.BalanceDue);
                    _policyDb.AddInParameter(dbCmd, "@PNRAmountPassiveSegmentCount", System.Data.DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.PassiveSegmentCount);
                    _policyDb.AddInParameter(dbCmd, "@PNRAmountPointsBalanceDue", System.Data.DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.PointsBalanceDue);
                    _policyDb.AddInParameter(dbCmd, "@PNRAmountSegmentCount", System.Data.DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.SegmentCount);
                    _policyDb.AddInParameter(dbCmd, "@PNRAmountTotalCost", System.Data.DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.TotalCost);
                    _policyDb.AddInParameter(dbCmd, "@PNRAmountTotalPointCost", System.Data.DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.TotalPointCost);
                    _policyDb.AddInParameter(dbCmd, "@UID", System.Data.DbType.String, UID);
                    var rslt = _policyDb.ExecuteNonQuery(dbCmd);
                }
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "Payment", ex.Message.ToString(), obj.EnquiryNo, "InsertBookingCommitResponse");
            }
        }
        
        /// <summary>
        /// Builds a LocalSellSSRRequest holding one Flight per distinct flight leg of the enquiry,
        /// each carrying the passenger SSRs other than seats. This method sets only Flights on the
        /// returned request; it does not set EnquiryNo or SessionId.
        /// </summary>
        public LocalSellSSRRequest GetPaxSellSSRDetails(string EnquiryNo)
        {
            LocalSellSSRRequest enq = new LocalSellSSRRequest();
            try
            {
                // The join keeps only SSR rows whose flight number matches the enquiry's flight
                // identification and whose SectorName equals origin + '-' + destination. Rows with
                // SSRCode 'seat' are excluded.
                var dbCmd = _policyDb.GetSqlStringCommand("select distinct AirLineCode, OrgDestFrom, OrgDestTo, passengerKey,AirLineCode, FlightNo, PassengerID,SectorName, SSRCode, SSRKey ,'1' as count,Departure_Date 'STD' from [FlightPaxSSR] ssr inner join FlightEnquiryDetail f on f.EnquiryNo = ssr.EnquiryNo  where ssr.EnquiryNo = @EnquiryNo and  SSRCode != 'seat' and ssr.FlightNo = f.FlightIdentification and SectorName = OrgDestFrom + '-' + OrgDestTo ");
                _policyDb.AddInParameter(dbCmd, "@EnquiryNo", System.Data.DbType.String, EnquiryNo);
                DataSet dsResult = _policyDb.ExecuteDataSet(dbCmd);
                List<Flight> Flights = new List<Flight>();
                Flight Flight = new Flight();
                // If the query returns no table, the method skips the grouping below and Flights
                // is set to an empty list.
                if (dsResult.Tables.Count > 0)
                {
                    DataView view = new DataView(dsResult.Tables[0]);
                    // A distinct view over airline, flight number, origin, destination and
                    // departure yields one row per flight leg, however many SSR rows that leg has.
                    DataTable distinctValues = view.ToTable(true, "AirLineCode", "FlightNo","OrgDestFrom",
                        "OrgDestTo", "STD");
                    if (distinctValues.Rows.Count > 0)
                    {

                        foreach (DataRow dr in distinctValues.Rows)
                        {
                            List<SSRClass> SSRs = new List<SSRClass>();
                            Flight = new Flight();
                            Flight.FlightNumber = Convert.ToString(dr["FlightNo"]);
                            Flight.CarrierCode = Convert.ToString(dr["AirLineCode"]);
                            Flight.OrgDestFrom = Convert.ToString(dr["OrgDestFrom"]);
                            Flight.OrgDestTo = Convert.ToString(dr["OrgDestTo"]);
                            Flight.STD = Convert.ToString(dr["STD"]);
                            // Rows are attached by FlightNo alone. If one flight number appears as
                            // two distinct legs, for example on two departure dates, each
                            // resulting Flight gets the SSRs of both. Each matching row adds one
                            // SSRClass, so a passenger with two SSR codes on a flight appears
                            // twice.
                            foreach (DataRow dr1 in dsResult.Tables[0].Rows)
                            {
                                if (Flight.FlightNumber == Convert.ToString(dr1["FlightNo"]))
                                {
                                    SSRClass SSR = new SSRClass();
                                    SSR.PassengerNumber = Convert.ToString(dr1["PassengerID"]);
                                    SSR.SSRCode = Convert.ToString(dr1["SSRCode"]);
                                    SSRs.Add(SSR);
                                }
                            }
                            Flight.PaxSSRs = SSRs;
                            Flights.Add(Flight);
                        }
                    }
                }
                // On the normal path this is set even when no rows matched, giving an empty list;
                // when an exception occurs this assignment is skipped.
                enq.Flights = Flights;
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "Payment", ex.Message.ToString(), EnquiryNo, "GetPaxSellSSRDetails");
            }
            return enq;
        }


        /// <summary>
        /// Saves the flights and SSRs of a sell request. It then replaces enq.Flights with the
        /// flight rows the procedure returns, each given back the SSR list of the matching input
        /// flight.
        /// </summary>
        public LocalSellSSRRequest SaveSellRequestSSR(LocalSellSSRRequest enq)
        {
            try
            {


                var dbCmd = _policyDb.GetStoredProcCommand(Constants.SaveSellRequestSSR);

                _policyDb.AddInParameter(dbCmd, "@EnquiryNo", System.Data.DbType.String, enq.EnquiryNo);
                _policyDb.AddInParameter(dbCmd, "@SessionId", System.Data.DbType.String, enq.SessionId);
               
                // The counter gives each flight a 1-based FlightId in input order. The same id is
                // stamped on that flight's SSRs, which ties the two XML tables together.
                int i = 1;               
                List<SSRClass> sssrList = new List<SSRClass>();
                List<Flight> FlightsList = new List<Flight>();
                foreach (Flight f in enq.Flights)
                {
                    Flight newFlight = new Flight();
                    newFlight = f;
                    newFlight.FlightId = Convert.ToString(i);

                    // Each flight's PaxSSRs must be non-null, or the loop throws and the save is
                    // abandoned through the catch.
                    foreach (SSRClass s in f.PaxSSRs)
                    {
                        s.FlightId = Convert.ToString(i);
                        sssrList.Add(s);
                    }

                    FlightsList.Add(newFlight);
                    i++;
                }


                // Uses the same serialize, rewind and read sequence as SaveBookingCommitRequest,
                // once for the flights and once for all SSRs flattened into a single table.
                DataTable dtf = Utilities.ToDataTable(FlightsList);
                var memoryStream = new MemoryStream();
                dtf.WriteXml(memoryStream, true);
                memoryStream.Seek(0, SeekOrigin.Begin);
                StreamReader reader = new StreamReader(memoryStream);
                string Flights = reader.ReadToEnd();

                DataTable dts = Utilities.ToDataTable(sssrList);
                // A fresh stream is needed because writing to the first one would append the SSR
                // XML after the flight XML.
                memoryStream = new MemoryStream();
                dts.WriteXml(memoryStream, true);
                memoryStream.Seek(0, SeekOrigin.Begin);
                reader = new StreamReader(memoryStream);
                string ssrs = reader.ReadToEnd();

                _policyDb.AddInParameter(dbCmd, "@XMLFlights", System.Data.DbType.Xml, Flights);
                _policyDb.AddInParameter(dbCmd, "@XMLSSR", System.Data.DbType.Xml, ssrs);
                // The procedure receives both XML documents in one call; its result set supplies
                // the flight list that is returned.
                DataSet result = _policyDb.ExecuteDataSet(dbCmd);

                // Only the first result table is used, mapped onto Flight objects by
                // Utilities.ConvertDataTable.
                List<Flight> FlightList = Utilities.ConvertDataTable<Flight>(result.Tables[0]);
                foreach (var item in FlightList)
                {
                    // Matches on trimmed FlightNumber and takes the first input flight with that
                    // number, so duplicated numbers share the first one's SSRs. If nothing
                    // matches, flightDTO is null, the next line throws, and the catch leaves
                    // enq.Flights as the input list.
                    Flight flightDTO = FlightsList.FirstOrDefault(p => p.FlightNumber.Trim() == item.FlightNumber.Trim());
                    item.PaxSSRs = flightDTO.PaxSSRs;
                }
                enq.Flights = FlightList;
                dbCmd.Dispose();

            }
            catch (Exception ex)
            {
                // On failure, enq is returned with its input flights, which already carry their
                // FlightIds if numbering finished before the error.
                InsertErrorLogs(124, "QuoteDAO.cs", "Payment", ex.Message.ToString(), enq.EnquiryNo, "SaveSellRequestSSR");
            }
            return enq;
        }
    }

}
