/*
 * Stores each stage of a booking flow through stored procedures on the shared `_policyDb`: sell
 * keys, the read-back prices, the sell response, passengers with their infants and SSRs, the
 * passenger-update response, and the payment record. Lists go to the database as XML strings.
 * `Utilities.ToDataTable` turns a list into a `DataTable`, which is written to a memory stream and
 * read back as text. `GetPriceDetailsJ` reads three result tables, nests fare rows under their
 * flights, totals the charge columns, and then calls `SaveFlightBookingDetail` to store the total.
 * Most methods catch any exception and log it through `InsertErrorLogs` instead of rethrowing, so
 * callers get a partly filled object or no sign of failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using InsuranceDataContract;
using System.IO;
using InsuranceCommon;

namespace InsuranceDAL
{
    public partial class QuoteDAO : BaseDAO
    {
        /// <summary>
        /// Writes the enquiry, session and sell keys, then reads back per-passenger prices, the
        /// passenger count and the sell keys, and puts them on `enq`. The same `enq` instance is
        /// always returned. On failure it holds whatever was assigned before the exception.
        /// </summary>
        public InsuranceDataContract.LocalItineraryPriceRequest InsertSellRequest(InsuranceDataContract.LocalItineraryPriceRequest enq)
        {
            try
            {
                DbCommand _policyDbCommand = _policyDb.GetStoredProcCommand(Constants.InsertSellRequest);

                _policyDb.AddInParameter(_policyDbCommand, "@EnquiryNo", DbType.String, enq.EnquiryNo);
                _policyDb.AddInParameter(_policyDbCommand, "@SessionId", DbType.String, enq.SessionId);


                // The sell keys are serialized once, and the same XML string is passed to both
                // procedures below.
                DataTable dt_Sellkeys = Utilities.ToDataTable(enq.SellKeys);
                MemoryStream SellKeysStream = new MemoryStream();
                dt_Sellkeys.WriteXml(SellKeysStream, true);
                // Writing leaves the stream position at the end, so without rewinding to 0
                // `ReadToEnd` would return an empty string.
                SellKeysStream.Seek(0, SeekOrigin.Begin);
                StreamReader SellkeyreadStream = new StreamReader(SellKeysStream);
                string XMLSellkeys = SellkeyreadStream.ReadToEnd();
                _policyDb.AddInParameter(_policyDbCommand, "@XMLSellKeys", DbType.Xml, XMLSellkeys);

                _policyDb.ExecuteNonQuery(_policyDbCommand);

                // The second procedure gets the same enquiry number and XML. It runs after the
                // insert, so it can read the rows just written.
                _policyDbCommand = _policyDb.GetStoredProcCommand("pGetItineraryPricePaxDetails");
                _policyDb.AddInParameter(_policyDbCommand, "@EnquiryNo", DbType.String, enq.EnquiryNo);
                _policyDb.AddInParameter(_policyDbCommand, "@XMLSellKeys", DbType.Xml, XMLSellkeys);
                var ds = _policyDb.ExecuteDataSet(_policyDbCommand);

                // The result set is read by position: table 0 holds passenger price rows, table 1
                // a row carrying `PaxCount`, and table 2 the sell keys. If table 1 has no rows,
                // `Rows[0]` throws. `PaxPriceTypes` has already been replaced by then, but
                // `SellKeys` keeps the caller's list.
                List<PaxPriceType> lstPax = Utilities.ConvertDataTable<PaxPriceType>(ds.Tables[0]);
                enq.PaxPriceTypes = lstPax;
                enq.TotalPaxCount = Convert.ToString(ds.Tables[1].Rows[0]["PaxCount"]);


                List<ItineraryPriceSellKey> lstJ = Utilities.ConvertDataTable<ItineraryPriceSellKey>(ds.Tables[2]);
                // This replaces the caller's sell keys with the database's version of them.
                enq.SellKeys = lstJ;

                // Disposal happens only on the success path. When an exception occurs, control
                // jumps straight to the catch.
                _policyDbCommand.Dispose();
            }
            catch (Exception e)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "GetItineraryPrice", e.Message.ToString(), enq.EnquiryNo, "InsertSellRequest");
            }
            return enq;
        }
        /// <summary>
        /// Builds the price view for an enquiry: flights with their matching fares, a
        /// per-passenger-type basic fare breakup, and a list of totalled charges. It then stores
        /// the total fare. Nothing is thrown; on failure the returned object holds only the parts
        /// assigned before the exception.
        /// </summary>
        public InsuranceDataContract.ItineraryPrice GetPriceDetailsJ(string EnquiryNo)
        {
            ItineraryPrice enq = new ItineraryPrice();
            try
            {
                PriceEnquiryDetail priceEnquiryDetail = new PriceEnquiryDetail();
                PriceResponse priceResponse = new PriceResponse();
                // The procedure is expected to return three tables. Table 0 holds flights, table 1
                // holds fare rows linked to flights by `FareBasis`, and table 2 holds one row per
                // passenger type used for the totals.
                DbCommand _policyDbCommand = _policyDb.GetStoredProcCommand("pGetFlightsPriceRequestDetails");

                _policyDb.AddInParameter(_policyDbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
                var setPriceRequestDetails = _policyDb.ExecuteDataSet(_policyDbCommand);

                var lstAgency = Utilities.ConvertDataTable<PriceFlightDetail>(setPriceRequestDetails.Tables[0]);

                List<PriceFlightDetail> flightLst = new List<PriceFlightDetail>();

                foreach (PriceFlightDetail flight in lstAgency)
                {
                    List<PriceFareDetail> priceFareDetailLst = new List<PriceFareDetail>();
                    PriceFlightDetail priceFlightDetail = new PriceFlightDetail();
                    // `priceFlightDetail` ends up as the same object as `flight`, so the fares are
                    // attached to the item taken from `lstAgency` itself.
                    priceFlightDetail = flight;

                    // Every fare row is compared with every flight by exact `FareBasis` string
                    // equality. A row whose `FareBasis` matches no flight is dropped. A row
                    // matching several flights with the same fare basis is copied into each of
                    // them.
                    foreach (System.Data.DataRow flightFares in setPriceRequestDetails.Tables[1].Rows)
                    {
                        if (flightFares["FareBasis"].ToString() == flight.FareBasis)
                        {
                            PriceFareDetail priceFareDetail = new PriceFareDetail();
                            priceFareDetail.BaseFare = Convert.ToString(flightFares["Fare"]);
                            priceFareDetail.PaxType = Convert.ToString(flightFares["PaxType"]);
                            priceFareDetail.PaxCount = Convert.ToString(flightFares["PaxCount"]);
                            priceFareDetail.FuelCharges = Convert.ToString(flightFares["FuelCharges"]);
                            priceFareDetail.GST = Convert.ToString(flightFares["GST"]);
                            priceFareDetail.Others = Convert.ToString(flightFares["Others"]);
                            priceFareDetail.PSF = Convert.ToString(flightFares["PSF"]);
                            priceFareDetail.Tax = Convert.ToString(flightFares["Tax"]);
                            priceFareDetail.TRF = Convert.ToString(flightFares["TRF"]);
                            priceFareDetail.UDF = Convert.ToString(flightFares["UDF"]);
                            priceFareDetail.Discount = Convert.ToString(flightFares["Discount"]);

                            priceFareDetail.CommAmount = Convert.ToString(flightFares["CommAmount"]);
                            priceFareDetail.GSTOnCom = Convert.ToString(flightFares["GSTOnCom"]);
                            priceFareDetail.ServiceCharge = Convert.ToString(flightFares["ServiceCharge"]);
                            priceFareDetail.TDS = Convert.ToString(flightFares["TDS"]);
                            priceFareDetail.TotalFare = Convert.ToString(flightFares["TotalFare"]);

                            priceFareDetailLst.Add(priceFareDetail);
                        }
                    }
                    // A flight with no matching fare rows gets an empty list, not null.
                    priceFlightDetail.fares = priceFareDetailLst;
                    flightLst.Add(priceFlightDetail);

                }
                priceEnquiryDetail.flights = flightLst;
                priceResponse = new PriceResponse();
                priceResponse.flightDetails = priceEnquiryDetail;
                enq.flights = priceResponse;
                enq.EnquiryNo = EnquiryNo;

                // These accumulators start at zero. With no rows in table 2, every charge in the
                // list below is "0".
                BaseFareBreakup basefare = new BaseFareBreakup();
                double FuelCharges = 0;
                double GST = 0;
                double Others = 0;
                double PSF = 0;
                double TRF = 0;
                double UDF = 0;
                double Tax = 0;
                double GSTOnCom = 0;
                double CommAmount = 0;
                double TDS = 0;
                double ServiceCharge = 0;
                double Discount = 0;
                double TotalFare = 0;
               
                // Only `ADT`, `CHD` and `INF` rows fill the basic fare and count. If two rows
                // share a type, the later one overwrites the earlier. Rows of any type, including
                // unrecognized ones, are still added into the charge totals.
                foreach (System.Data.DataRow basefaredetail in setPriceRequestDetails.Tables[2].Rows)
                {
                    if (basefaredetail["PaxType"].ToString() == "ADT")
                    {
                        basefare.AdtBasic = Convert.ToString(basefaredetail["Fare"]);
                        basefare.Adtcnt = Convert.ToString(basefaredetail["PaxCount"]);
                    }
                    if (basefaredetail["PaxType"].ToString() == "CHD")
                    {
                        basefare.ChdBasic = Convert.ToString(basefaredetail["Fare"]);
                        basefare.Chdcnt = Convert.ToString(basefaredetail["PaxCount"]);
                    }
                    if (basefaredetail["PaxType"].ToString() == "INF")
                    {
                        basefare.InfBasic = Convert.ToString(basefaredetail["Fare"]);
                        basefare.Infcnt = Convert.ToString(basefaredetail["PaxCount"]);
                    }
                    FuelCharges = FuelCharges + Convert.ToDouble(basefaredetail["FuelCharges"]);
                    GST = GST + Convert.ToDouble(basefaredetail["GST"]);
                    Others = Others + Convert.ToDouble(basefaredetail["Others"]);
                    PSF = PSF + Convert.ToDouble(basefaredetail["PSF"]);
                    TRF = TRF + Convert.ToDouble(basefaredetail["TRF"]);
                    UDF = UDF + Convert.ToDouble(basefaredetail["UDF"]);
                    Tax = Tax + Convert.ToDouble(basefaredetail["Tax"]);
                    GSTOnCom = GSTOnCom + Convert.ToDouble(basefaredetail["GSTOnCom"]);
                    CommAmount = CommAmount + Convert.ToDouble(basefaredetail["CommAmount"]);
                    TDS = TDS + Convert.ToDouble(basefaredetail["TDS"]);
                    ServiceCharge = ServiceCharge + Convert.ToDouble(basefaredetail["ServiceCharge"]);
                    Discount = Discount + Convert.ToDouble(basefaredetail["Discount"]);
                    TotalFare = TotalFare + Convert.ToDouble(basefaredetail["TotalFare"]);
                }
                // The list always has twelve entries in this fixed order, each a display label
                // with its total as text. `Convert.ToString(double)` formats using the current
                // culture.
                List<faretaxes> faretaxesList = new List<faretaxes>();

                // A new `faretaxes` object is created before each entry. Reusing one instance
                // would leave every list item pointing at the last values set.
                faretaxes faretaxes = new faretaxes();

                faretaxes.faretype = "User Development Fee";
                faretaxes.farevalue = Convert.ToString(UDF);
                faretaxesList.Add(faretaxes);

                faretaxes = new faretaxes();
                faretaxes.faretype = "GST";
                faretaxes.farevalue = Convert.ToString(GST);
                faretaxesList.Add(faretaxes);

                faretaxes = new faretaxes();
                faretaxes.faretype = "Passenger Service Fee";
                faretaxes.farevalue = Convert.ToString(PSF);
                faretaxesList.Add(faretaxes);

                faretaxes = new faretaxes();
                faretaxes.faretype = "Fuel Surcharge Fee";
                faretaxes.farevalue = Convert.ToString(FuelCharges);
                faretaxesList.Add(faretaxes);

                faretaxes = new faretaxes();
                faretaxes.faretype = "Transaction Fee";
                faretaxes.farevalue = Convert.ToString(TRF);
                faretaxesList.Add(faretaxes);

                faretaxes = new faretaxes();
                faretaxes.faretype = "Other Charges";
                faretaxes.farevalue = Convert.ToString(Others);
                faretaxesList.Add(faretaxes);

                faretaxes = new faretaxes();
                faretaxes.faretype = "Comm Amount";
                faretaxes.farevalue = Convert.ToString(CommAmount);
                faretaxesList.Add(faretaxes);

                faretaxes = new faretaxes();
                faretaxes.faretype = "GST On Com";
                faretaxes.farevalue = Convert.ToString(GSTOnCom);
                faretaxesList.Add(faretaxes);

                faretaxes = new faretaxes();
                faretaxes.faretype = "TDS";
                faretaxes.farevalue = Convert.ToString(TDS);
                faretaxesList.Add(faretaxes);

                faretaxes = new faretaxes();
                faretaxes.faretype = "Service Charge";
                faretaxes.farevalue = Convert.ToString(ServiceCharge);
                faretaxesList.Add(faretaxes);

                faretaxes = new faretaxes();
                faretaxes.faretype = "Discount";
                faretaxes.farevalue = Convert.ToString(Discount);
                faretaxesList.Add(faretaxes);

                faretaxes = new faretaxes();
                // The total fare is appended as the last entry, alongside the charges and not
                // separate from them.
                faretaxes.faretype = "Total Fare";
                faretaxes.farevalue = Convert.ToString(TotalFare);
                faretaxesList.Add(faretaxes);

                // These assignments are reached only if every row converted cleanly. The flights
                // and `EnquiryNo` set above are kept either way.
                enq.basefarebreakup = basefare;
                enq.taxes = faretaxesList;

                // This runs only after the price view is fully built. It has its own catch, so a
                // failed save is logged under "Payment" and `enq` is still returned whole.
                SaveFlightBookingDetail(EnquiryNo, TotalFare);

            }
            catch (Exception e)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "GetItineraryPrice", e.Message.ToString(), EnquiryNo, "GetPriceDetailsJ");
            }
            return enq;
        }
        /// <summary>
        /// Stores the computed total fare against the enquiry. It is called from
        /// `GetPriceDetailsJ`, and errors are logged rather than thrown.
        /// </summary>
        private void SaveFlightBookingDetail(string EnquiryNo, double TotalFare)
        {
            try
            {
                DbCommand _policyDbCommand = _policyDb.GetStoredProcCommand("pSaveFlightBookingDetail");

                _policyDb.AddInParameter(_policyDbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
                // The `double` is declared as `DbType.String`, so the provider converts the number
                // to text when the command runs.
                _policyDb.AddInParameter(_policyDbCommand, "@TotalFare", DbType.String, TotalFare);

                _policyDb.ExecuteNonQuery(_policyDbCommand);

            }
            catch (Exception e)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "Payment", e.Message.ToString(), EnquiryNo, "SaveFlightBookingDetail");
            }
        }

        /// <summary>
        /// Stores the record locator and, when present, the PNR amounts from a sell response. If
        /// `Success` is null, no procedure runs and nothing is logged.
        /// </summary>
        public void InsertSellResponse(InsuranceDataContract.SellResponse obj)
        {
            try
            {
                DbCommand _policyDbCommand = _policyDb.GetStoredProcCommand(Constants.InsertSellResponse);
                // If `BookingUpdateResponseData` itself is null, this line throws, and the
                // exception is logged in the catch.
                if (obj.BookingUpdateResponseData.Success != null)
                {
                    _policyDb.AddInParameter(_policyDbCommand, "@EnquiryNo", DbType.String, obj.EnquiryNo);
                    _policyDb.AddInParameter(_policyDbCommand, "@RecordLocator", DbType.String, obj.BookingUpdateResponseData.Success.RecordLocator);

                    // Without `PNRAmount`, only the enquiry number and record locator are passed
                    // to the procedure.
                    if (obj.BookingUpdateResponseData.Success.PNRAmount != null)
                    {
                        _policyDb.AddInParameter(_policyDbCommand, "@PNRAmountAlternateCurrencyBalanceDue", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.AlternateCurrencyBalanceDue);
                        _policyDb.AddInParameter(_policyDbCommand, "@PNRAmountAlternateCurrencyCode", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.AlternateCurrencyCode);
                        _policyDb.AddInParameter(_policyDbCommand, "@PNRAmountAuthorizedBalanceDue", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.AuthorizedBalanceDue);
                        _policyDb.AddInParameter(_policyDbCommand, "@PNRAmountBalanceDue", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.BalanceDue);
                        _policyDb.AddInParameter(_policyDbCommand, "@PNRAmountPassiveSegmentCount", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.PassiveSegmentCount);
                        _policyDb.AddInParameter(_policyDbCommand, "@PNRAmountPointsBalanceDue", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.PointsBalanceDue);
                        _policyDb.AddInParameter(_policyDbCommand, "@PNRAmountSegmentCount", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.SegmentCount);
                        _policyDb.AddInParameter(_policyDbCommand, "@PNRAmountTotalCost", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.TotalCost);
                        _policyDb.AddInParameter(_policyDbCommand, "@PNRAmountTotalPointCost", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.TotalPointCost);
                    }
                    _policyDb.ExecuteNonQuery(_policyDbCommand);
                }
            }
            catch (Exception e)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "GetItineraryPrice", e.Message.ToString(), obj.EnquiryNo, "InsertSellResponse");
            }
        }
        /// <summary>
        /// Numbers the passengers, links each infant and SSR to its passenger, and sends the three
        /// lists as XML in a single procedure call. Failures are logged and nothing is stored.
        /// </summary>
        public void UpdatePassengers(InsuranceDataContract.LocalUpdatePassengerClass enq)
        {
            try
            {
                DbCommand _policyDbCommand = _policyDb.GetStoredProcCommand(Constants.UpdatePassengers);

                _policyDb.AddInParameter(_policyDbCommand, "@EnquiryNo", DbType.String, enq.EnquiryNo);
                _policyDb.AddInParameter(_policyDbCommand, "@SessionId", DbType.String, enq.SessionId);
                _policyDb.AddInParameter(_policyDbCommand, "@FlightNo", DbType.String, enq.FlightNo);

                List<InfantClass> infants = new List<InfantClass>();
                List<SSRClass> ssrLst = new List<SSRClass>();
                // The numbering loop must run before the lists are serialized, so that the XML
                // carries the assigned IDs.
                for (int i = 0; i < enq.Passengers.Count; i++)
                {
                    PassengerInformation pax = enq.Passengers[i];
                    // IDs are zero-based indexes as strings, and they overwrite any existing value
                    // on the caller's objects. For example, the third passenger gets "2", and so
                    // do its infant and every one of its SSRs.
                    pax.PassengerID = Convert.ToString(i);
                    if (pax.Infant != null)
                    {
                        pax.Infant.PassengerID = pax.PassengerID;
                        infants.Add(pax.Infant);
                    }
                    // A null `SSRs` list on any passenger throws here, so the procedure is not
                    // called at all.
                    foreach (SSRClass ssr in pax.SSRs)
                    {
                        ssr.PassengerNumber = pax.PassengerID;
                        ssrLst.Add(ssr);
                    }
                }

                // Passengers are serialized with their infant and SSR properties as the
                // `DataTable` conversion presents them. The infants and SSRs are also sent as
                // separate flat lists below.
                DataTable dtPassengers = Utilities.ToDataTable(enq.Passengers);
                MemoryStream PassengerStream = new MemoryStream();
                dtPassengers.WriteXml(PassengerStream, true);
                PassengerStream.Seek(0, SeekOrigin.Begin);
                StreamReader passengerReader = new StreamReader(PassengerStream);
                string XMLPassengers = passengerReader.ReadToEnd();
                _policyDb.AddInParameter(_policyDbCommand, "@XMLPassengers", DbType.Xml, XMLPassengers);

                // With no infants, or no SSRs, an empty list is still serialized and passed, so
                // the procedure always receives all three XML parameters.
                DataTable dtInfants = Utilities.ToDataTable(infants);
                // A fresh stream and reader are used for each list, so each XML string contains
                // only that one table.
                PassengerStream = new MemoryStream();
                dtInfants.WriteXml(PassengerStream, true);
                PassengerStream.Seek(0, SeekOrigin.Begin);
                passengerReader = new StreamReader(PassengerStream);
                string XMLInfants = passengerReader.ReadToEnd();
                _policyDb.AddInParameter(_policyDbCommand, "@XMLInfants", DbType.Xml, XMLInfants);

                DataTable dtSSRs = Utilities.ToDataTable(ssrLst);
                PassengerStream = new MemoryStream();
                dtSSRs.WriteXml(PassengerStream, true);
                PassengerStream.Seek(0, SeekOrigin.Begin);
                passengerReader = new StreamReader(PassengerStream);
                string XMLSSR = passengerReader.ReadToEnd();
                _policyDb.AddInParameter(_policyDbCommand, "@XMLSSR", DbType.Xml, XMLSSR);

                _policyDb.ExecuteNonQuery(_policyDbCommand);

                _policyDbCommand.Dispose();
            }
            catch (Exception e)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "Payment", e.Message.ToString(), enq.EnquiryNo, "UpdatePassengers");
            }
        }
        /// <summary>
        /// Handles the passenger-update response in order. A non-empty `Error` is logged first;
        /// otherwise any warning text is logged; only when neither is present is the success data
        /// stored. The two logging branches sit outside the try block.
        /// </summary>
        public void InsertUpdatePassengersResponse(InsuranceDataContract.UpdatePassengerResponse obj)
        {
            if (!string.IsNullOrEmpty(obj.Error))
            {
                // The response error is logged in place of any database write, so an error
                // response stores nothing.
                InsertErrorLogs(124, "QuoteDAO.cs", "Payment", obj.Error, obj.EnquiryNo, "InsertUpdatePassengersResponse");
            }
            else if (!string.IsNullOrEmpty(obj.BookingUpdateResponseData.Warning?.WarningText))
            {
                // A warning is also logged through the error log and likewise stops the write. The
                // `?.` lets a null `Warning` fall through to the store branch.
                InsertErrorLogs(124, "QuoteDAO.cs", "Payment", obj.BookingUpdateResponseData.Warning.WarningText, obj.EnquiryNo, "InsertUpdatePassengersResponse");
            }
            else
            {
                try
                {
                    DbCommand _policyDbCommand = _policyDb.GetStoredProcCommand(Constants.InsertUpdatePassengersResponse);
                    // If `Success` is null, the procedure is never executed, and nothing is logged
                    // in this branch.
                    if (obj.BookingUpdateResponseData.Success != null)
                    {
                        _policyDb.AddInParameter(_policyDbCommand, "@EnquiryNo", DbType.String, obj.EnquiryNo);
                        _policyDb.AddInParameter(_policyDbCommand, "@RecordLocator", DbType.String, obj.BookingUpdateResponseData.Success.RecordLocator);

                        // As in InsertSellResponse, without PNRAmount only the enquiry number and
                        // record locator are passed to the procedure.
                        if (obj.BookingUpdateResponseData.Success.PNRAmount != null)
                        {
                            _policyDb.AddInParameter(_policyDbCommand, "@PNRAmountAlternateCurrencyBalanceDue", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.AlternateCurrencyBalanceDue);
                            _policyDb.AddInParameter(_policyDbCommand, "@PNRAmountAlternateCurrencyCode", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.AlternateCurrencyCode);
                            _policyDb.AddInParameter(_policyDbCommand, "@PNRAmountAuthorizedBalanceDue", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.AuthorizedBalanceDue);
                            _policyDb.AddInParameter(_policyDbCommand, "@PNRAmountBalanceDue", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.BalanceDue);
                            _policyDb.AddInParameter(_policyDbCommand, "@PNRAmountPassiveSegmentCount", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.PassiveSegmentCount);
                            _policyDb.AddInParameter(_policyDbCommand, "@PNRAmountPointsBalanceDue", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.PointsBalanceDue);
                            _policyDb.AddInParameter(_policyDbCommand, "@PNRAmountSegmentCount", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.SegmentCount);
                            _policyDb.AddInParameter(_policyDbCommand, "@PNRAmountTotalCost", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.TotalCost);
                            _policyDb.AddInParameter(_policyDbCommand, "@PNRAmountTotalPointCost", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.TotalPointCost);
                        }

                        // The command runs only inside the `Success` check, so there is exactly
                        // one write per successful response.
                        _policyDb.ExecuteNonQuery(_policyDbCommand);
                    }
                }
                catch (Exception e)
                {
                    InsertErrorLogs(124, "QuoteDAO.cs", "Payment", e.Message.ToString(), obj.EnquiryNo, "InsertUpdatePassengersResponse");
                }
            }
        }
        /// <summary>
        /// Saves a payment record for the enquiry and session. Every field is passed as
        /// `DbType.String`, whatever its type on `enq`, and any failure is logged under "Payment"
        /// instead of being thrown.
        /// </summary>
        public void SavePaymentBooking(InsuranceDataContract.LocalPaymentRequest enq)
        {
            try
            {
                DbCommand _policyDbCommand = _policyDb.GetStoredProcCommand(Constants.SavePaymentBooking);

                _policyDb.AddInParameter(_policyDbCommand, "@EnquiryNo", DbType.String, enq.EnquiryNo);
                _policyDb.AddInParameter(_policyDbCommand, "@SessionId", DbType.String, enq.SessionId);
                _policyDb.AddInParameter(_policyDbCommand, "@AccountNumber", DbType.String, enq.AccountNumber);
                // The quoted amount travels as text next to its currency code. Conversion, if any,
                // is left to the provider and the procedure.
                _policyDb.AddInParameter(_policyDbCommand, "@QuotedAmount", DbType.String, enq.QuotedAmount);
                _policyDb.AddInParameter(_policyDbCommand, "@AccountNumberID", DbType.String, enq.AccountNumberID);
                _policyDb.AddInParameter(_policyDbCommand, "@Expiration", DbType.String, enq.Expiration);
                _policyDb.AddInParameter(_policyDbCommand, "@Installments", DbType.String, enq.Installments);
                _policyDb.AddInParameter(_policyDbCommand, "@ParentPaymentID", DbType.String, enq.ParentPaymentID);
                _policyDb.AddInParameter(_policyDbCommand, "@PaymentMethodCode", DbType.String, enq.PaymentMethodCode);
                _policyDb.AddInParameter(_policyDbCommand, "@PaymentMethodType", DbType.String, enq.PaymentMethodType);
                _policyDb.AddInParameter(_policyDbCommand, "@PaymentText", DbType.String, enq.PaymentText);
                _policyDb.AddInParameter(_policyDbCommand, "@QuotedCurrencyCode", DbType.String, enq.QuotedCurrencyCode);

                // The command is disposed only after a successful execute. An exception skips
                // straight to the logging in the catch.
                _policyDb.ExecuteNonQuery(_policyDbCommand);
                _policyDbCommand.Dispose();
            }
            catch (Exception e)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "Payment", e.Message.ToString(), enq.EnquiryNo, "SavePaymentBooking");
            }
        }
    }
}
