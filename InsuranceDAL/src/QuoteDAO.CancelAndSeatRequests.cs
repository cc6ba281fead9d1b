/*
 * Reads and writes the database side of airline cancellations and seat requests through stored
 * procedures on _policyDb, and works out the agent's commission breakdown for a cancellation. Sell
 * and cancel responses are stored only when the airline response carries a Success block. The two
 * cancel methods then map a provider login to a user id, load that user's rate rows with
 * GetUserStats, and fill a UIRefundResponse from the first row that matches the airline with trip
 * "D". The lookup methods turn result sets into request objects for cancellation and seat
 * availability. Failures inside the try blocks are logged through InsertErrorLogs and not
 * rethrown, so callers get a default, partial or null result; steps placed before a try can still
 * throw.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using AirIndiaEx;
using InsuranceCommon;
using InsuranceDataContract;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace InsuranceDAL
{
   public partial class QuoteDAO:BaseDAO
    {
        /// <summary>
        /// Stores the sell response only when the airline returned neither an error nor a warning;
        /// either one is logged instead and nothing is written. The first two checks sit outside
        /// the try, so BookingUpdateResponseData must be non-null when Error is empty; a null
        /// Warning counts as no warning.
        /// </summary>
        public void InsertSellSSRResponse(SellResponse obj)
        {
            if (!String.IsNullOrEmpty(obj.Error) )
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "Payment", obj.Error, obj.EnquiryNo, "InsertSellSSRResponse");
            }
            else if (!String.IsNullOrEmpty(obj.BookingUpdateResponseData.Warning?.WarningText))
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "Payment", obj.BookingUpdateResponseData.Warning.WarningText, obj.EnquiryNo, "InsertSellSSRResponse");
            }
            else
            {
                try
                {
                    DbCommand cmd = _policyDb.GetStoredProcCommand(Constants.InsertSellSSRResponse);
                    // When Success is null the command is built but never executed and nothing is
                    // logged, so the method returns without any sign that nothing was stored.
                    if (obj.BookingUpdateResponseData.Success != null)
                    {
                        // Each PNRAmount value is sent as DbType.String. PNRAmount itself must be
                        // non-null here; otherwise the NullReferenceException is caught below and
                        // logged, and no row is written.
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
                catch (Exception ex)
                {
                    // Only the exception message is logged, with the enquiry number linking the
                    // log entry to the booking.
                    InsertErrorLogs(124, "QuoteDAO.cs", "Payment", ex.Message.ToString(), obj.EnquiryNo, "InsertSellSSRResponse");
                }
            }
        }
        /// <summary>
        /// Sends every flight of the requested journeys to pGetCancelFlightDetails as one XML
        /// document, then rebuilds the journeys from the returned rows, grouped by JourneyKey. The
        /// result is a new object: only JourneyKey and the six flight fields read below are filled,
        /// so other flight data in obj is not carried over. If anything fails before the end of the
        /// try, the error is logged and an object with Journeys and EnquiryNo unset is returned.
        /// </summary>
        public LocalCancelRequest GetCancelFlightDetails(LocalCancelRequest obj)
        {
            LocalCancelRequest Enquiry = new LocalCancelRequest();
            try
            {
                DbCommand cmd = _policyDb.GetStoredProcCommand("pGetCancelFlightDetails");
                _policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, obj.EnquiryNo);
                List<FlightClass> OneFlight = new List<FlightClass>();
                // obj.Journeys and each journey's Flights must be non-null. Each flight is stamped
                // with its parent JourneyKey so the flattened list still tells the database which
                // journey it belongs to; this writes into the caller's own flight objects.
                foreach (var journey in obj.Journeys)
                {
                    foreach (var flight in journey.Flights)
                    {
                        flight.JourneyKey = journey.JourneyKey;
                        OneFlight.Add(flight);
                    }
                }
                // Utilities.ToDataTable turns the flat list into a DataTable so it can be written
                // out as XML.
                var FlightsTable = Utilities.ToDataTable<FlightClass>(OneFlight);
                var stream = new MemoryStream();
                FlightsTable.WriteXml(stream, true);
                // The stream must be rewound after WriteXml, because its position is then at the
                // end and ReadToEnd would return an empty string.
                stream.Seek(0, SeekOrigin.Begin);
                StreamReader sr = new StreamReader(stream);
                string XMlFlights = sr.ReadToEnd();
                // The XML text goes in as a DbType.Xml parameter alongside @EnquiryNo.
                _policyDb.AddInParameter(cmd, "@XMlFlights", DbType.Xml, XMlFlights);
                DataSet ds = _policyDb.ExecuteDataSet(cmd);
                JourneyClass journeycls = new JourneyClass();
                List<JourneyClass> Journeyscls = new List<JourneyClass>();
                // ToTable(true, "JourneyKey") yields one row per distinct key. For example, rows
                // with keys A, A, B produce two journeys: A with two flights and B with one.
                var distinctRowsj = ds.Tables[0].DefaultView.ToTable( /*distinct*/ true, "JourneyKey");
                foreach (DataRow R in distinctRowsj.Rows)
                {
                    journeycls = new JourneyClass();
                    journeycls.JourneyKey = R["JourneyKey"].ToString();
                    // Single quotes in the key are doubled so the value stays a literal inside the
                    // DataTable.Select filter expression; a key ab'c is written as 'ab''c'.
                    DataRow[] RR = ds.Tables[0].Select("JourneyKey= '" + journeycls.JourneyKey.Replace("'", "''") + "'");
                    // Columns are read by name, and a missing column throws and is caught below.
                    // DBNull values in any of these columns become empty strings.
                    List<FlightClass> FlightsList = RR.Cast<DataRow>().Select(row => new FlightClass()
                    {
                        ArrivalLocation = Convert.ToString(row["ArrivalLocation"]),
                        Arrival_Date = row["Arrival_Date"].ToString(),
                        DepartureLocation = row["DepartureLocation"].ToString(),
                        Departure_Date = row["Departure_Date"].ToString(),
                        FlightIdentification = row["FlightIdentification"].ToString(),
                        FlightKey = row["FlightKey"].ToString(),
                    }).ToList();
                    journeycls.Flights = FlightsList;
                    Journeyscls.Add(journeycls);
                }
                Enquiry.Journeys = Journeyscls;
                Enquiry.EnquiryNo = obj.EnquiryNo;
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "Cancel", ex.Message.ToString(), obj.EnquiryNo, "GetCancelFlightDetails");
            }
            return Enquiry;
        }
        /// <summary>
        /// Stores the cancellation result with Constants.InsertCancelResponse, then works out
        /// commission, discount, GST and TDS figures on the new balance due. UID is a provider
        /// login that is mapped to a user id; that user's rate rows, fetched by GetUserStats for
        /// DepDate, drive the arithmetic. Every figure is returned as a string on UIRefundResponse.
        /// When Success is null, no rate row matches, or an error is caught, the fields that are
        /// not reached stay at their defaults.
        /// </summary>
        public UIRefundResponse InsertCancelResponse(CancelResponse obj, string UID, string AirlineCode, string DepDate)
        {
            // These figures are declared once. All of them except servicechg are reset at the top
            // of each loop pass, so values computed for an earlier row never carry into the
            // matching one.
            float BasicCommAmt = 0;
            float TaxCommAmt = 0;
            float total = 0;
            float gstcomm = 0;
            float tds = 0;
            float servicechg = 0;
            float servicechggst = 0;
            float discount = 0;
            // The five flags come from the first row of the second result set of GetUserStats and
            // stay false when that set is empty.
            bool gstoncomm = false;
            bool gstonpromocode = false;
            bool gstontds = false;
            bool gstonsechg = false;
            bool gstonschg_mfee = false;

            // Picks one user id: either the user linked to the provider login @UID or the fixed
            // fallback account named in the query. The ORDER BY gives the fallback row sort key 1
            // and any linked row 0, so a linked user comes first whenever both exist.
            string query = "select top 1  UserId from UserProviders uu where (uu.ProviderUsername = (select Id from UserProviderCredentials cc where cc.ProviderUsername = @UID)) or  userid='default.agent@agencymail.example' order by case when userid='default.agent@agencymail.example' then 1 else 0 end ";
            DbCommand cmdgetuserId = _policyDb.GetSqlStringCommand(query);
            _policyDb.AddInParameter(cmdgetuserId, "@UID", DbType.String, UID);
            DataSet ds;
            // This lookup runs before the try, so a database error here reaches the caller. A
            // missing row becomes an empty string, and that empty string is passed to
            // GetUserStats.
            string UserId = Convert.ToString(_policyDb.ExecuteScalar(cmdgetuserId));

            UIRefundResponse UIRes = new UIRefundResponse();

            try
            {
                DbCommand cmd = _policyDb.GetStoredProcCommand(Constants.InsertCancelResponse);
                // Everything below, including the commission calculation, runs only for a Success
                // response; otherwise an empty UIRefundResponse is returned.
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

                    // The balance due, stored as text, is the base for every percentage below.
                    // Each later Convert.ToSingle parses it under the current culture, and text
                    // that does not parse throws into the catch.
                    UIRes.amount = Convert.ToString(obj.BookingUpdateResponseData.Success.PNRAmount.BalanceDue);

                    string Airlinecode = AirlineCode;
                    

                     // GetUserStats must return at least two tables: rate rows in Tables[0] and
                     // flag settings in Tables[1].
                     ds = GetUserStats(UserId, Convert.ToString(DepDate));
                    {
                        // Rows are scanned in order, and the loop stops at the first row whose
                        // airlinecode equals AirlineCode and whose trip is "D"; later matching
                        // rows are ignored. Both comparisons are ordinal and case-sensitive.
                        foreach (DataRow dataRow in ds.Tables[0].Rows)
                        {
                            discount = 0;
                            gstcomm = 0;
                            tds = 0; servicechggst = 0;
                            TaxCommAmt = 0;
                            BasicCommAmt = 0;
                            total = 0;

                            // The flags are read again from the same first row on every pass, so
                            // they hold the same values whichever rate row matches.
                            if (ds.Tables[1].Rows.Count > 0)
                            {
                                DataRow OneRow = ds.Tables[1].Rows[0];
                                gstoncomm = Convert.ToBoolean(OneRow["GstonCommApply"]);
                                gstonpromocode = Convert.ToBoolean(OneRow["GstonPromocodeApply"]);
                                gstontds = Convert.ToBoolean(OneRow["TdsApply"]);
                                gstonsechg = Convert.ToBoolean(OneRow["ServiceChgApply"]);
                                gstonschg_mfee = Convert.ToBoolean(OneRow["GSTonSchg_MfeeApply"]);

                            }

                            if (dataRow["airlinecode"].ToString() == Airlinecode && dataRow["trip"].ToString() == "D")
                            {
                                float BasicAmt = 0;
                                BasicAmt = Convert.ToSingle(UIRes.amount);
                                // For "Basic + YQ", sc_basic and sc_yq are both percentages of the
                                // balance due, plus sc_flat: amount 1000, sc_basic 2, sc_yq 1 and
                                // sc_flat 50 give 20 + 10 + 50 = 80. The markupaddin test ignores
                                // case because of ToUpper. The servicechg value returned later is
                                // reassigned further down in every path.
                                if (dataRow["sc_type"].ToString() == "Basic + YQ")
                                {
                                    BasicCommAmt = Convert.ToSingle(dataRow["sc_basic"]);
                                    TaxCommAmt = Convert.ToSingle(dataRow["sc_yq"]);

                                    BasicCommAmt = (BasicAmt * BasicCommAmt) / 100;
                                    TaxCommAmt = (BasicAmt * TaxCommAmt) / 100;

                                    servicechg = BasicCommAmt + TaxCommAmt + Convert.ToSingle(dataRow["sc_flat"]);
                                    if (Convert.ToString(dataRow["markupaddin"]).ToUpper() == "BASIC")
                                        BasicAmt = BasicAmt + servicechg;
                                }
                                else if (dataRow["sc_type"].ToString() == "Basic")
                                {
                                    // This is the same calculation without the YQ part: amount
                                    // 1000, sc_basic 2 and sc_flat 50 give 70. Any other sc_type
                                    // skips this step.
                                    BasicCommAmt = Convert.ToSingle(dataRow["sc_basic"]);
                                    BasicCommAmt = (BasicAmt * BasicCommAmt) / 100;
                                    servicechg = BasicCommAmt + Convert.ToSingle(dataRow["sc_flat"]);
                                    if (Convert.ToString(dataRow["markupaddin"]).ToUpper() == "BASIC")
                                        BasicAmt = BasicAmt + servicechg;
                                }


                                // Commission is taken from the balance due again through
                                // BasicAmt1, not from BasicAmt, so a markup added above does not
                                // change it. For example, amount 1000, basic 3, yq 1 and com_flat
                                // 20 give 30 + 10 + 20 = 60. Discount is copied from the row as
                                // stored, not scaled.
                                if (dataRow["commissiontype"].ToString() == "Basic + YQ")
                                {
                                    float BasicAmt1 = Convert.ToSingle(UIRes.amount);
                                    BasicCommAmt = Convert.ToSingle(dataRow["basic"]);
                                    TaxCommAmt = Convert.ToSingle(dataRow["yq"]);

                                    BasicCommAmt = (BasicAmt1 * BasicCommAmt) / 100;
                                    TaxCommAmt = (BasicAmt1 * TaxCommAmt) / 100;

                                    total = BasicCommAmt + TaxCommAmt + Convert.ToSingle(dataRow["com_flat"]);
                                    discount = Convert.ToSingle(dataRow["Discount"]);
                                }

                                else if (dataRow["commissiontype"].ToString() == "Basic")
                                {
                                    // Basic only: amount 1000, basic 3 and com_flat 20 give 50.
                                    // With any other commissiontype, total and discount stay 0.
                                    float BasicAmt1 = Convert.ToSingle(UIRes.amount);
                                    BasicCommAmt = Convert.ToSingle(dataRow["basic"]);
                                    BasicCommAmt = (BasicAmt1 * BasicCommAmt) / 100;
                                    total = BasicCommAmt + Convert.ToSingle(dataRow["com_flat"]);
                                    discount = Convert.ToSingle(dataRow["Discount"]);
                                }

                                // commAmt and Discount are taken before the TDS step reduces
                                // total, so commAmt holds the gross commission.
                                UIRes.commAmt = Convert.ToString(total);
                                UIRes.Discount = Convert.ToString(discount);
                                // GST on commission is stax_per percent of the gross commission;
                                // for example, 60 at 18 gives 10.8.
                                if (gstoncomm)
                                {
                                    gstcomm = Convert.ToSingle(dataRow["stax_per"]);
                                    gstcomm = (total * gstcomm) / 100;
                                }
                                else
                                    gstcomm = 0;

                                UIRes.gstcomm = Convert.ToString(gstcomm);

                                // TDS is charged on the commission net of its GST: total 60,
                                // gstcomm 10.8 and tds_per 5 give (60 - 10.8) * 5 / 100 = 2.46.
                                // When GST on commission is off, gstcomm is 0 and TDS falls on the
                                // full 60.
                                if (gstontds)
                                {
                                    tds = Convert.ToSingle(dataRow["tds_per"]);
                                    total = total - gstcomm;
                                    tds = (total * tds) / 100;

                                }
                                else
                                    tds = 0;

                                UIRes.tds = Convert.ToString(tds);

                                // The returned service charge is the service_charge column, not
                                // the percentage figure worked out earlier. Its GST is stax_per
                                // percent only when both service-charge flags are set; for
                                // example, 100 at 18 gives 18. With ServiceChgApply off, both
                                // values are 0.
                                if (gstonsechg)
                                {
                                    servicechg = Convert.ToSingle(dataRow["service_charge"]);
                                    if (gstonschg_mfee)
                                    {
                                        servicechggst = Convert.ToSingle(dataRow["stax_per"]);
                                        servicechggst = (servicechg * servicechggst) / 100;
                                    }
                                    else
                                        servicechggst = 0;

                                }
                                else
                                {
                                    servicechggst = 0; servicechg = 0;
                                }


                                UIRes.servicechg = Convert.ToString(servicechg);
                                UIRes.servicechggst = Convert.ToString(servicechggst);

                                UIRes.totalamount = "";


                                // The scan ends at the first match. If no row matches, amount is
                                // filled but commAmt, Discount, gstcomm, tds and the service
                                // fields stay unset.
                                break;

                            }
                        }
                    }

                }


            }

            catch (Exception ex)
            {
                // The insert runs before the calculation, so a failure caught here may come after
                // the row has already been written, and nothing undoes that write.
                InsertErrorLogs(124, "QuoteDAO.cs", "Cancel", ex.Message.ToString(),obj.EnquiryNo, "InsertCancelResponse");

            }
            return UIRes;
        }
        /// <summary>
        /// Repeats InsertCancelResponse step for step: the same user lookup, rate-row search and
        /// arithmetic. It differs only in storing through Constants.InsertCancelBookingResponse and
        /// in the method name it logs, so a change to the commission rules must be made in both
        /// methods to keep their results equal.
        /// </summary>
        public UIRefundResponse InsertCancelBookingResponse(CancelResponse obj,string UID, string AirlineCode, string DepDate)
        {

            float BasicCommAmt = 0;
            float TaxCommAmt = 0;
            float total = 0;
            float gstcomm = 0;
            float tds = 0;
            float servicechg = 0;
            float servicechggst = 0;
            float discount = 0;
            bool gstoncomm = false;
            bool gstonpromocode = false;
            bool gstontds = false;
            bool gstonsechg = false;
            bool gstonschg_mfee = false;

            // As in InsertCancelResponse, a user linked to @UID sorts ahead of the fallback
            // account. This lookup also runs before the try, so its errors reach the caller.
            string query = "select top 1  UserId from UserProviders uu where (uu.ProviderUsername = (select Id from UserProviderCredentials cc where cc.ProviderUsername = @UID)) or  userid='default.agent@agencymail.example' order by case when userid='default.agent@agencymail.example' then 1 else 0 end ";
            DbCommand cmdgetuserId = _policyDb.GetSqlStringCommand(query);
            _policyDb.AddInParameter(cmdgetuserId, "@UID", DbType.String, UID);
            DataSet ds;
            string UserId = Convert.ToString(_policyDb.ExecuteScalar(cmdgetuserId));

            UIRefundResponse UIRes = new UIRefundResponse();


            try
            {

                DbCommand cmd = _policyDb.GetStoredProcCommand(Constants.InsertCancelBookingResponse);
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
                    // The balance due is kept as text and parsed back with Convert.ToSingle for
                    // each percentage below.
                    UIRes.amount = Convert.ToString(obj.BookingUpdateResponseData.Success.PNRAmount.BalanceDue);

                    string Airlinecode = AirlineCode;
                    

                    ds = GetUserStats(UserId, Convert.ToString(DepDate));
                    {
                        // The loop stops at the first row for AirlineCode with trip "D"; the flags
                        // come from the first row of Tables[1] on every pass.
                        foreach (DataRow dataRow in ds.Tables[0].Rows)
                        {
                            discount = 0;
                            gstcomm = 0;
                            tds = 0; servicechggst = 0;
                            TaxCommAmt = 0;
                            BasicCommAmt = 0;
                            total = 0;

                            if (ds.Tables[1].Rows.Count > 0)
                            {
                                DataRow OneRow = ds.Tables[1].Rows[0];
                                gstoncomm = Convert.ToBoolean(OneRow["GstonCommApply"]);
                                gstonpromocode = Convert.ToBoolean(OneRow["GstonPromocodeApply"]);
                                gstontds = Convert.ToBoolean(OneRow["TdsApply"]);
                                gstonsechg = Convert.ToBoolean(OneRow["ServiceChgApply"]);
                                gstonschg_mfee = Convert.ToBoolean(OneRow["GSTonSchg_MfeeApply"]);

                            }

                            if (dataRow["airlinecode"].ToString() == Airlinecode && dataRow["trip"].ToString() == "D")
                            {
                                float BasicAmt = 0;
                                BasicAmt = Convert.ToSingle(UIRes.amount);
                                if (dataRow["sc_type"].ToString() == "Basic + YQ")
                                {
                                    BasicCommAmt = Convert.ToSingle(dataRow["sc_basic"]);
                                    TaxCommAmt = Convert.ToSingle(dataRow["sc_yq"]);

                                    BasicCommAmt = (BasicAmt * BasicCommAmt) / 100;
                                    TaxCommAmt = (BasicAmt * TaxCommAmt) / 100;

                                    servicechg = BasicCommAmt + TaxCommAmt + Convert.ToSingle(dataRow["sc_flat"]);
                                    if (Convert.ToString(dataRow["markupaddin"]).ToUpper() == "BASIC")
                                        BasicAmt = BasicAmt + servicechg;
                                }
                                else if (dataRow["sc_type"].ToString() == "Basic")
                                {
                                    BasicCommAmt = Convert.ToSingle(dataRow["sc_basic"]);
                                    BasicCommAmt = (BasicAmt * BasicCommAmt) / 100;
                                    servicechg = BasicCommAmt + Convert.ToSingle(dataRow["sc_flat"]);
                                    if (Convert.ToString(dataRow["markupaddin"]).ToUpper() == "BASIC")
                                        BasicAmt = BasicAmt + servicechg;
                                }


                                if (dataRow["commissiontype"].ToString() == "Basic + YQ")
                                {
                                    // Commission is based on the unmarked balance due, not on
                                    // BasicAmt after any service-charge markup.
                                    float BasicAmt1 = Convert.ToSingle(UIRes.amount);
                                    BasicCommAmt = Convert.ToSingle(dataRow["basic"]);
                                    TaxCommAmt = Convert.ToSingle(dataRow["yq"]);

                                    BasicCommAmt = (BasicAmt1 * BasicCommAmt) / 100;
                                    TaxCommAmt = (BasicAmt1 * TaxCommAmt) / 100;

                                    total = BasicCommAmt + TaxCommAmt + Convert.ToSingle(dataRow["com_flat"]);
                                    discount = Convert.ToSingle(dataRow["Discount"]);
                                }

                                else if (dataRow["commissiontype"].ToString() == "Basic")
                                {
                                    float BasicAmt1 = Convert.ToSingle(UIRes.amount);
                                    BasicCommAmt = Convert.ToSingle(dataRow["basic"]);
                                    BasicCommAmt = (BasicAmt1 * BasicCommAmt) / 100;
                                    total = BasicCommAmt + Convert.ToSingle(dataRow["com_flat"]);
                                    discount = Convert.ToSingle(dataRow["Discount"]);
                                }

                                UIRes.commAmt = Convert.ToString(total);
                                UIRes.Discount = Convert.ToString(discount);
                                if (gstoncomm)
                                {
                                    gstcomm = Convert.ToSingle(dataRow["stax_per"]);
                                    gstcomm = (total * gstcomm) / 100;
                                }
                                else
                                    gstcomm = 0;

                                UIRes.gstcomm = Convert.ToString(gstcomm);

                                if (gstontds)
                                {
                                    tds = Convert.ToSingle(dataRow["tds_per"]);
                                    // TDS falls on the commission minus its GST, so when GST on
                                    // commission is off it is charged on the whole commission.
                                    total = total - gstcomm;
                                    tds = (total * tds) / 100;

                                }
                                else
                                    tds = 0;

                                UIRes.tds = Convert.ToString(tds);

                                if (gstonsechg)
                                {
                                    // The returned service charge is the service_charge column,
                                    // with GST only when GSTonSchg_MfeeApply is also set.
                                    servicechg = Convert.ToSingle(dataRow["service_charge"]);
                                    if (gstonschg_mfee)
                                    {
                                        servicechggst = Convert.ToSingle(dataRow["stax_per"]);
                                        servicechggst = (servicechg * servicechggst) / 100;
                                    }
                                    else
                                        servicechggst = 0;

                                }
                                else
                                {
                                    servicechggst = 0; servicechg = 0;
                                }


                                UIRes.servicechg = Convert.ToString(servicechg);
                                UIRes.servicechggst = Convert.ToString(servicechggst);

                                UIRes.totalamount = "";


                                // Only the first matching row is used; with no match, the
                                // commission and tax fields stay unset.
                                break;

                            }
                        }
                    }

                }


            }

            catch (Exception ex)
            {
                // The booking row may already be stored when a calculation error lands here.
                InsertErrorLogs(124, "QuoteDAO.cs", "Cancel", ex.Message.ToString(),obj.EnquiryNo, "InsertCancelBookingResponse");

            }
            return UIRes;
        }
        /// <summary>
        /// Reads two stored session tokens for the enquiry and login from pGetCancelSessionId: the
        /// first result set supplies one and the second the other. A missing row or a DBNull column
        /// yields an empty string rather than null. An exception, including a result with fewer
        /// than two tables, is logged and makes the method return null, so callers must check for
        /// null before reading either field.
        /// </summary>
        public SessionMaster GetCancelSessionId(string EnquiryNo, string UID)
        {
            SessionMaster Enq = new SessionMaster();

            try
            {


                DbCommand cmd = _policyDb.GetStoredProcCommand("pGetCancelSessionId");
                _policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, EnquiryNo);
                _policyDb.AddInParameter(cmd, "@UID", DbType.String, UID);
                DataSet ds = _policyDb.ExecuteDataSet(cmd);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Only the first row of each table is read; any further rows are ignored.
                    if (ds.Tables[0].Rows[0]["Spicejet"] != DBNull.Value)
                        Enq.SpicejetSession = Convert.ToString(ds.Tables[0].Rows[0]["Spicejet"]);
                    else
                        Enq.SpicejetSession = "";
                }
                else
                    Enq.SpicejetSession = "";

                if (ds.Tables[1].Rows.Count > 0)
                {
                    if (ds.Tables[1].Rows[0]["Indigo"] != DBNull.Value)
                        Enq.IndigoSession = Convert.ToString(ds.Tables[1].Rows[0]["Indigo"]);
                    else
                        Enq.IndigoSession = "";
                }
                else
                    Enq.IndigoSession = "";

                return Enq;



            }



            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "Flight", ex.Message.ToString(),EnquiryNo, "GetCancelSessionId");
                return null;
            }


        }
        public GetSeatAvailabilityRequest GetSeatAvailabilityRequest(SeatAvailability enq)
        {
            GetSeatAvailabilityRequest Enquiry = new GetSeatAvailabilityRequest();
            try
            {
                DbCommand cmd = _policyDb.GetStoredProcCommand(Constants.SeatAvailability);
                _policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, enq.EnquiryNo);
                _policyDb.AddInParameter(cmd, "@SessionId", DbType.String, enq.SessionId);
                _policyDb.AddInParameter(cmd, "@FlightNo", DbType.String, enq.FlightNo);
                DataSet ds = _policyDb.ExecuteDataSet(cmd);
                SeatAvailabilityRequest SeatRes = new SeatAvailabilityRequest();
                SeatRes.ArrivalStation = ds.Tables[0].Rows[0]["ArrivalLocation"].ToString();
                // Convert.ToDateTime throws on DBNull or on text that does not parse, which also
                // ends in the logged, unfilled result.
                SeatRes.STD = Convert.ToDateTime(ds.Tables[0].Rows[0]["Departure_Date"]);
                SeatRes.DepartureStation = ds.Tables[0].Rows[0]["DepartureLocation"].ToString();
                SeatRes.CarrierCode = "SG";
                SeatRes.FlightNumber = enq.FlightNo;
                Enquiry.SeatAvailabilityRequest = SeatRes;
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "GetItineraryDetails", ex.Message.ToString(),enq.EnquiryNo, "GetSeatAvailabilityRequest");
            }
            return Enquiry;
        }
        /// <summary>
        /// Returns one request per row of pGetSeatAvailabilityNew, so an enquiry with several
        /// flights gives one entry each, with the carrier code taken from the row's AirLineCode. An
        /// empty result set gives an empty list, and an error part way through returns the entries
        /// built before it.
        /// </summary>
        public List<GetSeatAvailabilityRequest> GetSeatAvailableRequests(SeatAvailability enq)
        {
            List<GetSeatAvailabilityRequest> EnquiryList = new List<GetSeatAvailabilityRequest>();

            try
            {
                DbCommand cmd = _policyDb.GetStoredProcCommand("pGetSeatAvailabilityNew");
                _policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, enq.EnquiryNo);
                DataSet ds = _policyDb.ExecuteDataSet(cmd);
                foreach (DataRow R in ds.Tables[0].Rows)
                {
                    GetSeatAvailabilityRequest Enquiry = new GetSeatAvailabilityRequest();
                    SeatAvailabilityRequest SeatRes = new SeatAvailabilityRequest();
                    SeatRes.ArrivalStation = R["ArrivalLocation"].ToString();
                    // A DBNull or unparsable departure date throws here and ends the loop, leaving
                    // only the earlier rows in the list.
                    SeatRes.STD = Convert.ToDateTime(R["Departure_Date"]);
                    SeatRes.DepartureStation = R["DepartureLocation"].ToString();
                    SeatRes.CarrierCode = R["AirLineCode"].ToString();
                    SeatRes.FlightNumber = R["FlightIdentification"].ToString();
                    Enquiry.SeatAvailabilityRequest = SeatRes;
                    EnquiryList.Add(Enquiry);
                }

                cmd.Dispose();
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "GetItineraryDetails", ex.Message.ToString(),enq.EnquiryNo, "GetSeatAvailableRequests");
            }
            return EnquiryList;


        }
        /// <summary>
        /// Runs pDeleteSeatResponse for the enquiry. Errors are logged and not thrown, so the
        /// caller cannot tell whether the procedure succeeded.
        /// </summary>
        public void DeleteSeatResponse(string EnquiryNo)
        {
            try
            {
                DbCommand cmd = _policyDb.GetStoredProcCommand("pDeleteSeatResponse");
                _policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, EnquiryNo);
                _policyDb.ExecuteNonQuery(cmd);
            }
            catch (Exception ex)
            {
                // The seat methods log under the GetItineraryDetails category, and the last
                // argument names the method that failed.
                InsertErrorLogs(124, "QuoteDAO.cs", "GetItineraryDetails", ex.Message.ToString(),EnquiryNo,  "DeleteSeatResponse");
            }

        }
    }
}
