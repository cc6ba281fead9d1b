/*
 * Turns a JSON pricing reply into saved passenger keys and per-passenger fare charges for one
 * enquiry. SaveItinerary resolves a user id from the provider username, then walks the reply's
 * top-level properties: errors and messages go to InsertErrorLogs, and the data block is flattened
 * into DataSets through ConvertJsonObjectToXml, ConvertJsonArrayToXml and ConvertXmlToDataSet.
 * Passenger keys are written once with pUpdatePassengerKey before any fare is read. Then, for each
 * journey, segment and fare, passenger fares are joined to their service charges through the
 * generated Root_Id and passengerFares_Id columns. GetUserStats supplies the settings behind the
 * commission, GST, TDS, service charge and discount rows, and pSaveAkasaItineraryResponse stores
 * each passenger fare with its charges as XML.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Xml;
using Microsoft.Practices.EnterpriseLibrary;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Newtonsoft.Json;
using InsuranceDataContract;
using InsuranceCommon;

namespace InsuranceDAL
{
    public partial class AkasaDAO : BaseDAO
    {
        /// <summary>
        /// Reads a pricing reply and logs any errors and messages it reports. For the data block,
        /// it saves the passenger keys, then saves every fare of every segment, one save per
        /// passenger fare, together with its service charges and the commission, GST, TDS, service
        /// charge and discount rows.
        /// </summary>
        public void SaveItinerary(string EnquiryNo, string UID, string Response)
        {


            // The second condition matches a fixed user whatever @UID is. The ORDER BY puts that
            // user last, so TOP 1 prefers the caller's own row when one exists.
            string Userid = "select top 1  UserId from UserProviders uu where (uu.ProviderUsername = (select Id from UserProviderCredentials cc where cc.ProviderUsername = @UID)) or  userid='agent.user@travel.example' order by case when userid='agent.user@travel.example' then 1 else 0 end ";
            // The lookup runs as inline SQL on _policyDb, with the provider username bound as
            // @UID, so the value never becomes part of the query text. The result is passed only
            // to GetUserStats. Every save below uses EnquiryNo and the UID as passed in.
            DbCommand command = _policyDb.GetSqlStringCommand(Userid);
            // Only @UID is a parameter. Nothing else in the query depends on the caller.
            _policyDb.AddInParameter(command, "@UID", DbType.String, UID);
            // When the query returns no row, ExecuteScalar gives null and UserId becomes an empty
            // string, which is then passed to GetUserStats.
            string UserId = Convert.ToString(_policyDb.ExecuteScalar(command));
            // The reply is parsed from this copy, and Response itself is not read again.
            string responses = Response;
            // The float working amounts live for the whole call. Inside the settings loop they are
            // zeroed before each row is tested, so a matched row always starts from 0, and amounts
            // from an earlier charge cannot reach the next set of derived rows.
            float varpersGST = 0;
            float varpersGST_YQ = 0;
            float varpersGST_Basic = 0;
            float varpersGST_base = 0;
            float varpersST_yq = 0;
            float varpersST_basic = 0;
            float varpersTDS = 0;
            float varamtgst = 0;
            float varamttax = 0;
            float varpercenttax = 0;
            float varamtdis = 0;
            // Each flag decides whether one derived row gets a computed amount or 0: GST on
            // commission, TDS, the service charge, and GST on the service charge, which needs both
            // of the last two flags. Until a settings row turns a flag on, its row is written with
            // 0.
            bool varGSTonCommApply = false;
            bool varGSTonPromocodeapply = false;
            bool varTdsApply = false;
            bool varServicechgApply = false;
            bool varGSTonSChg_mFeeApply = false;
            try
            {
                
                // A parse failure, including a null Response, goes to the outer catch and is
                // logged. Nothing is thrown to the caller.
                dynamic dynObj = JsonConvert.DeserializeObject(responses);

                // The top-level properties are handled in the order the reply lists them. An
                // exception while handling errors or messages ends the loop, so a later data block
                // is not processed.
                foreach (var data in dynObj)
                {
                    // Only the first error's message is logged. An empty errors array throws here
                    // and stops the loop.
                    if ((data.Name) == "errors")
                    {
                        // Each errors property logs its first entry's message with EnquiryNo, so a
                        // failed reply can be traced back to its enquiry. Control then moves on to
                        // the next property, so a data property later in the same reply is still
                        // processed.
                        InsertErrorLogs(124, "AkasaDAO.cs", "GetItineraryPrice", data.Value[0].message.ToString(), EnquiryNo, "SaveItinerary");
                    }

                    // The three name tests are separate ifs, but each property has one name, so at
                    // most one branch runs for it. Names are compared exactly and with case, so a
                    // property spelled with other casing is ignored.
                    if ((data.Name) == "messages")
                    {
                        // Messages that contain MalformedRequest are not logged. Only the first
                        // message is checked.
                        if (!data.Value[0].value.ToString().Contains("MalformedRequest"))
                        {
                            // Messages are logged under the same source and method labels as
                            // errors, so in the log the two differ only by their text.
                            InsertErrorLogs(124, "AkasaDAO.cs", "GetItineraryPrice", data.Value[0].value.ToString(), EnquiryNo, "SaveItinerary");
                        }
                    }

                    // The data block can sit beside errors or messages in the same reply. It is
                    // saved whatever was logged before it, because nothing above sets a flag or
                    // returns early.
                    if ((data.Name) == "data")
                    {
                        // Testdata is used only for the emptiness check below. Everything else in
                        // the block is read again through data.Value.
                        dynamic Testdata = data.Value;
                        // A JSON null turns into an empty string here, so a null data block is
                        // skipped.
                        if (Testdata.ToString().Length > 0)
                        {
                            // This inner try keeps a bad data block from reaching the outer catch,
                            // so the walk over the remaining top-level properties goes on after
                            // the failure is logged. Both catches log in the same way.
                            try
                            {
                                // The passenger breakdown is turned into XML text so that
                                // ConvertXmlToDataSet can load it as tables. A missing breakdown
                                // or passengers property fails here and ends the data block before
                                // anything is saved.
                                string inforesp = ConvertJsonObjectToXml(data.Value.breakdown.passengers.ToString());

                                DataSet ds = ConvertXmlToDataSet(inforesp);
                                // A missing passengers property fails here, after the breakdown
                                // has passed, with the same effect: the data block ends before the
                                // key update runs.
                                string passensers = ConvertJsonObjectToXml(data.Value.passengers.ToString());

                                // dsPassengers is the only source of the keys and type codes
                                // written to dt2.
                                DataSet dsPassengers = ConvertXmlToDataSet(passensers);
                                // dt2 is the payload for pUpdatePassengerKey, with one row per
                                // passenger holding its position, key and type code. The columns
                                // are added without a type, so every value is stored as text.
                                DataTable dt2 = new DataTable("PAX");
                                dt2.Columns.Add(new DataColumn("PId"));
                                dt2.Columns.Add(new DataColumn("Key"));
                                dt2.Columns.Add(new DataColumn("Type"));

                                // i counts only passenger tables, so skipped root and info tables
                                // leave no gap in PId. With tables named root, A, info and B in
                                // that order, A gets PId 0 and B gets PId 1.
                                int i = 0;
                                // Tables are visited in the order they sit in dsPassengers.Tables,
                                // and that order decides which passenger gets which PId.
                                foreach (DataTable dt1 in dsPassengers.Tables)
                                {
                                    // The test ignores case. Every other table counts as one
                                    // passenger, and only its first row is read.
                                    if ((dt1.TableName.ToLower()).Contains("root") || (dt1.TableName.ToLower().Contains("info")))
                                    {

                                    }
                                    else
                                    {
                                        // NewRow gives a row with the PAX columns. The row joins
                                        // dt2 only through Rows.Add below.
                                        DataRow row = dt2.NewRow();
                                        row["PId"] = Convert.ToString(i);
                                        // Each passenger table must have passengerKey and
                                        // passengerTypeCode columns. If either is missing, the
                                        // inner catch ends the whole data block.
                                        row["Key"] = Convert.ToString(dt1.Rows[0]["passengerKey"]);
                                        // Type holds passengerTypeCode as text and is saved here
                                        // with the key. The fare rows below take their PaxType
                                        // from the fares' own passengerType column instead.
                                        row["Type"] = Convert.ToString(dt1.Rows[0]["passengerTypeCode"]);
                                        dt2.Rows.Add(row);
                                        i++;
                                    }
                                }
                                // The passenger key procedure runs only when at least one
                                // passenger was found. PId is the passenger's 0-based position in
                                // table order.
                                if(dt2.Rows.Count > 0)
                                {
                                    // The passenger list goes in one call, tagged with EnquiryNo,
                                    // before any journey is read, so the keys are stored even if a
                                    // later fare fails.
                                    DbCommand commands = _policyDb.GetStoredProcCommand("pUpdatePassengerKey");
                                    _policyDb.AddInParameter(commands, "@EnquiryNo", DbType.String, EnquiryNo);
                                    MemoryStream xmlStream = new MemoryStream();
                                    // WriteXml writes each row as a PAX element with PId, Key and
                                    // Type children, named after the table and its columns.
                                    // Renaming either changes the XML the procedure receives.
                                    // Passing true also writes tables related to this one, and it
                                    // has none.
                                    dt2.WriteXml(xmlStream, true);
                                    // WriteXml leaves the stream at its end. Without this rewind,
                                    // ReadToEnd would return an empty string and the procedure
                                    // would get no passengers.
                                    xmlStream.Seek(0, SeekOrigin.Begin);
                                    StreamReader xmlStreamReader = new StreamReader(xmlStream);
                                    // xmlstringPax holds the whole PAX document as text for the
                                    // single parameter below.
                                    string xmlstringPax = xmlStreamReader.ReadToEnd();
                                    // The passenger XML is sent as DbType.Xml here, while the
                                    // charge XML for each fare later goes as DbType.String.
                                    _policyDb.AddInParameter(commands, "@xmlPax", DbType.Xml, xmlstringPax);
                                    _policyDb.ExecuteNonQuery(commands);
                                }
                                // journeys comes from the same data block. If the property is
                                // missing, the value is null and the foreach below throws, which
                                // ends the block after the passenger keys are already stored.
                                dynamic journeys = data.Value.journeys;


                                foreach (var journey in journeys)
                                {
                                    // Each journey passes its departure and key to all of its
                                    // segments, and each segment passes its keys and route to all
                                    // of its fares.
                                    dynamic segments = journey.segments;
                                    // departure is the designator's departure value as text.
                                    // GetUserStats takes it together with UserId, so the settings
                                    // used can differ from one journey to the next. With two
                                    // journeys, the lookups use each journey's departure in turn.
                                    string departure = journey.designator.departure.ToString();
                                    string journeyKey = journey.journeyKey;
                                    string passuniqueid = "";

                                    foreach (var segment in segments)
                                    {
                                        // segmentKey, origin and destination are read once per
                                        // segment and sent unchanged with every fare saved for it.
                                        string segmentKey = segment.segmentKey;
                                        string origin = segment.designator.origin;
                                        string destination = segment.designator.destination;
                                        dynamic PassengerSegment = segment.passengerSegment;
                                        string inforespsf = ConvertJsonObjectToXml(PassengerSegment.ToString());
                                        DataSet dsPassengerSegment = ConvertXmlToDataSet(inforespsf);

                                        // The fare rows, their passenger fares and those fares'
                                        // service charges are linked only through the Root_Id and
                                        // passengerFares_Id columns. The tables are matched by
                                        // name as "Root", "passengerFares" and "serviceCharges".
                                        inforespsf = ConvertJsonArrayToXml(segment.fares.ToString());
                                        // fares is an array, so it goes through
                                        // ConvertJsonArrayToXml, and the loop below expects a
                                        // table named Root from it. If there is no such table,
                                        // Tables returns null and reading Rows throws, which ends
                                        // the data block.
                                        DataSet dsservicefaresegmentdata = ConvertXmlToDataSet(inforespsf);
                                        foreach (DataRow dtrow in dsservicefaresegmentdata.Tables["Root"].Rows)
                                        {
                                            // fareKey becomes the FareSellKey of every charge row
                                            // built for this fare, so charges from different fares
                                            // in one segment stay apart.
                                            string faresellkey = dtrow["fareKey"].ToString();
                                            // carrierCode is saved with the fare and is also
                                            // compared with airlinecode to pick the settings row.
                                            string carier = dtrow["carrierCode"].ToString();
                                            string fareBasis = dtrow["classOfService"].ToString();
                                            
                                            // With no passengerFares table at all, the else branch
                                            // still saves the fare with one blank charge row. If
                                            // the table exists but none of its rows match this
                                            // fare, nothing is saved for this fare.
                                            if (dsservicefaresegmentdata.Tables["passengerFares"] != null)
                                            {
                                                // If the passengerFares table exists but has no rows
                                                // at all, nothing is saved for this fare and no
                                                // charges are built.
                                                if (dsservicefaresegmentdata.Tables["passengerFares"].Rows.Count > 0)
                                                {
                                                    // passfareId is this fare's Root_Id. A passenger
                                                    // fare belongs to this fare when its own Root_Id
                                                    // column holds the same text.
                                                    string passfareId = dtrow["Root_Id"].ToString();
                                                    // The settings are fetched again for every fare,
                                                    // even though UserId and departure stay the same for
                                                    // the whole journey.
                                                    DataSet userStats = GetUserStats(UserId, Convert.ToString(departure));
                                                    // PaxFareId counts from 0 for each fare and goes up
                                                    // only after a matched passenger fare is saved. It
                                                    // is not the PId written to the passenger table
                                                    // above.
                                                    int passcount = 0;
                                                    // All fares of the segment share one passengerFares
                                                    // table, so every row is scanned for every fare, and
                                                    // the Root_Id test keeps only this fare's rows. With
                                                    // three fares of two passenger fares each, six rows
                                                    // are scanned three times, and each fare saves two.
                                                    foreach (DataRow dtrow1 in dsservicefaresegmentdata.Tables["passengerFares"].Rows)
                                                    {
                                                        // A new list is made for every passenger fare row.
                                                        // It is saved only when the row belongs to the
                                                        // current fare.
                                                        List<BookingServiceCharge> servicecharge = new List<BookingServiceCharge>();
                                                        // It is cleared for every row, matched or not, so
                                                        // the type never carries from one passenger fare to
                                                        // the next within a segment.
                                                        passuniqueid = "";
                                                        // Both sides are compared through ToString, so the
                                                        // match does not depend on how the columns were
                                                        // typed when the DataSet was built.
                                                        if (passfareId == dtrow1["Root_Id"].ToString())
                                                        {
                                                            // paxfareid is the generated passengerFares_Id that
                                                            // ties this passenger fare to its serviceCharges
                                                            // rows.
                                                            string paxfareid = dtrow1["passengerFares_Id"].ToString();
                                                            // The whole serviceCharges table of the segment is
                                                            // scanned for each passenger fare. With two
                                                            // passenger fares of two charges each, four rows are
                                                            // scanned each time and two match. If the table does
                                                            // not exist, Tables returns null and this loop
                                                            // throws, which ends the data block.
                                                            foreach (DataRow dtrow2 in dsservicefaresegmentdata.Tables["serviceCharges"].Rows)
                                                            {
                                                                // Charges are handled in table order, and for an
                                                                // empty-code charge the raw row is always added
                                                                // before its derived rows. When a settings row
                                                                // matches, a passenger fare with one empty-code
                                                                // charge followed by one coded charge sends eight
                                                                // rows: the raw charge, its six derived rows, then
                                                                // the coded charge.
                                                                if (paxfareid == dtrow2["passengerFares_Id"].ToString())
                                                                {
                                                                    // PaxType is set only once a service charge matches.
                                                                    // A passenger fare with no charges is saved with an
                                                                    // empty PaxType.
                                                                    passuniqueid = dtrow1["passengerType"].ToString();

                                                                    // Only a charge with an empty code gets the
                                                                    // commission, GST, TDS, service charge and discount
                                                                    // rows. Each such charge adds its own set of six,
                                                                    // all with the same PaxFareId.
                                                                    if (string.IsNullOrEmpty(dtrow2["code"].ToString()))
                                                                    {
                                                                        // The raw charge is recorded exactly as received,
                                                                        // before any settings are applied, with the same
                                                                        // fields that the coded path below copies.
                                                                        BookingServiceCharge tempbookings = new BookingServiceCharge();
                                                                        // Amount and foreignAmount must be present and not
                                                                        // null. Converting a DBNull to double throws, and
                                                                        // that ends the data block.
                                                                        tempbookings.Amount = Convert.ToDouble(dtrow2["amount"]);
                                                                        // ChargeCode is empty on this path, since an empty
                                                                        // code is the test that sent the charge here.
                                                                        tempbookings.ChargeCode = Convert.ToString(dtrow2["code"]);
                                                                        tempbookings.ChargeDetail = Convert.ToString(dtrow2["detail"]);
                                                                        tempbookings.ChargeType = Convert.ToString(dtrow2["type"]);
                                                                        tempbookings.CollectType = Convert.ToString(dtrow2["collectType"]);
                                                                        tempbookings.CurrencyCode = Convert.ToString(dtrow2["currencyCode"]);
                                                                        // foreignAmount is kept beside Amount, but every
                                                                        // derived amount below is worked from Amount alone.
                                                                        tempbookings.ForeignAmount = Convert.ToDouble(dtrow2["foreignAmount"]);
                                                                        tempbookings.ForeignCurrencyCode = Convert.ToString(dtrow2["foreignCurrencyCode"]);
                                                                        tempbookings.TicketCode = Convert.ToString(dtrow2["ticketCode"]);
                                                                        // PaxFareId is the passenger fare's position within
                                                                        // this fare, taken from passcount, so the raw charge
                                                                        // and its derived rows share it. With two matching
                                                                        // passenger fares, the first one's charges carry 0
                                                                        // and the second one's carry 1.
                                                                        tempbookings.PaxFareId = Convert.ToString(passcount);
                                                                        tempbookings.FareSellKey = faresellkey;
                                                                        servicecharge.Add(tempbookings);
                                                                        // Each settings row zeroes the working amounts
                                                                        // before its match test. The first row whose airline
                                                                        // code and trip type match is used, and the break
                                                                        // below stops there. If no row matches, only the raw
                                                                        // charge is kept.
                                                                        foreach (DataRow dt in userStats.Tables[0].Rows)
                                                                        {
                                                                            varpersGST = 0;
                                                                            varpersST_basic = 0;
                                                                            varpersST_yq = 0;
                                                                            varamtgst = 0;
                                                                            varpercenttax = 0;
                                                                            varpersGST_Basic = 0;
                                                                            varpersGST_YQ = 0;
                                                                            varpersGST_base = 0;
                                                                            varpersTDS = 0;
                                                                            varamttax = 0;
                                                                            varamtdis = 0;
                                                                            // The five apply flags are only refreshed when the
                                                                            // second settings table has a row. Otherwise they
                                                                            // keep the value from the previous row or fare, and
                                                                            // start as false.
                                                                            if (userStats.Tables[1].Rows.Count > 0)
                                                                            {
                                                                                // Only the first row of the second settings table is
                                                                                // read, and any further rows there are ignored. If
                                                                                // that row has a flag off, the derived row that flag
                                                                                // governs is written with 0 even when its rate is
                                                                                // set.
                                                                                DataRow dtstats = userStats.Tables[1].Rows[0];

                                                                                // Convert.ToBoolean throws on DBNull or on text
                                                                                // other than true and false, which would end the
                                                                                // data block at this charge.
                                                                                varGSTonCommApply = Convert.ToBoolean(dtstats["GstonCommApply"]);
                                                                                varGSTonPromocodeapply = Convert.ToBoolean(dtstats["GstonPromocodeApply"]);
                                                                                varTdsApply = Convert.ToBoolean(dtstats["TdsApply"]);
                                                                                varServicechgApply = Convert.ToBoolean(dtstats["ServiceChgApply"]);
                                                                                varGSTonSChg_mFeeApply = Convert.ToBoolean(dtstats["GSTonSchg_MfeeApply"]);
                                                                            }
                                                                            // Both comparisons are exact and case-sensitive.
                                                                            // Trip must be "D" and the airline code must equal
                                                                            // the fare's carrier code.
                                                                            if ((dt["airlinecode"].ToString() == carier) && (dt["trip"].ToString() == "D"))
                                                                            {
                                                                                float BaseNewFare = 0;

                                                                                BaseNewFare = Convert.ToSingle(tempbookings.Amount);
                                                                                if (dt["sc_type"].ToString() == "Basic + YQ")
                                                                                {
                                                                                    varpersST_basic = Convert.ToSingle(dt["sc_basic"]);
                                                                                    varpersST_yq = Convert.ToSingle(dt["sc_yq"]);

                                                                                    varpersST_basic = ((BaseNewFare) * varpersST_basic) / 100;
                                                                                    varpersST_yq = ((BaseNewFare) * varpersST_yq) / 100;

                                                                                    varpersGST_base = varpersST_basic + varpersST_yq + Convert.ToSingle(dt["sc_flat"]);
                                                                                    if (Convert.ToString(dt["markupaddin"]).ToUpper() == "BASIC")
                                                                                        BaseNewFare = BaseNewFare + varpersGST_base;
                                                                                }
                                                                                else if (dt["sc_type"].ToString() == "Basic")
                                                                                {
                                                                                    varpersST_basic = Convert.ToSingle(dt["sc_basic"]);

                                                                                    varpersST_basic = ((BaseNewFare) * varpersST_basic) / 100;
                                                                                    varpersGST_base = varpersST_basic + Convert.ToSingle(dt["sc_flat"]);
                                                                                    if (Convert.ToString(dt["markupaddin"]).ToUpper() == "BASIC")
                                                                                        BaseNewFare = BaseNewFare + varpersGST_base;

                                                                                }

                                                                                // Both percentages are applied to the same charge
                                                                                // amount and the flat commission is added. With an
                                                                                // amount of 4000, basic 2, yq 1 and com_flat 50,
                                                                                // this gives 80 + 40 + 50 = 170.
                                                                                if (dt["commissiontype"].ToString() == "Basic + YQ")
                                                                                {
                                                                                    // The rates are applied in float and widened to
                                                                                    // double when stored in Amount, so results can carry
                                                                                    // float rounding.
                                                                                    float vartempamount = Convert.ToSingle(tempbookings.Amount);
                                                                                    // basic and yq are percentages of the charge amount.
                                                                                    // They, com_flat and Discount must not be null, or
                                                                                    // Convert.ToSingle throws and ends the data block.
                                                                                    varpersST_basic = Convert.ToSingle(dt["basic"]);
                                                                                    varpersST_yq = Convert.ToSingle(dt["yq"]);

                                                                                    varpersST_basic = ((vartempamount) * varpersST_basic) / 100;
                                                                                    varpersST_yq = ((vartempamount) * varpersST_yq) / 100;

                                                                                    varamtgst = varpersST_basic + varpersST_yq + Convert.ToSingle(dt["com_flat"]);
                                                                                    // The discount is taken from the settings row as a
                                                                                    // flat amount. It is not scaled by the fare.
                                                                                    varamtdis = Convert.ToSingle(dt["Discount"]);
                                                                                }
                                                                                else if (dt["commissiontype"].ToString() == "Basic")
                                                                                {
                                                                                    float vartempamount = Convert.ToSingle(tempbookings.Amount);
                                                                                    // The Basic commission type uses only the basic rate
                                                                                    // and ignores yq.
                                                                                    varpersST_basic = Convert.ToSingle(dt["basic"]);

                                                                                    varpersST_basic = ((vartempamount) * varpersST_basic) / 100;

                                                                                    // With an amount of 4000, basic 2 and com_flat 50,
                                                                                    // this gives 80 + 50 = 130.
                                                                                    varamtgst = varpersST_basic + Convert.ToSingle(dt["com_flat"]);
                                                                                    // If commissiontype is neither of the two values,
                                                                                    // varamtgst and varamtdis keep the 0 from the reset,
                                                                                    // yet all six derived rows are still written.
                                                                                    // Commission, its GST, TDS and discount come out as
                                                                                    // 0, while the service charge and its GST follow
                                                                                    // their flags.
                                                                                    varamtdis = Convert.ToSingle(dt["Discount"]);
                                                                                }

                                                                                #region commission
                                                                                // A new object is needed here. Reusing tempbookings
                                                                                // would change the raw charge already in the list.
                                                                                tempbookings = new BookingServiceCharge();
                                                                                // The derived rows always follow in this order:
                                                                                // CommAmount, GSTOnCom, TDS, ServiceCharge,
                                                                                // ServiceChargeGST and Discount. Each uses its label
                                                                                // for ChargeType, ChargeCode and TicketCode, and
                                                                                // ForeignAmount is not assigned on any of them.
                                                                                tempbookings.ChargeType = "CommAmount"; //mapping of commission
                                                                                tempbookings.ChargeCode = "CommAmount";
                                                                                tempbookings.TicketCode = "CommAmount";

                                                                                // Detail and currency codes come from the raw
                                                                                // charge, so each derived row is tied to the charge
                                                                                // and currency it was worked from.
                                                                                tempbookings.ChargeDetail = Convert.ToString(dtrow2["detail"]); ;
                                                                                tempbookings.CurrencyCode = Convert.ToString(dtrow2["currencyCode"]);
                                                                                tempbookings.ForeignCurrencyCode = Convert.ToString(dtrow2["foreignCurrencyCode"]); ;
                                                                                // Amount is copied here, before the TDS step lowers
                                                                                // varamtgst by the GST on commission, so this row
                                                                                // holds the gross commission. With a commission of
                                                                                // 170 and GST of 30.6, this row stores 170, not
                                                                                // 139.4.
                                                                                tempbookings.Amount = varamtgst;
                                                                                tempbookings.PaxFareId = Convert.ToString(passcount);
                                                                                // CollectType User marks the derived rows. Raw
                                                                                // charges carry the collectType given in the reply.
                                                                                tempbookings.CollectType = "User";
                                                                                tempbookings.FareSellKey = faresellkey;
                                                                                servicecharge.Add(tempbookings);


                                                                                // GST is charged on the whole commission, including
                                                                                // the flat part. With a commission of 170 and a
                                                                                // stax_per of 18, this gives 30.6. When the flag is
                                                                                // off, the GST row is still written with 0.
                                                                                if (varGSTonCommApply == true)
                                                                                {
                                                                                    // stax_per is the one GST rate used both here and
                                                                                    // for GST on the service charge further down.
                                                                                    varpersGST = Convert.ToSingle(dt["stax_per"]);
                                                                                    varpercenttax = (varamtgst * varpersGST) / 100;
                                                                                }
                                                                                else
                                                                                {
                                                                                    varpercenttax = 0;
                                                                                }

                                                                                if (varTdsApply == true)
                                                                                {
                                                                                    // tds_per is read only when TDS applies, so a null
                                                                                    // tds_per does no harm to the conversion while the
                                                                                    // flag is off.
                                                                                    varpersTDS = Convert.ToSingle(dt["tds_per"]);
                                                                                    // TDS is worked out on the commission after GST on
                                                                                    // commission is taken off. With a commission of 170,
                                                                                    // GST of 30.6 and a tds_per of 5, the result is (170
                                                                                    // - 30.6) * 5 / 100 = 6.97. When TDS is off,
                                                                                    // varamtgst is left as it was.
                                                                                    varamtgst = varamtgst - varpercenttax;
                                                                                    varamttax = ((varamtgst) * varpersTDS) / 100;
                                                                                }
                                                                                else
                                                                                {
                                                                                    // With TDS off, the TDS row is written with 0.
                                                                                    varamttax = 0;
                                                                                }

                                                                                // The service charge is a flat amount from the
                                                                                // settings row. Its GST is added only when both
                                                                                // flags are on. With a service_charge of 100 and a
                                                                                // stax_per of 18, the GST is 18. When service charge
                                                                                // is off, both rows are written with 0.
                                                                                if (varServicechgApply == true)
                                                                                {
                                                                                    // varpersGST_Basic is reused to hold the flat
                                                                                    // service_charge, which the ServiceCharge row stores
                                                                                    // as it is.
                                                                                    varpersGST_Basic = Convert.ToSingle(dt["service_charge"]);
                                                                                    if (varGSTonSChg_mFeeApply == true)
                                                                                    {
                                                                                        // varpersGST_base first takes the stax_per rate and
                                                                                        // then the GST worked from it. With a service_charge
                                                                                        // of 250 and a stax_per of 18, it holds 18 and then
                                                                                        // 45.
                                                                                        varpersGST_base = Convert.ToSingle(dt["stax_per"]);
                                                                                        varpersGST_base = ((varpersGST_Basic) * varpersGST_base) / 100;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        varpersGST_base = 0;
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    varpersGST_base = 0;
                                                                                    varpersGST_Basic = 0;
                                                                                }


                                                                                #endregion commission

                                                                                #region GSTonCommission
                                                                                // This row stores varpercenttax, the GST worked on
                                                                                // the gross commission.
                                                                                tempbookings = new BookingServiceCharge();
                                                                                tempbookings.ChargeType = "GSTOnCom";
                                                                                tempbookings.ChargeCode = "GSTOnCom";
                                                                                tempbookings.TicketCode = "GSTOnCom";

                                                                                tempbookings.ChargeDetail = Convert.ToString(dtrow2["detail"]); ;
                                                                                tempbookings.CurrencyCode = Convert.ToString(dtrow2["currencyCode"]);
                                                                                tempbookings.ForeignCurrencyCode = Convert.ToString(dtrow2["foreignCurrencyCode"]); ;
                                                                                tempbookings.Amount = varpercenttax;
                                                                                tempbookings.PaxFareId = Convert.ToString(passcount);
                                                                                tempbookings.CollectType = "User";
                                                                                tempbookings.FareSellKey = faresellkey;
                                                                                servicecharge.Add(tempbookings);
                                                                                #endregion GSTonCommission

                                                                                #region TDS
                                                                                // This row stores varamttax, which is worked from
                                                                                // the commission net of its GST.
                                                                                tempbookings = new BookingServiceCharge();
                                                                                tempbookings.ChargeType = "TDS";
                                                                                tempbookings.ChargeCode = "TDS";
                                                                                tempbookings.TicketCode = "TDS";

                                                                                tempbookings.ChargeDetail = Convert.ToString(dtrow2["detail"]); ;
                                                                                tempbookings.CurrencyCode = Convert.ToString(dtrow2["currencyCode"]);
                                                                                tempbookings.ForeignCurrencyCode = Convert.ToString(dtrow2["foreignCurrencyCode"]); ;
                                                                                tempbookings.Amount = varamttax;
                                                                                tempbookings.PaxFareId = Convert.ToString(passcount);
                                                                                tempbookings.CollectType = "User";
                                                                                tempbookings.FareSellKey = faresellkey;
                                                                                servicecharge.Add(tempbookings);
                                                                                #endregion TDS

                                                                                #region ServiceCharge
                                                                                // This row stores the flat service charge, not a
                                                                                // share of the fare amount.
                                                                                tempbookings = new BookingServiceCharge();
                                                                                tempbookings.ChargeType = "ServiceCharge";
                                                                                tempbookings.ChargeCode = "ServiceCharge";
                                                                                tempbookings.TicketCode = "ServiceCharge";

                                                                                tempbookings.ChargeDetail = Convert.ToString(dtrow2["detail"]); ;
                                                                                tempbookings.CurrencyCode = Convert.ToString(dtrow2["currencyCode"]);
                                                                                tempbookings.ForeignCurrencyCode = Convert.ToString(dtrow2["foreignCurrencyCode"]); ;
                                                                                tempbookings.Amount = varpersGST_Basic;
                                                                                tempbookings.PaxFareId = Convert.ToString(passcount);
                                                                                tempbookings.CollectType = "User";
                                                                                tempbookings.FareSellKey = faresellkey;
                                                                                servicecharge.Add(tempbookings);
                                                                                #endregion ServiceCharge

                                                                                #region ServiceChargeGST
                                                                                // This row stores the GST on the service charge,
                                                                                // which is 0 unless both service charge flags are
                                                                                // on.
                                                                                tempbookings = new BookingServiceCharge();
                                                                                tempbookings.ChargeType = "ServiceChargeGST";
                                                                                tempbookings.ChargeCode = "ServiceChargeGST";
                                                                                tempbookings.TicketCode = "ServiceChargeGST";

                                                                                tempbookings.ChargeDetail = Convert.ToString(dtrow2["detail"]); ;
                                                                                tempbookings.CurrencyCode = Convert.ToString(dtrow2["currencyCode"]);
                                                                                tempbookings.ForeignCurrencyCode = Convert.ToString(dtrow2["foreignCurrencyCode"]); ;
                                                                                tempbookings.Amount = varpersGST_base;
                                                                                tempbookings.CollectType = "User";
                                                                                tempbookings.PaxFareId = Convert.ToString(passcount);
                                                                                tempbookings.FareSellKey = faresellkey;
                                                                                servicecharge.Add(tempbookings);
                                                                                #endregion ServiceChargeGST

                                                                                #region Discount
                                                                                // The Discount row stores the settings value with
                                                                                // whatever sign it has there. Nothing here negates
                                                                                // it.
                                                                                tempbookings = new BookingServiceCharge();
                                                                                tempbookings.ChargeType = "Discount";
                                                                                tempbookings.ChargeCode = "Discount";
                                                                                tempbookings.TicketCode = "Discount";

                                                                                tempbookings.ChargeDetail = Convert.ToString(dtrow2["detail"]); ;
                                                                                tempbookings.CurrencyCode = Convert.ToString(dtrow2["currencyCode"]);
                                                                                tempbookings.ForeignCurrencyCode = Convert.ToString(dtrow2["foreignCurrencyCode"]); ;
                                                                                tempbookings.Amount = varamtdis;
                                                                                tempbookings.CollectType = "User";
                                                                                tempbookings.PaxFareId = Convert.ToString(passcount);
                                                                                tempbookings.FareSellKey = faresellkey;
                                                                                servicecharge.Add(tempbookings);
                                                                                #endregion Discount

                                                                                // This keeps one set of derived rows per charge.
                                                                                // Without it, a second matching settings row would
                                                                                // add a duplicate set.
                                                                                break;
                                                                            }
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // Charges that have a code are copied as they are,
                                                                        // with no commission worked out.
                                                                        BookingServiceCharge tempbookings = new BookingServiceCharge();
                                                                        // Coded charges go through the same double
                                                                        // conversions as the empty-code path, so a null
                                                                        // amount or foreignAmount here also ends the data
                                                                        // block.
                                                                        tempbookings.Amount = Convert.ToDouble(dtrow2["amount"]);
                                                                        tempbookings.ChargeCode = Convert.ToString(dtrow2["code"]);
                                                                        tempbookings.ChargeDetail = Convert.ToString(dtrow2["detail"]);
                                                                        tempbookings.ChargeType = Convert.ToString(dtrow2["type"]);
                                                                        tempbookings.CollectType = Convert.ToString(dtrow2["collectType"]);
                                                                        tempbookings.CurrencyCode = Convert.ToString(dtrow2["currencyCode"]);
                                                                        tempbookings.ForeignAmount = Convert.ToDouble(dtrow2["foreignAmount"]);
                                                                        tempbookings.ForeignCurrencyCode = Convert.ToString(dtrow2["foreignCurrencyCode"]);
                                                                        tempbookings.TicketCode = Convert.ToString(dtrow2["ticketCode"]);
                                                                        // A coded charge shares the PaxFareId and
                                                                        // FareSellKey of its passenger fare, so it is saved
                                                                        // in the same call as that passenger fare's other
                                                                        // charges.
                                                                        tempbookings.PaxFareId = Convert.ToString(passcount);
                                                                        tempbookings.FareSellKey = faresellkey;
                                                                        servicecharge.Add(tempbookings);
                                                                    }
                                                                }


                                                            }
                                                            // The parameter names do not match what is sent:
                                                            // @FareBasis gets the fare key, @FareCalcBasis the
                                                            // segment key, @FareBasisCode the journey key and
                                                            // @ClassOfService the class of service. Keep this
                                                            // mapping when adding or reordering parameters.
                                                            DbCommand fareCommand = _policyDb.GetStoredProcCommand("pSaveAkasaItineraryResponse");
                                                            // One call saves one passenger fare of this fare. It
                                                            // runs for every passenger fare row whose Root_Id
                                                            // matches, even one with no matching charges, in
                                                            // which case the charge list is empty. With two
                                                            // matching passenger fares, the procedure is called
                                                            // twice for this fare, with PaxFareId 0 and then 1
                                                            // on their charges.
                                                            _policyDb.AddInParameter(fareCommand, "@EnquiryNo", DbType.String, EnquiryNo);
                                                            _policyDb.AddInParameter(fareCommand, "@FareBasis", DbType.String, faresellkey);
                                                            _policyDb.AddInParameter(fareCommand, "@CarrierCode", DbType.String, carier);
                                                            _policyDb.AddInParameter(fareCommand, "@Origin", DbType.String, origin);
                                                            _policyDb.AddInParameter(fareCommand, "@Destination", DbType.String, destination);
                                                            _policyDb.AddInParameter(fareCommand, "@FareCalcBasis", DbType.String, segmentKey);
                                                            _policyDb.AddInParameter(fareCommand, "@FareBasisCode", DbType.String, journeyKey);
                                                            _policyDb.AddInParameter(fareCommand, "@PaxType", DbType.String, passuniqueid);
                                                            _policyDb.AddInParameter(fareCommand, "@ClassOfService", DbType.String, fareBasis);
                                                            // @UID gets the provider username as passed in, not
                                                            // the UserId found by the lookup at the start.
                                                            _policyDb.AddInParameter(fareCommand, "@UID", DbType.String, UID);
                                                            // InsuranceCommon.Utilities.ToDataTable turns the
                                                            // charge list into a DataTable, which is then
                                                            // written out as XML text.
                                                            DataTable TempTbl = InsuranceCommon.Utilities.ToDataTable(servicecharge);
                                                            MemoryStream xmlStream = new MemoryStream();
                                                            TempTbl.WriteXml(xmlStream, true);
                                                            // The same rewind as for the passenger XML is needed
                                                            // here, or the procedure would get an empty charge
                                                            // list.
                                                            xmlStream.Seek(0, SeekOrigin.Begin);
                                                            StreamReader xmlStreamReader = new StreamReader(xmlStream);
                                                            string xmlstring = xmlStreamReader.ReadToEnd();
                                                            _policyDb.AddInParameter(fareCommand, "@XMLBookingServiceCharge", DbType.String, xmlstring);
                                                            // The count of affected rows is not read, so a call
                                                            // that stores nothing does not change what happens
                                                            // next.
                                                            _policyDb.ExecuteNonQuery(fareCommand);
                                                            // The counter is advanced only after a save, so the
                                                            // PaxFareId values of one fare have no gaps.
                                                            passcount = passcount + 1;
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // This row carries amount 0, empty codes and
                                                // PaxFareId "0", and its FareSellKey is not set.
                                                DbCommand fareCommand = _policyDb.GetStoredProcCommand("pSaveAkasaItineraryResponse");
                                                // This call sends the same parameters as the
                                                // per-passenger save. @PaxType gets passuniqueid as
                                                // the last passenger fare row of an earlier segment
                                                // in the same journey left it, or empty when nothing
                                                // set it.
                                                _policyDb.AddInParameter(fareCommand, "@EnquiryNo", DbType.String, EnquiryNo);
                                                // @FareBasis still gets the fare key, as on the
                                                // per-passenger path, so both kinds of save share
                                                // one parameter mapping.
                                                _policyDb.AddInParameter(fareCommand, "@FareBasis", DbType.String, faresellkey);
                                                _policyDb.AddInParameter(fareCommand, "@CarrierCode", DbType.String, carier);
                                                _policyDb.AddInParameter(fareCommand, "@Origin", DbType.String, origin);
                                                _policyDb.AddInParameter(fareCommand, "@Destination", DbType.String, destination);
                                                _policyDb.AddInParameter(fareCommand, "@FareCalcBasis", DbType.String, segmentKey);
                                                _policyDb.AddInParameter(fareCommand, "@FareBasisCode", DbType.String, journeyKey);
                                                _policyDb.AddInParameter(fareCommand, "@PaxType", DbType.String, passuniqueid);
                                                _policyDb.AddInParameter(fareCommand, "@ClassOfService", DbType.String, fareBasis);
                                                _policyDb.AddInParameter(fareCommand, "@UID", DbType.String, UID);
                                                // A single blank charge row is sent, so the fare is
                                                // still saved with a charge list of one row.
                                                List<BookingServiceCharge> servicecharge = new List<BookingServiceCharge>();
                                                BookingServiceCharge tempbookings = new BookingServiceCharge();
                                                // Amount and ForeignAmount are set to 0 and the text
                                                // fields to empty strings, so those fields of the
                                                // row hold no nulls.
                                                tempbookings.Amount = 0;
                                                tempbookings.ChargeCode = "";
                                                tempbookings.ChargeDetail = "";
                                                tempbookings.ChargeType = "";
                                                tempbookings.CollectType = "";
                                                tempbookings.CurrencyCode = "";
                                                tempbookings.ForeignAmount = 0;
                                                tempbookings.ForeignCurrencyCode = "";
                                                tempbookings.TicketCode = "";
                                                // PaxFareId is the text 0, the value the first
                                                // passenger fare gets on the per-passenger path.
                                                tempbookings.PaxFareId = "0";
                                                servicecharge.Add(tempbookings);
                                                // The blank list goes through the same ToDataTable,
                                                // WriteXml and rewind steps as the per-passenger
                                                // save.
                                                DataTable TempTbl = InsuranceCommon.Utilities.ToDataTable(servicecharge);
                                                MemoryStream xmlStream = new MemoryStream();
                                                TempTbl.WriteXml(xmlStream, true);
                                                xmlStream.Seek(0, SeekOrigin.Begin);
                                                StreamReader xmlStreamReader = new StreamReader(xmlStream);
                                                string xmlstring = xmlStreamReader.ReadToEnd();
                                                _policyDb.AddInParameter(fareCommand, "@XMLBookingServiceCharge", DbType.String, xmlstring);
                                                // As with the per-passenger save, this call's result
                                                // is not read, and the loop moves on to the next
                                                // fare.
                                                _policyDb.ExecuteNonQuery(fareCommand);
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {

                                // Any exception in the data block stops the remaining journeys,
                                // segments and fares and is logged. Rows saved by earlier calls
                                // stay saved, because no transaction wraps these calls here.
                                InsertErrorLogs(124, "AkasaDAO.cs", "GetItineraryPrice", ex.Message.ToString(), EnquiryNo, "SaveItinerary");
                            }

                        }
                    }


                }
            }
            catch (Exception ex)
            {
                // The outer catch logs ex.Message with the same labels as the inner one, so the
                // log does not show which of the two caught the failure, and the stack trace is
                // not recorded.
                InsertErrorLogs(124, "AkasaDAO.cs", "GetItineraryPrice", ex.Message.ToString(), EnquiryNo, "SaveItinerary");
            }
        }
    }
}
