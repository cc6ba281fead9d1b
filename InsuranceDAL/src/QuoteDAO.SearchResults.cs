/*
 * Turns a flight availability response into per-leg enquiry rows and manages the session records
 * kept for reuse. InsertFlightEnquiryDetails looks up the agent's pricing rules, prices every
 * passenger fare against them, serialises the fares to XML and inserts one row per leg. For each
 * journey it first creates a journey record, whose id ties the leg rows together, then calls
 * UpdateFlightJourneyFare. The remaining methods wrap single stored procedures: updating journey
 * details, reading reusable session signatures and saving a session with or without an idle
 * timeout and session type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;
using System.Diagnostics;
using InsuranceCommon;
using InsuranceDataContract;
using System.Xml;
using System.IO;
using System.Globalization;


namespace InsuranceDAL
{
    public partial class QuoteDAO : BaseDAO
    {

        /// <summary>
        /// The work runs through nested loops: journey date, available journey, segment, leg,
        /// available fare, passenger fare. Each leg gets one stored-procedure call that carries
        /// that leg's fares as XML. Failures are logged with the enquiry number rather than
        /// rethrown. Any exception inside the main try ends all remaining processing, and this
        /// method does not undo rows it has already inserted.
        /// </summary>
        public void InsertFlightEnquiryDetails(GetTripAvailabilityVer2Response obj, string SessionId, string UID)
        {
            #region Insert Flight Enquiry Header except Arrival Date Time and Departure Date Time
            // Fetch Agent Id
            string strQry = "select top 1  UserId from UserProviders uu where (uu.ProviderUsername = (select Id from UserProviderCredentials cc where cc.ProviderUsername = @UID)) or  userid='agent.user@company.example' order by case when userid='agent.user@company.example' then 1 else 0 end ";

            // The query takes the user linked to the provider credential named by UID, or a fixed
            // default user. The CASE ordering sorts the default row last, so a credential match
            // wins whenever one exists.
            DbCommand dbCommand1 = _policyDb.GetSqlStringCommand(strQry);
            _policyDb.AddInParameter(dbCommand1, "@UID", DbType.String, UID);

            // Holds the provider label of the last leg whose carrier matched one of the two codes
            // below. It is declared outside the loops, so a later journey whose legs match neither
            // code still passes the previous label to UpdateFlightJourneyFare; if no leg ever
            // matches, the label stays empty.
            string ProviderUserName = "";
            // ExecuteScalar yields null when no row matches, and Convert.ToString turns that into
            // an empty string, so userid is never null when passed to GetUserStats.
            string userid = Convert.ToString(_policyDb.ExecuteScalar(dbCommand1));

            // i is the running fare number written into FareID; it is reset to 1 for each
            // segment-leg pair at the fare loop below.
            int i;
            try
            {

            }
            catch (Exception e)
            {
                base.InsertErrorLogs(124, "QuoteDAO.cs", "GetAvailableFlights", e.Message.ToString(), obj.EnquiryNo, "InsertFlightEnquiryDetails");
            }

            i = 1;

            try
            {
                // Called once per available journey; its scalar result is the journey number that
                // every leg row and the fare update use.
                string spName = "pSaveFlightJourney";
                foreach (JourneyDateMarketVer2 oJourney in obj.Schedules.ArrayOfJourneyDateMarketVer2)
                {
                    // The pricing data is fetched once per journey date and reused for every
                    // journey, segment, leg and fare on that date. Its first table holds the
                    // agent's rule rows and the first row of its second table holds the switches
                    // that decide which charges apply.
                    DataSet DS = GetUserStats(userid, oJourney.DepartureDate);
                    foreach (AvailableJourney oAvailableJourney in oJourney.AvailableJourneys)
                    {
                        //Fetch Flightenquiry ID
                        DbCommand dbCommand = _policyDb.GetStoredProcCommand(spName);
                        _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, obj.EnquiryNo);
                        // FJID is read before any leg is inserted, so every leg of this journey,
                        // across all its segments, shares the same journey number.
                        int FJID = Convert.ToInt32(_policyDb.ExecuteScalar(dbCommand));

                        foreach (AvailableSegment oAvailableSegment in oAvailableJourney.AvailableSegment)
                        {
                            foreach (Leg oLeg in oAvailableSegment.Legs)
                            {
                                // A new command is built for each leg because each leg's
                                // parameters, including its fare XML, are added to it and it is
                                // disposed after execution.
                                DbCommand dbCommandDetails = _policyDb.GetStoredProcCommand(Constants.InsertFlightEnquiryDetails);
                                List<FareDetail> oFareDetailList = new List<FareDetail>();
                                // Stays empty if the segment has no available fares, and in that
                                // case an empty XML value is sent for the leg.
                                string XMLFareDetail = "";
                                #region Fare Calculation  
                                if (oAvailableSegment.AvailableFares.Count > 0)
                                {
                                    // Numbering restarts for each leg. All passenger fares under
                                    // one available fare share the same FareID, and i moves on
                                    // only after that fare's passengers are done, so a fare with
                                    // adult and child entries yields two rows numbered 1, then the
                                    // next fare's rows are numbered 2.
                                    i = 1;
                                    foreach (AvailableFare2 oAvailableFare in oAvailableSegment.AvailableFares)
                                    {
                                        #region DB for Markup    
                                        // FareIndex points into the response-wide Fares list, so
                                        // the same fare can be referenced by several segments; an
                                        // index outside the list throws and lands in the outer
                                        // catch.
                                        if (obj.Fares[oAvailableFare.FareIndex].PaxFares.Count > 0)
                                        {
                                            foreach (PaxFare oPaxFare in obj.Fares[oAvailableFare.FareIndex].PaxFares)
                                            {
                                                FareDetail oFareDetail = new FareDetail();
                                                if (oPaxFare != null)
                                                {

                                                    #region        DB Calculation

                                                    // Seat count, pax type and fare keys come straight
                                                    // from the response. The amount fields start at "0"
                                                    // so that any charge not present in the response,
                                                    // and any charge the rules do not set, still
                                                    // converts cleanly in the total at the end.
                                                    oFareDetail.FareID = Convert.ToString(i);
                                                    oFareDetail.AvailableSeats = oAvailableFare.AvailableCount;
                                                    oFareDetail.PaxType = oPaxFare.PaxType;
                                                    oFareDetail.ClassOfService = obj.Fares[oAvailableFare.FareIndex].ClassOfService;
                                                    oFareDetail.FareBasisCode = obj.Fares[oAvailableFare.FareIndex].FareBasisCode;
                                                    oFareDetail.ORGNLFareKey = obj.Fares[oAvailableFare.FareIndex].FareSellKey;
                                                    oFareDetail.ProductClass = obj.Fares[oAvailableFare.FareIndex].ProductClass;
                                                    oFareDetail.RuleNumber = obj.Fares[oAvailableFare.FareIndex].RuleNumber;

                                                    oFareDetail.FarePrice = "0";
                                                    oFareDetail.Tax = "0";


                                                    oFareDetail.PromoCode = "";
                                                    oFareDetail.PromoDiscount = "0";

                                                    oFareDetail.CommAmountBasic = "0";
                                                    oFareDetail.CommAmountYQ = "0";

                                                    oFareDetail.Discount = "0";
                                                    oFareDetail.CommAmount = "0";
                                                    oFareDetail.ServiceCharge = "0";
                                                    oFareDetail.ServiceChargeGST = "0";
                                                    oFareDetail.GST = "0";
                                                    oFareDetail.TDS = "0";
                                                    oFareDetail.TotalFare = "0";

                                                    // Only three charge types are read: "FarePrice",
                                                    // "PromotionDiscount" and "Tax". Any other type is
                                                    // ignored. If a type repeats, the last amount wins
                                                    // rather than being summed.
                                                    foreach (BookingServiceCharge oBookingServiceCharge in oPaxFare.ServiceCharges)
                                                    {
                                                        if (oBookingServiceCharge.ChargeType == "FarePrice")
                                                            oFareDetail.FarePrice = Convert.ToString(oBookingServiceCharge.Amount);
                                                        else if (oBookingServiceCharge.ChargeType == "PromotionDiscount")
                                                        {
                                                            oFareDetail.PromoDiscount = Convert.ToString(oBookingServiceCharge.Amount);
                                                            oFareDetail.PromoCode = Convert.ToString(oBookingServiceCharge.TicketCode);
                                                        }
                                                        else if (oBookingServiceCharge.ChargeType == "Tax")
                                                            oFareDetail.Tax = Convert.ToString(oBookingServiceCharge.Amount);
                                                    }

                                                    // These hold the values from the most recent rule
                                                    // row. The apply flags stay false unless the second
                                                    // table has a row.
                                                    float CommAmt = 0;
                                                    float GST = 0;
                                                    float SC = 0;
                                                    float TDS = 0;
                                                    float commbasic = 0;
                                                    float commYQ = 0;
                                                    float perservicecharge = 0;
                                                    bool GSTonCommApply = false;
                                                    bool GSTonPromocodeApply = false;
                                                    bool TDSApply = false;
                                                    bool ServiceChgApply = false;
                                                    bool GSTonSchg_MfeeApply = false;
                                                    // Rule rows are scanned in table order, and the
                                                    // first row whose airline code matches this leg's
                                                    // carrier and whose trip type is "D" prices the
                                                    // fare, then breaks. If no row matches, the fields
                                                    // hold whatever the last non-matching row's else
                                                    // branch set.
                                                    foreach (DataRow dr in DS.Tables[0].Rows)
                                                    {
                                                        // Cleared per row so values from an earlier row
                                                        // never leak into the matching row's calculation.
                                                        commbasic = 0;
                                                        SC = 0;
                                                        GST = 0;
                                                        perservicecharge = 0;
                                                        TDS = 0;
                                                        CommAmt = 0;
                                                        commYQ = 0;

                                                        // The switches are read again on every row but
                                                        // always from the same first row of the second
                                                        // table, so they are identical for every rule row.
                                                        if (DS.Tables[1].Rows.Count > 0)
                                                        {
                                                            DataRow dr1 = DS.Tables[1].Rows[0];

                                                            GSTonCommApply = Convert.ToBoolean(dr1["GstonCommApply"]);
                                                            GSTonPromocodeApply = Convert.ToBoolean(dr1["GstonPromocodeApply"]);
                                                            TDSApply = Convert.ToBoolean(dr1["TdsApply"]);
                                                            ServiceChgApply = Convert.ToBoolean(dr1["ServiceChgApply"]);
                                                            GSTonSchg_MfeeApply = Convert.ToBoolean(dr1["GSTonSchg_MfeeApply"]);

                                                        }

                                                        if ((dr["airlinecode"].ToString() == oLeg.FlightDesignator.CarrierCode) && (dr["trip"].ToString() == "D"))
                                                        {
                                                            oFareDetail.CommAmount = "0";
                                                            oFareDetail.CommAmountBasic = "0";
                                                            oFareDetail.CommAmountYQ = "0";
                                                            oFareDetail.Discount = "0";
                                                            float bookingfare = 0;
                                                            // bookingfare is the response fare before markup.
                                                            // The service-charge percentages are taken of this
                                                            // base amount.
                                                            bookingfare = Convert.ToSingle(oFareDetail.FarePrice);

                                                            // For example, with fare 1000, sc_basic 2, sc_yq 1
                                                            // and sc_flat 50, commbasic is 20 and commYQ is 10,
                                                            // so perservicecharge is 80. With markupaddin
                                                            // "BASIC" the fare becomes 1080; with "TAX" the 80
                                                            // goes onto Tax instead. An sc_type other than the
                                                            // two handled adds no markup.
                                                            if (dr["sc_type"].ToString() == "Basic + YQ")
                                                            {
                                                                commbasic = Convert.ToSingle(dr["sc_basic"]);
                                                                commYQ = Convert.ToSingle(dr["sc_yq"]);
                                                                commbasic = (bookingfare * commbasic) / 100;
                                                                commYQ = (bookingfare * commYQ) / 100;
                                                                perservicecharge = commbasic + commYQ + Convert.ToSingle(dr["sc_flat"]);

                                                                // ToUpper makes the markupaddin match
                                                                // case-insensitive. Any other value computes the
                                                                // markup but adds it nowhere.
                                                                if (Convert.ToString(dr["markupaddin"]).ToUpper() == "BASIC")
                                                                    oFareDetail.FarePrice = Convert.ToString(Convert.ToSingle(oFareDetail.FarePrice) + perservicecharge);
                                                                else if (Convert.ToString(dr["markupaddin"]).ToUpper() == "TAX")
                                                                    oFareDetail.Tax = Convert.ToString(Convert.ToSingle(oFareDetail.Tax) + perservicecharge);
                                                            }
                                                            else if (dr["sc_type"].ToString() == "Basic")
                                                            {
                                                                commbasic = Convert.ToSingle(dr["sc_basic"]);
                                                                commbasic = (bookingfare * commbasic) / 100;
                                                                perservicecharge = commbasic + Convert.ToSingle(dr["sc_flat"]);

                                                                if (Convert.ToString(dr["markupaddin"]).ToUpper() == "BASIC")
                                                                    oFareDetail.FarePrice = Convert.ToString(Convert.ToSingle(oFareDetail.FarePrice) + perservicecharge);
                                                                else if (Convert.ToString(dr["markupaddin"]).ToUpper() == "TAX")
                                                                    oFareDetail.Tax = Convert.ToString(Convert.ToSingle(oFareDetail.Tax) + perservicecharge);
                                                            }
                                                            // Commission is computed on the fare after a BASIC
                                                            // markup, so the markup raises the commission base.
                                                            // In the example, the base becomes 1080.
                                                            bookingfare = Convert.ToSingle(oFareDetail.FarePrice);
                                                            // Continuing the example with "Basic + YQ", basic 1,
                                                            // yq 0.5 and com_flat 10: commbasic is 10.8, commYQ
                                                            // is 5.4 and CommAmt is 26.2. The row's Discount is
                                                            // copied as is. A commission type other than the two
                                                            // handled leaves commission, discount and CommAmt at
                                                            // zero.
                                                            if (dr["commissiontype"].ToString() == "Basic + YQ")
                                                            {
                                                                commbasic = Convert.ToSingle(dr["basic"]);
                                                                commYQ = Convert.ToSingle(dr["yq"]);
                                                                commbasic = (bookingfare * commbasic) / 100;
                                                                commYQ = (bookingfare * commYQ) / 100;
                                                                CommAmt = commbasic + commYQ + Convert.ToSingle(dr["com_flat"]);
                                                                oFareDetail.CommAmount = Convert.ToString(CommAmt);
                                                                oFareDetail.CommAmountBasic = Convert.ToString(commbasic);
                                                                oFareDetail.CommAmountYQ = Convert.ToString(commYQ);
                                                                oFareDetail.Discount = Convert.ToString(dr["Discount"]);
                                                            }
                                                            else if (dr["commissiontype"].ToString() == "Basic")
                                                            {
                                                                // In the "Basic" case commYQ is still zero from the
                                                                // row reset, so the YQ part is written as 0.
                                                                commbasic = Convert.ToSingle(dr["basic"]);
                                                                commbasic = (bookingfare * commbasic) / 100;
                                                                CommAmt = commbasic + Convert.ToSingle(dr["com_flat"]);
                                                                oFareDetail.CommAmount = Convert.ToString(CommAmt);
                                                                oFareDetail.CommAmountBasic = Convert.ToString(commbasic);
                                                                oFareDetail.CommAmountYQ = Convert.ToString(commYQ);
                                                                oFareDetail.Discount = Convert.ToString(dr["Discount"]);
                                                            }

                                                            // GST is a percentage of the total commission. In
                                                            // the example, a stax_per of 18 on 26.2 gives 4.716.
                                                            if (GSTonCommApply)
                                                            {
                                                                GST = Convert.ToSingle(dr["stax_per"]);
                                                                GST = (CommAmt * GST) / 100;
                                                                oFareDetail.GST = Convert.ToString(GST);
                                                            }
                                                            else
                                                            {
                                                                oFareDetail.GST = "0";
                                                            }

                                                            // TDS is taken on the commission net of GST. In the
                                                            // example, with tds_per 5: 26.2 - 4.716 = 21.484, so
                                                            // TDS is 1.0742. Lowering CommAmt here does not
                                                            // change CommAmount, which was already written.
                                                            if (TDSApply)
                                                            {
                                                                SC = Convert.ToSingle(dr["tds_per"]);
                                                                CommAmt = CommAmt - GST;
                                                                TDS = (CommAmt * SC) / 100;
                                                                oFareDetail.TDS = Convert.ToString(TDS);
                                                            }
                                                            else
                                                            {
                                                                oFareDetail.TDS = "0";
                                                            }

                                                            // The service charge is a flat amount from the rule
                                                            // row and is separate from the markup added above.
                                                            // When the matching switch is on, GST on it uses the
                                                            // same stax_per rate as commission GST.
                                                            if (ServiceChgApply)
                                                            {
                                                                perservicecharge = Convert.ToSingle(dr["service_charge"]);
                                                                oFareDetail.ServiceCharge = Convert.ToString(perservicecharge);

                                                                if (GSTonSchg_MfeeApply)
                                                                {
                                                                    SC = Convert.ToSingle(dr["stax_per"]);
                                                                    SC = (perservicecharge * SC) / 100;
                                                                    oFareDetail.ServiceChargeGST = Convert.ToString(SC);
                                                                }
                                                                else
                                                                {
                                                                    oFareDetail.ServiceChargeGST = "0";
                                                                }
                                                            }
                                                            else
                                                            {
                                                                oFareDetail.ServiceCharge = "0";
                                                                oFareDetail.ServiceChargeGST = "0";
                                                            }
                                                            // Stops at the first matching rule, so later
                                                            // matching rows are never applied to this fare.
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            // For a non-matching row, commbasic and commYQ are
                                                            // still zero from the reset. These lines therefore
                                                            // zero out the derived amounts, but not FarePrice,
                                                            // Tax or the promo fields.
                                                            oFareDetail.CommAmount = Convert.ToString(commbasic);
                                                            oFareDetail.GST = "0";
                                                            oFareDetail.TDS = "0";
                                                            oFareDetail.CommAmountBasic = Convert.ToString(commbasic);
                                                            oFareDetail.CommAmountYQ = Convert.ToString(commYQ);
                                                            oFareDetail.Discount = "0";
                                                            oFareDetail.ServiceCharge = "0";
                                                            oFareDetail.ServiceChargeGST = "0";
                                                            oFareDetail.TotalFare = "0";
                                                        }
                                                    }
                                                    // The total is fare plus tax, service charge, its
                                                    // GST, commission GST and TDS, minus discount, promo
                                                    // discount and commission. In the example, with no
                                                    // service charge, discount or promo, the total is
                                                    // 1080 + Tax + 4.716 + 1.0742 - 26.2. Each string is
                                                    // parsed with Convert.ToSingle, so every field must
                                                    // hold a number by this point.
                                                    oFareDetail.TotalFare = (Convert.ToSingle(oFareDetail.FarePrice) + Convert.ToSingle(oFareDetail.Tax) + Convert.ToSingle(oFareDetail.ServiceCharge) + Convert.ToSingle(oFareDetail.ServiceChargeGST) + Convert.ToSingle(oFareDetail.GST) + Convert.ToSingle(oFareDetail.TDS) - (Convert.ToSingle(oFareDetail.Discount) + Convert.ToSingle(oFareDetail.PromoDiscount) + Convert.ToSingle(oFareDetail.CommAmount))).ToString();
                                                    oFareDetailList.Add(oFareDetail);

                                                    #endregion  XML Generation
                                                }
                                            }
                                            // Advances once per available fare, not once per
                                            // passenger.
                                            i = i + 1;
                                        }
                                        else
                                        {
                                            // If the indexed fare has no passenger fares, one
                                            // zero-priced row is added for each pax type of the
                                            // first fare in the list. Class, basis code, keys and
                                            // rule still come from the indexed fare.
                                            foreach (PaxFare oPaxFare in obj.Fares[0].PaxFares)
                                            {
                                                FareDetail oFareDetail = new FareDetail();
                                                oFareDetail.FareID = Convert.ToString(i);
                                                oFareDetail.FarePrice = "0";
                                                oFareDetail.Tax = "0";
                                                oFareDetail.CommAmountBasic = "0";
                                                oFareDetail.CommAmountYQ = "0";
                                                oFareDetail.Discount = "0";
                                                oFareDetail.CommAmount = "0";
                                                oFareDetail.ServiceCharge = "0";
                                                oFareDetail.ServiceChargeGST = "0";
                                                oFareDetail.GST = "0";
                                                oFareDetail.TDS = "0";
                                                oFareDetail.TotalFare = "0";
                                                oFareDetail.PromoCode = "";
                                                oFareDetail.PromoDiscount = "0";
                                                Debug.WriteLine("Debug message:Current Fare Index({0})", oAvailableFare.FareIndex);
                                                #region    XML Generation
                                                oFareDetail.PaxType = oPaxFare.PaxType;
                                                oFareDetail.ClassOfService = obj.Fares[oAvailableFare.FareIndex].ClassOfService;
                                                oFareDetail.FareBasisCode = obj.Fares[oAvailableFare.FareIndex].FareBasisCode;
                                                oFareDetail.ORGNLFareKey = obj.Fares[oAvailableFare.FareIndex].FareSellKey;
                                                oFareDetail.ProductClass = obj.Fares[oAvailableFare.FareIndex].ProductClass;
                                                oFareDetail.RuleNumber = obj.Fares[oAvailableFare.FareIndex].RuleNumber;
                                                oFareDetail.AvailableSeats = oAvailableFare.AvailableCount;
                                                oFareDetailList.Add(oFareDetail);
                                                #endregion  XML Generation                                            
                                            }
                                            i = i + 1;
                                        }


                                        // This runs inside the fare loop, so the XML is rebuilt
                                        // after each fare from the list accumulated so far. Only
                                        // the value after the last fare, which covers every fare
                                        // of the leg, reaches the command.
                                        DataTable oDataTable = Utilities.ToDataTable(oFareDetailList);
                                        MemoryStream writer = new MemoryStream();
                                        // Writes the rows as XML without a schema; writeHierarchy
                                        // also includes any related child tables.
                                        oDataTable.WriteXml(writer, true);
                                        // The stream position sits at the end after writing, so it
                                        // is rewound before the reader reads it back.
                                        writer.Seek(0, SeekOrigin.Begin);
                                        StreamReader sr = new StreamReader(writer);
                                        XMLFareDetail = sr.ReadToEnd();

                                        Debug.WriteLine("XMLFareDetail  ---({0})", XMLFareDetail);
                                        #endregion
                                    }
                                }
                                #endregion
                                // The journey number from pSaveFlightJourney links this leg row to
                                // its journey.
                                _policyDb.AddInParameter(dbCommandDetails, "@JourneyNo", DbType.String, FJID);
                                _policyDb.AddInParameter(dbCommandDetails, "@ProviderUsername", DbType.String, UID);
                                _policyDb.AddInParameter(dbCommandDetails, "@XMLFareDetail", DbType.Xml, XMLFareDetail);

                                _policyDb.AddInParameter(dbCommandDetails, "@EnquiryNo", DbType.String, obj.EnquiryNo);
                                _policyDb.AddInParameter(dbCommandDetails, "@OldEnquiryNo", DbType.String, obj.OldEnquiryNo);
                                _policyDb.AddInParameter(dbCommandDetails, "@OrgDestFrom", DbType.String, oJourney.DepartureStation);
                                _policyDb.AddInParameter(dbCommandDetails, "@OrgDestTo", DbType.String, oJourney.ArrivalStation);

                                _policyDb.AddInParameter(dbCommandDetails, "@DepartureLocation", DbType.String, oLeg.DepartureStation);
                                _policyDb.AddInParameter(dbCommandDetails, "@ArrivalLocation", DbType.String, oLeg.ArrivalStation);

                                // City name and airport code fields both get the station code;
                                // only the terminal comes from the leg details.
                                _policyDb.AddInParameter(dbCommandDetails, "@DepartureCityName", DbType.String, oLeg.DepartureStation);
                                _policyDb.AddInParameter(dbCommandDetails, "@DepAirportCode", DbType.String, oLeg.DepartureStation);
                                _policyDb.AddInParameter(dbCommandDetails, "@DepartureTerminal", DbType.String, oLeg.LegInfo.DepartureTerminal);

                                _policyDb.AddInParameter(dbCommandDetails, "@ArrivalCityName", DbType.String, oLeg.ArrivalStation);
                                _policyDb.AddInParameter(dbCommandDetails, "@ArrAirportCode", DbType.String, oLeg.ArrivalStation);
                                _policyDb.AddInParameter(dbCommandDetails, "@ArrivalTerminal", DbType.String, oLeg.LegInfo.ArrivalTerminal);

                                DateTime depFullDT = oLeg.STD;
                                // The invariant culture fixes the date text as month/day/year
                                // whatever the server culture. The time strings use the current
                                // culture's separator for the colon.
                                string Departure_Date = depFullDT.ToString("M/d/yyyy", CultureInfo.InvariantCulture);
                                string DepartureTime = depFullDT.ToString("HH:mm");

                                DateTime arrFullDT = oLeg.STA;
                                string Arrival_Date = arrFullDT.ToString("M/d/yyyy", CultureInfo.InvariantCulture);
                                string ArrivalTime = arrFullDT.ToString("HH:mm");

                                _policyDb.AddInParameter(dbCommandDetails, "@Departure_Date", DbType.String, Departure_Date);
                                _policyDb.AddInParameter(dbCommandDetails, "@DepartureTime", DbType.String, DepartureTime);

                                _policyDb.AddInParameter(dbCommandDetails, "@Arrival_Date", DbType.String, Arrival_Date);
                                _policyDb.AddInParameter(dbCommandDetails, "@ArrivalTime", DbType.String, ArrivalTime);
                                _policyDb.AddInParameter(dbCommandDetails, "@DepFullDT", DbType.DateTime, depFullDT);
                                _policyDb.AddInParameter(dbCommandDetails, "@ArrFullDT", DbType.DateTime, arrFullDT);

                                _policyDb.AddInParameter(dbCommandDetails, "@FlightIdentification", DbType.String, oLeg.FlightDesignator.FlightNumber);
                                _policyDb.AddInParameter(dbCommandDetails, "@MarketingCarrier", DbType.String, oLeg.FlightDesignator.CarrierCode.ToString());

                                _policyDb.AddInParameter(dbCommandDetails, "@OperatingCarrier", DbType.String, oLeg.FlightDesignator.CarrierCode.ToString());
                                _policyDb.AddInParameter(dbCommandDetails, "@ValiDatingCarrier", DbType.String, oLeg.FlightDesignator.CarrierCode);

                                // Airline name, provider and service code are set only for the two
                                // recognised carrier codes. Any other carrier gets none of these
                                // three parameters, and ProviderUserName keeps its earlier value.
                                if (oLeg.FlightDesignator.CarrierCode == "SG")
                                {
                                    _policyDb.AddInParameter(dbCommandDetails, "@AirLineName", DbType.String, "SpiceJet");
                                    _policyDb.AddInParameter(dbCommandDetails, "@Provider", DbType.String, "LCCSG");
                                    _policyDb.AddInParameter(dbCommandDetails, "@ServiceCode", DbType.String, "SG");
                                    ProviderUserName = "LCCSG";
                                }
                                else if (oLeg.FlightDesignator.CarrierCode == "6E")
                                {
                                    _policyDb.AddInParameter(dbCommandDetails, "@AirLineName", DbType.String, "Indigo");
                                    _policyDb.AddInParameter(dbCommandDetails, "@Provider", DbType.String, "LCCIN");
                                    _policyDb.AddInParameter(dbCommandDetails, "@ServiceCode", DbType.String, "IN");
                                    ProviderUserName = "LCCIN";
                                }

                                // The leg's free seats are capacity minus sold, for example 180 -
                                // 150 sends "30". This is distinct from the per-fare
                                // AvailableSeats inside the XML.
                                int availableSeats = Convert.ToInt32(oLeg.LegInfo.Capacity);
                                int sold = Convert.ToInt32(oLeg.LegInfo.Sold);


                                _policyDb.AddInParameter(dbCommandDetails, "@AvailableSeats", DbType.String, Convert.ToString(availableSeats - sold));
                                _policyDb.AddInParameter(dbCommandDetails, "@ORGNLFlightKey", DbType.String, oAvailableSegment.SegmentSellKey);
                                _policyDb.AddInParameter(dbCommandDetails, "@ORGNJourneyKey", DbType.String, oAvailableJourney.JourneySellKey);
                                _policyDb.AddInParameter(dbCommandDetails, "@Leg", DbType.String, oAvailableSegment.Legs.Count.ToString());

                                // The elapsed time is taken as arrival minus departure on the raw
                                // values. For example, a departure at 10:00 and an arrival at
                                // 12:30 the next day give 26.5 hours: hours is 26, the remainder
                                // of 95400 seconds over one day is 9000 seconds, which is 150
                                // minutes, and 150 mod 60 is 30, so "26:30". Hours are not capped
                                // at 24.
                                TimeSpan ts = arrFullDT.Subtract(depFullDT);
                                int days = ts.Days;
                                double seconds = ts.TotalSeconds % (24 * 60 * 60);
                                int hours = (int)ts.TotalHours;
                                int minutes = (int)(seconds / 60) % 60;
                                string duration = String.Format("{0:00}:{1:00}", hours, minutes);

                                _policyDb.AddInParameter(dbCommandDetails, "@Tot_Dur", DbType.String, duration);
                                _policyDb.AddInParameter(dbCommandDetails, "@TripType", DbType.String, DBNull.Value);

                                _policyDb.AddInParameter(dbCommandDetails, "@EQ", DbType.String, oLeg.LegInfo.EquipmentType);

                                // Stops are the larger of the segment's leg count and the
                                // journey's segment count, minus one. For example, 2 legs in a
                                // 1-segment journey send "1- Stops", and a direct single-leg
                                // journey sends "0- Stops".
                                int legcount = oAvailableSegment.Legs.Count;
                                int segmentcount = oAvailableJourney.AvailableSegment.Count;
                                int maxcount = 0;
                                if (legcount > segmentcount)
                                    maxcount = legcount;
                                else
                                    maxcount = segmentcount;
                                _policyDb.AddInParameter(dbCommandDetails, "@Stops", DbType.String, ((maxcount - 1).ToString() + "- Stops"));
                                // The trip flag comes from the segment's International property
                                // and matches the "D" value the pricing rules filter on.
                                if (!oAvailableSegment.International)
                                    _policyDb.AddInParameter(dbCommandDetails, "@Trip", DbType.String, "D");
                                else
                                    _policyDb.AddInParameter(dbCommandDetails, "@Trip", DbType.String, "I");
                                _policyDb.AddInParameter(dbCommandDetails, "@Sector", DbType.String, oLeg.DepartureStation + "-" + oLeg.ArrivalStation);


                                // The currency is fixed, and the fare basis slot carries the
                                // journey sell key rather than a fare basis code.
                                _policyDb.AddInParameter(dbCommandDetails, "@Currency", DbType.String, "INR");
                                _policyDb.AddInParameter(dbCommandDetails, "@AirLineCode", DbType.String, oLeg.FlightDesignator.CarrierCode);
                                _policyDb.AddInParameter(dbCommandDetails, "@FareBasis", DbType.String, oAvailableJourney.JourneySellKey);

                                _policyDb.AddInParameter(dbCommandDetails, "@Session", DbType.String, SessionId);

                                // Each leg is inserted as soon as it is built, so a failure on a
                                // later leg leaves the earlier legs' rows in place.
                                _policyDb.ExecuteNonQuery(dbCommandDetails);

                                dbCommandDetails.Dispose();
                            }
                        }
                        //Quarry to update ALL Light Journey Fare Calculation
                        UpdateFlightJourneyFare(obj.EnquiryNo, ProviderUserName, FJID);
                    }
                }
            }
            catch (Exception e)
            {
                // The error is logged against the enquiry, and the method returns normally without
                // inserting the remaining legs.
                base.InsertErrorLogs(124, "QuoteDAO.cs", "GetAvailableFlights", e.Message, obj.EnquiryNo, "InsertFlightEnquiryDetails");
            }

            #endregion
        }

        /// <summary>
        /// Runs pUpdateFlightJourneyFare for one journey number with the provider label as Type. If
        /// the first attempt throws, the error is logged and the same call is tried once more. An
        /// exception from that second attempt is not caught here, so it reaches the caller; for
        /// InsertFlightEnquiryDetails, that is its outer catch.
        /// </summary>
        public void UpdateFlightJourneyFare(string EnquiryNo, string Type, int JourneyNo)
        {
            try
            {
                DbCommand dbCommand = _policyDb.GetStoredProcCommand("pUpdateFlightJourneyFare");
                // CommandTimeout is in seconds, so the procedure may run for up to 1000 seconds
                // before the call fails.
                dbCommand.CommandTimeout = 1000;
                _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
                _policyDb.AddInParameter(dbCommand, "@Type", DbType.String, Type);
                _policyDb.AddInParameter(dbCommand, "@JourneyNo", DbType.String, JourneyNo);
                _policyDb.ExecuteNonQuery(dbCommand);
            }
            catch (Exception ex)
            {
                base.InsertErrorLogs(124, "QuoteDAO.cs", "GetAvailableFlights", ex.Message, EnquiryNo, "UpdateFlightJourneyFare");
                DbCommand dbCommand = _policyDb.GetStoredProcCommand("pUpdateFlightJourneyFare");
                dbCommand.CommandTimeout = 1000;
                _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
                _policyDb.AddInParameter(dbCommand, "@Type", DbType.String, Type);
                _policyDb.AddInParameter(dbCommand, "@JourneyNo", DbType.String, JourneyNo);
                _policyDb.ExecuteNonQuery(dbCommand);
            }
        }

        //Quarry to update ALL Light Journey Airline Name and Location(City) Name Details
        public void UpdateFlightJourneyDetails(string EnquiryNo, string Type,string UID)
        {
            try
            {
                // This uses the same long timeout as the fare update. A failure is only logged, so
                // the caller is not told whether the details were updated.
                DbCommand dbCommand = _policyDb.GetStoredProcCommand("pUpdateFlightJourneyDetails");
                dbCommand.CommandTimeout = 1000;
                _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
                _policyDb.AddInParameter(dbCommand, "@Type", DbType.String, Type);
                _policyDb.AddInParameter(dbCommand, "@UID", DbType.String, UID);
                _policyDb.ExecuteNonQuery(dbCommand);
            }
            catch (Exception ex)
            {
                base.InsertErrorLogs(124, "QuoteDAO.cs", "GetAvailableFlights", ex.Message, EnquiryNo, "UpdateFlightJourneyDetails");
            }
        }


        //To get signature Flight which are already fetch and which are in live
        public DataSet ReuseSessionIndigoSpiceJet(string EnquiryNo, string type,string UID)
        {
            try
            {
                // The procedure's result sets are returned unchanged, as many tables as it
                // selects.
                DbCommand dbCommand = _policyDb.GetStoredProcCommand("pReuseSessionIndigoSpiceJet");
                _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
                _policyDb.AddInParameter(dbCommand, "@type", DbType.String, type);
                _policyDb.AddInParameter(dbCommand, "@UID", DbType.String, UID);
                DataSet ds = _policyDb.ExecuteDataSet(dbCommand);
                return ds;
            }
            catch (Exception ex)
            {
                base.InsertErrorLogs(124, "QuoteDAO.cs", "GetAvailableFlights", ex.Message, EnquiryNo, "ReuseSessionIndigoSpiceJet");
                // On failure the caller gets a DataSet with no tables, so callers must check the
                // table count before reading Tables[0].
                return new DataSet();
            }

        }

        /// <summary>
        /// Saves the session signature for an enquiry, provider type and UID without a timeout or
        /// session type. Exceptions are not caught here and reach the caller.
        /// </summary>
        public void SaveSession(string signature, string EnquiryNo, string type, string UID)
        {
            DbCommand dbCommand2 = _policyDb.GetStoredProcCommand("pSaveSession");
            _policyDb.AddInParameter(dbCommand2, "@EnquiryNo", DbType.String, EnquiryNo);
            _policyDb.AddInParameter(dbCommand2, "@signature", DbType.String, signature);
            _policyDb.AddInParameter(dbCommand2, "@type", DbType.String, type);
            _policyDb.AddInParameter(dbCommand2, "@UID", DbType.String, UID);
            _policyDb.ExecuteNonQuery(dbCommand2);
        }

        /// <summary>
        /// This overload also passes an idle timeout in minutes and a session type, which is
        /// "Booking" unless given. It calls the same procedure as the shorter overload, with two
        /// more parameters.
        /// </summary>
        public void SaveSession(string signature, string EnquiryNo, string type, string UID, int IdleTimeoutInMinutes, string SessionType = "Booking")
        {
            DbCommand dbCommand2 = _policyDb.GetStoredProcCommand("pSaveSession");
            _policyDb.AddInParameter(dbCommand2, "@EnquiryNo", DbType.String, EnquiryNo);
            _policyDb.AddInParameter(dbCommand2, "@signature", DbType.String, signature);
            _policyDb.AddInParameter(dbCommand2, "@type", DbType.String, type);
            _policyDb.AddInParameter(dbCommand2, "@UID", DbType.String, UID);
            _policyDb.AddInParameter(dbCommand2, "@IdleTimeoutInMinutes", DbType.Int32, IdleTimeoutInMinutes);
            _policyDb.AddInParameter(dbCommand2, "@SessionType", DbType.String, SessionType);
            _policyDb.ExecuteNonQuery(dbCommand2);
        }
    }
}
