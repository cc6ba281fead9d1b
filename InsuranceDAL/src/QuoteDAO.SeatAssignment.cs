/*
 * Stores seat-map and seat-assignment data for an enquiry and reads seat requests back, all
 * through the _policyDb database object. The two insert methods flatten a nested response into
 * flat lists. They link each child to its parent by sequential string ids that they write onto the
 * objects themselves. Each list goes through Utilities.ToDataTable, is written to a MemoryStream
 * as XML, and is read back as a string for one XML parameter of a single stored procedure call.
 * The read methods turn result rows into segment seat requests, a fare DataSet or a record locator
 * string. Every method catches all exceptions and logs them through InsertErrorLogs, so a failure
 * gives the caller a default or partly filled result rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using InsuranceDataContract;
using Microsoft.Practices.EnterpriseLibrary.Data;
using InsuranceCommon;
using System.Timers;
using System.IO;

namespace InsuranceDAL
{
    public partial class QuoteDAO : BaseDAO
    {
        /// <summary>
        /// Builds one stored procedure call that saves a whole seat availability response for
        /// obj.EnquiryNo: legs, passenger fees, their service charges, equipment, compartments,
        /// seats, their property lists and the property type lookups, each as its own XML
        /// parameter. The command runs only after every parameter has been built. An exception
        /// anywhere before that means nothing is saved and the error is logged.
        /// </summary>
        public void InsertSeatAvailabilityResponse(GetSeatAvailabilityResponse obj)
        {
            try
            {
                // A null SeatAvailabilityResponse makes the method return without touching the
                // database and without logging anything.
                if (obj.SeatAvailabilityResponse != null)
                {
                    DbCommand _cmd = _policyDb.GetStoredProcCommand(Constants.SaveSeatAvailabilityResponse);
                    _policyDb.AddInParameter(_cmd, "@EnquiryNo", DbType.String, obj.EnquiryNo);
                    _policyDb.AddInParameter(_cmd, "@OtherServiceInfoList", DbType.String, obj.SeatAvailabilityResponse.OtherServiceInfoList);

                    // The lookup timestamp is sent as text in M/d/yyyy form: month and day without
                    // leading zeros and a four-digit year. The invariant culture keeps the slashes
                    // and digit order the same whatever the server culture is.
                    _policyDb.AddInParameter(_cmd, "@PropertyTypeTime", DbType.String, obj.SeatAvailabilityResponse.PropertyTypeCodesLookup.Timestamp.ToString("M/d/yyyy",  System.Globalization.CultureInfo.InvariantCulture));

                    // Each leg is copied into a flat SeatAvailabilityResponseLeg, with the carrier
                    // code, flight number and op suffix lifted out of the nested FlightDesignator
                    // so they sit on the leg itself.
                    var ar = new List<SeatAvailabilityResponseLeg>();
                    foreach (var Leg in obj.SeatAvailabilityResponse.Legs)
                    {
                        var ob = new SeatAvailabilityResponseLeg();
                        ob.AircraftType = Leg.AircraftType;
                        ob.AircraftTypeSuffix = Leg.AircraftTypeSuffix;
                        ob.ArrivalStation = Leg.ArrivalStation;
                        ob.CarrierCode = Leg.FlightDesignator.CarrierCode;
                        ob.DepartureStation = Leg.DepartureStation;
                        ob.EquipmentIndex = Leg.EquipmentIndex;
                        ob.FlightNumber = Leg.FlightDesignator.FlightNumber;
                        ob.OpSuffix = Leg.FlightDesignator.OpSuffix;
                        ob.STA = Leg.STA;
                        ob.STD = Leg.STD;
                        ar.Add(ob);
                    }
                    // The same serialise step repeats for every list below. WriteXml with true
                    // writes the table's rows plus any child tables, and the element names come
                    // from the table's name.
                    DataTable dt5 = Utilities.ToDataTable(ar);
                    MemoryStream ms5 = new MemoryStream();
                    dt5.WriteXml(ms5, true);
                    // WriteXml leaves the stream positioned at its end, so without rewinding
                    // ReadToEnd would return an empty string and the procedure would get no rows.
                    ms5.Seek(0, SeekOrigin.Begin);
                    StreamReader sr5 = new StreamReader(ms5);
                    string Legs = sr5.ReadToEnd();
                    _policyDb.AddInParameter(_cmd, "@XMlLegs", DbType.Xml, Legs);

                    // sg holds one row per seat group passenger fee, and sa holds every service
                    // charge of every fee. The two are linked by SGPFeeId.
                    var sa = new List<BookingServiceCharge>();
                    var sg = new List<SGPassengerFee>();
                    // feeId numbers the fees from 1 in input order. For example, two fees with two
                    // and one charges give fee ids 1 and 2 and charge rows tagged 1, 1, 2.
                    int feeId = 1;
                    foreach (var SeatGroupPassengerFee in obj.SeatAvailabilityResponse.SeatGroupPassengerFees)
                    {
                        var sgp = new SGPassengerFee();
                        sgp.ActionStatusCode = SeatGroupPassengerFee.PassengerFee.ActionStatusCode;
                        sgp.CreatedDate = SeatGroupPassengerFee.PassengerFee.CreatedDate;
                        sgp.FeeApplicationType = SeatGroupPassengerFee.PassengerFee.FeeApplicationType;
                        sgp.FeeCode = SeatGroupPassengerFee.PassengerFee.FeeCode;
                        sgp.FeeDetail = SeatGroupPassengerFee.PassengerFee.FeeDetail;
                        sgp.FeeNumber = SeatGroupPassengerFee.PassengerFee.FeeNumber;
                        sgp.FeeOverride = SeatGroupPassengerFee.PassengerFee.FeeOverride;
                        sgp.FeeType = SeatGroupPassengerFee.PassengerFee.FeeType;
                        sgp.FlightReference = SeatGroupPassengerFee.PassengerFee.FlightReference;
                        sgp.IsProtected = SeatGroupPassengerFee.PassengerFee.IsProtected;
                        sgp.PassengerNumber = SeatGroupPassengerFee.PassengerNumber;
                        sgp.PaymentNumber = SeatGroupPassengerFee.PassengerFee.PaymentNumber;
                        sgp.SeatGroup = SeatGroupPassengerFee.SeatGroup;
                        sgp.SSRCode = SeatGroupPassengerFee.PassengerFee.SSRCode;
                        sgp.SSRNumber = SeatGroupPassengerFee.PassengerFee.SSRNumber;
                        sgp.State = SeatGroupPassengerFee.PassengerFee.State;
                        sgp.SGPFeeId = Convert.ToString(feeId);
                        foreach (var ServiceCharge in SeatGroupPassengerFee.PassengerFee.ServiceCharges)
                        {
                            var ob = new BookingServiceCharge();
                            // ob ends up pointing at the response's own charge object, so SGPFeeId
                            // is written onto the input's charges before they are added to sa.
                            ob = ServiceCharge;
                            ob.SGPFeeId = Convert.ToString(feeId);
                            sa.Add(ob);
                        }
                        // feeId is advanced after the inner loop so that a fee and all its charges
                        // share the same id.
                        feeId = feeId + 1;
                        sg.Add(sgp);
                    }
                    DataTable dt = Utilities.ToDataTable(sg);
                    MemoryStream ms = new MemoryStream();
                    dt.WriteXml(ms, true);
                    ms.Seek(0, SeekOrigin.Begin);
                    StreamReader sr = new StreamReader(ms);
                    var   txnml = sr.ReadToEnd();
                    _policyDb.AddInParameter(_cmd, "@XMLFees", DbType.Xml, txnml);

                    DataTable dt1 = Utilities.ToDataTable(sa);
                    MemoryStream ms1 = new MemoryStream();
                    dt1.WriteXml(ms1, true);
                    ms1.Seek(0, SeekOrigin.Begin);
                    StreamReader sr1 = new StreamReader(ms1);
                    var txn = sr1.ReadToEnd();
                    _policyDb.AddInParameter(_cmd, "@XMLCharges", DbType.Xml, txn);

                    // i numbers equipment, j numbers compartments and k numbers seats, each
                    // starting at 1. The ids are set directly on the objects in the response, so
                    // the input is changed by this method.
                    int i = 1;
                    int j = 1;
                    int k = 1;
                    var listEI = new List<EquipmentInfo>();
                    var listEP = new List<EquipmentProperty>();
                    var listC = new List<CompartmentInfo>();
                    var listS = new List<SeatInfo>();
                    var listCP = new List<EquipmentProperty>();
                    var listSP = new List<EquipmentProperty>();
                    // Each EquipmentInfo has exactly one CompartmentInfo here, and i and j advance
                    // together, so an equipment and its compartment always carry the same number.
                    foreach (var EquipmentInfo in obj.SeatAvailabilityResponse.EquipmentInfos)
                    {
                        EquipmentInfo.EquipmentInfoId = Convert.ToString(i);
                        listEI.Add(EquipmentInfo);
                        // Equipment, compartment and seat properties are all EquipmentProperty
                        // objects. They land in separate lists, and the owner is shown by which id
                        // field is set: EquipmentInfoId, CompartmentInfoId or SeatInfoId.
                        foreach (var EquipmentProperty in EquipmentInfo.PropertyList)
                        {
                            EquipmentProperty.EquipmentInfoId = Convert.ToString(i);
                            listEP.Add(EquipmentProperty);
                        }
                        EquipmentInfo.Compartments.CompartmentInfo.EquipmentInfoId = Convert.ToString(i);
                        EquipmentInfo.Compartments.CompartmentInfo.CompartmentInfoId = Convert.ToString(j);
                        listC.Add(EquipmentInfo.Compartments.CompartmentInfo);
                        foreach (var EquipmentProperty1 in EquipmentInfo.Compartments.CompartmentInfo.PropertyList)
                        {
                            EquipmentProperty1.CompartmentInfoId = Convert.ToString(j);
                            listCP.Add(EquipmentProperty1);
                        }
                        // k is never reset between equipment, so seat ids are unique across the
                        // whole response. For example, three seats on equipment 1 get ids 1 to 3,
                        // and the first seat of equipment 2 gets id 4.
                        foreach (var SeatInfo in EquipmentInfo.Compartments.CompartmentInfo.Seats)
                        {
                            SeatInfo.CompartmentInfoId = Convert.ToString(j);
                            SeatInfo.SeatInfoId = Convert.ToString(k);
                            listS.Add(SeatInfo);
                            foreach (var EquipmentProperty1 in SeatInfo.PropertyList)
                            {
                                // Each seat's properties take that seat's k before k is advanced
                                // below, tying them to the right seat row.
                                EquipmentProperty1.SeatInfoId = Convert.ToString(k);
                                listSP.Add(EquipmentProperty1);
                            }
                            k = k + 1;
                        }
                        i = i + 1;
                        j = j + 1;
                    }
                    // The three equipment-level lists go to @XMLInfos, @XMLCInfos and @XMLProperty
                    // in the same form as the leg and fee lists.
                    DataTable dt2 = Utilities.ToDataTable(listEI);
                    MemoryStream ms2 = new MemoryStream();
                    dt2.WriteXml(ms2, true);
                    ms2.Seek(0, SeekOrigin.Begin);
                    StreamReader sr2 = new StreamReader(ms2);
                    string txn1 = sr2.ReadToEnd();
                    _policyDb.AddInParameter(_cmd, "@XMLInfos", DbType.Xml, txn1);
                    DataTable dt3 = Utilities.ToDataTable(listC);
                    MemoryStream ms3 = new MemoryStream();
                    dt3.WriteXml(ms3, true);
                    ms3.Seek(0, SeekOrigin.Begin);
                    StreamReader sr3 = new StreamReader(ms3);
                    string cinf = sr3.ReadToEnd();
                    _policyDb.AddInParameter(_cmd, "@XMLCInfos", DbType.Xml, cinf);
                    DataTable dt4 = Utilities.ToDataTable(listEP);
                    MemoryStream ms4 = new MemoryStream();
                    dt4.WriteXml(ms4, true);
                    ms4.Seek(0, SeekOrigin.Begin);
                    StreamReader sr4 = new StreamReader(ms4);
                    string txn2 = sr4.ReadToEnd();
                    _policyDb.AddInParameter(_cmd, "@XMLProperty", DbType.Xml, txn2);

                    // Compartment properties and seat rows keep their parent ids as strings from
                    // the loop above, so the procedure can join them on CompartmentInfoId.
                    DataTable dt6 = Utilities.ToDataTable(listCP);
                    MemoryStream ms6 = new MemoryStream();
                    dt6.WriteXml(ms6, true);
                    ms6.Seek(0, SeekOrigin.Begin);
                    StreamReader sr6 = new StreamReader(ms6);
                    string CP = sr6.ReadToEnd();
                    _policyDb.AddInParameter(_cmd, "@XMLCompartmentProp", DbType.Xml, CP);
                   
                    DataTable dt7 = Utilities.ToDataTable(listS);
                    MemoryStream ms7 = new MemoryStream();
                    dt7.WriteXml(ms7, true);
                    ms7.Seek(0, SeekOrigin.Begin);
                    StreamReader sr7 = new StreamReader(ms7);
                    string SI = sr7.ReadToEnd();
                    _policyDb.AddInParameter(_cmd, "@XMLSeatInfo", DbType.Xml, SI);

                    // Seat properties are tied to their seats only by SeatInfoId.
                    DataTable dt8 = Utilities.ToDataTable(listSP);
                    MemoryStream ms8 = new MemoryStream();
                    dt8.WriteXml(ms8, true);
                    ms8.Seek(0, SeekOrigin.Begin);
                    StreamReader sr8 = new StreamReader(ms8);
                    string SP = sr8.ReadToEnd();
                    _policyDb.AddInParameter(_cmd, "@XMLSeatInfoPL", DbType.Xml, SP);

                    // Boolean property types are passed through ToDataTable as they are, with no
                    // id numbering, since they hang off the lookup and not off any seat.
                    DataTable dt9 = Utilities.ToDataTable(obj.SeatAvailabilityResponse.PropertyTypeCodesLookup.BooleanPropertyTypes);
                    MemoryStream ms9 = new MemoryStream();
                    dt9.WriteXml(ms9, true);
                    ms9.Seek(0, SeekOrigin.Begin);
                    StreamReader sr9 = new StreamReader(ms9);
                    string BPT = sr9.ReadToEnd();
                    _policyDb.AddInParameter(_cmd, "@XMLBooleanPropertyTypes", DbType.Xml, BPT);

                    // Numeric property type codes are plain values, so the table is built by hand
                    // with one string column named Value and one row per code. An empty code list
                    // still yields valid XML with no rows. The table needs a name because
                    // DataTable.WriteXml refuses to serialise an unnamed table.
                    var dt10 = new DataTable("NumericPropertyType");
                    var col1 = dt10.Columns.Add("Value", typeof(string));
                    // Count() is the LINQ extension. The loop reads codes by index in order, so
                    // row order matches the lookup order.
                    for (int n = 0; n < obj.SeatAvailabilityResponse.PropertyTypeCodesLookup.NumericPropertyTypeCodes.Count(); n++)
                    {
                        var row = dt10.NewRow();
                        row["Value"] = obj.SeatAvailabilityResponse.PropertyTypeCodesLookup.NumericPropertyTypeCodes[n];
                        dt10.Rows.Add(row);
                    }

                    // dt11 is the same table object as dt10, not a copy.
                    DataTable dt11 = dt10;
                    MemoryStream ms11 = new MemoryStream();
                    dt11.WriteXml(ms11, true);
                    ms11.Seek(0, SeekOrigin.Begin);
                    StreamReader sr11 = new StreamReader(ms11);
                    string NPT = sr11.ReadToEnd();
                    _policyDb.AddInParameter(_cmd, "@XMLNumericPropertyTypeCodes", DbType.Xml, NPT);

                    // The SSR codes get the same single Value column treatment, in a table named
                    // SSRCode, so they arrive as SSRCode elements.
                    var dt12 = new DataTable("SSRCode");
                    var col2 = dt12.Columns.Add("Value", typeof(string));
                    for (int m = 0; m < obj.SeatAvailabilityResponse.PropertyTypeCodesLookup.SSRCodes.Count(); m++)
                    {
                        var row1 = dt12.NewRow();
                        row1["Value"] = obj.SeatAvailabilityResponse.PropertyTypeCodesLookup.SSRCodes[m];
                        dt12.Rows.Add(row1);
                    }

                    DataTable dt13 = dt12;
                    MemoryStream ms12 = new MemoryStream();
                    dt13.WriteXml(ms12, true);
                    ms12.Seek(0, SeekOrigin.Begin);
                    StreamReader sr12 = new StreamReader(ms12);
                    string SSR = sr12.ReadToEnd();
                    // The parameter is registered as @XMSSRCodes, and the procedure must declare a
                    // parameter with exactly that name.
                    _policyDb.AddInParameter(_cmd, "@XMSSRCodes", DbType.Xml, SSR);
                    
                    // This is the only database write. It happens once with every parameter
                    // attached, so the save succeeds or fails as a single call.
                    _policyDb.ExecuteNonQuery(_cmd);
                }
            }
            catch (Exception ex)
            {
                // The log entry uses the enquiry number and the method name given here, with the
                // exception message as the error text.
                InsertErrorLogs(124, "QuoteDAO.cs", "GetItineraryDetails", ex.Message.ToString(), obj.EnquiryNo, "InsertSeatAvailabilityResponse");
            }
        }
        /// <summary>
        /// Runs the MinFlightFareArray procedure for one enquiry and returns its result set
        /// untouched.
        /// </summary>
        public DataSet MinFlightFareArray(string Enquiryno)
        {
            // Starting with an empty DataSet means a caller gets a non-null DataSet with no tables
            // when the call fails, rather than null.
            DataSet _dsItNoRecords = new DataSet();

            try
            {  
                // The using block disposes the command even when ExecuteDataSet throws.
                using (DbCommand _cmd = _policyDb.GetStoredProcCommand("MinFlightFareArray"))
                {
                     _policyDb.AddInParameter(_cmd, "@Enquiryno", DbType.String, Enquiryno);
                     _dsItNoRecords = _policyDb.ExecuteDataSet(_cmd);

                }
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "GetFlightsWithRT", ex.Message.ToString(), Enquiryno, "MinFlightFareArray");
            }
            return _dsItNoRecords;

        }
        /// <summary>
        /// Sends the chosen seats for an enquiry to pGetAssignSeatFlightDetails as XML. It turns
        /// each returned row into a segment seat request with carrier code SG and wraps them in one
        /// sell request. If an exception happens before the sell request is attached, the returned
        /// object's SellSeatRequest is not assigned here.
        /// </summary>
        public AssignSeatsRequest AssignSeatsRequest(AssignSeatsClass enq)
        {
            var AssignS = new AssignSeatsRequest();
            try
            {
                DbCommand _cmd = _policyDb.GetStoredProcCommand("pGetAssignSeatFlightDetails");
                _policyDb.AddInParameter(_cmd, "@EnquiryNo", DbType.String, enq.EnquiryNo);
                // The seats list is serialised the same way as in InsertSeatAvailabilityResponse
                // and sent as @XMLSeats.
                DataTable dt12 = Utilities.ToDataTable(enq.seats);
                MemoryStream ms12 = new MemoryStream();
                dt12.WriteXml(ms12, true);
                ms12.Seek(0, SeekOrigin.Begin);
                StreamReader sr12 = new StreamReader(ms12);
                string NPT = sr12.ReadToEnd();
                _policyDb.AddInParameter(_cmd, "@XMLSeats", DbType.Xml, NPT);
                DataSet _dset = _policyDb.ExecuteDataSet(_cmd);
                SellSeatRequest sell = new SellSeatRequest();
                SegmentSeatRequest ss = new SegmentSeatRequest();
                List<SegmentSeatRequest> lss = new List<SegmentSeatRequest>();
                // Only the first result table is read. Each row yields one SegmentSeatRequest, in
                // the order the procedure returns them.
                foreach (DataRow dr in _dset.Tables[0].Rows)
                {
                    ss = new SegmentSeatRequest();
                    ss.ArrivalStation = dr["ArrivalLocation"].ToString();
                    // Departure_Date is turned into text and parsed with the current thread
                    // culture, so its text form must be one that culture accepts. A value that
                    // does not parse throws and ends the method in the catch.
                    ss.STD = Convert.ToDateTime(dr["Departure_Date"].ToString());
                    ss.DepartureStation = dr["DepartureLocation"].ToString();
                    FlightDesignator fd = new FlightDesignator();
                    // The carrier code is fixed to SG for every row; it is not read from the data.
                    fd.CarrierCode = "SG";
                    fd.FlightNumber = dr["FlightIdentification"].ToString();
                    // Flight numbers are left-padded with spaces to four characters, so "123"
                    // becomes " 123". A number of four or more characters is left unchanged.
                    string i = fd.FlightNumber.PadLeft(4,' ');
                    fd.FlightNumber = i;
                    ss.FlightDesignator = fd;
                    ss.UnitDesignator = dr["SeatNo"].ToString();
                    lss.Add(ss);
                }
                sell.SegmentSeatRequests = lss;
                AssignS.SellSeatRequest = sell;
                _cmd.Dispose();
            }
            catch (Exception ex)
            {
                // The log entry uses the given enquiry number and method name.
                InsertErrorLogs(124, "QuoteDAO.cs", "Payment", ex.Message.ToString(), enq.EnquiryNo, "AssignSeatsRequest");
            }
            return AssignS;
        }
        /// <summary>
        /// Reads seat SSR rows for an enquiry straight from FlightPaxSSR and FlightEnquiryDetail.
        /// It splits them into two assign-seat requests by carrier code. Both requests are always
        /// built when the query succeeds, holding empty lists if no rows match.
        /// </summary>
        public SellSeat AssignSeatsRequest(string EnquiryNo)
        {
            var s = new SellSeat();
            try
            {
                // A row matches only when its SSRCode is seat, its FlightNo equals the enquiry's
                // FlightIdentification, and its SectorName equals the origin and destination
                // joined by a hyphen, such as "AAA-BBB". In the select list, Name is aliased to
                // SeatNo and Departure_Date to STD. DISTINCT drops identical rows.
                DbCommand _cmd = _policyDb.GetSqlStringCommand("select distinct AirLineCode,OrgDestFrom, OrgDestTo, passengerKey, FlightNo, PassengerID,SectorName, Name SeatNo, SSRKey ,'1' as count,Departure_Date 'STD' from [FlightPaxSSR] ssr inner join FlightEnquiryDetail f on f.EnquiryNo = ssr.EnquiryNo  where ssr.EnquiryNo = @EnquiryNo and  SSRCode = 'seat' and ssr.FlightNo = f.FlightIdentification and SectorName = OrgDestFrom + '-' + OrgDestTo");
                _policyDb.AddInParameter(_cmd, "@EnquiryNo", DbType.String, EnquiryNo);
                DataSet _dset = _policyDb.ExecuteDataSet(_cmd);
                var S = new AssignSeatsRequest();
                AssignSeatsRequest spicejetSeats = new AssignSeatsRequest();
                SellSeatRequest spicejetsell = new SellSeatRequest();
                SegmentSeatRequest ss = new SegmentSeatRequest();
                List<SegmentSeatRequest> lssspice = new List<SegmentSeatRequest>();
                List<SegmentSeatRequest> lssindigo = new List<SegmentSeatRequest>();
                // The Rows.Count check only guards the loop. With zero rows both lists stay empty
                // and the code below still fills in both requests.
                if (_dset.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in _dset.Tables[0].Rows)
                    {
                        ss = new SegmentSeatRequest();
                        ss.ArrivalStation = dr["OrgDestTo"].ToString();
                        // Unlike the overload above, STD is parsed with the invariant culture, so
                        // the result does not depend on the server's culture settings.
                        ss.STD = Convert.ToDateTime(dr["STD"].ToString(), CultureInfo.InvariantCulture);
                        ss.DepartureStation = dr["OrgDestFrom"].ToString();
                        FlightDesignator fd = new FlightDesignator();
                        fd.CarrierCode = dr["AirLineCode"].ToString();
                        fd.FlightNumber = dr["FlightNo"].ToString();
                        // The flight number is padded to four characters the same way as in the
                        // other overload.
                        string i = fd.FlightNumber.PadLeft(4, ' ');
                        fd.FlightNumber = i;
                        ss.FlightDesignator = fd;
                        ss.UnitDesignator = dr["SeatNo"].ToString();
                        // The comparison is exact and case-sensitive. A row whose AirLineCode is
                        // neither SG nor 6E is read but added to neither list.
                        if (fd.CarrierCode == "SG")
                            lssspice.Add(ss);

                        if (fd.CarrierCode == "6E")
                            lssindigo.Add(ss);
                    }
                }
                // S carries the 6E segments and spicejetSeats carries the SG segments. Each gets a
                // new SellSeatRequest so that neither property is left null.
                S.SellSeatRequest = new SellSeatRequest();
                S.SellSeatRequest.SegmentSeatRequests = lssindigo;
                spicejetSeats.SellSeatRequest = new SellSeatRequest();
                spicejetSeats.SellSeatRequest.SegmentSeatRequests = lssspice;
                s.IndigoSeats = S;
                s.SpiceSeats = spicejetSeats;
                _cmd.Dispose();


            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "Payment", ex.Message.ToString(), EnquiryNo, "AssignSeatsRequest");
            }
            return s;
        }
        /// <summary>
        /// Returns the text of the first column of the first row from pGetRecordLocator for an
        /// enquiry.
        /// </summary>
        public string GetRecordLocator(string EnquiryNo)
        {
            var result = "";
            try
            {
                DbCommand _cmd = _policyDb.GetStoredProcCommand("pGetRecordLocator");
                _policyDb.AddInParameter(_cmd, "@EnquiryNo", DbType.String, EnquiryNo);
                // Convert.ToString gives an empty string when the procedure returns no row or a
                // database null, so the caller sees an empty string in those cases and also when
                // the call fails.
                result = Convert.ToString(_policyDb.ExecuteScalar(_cmd));
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "Payment", ex.Message.ToString(), EnquiryNo, "GetRecordLocator");
            }
            return result;
        }
        /// <summary>
        /// Saves a seat assignment result only when it carries no warning text and has a Success
        /// part. It sends the PNR amounts as plain parameters and the journeys, segments, passenger
        /// seats and their properties as four XML strings in one procedure call.
        /// </summary>
        public void InsertAssignSeatsResponse(AssignSeatsResponse obj)
        {
            try
            {
                // A null BookingUpdateResponseData throws here and ends in the outer catch, so
                // nothing is stored. A null Warning counts as no warning.
                if (!string.IsNullOrEmpty(obj.BookingUpdateResponseData.Warning?.WarningText))
                {
                    // A non-empty warning is logged as the error text, and none of the response is
                    // stored, even if a Success part is present.
                    InsertErrorLogs(124, "QuoteDAO.cs", "Payment", obj.BookingUpdateResponseData.Warning.WarningText, obj.EnquiryNo, "InsertAssignSeatsResponse");
                }
                else
                {
                    // The inner try catches failures while building or running the save. The outer
                    // catch covers the warning check and the warning log call.
                    try
                    {
                        DbCommand _cmd = _policyDb.GetStoredProcCommand(Constants.InsertAssignSeatsResponse);
                        // Casting to object forces a plain reference check, bypassing any ==
                        // operator the Success type might define. A null Success means nothing is
                        // stored and nothing is logged.
                        if ((object)obj.BookingUpdateResponseData.Success != null)
                        {
                            _policyDb.AddInParameter(_cmd, "@EnquiryNo", DbType.String, obj.EnquiryNo);
                            _policyDb.AddInParameter(_cmd, "@RecordLocator", DbType.String, obj.BookingUpdateResponseData.Success.RecordLocator);
                            _policyDb.AddInParameter(_cmd, "@PNRAmountAlternateCurrencyBalanceDue", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.AlternateCurrencyBalanceDue);
                            _policyDb.AddInParameter(_cmd, "@PNRAmountAlternateCurrencyCode", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.AlternateCurrencyCode);
                            _policyDb.AddInParameter(_cmd, "@PNRAmountAuthorizedBalanceDue", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.AuthorizedBalanceDue);
                            _policyDb.AddInParameter(_cmd, "@PNRAmountBalanceDue", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.BalanceDue);
                            _policyDb.AddInParameter(_cmd, "@PNRAmountPassiveSegmentCount", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.PassiveSegmentCount);
                            _policyDb.AddInParameter(_cmd, "@PNRAmountPointsBalanceDue", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.PointsBalanceDue);
                            _policyDb.AddInParameter(_cmd, "@PNRAmountSegmentCount", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.SegmentCount);
                            _policyDb.AddInParameter(_cmd, "@PNRAmountTotalCost", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.TotalCost);
                            _policyDb.AddInParameter(_cmd, "@PNRAmountTotalPointCost", DbType.String, obj.BookingUpdateResponseData.Success.PNRAmount.TotalPointCost);


                            // j numbers journeys, k numbers segments across all journeys and l
                            // numbers passenger seats across all segments. For example, two
                            // journeys of one segment each, where the first segment has two
                            // passenger seats, give journeys 1 and 2, segments 1 and 2, and
                            // passenger seats 1 and 2 under segment 1 and 3 under segment 2.
                            int j = 1;
                            int k = 1;
                            int l = 1;
                            var listJr = new List<AssignedSeatJourney>();
                            var listSg = new List<AssignSeatSegment>();
                            var listPs = new List<AssignPaxSeat>();
                            var listProp = new List<KeyValuePairOfstringstring>();

                            

                            // A null AssignedSeatInfo or JourneyList throws here and is logged by
                            // the inner catch, so nothing is saved.
                            foreach (var Journey in obj.AssignedSeatInfo.JourneyList)
                            {
                                Journey.AssignedSeatJourneyId = Convert.ToString(j);
                                foreach (var Segment in Journey.Segments)
                                {
                                    Segment.AssignedSeatJourneyId = Convert.ToString(j);
                                    Segment.AssignSeatSegmentId = Convert.ToString(k);
                                    // The flight designator's parts are copied onto the segment
                                    // itself, and the ids are written straight onto the response's
                                    // own journey and segment objects.
                                    Segment.FlightNumber = Segment.FlightDesignator.FlightNumber;
                                    Segment.CarrierCode = Segment.FlightDesignator.CarrierCode;
                                    Segment.OpSuffix = Segment.FlightDesignator.OpSuffix;
                                    foreach (var PaxSea in Segment.PaxSeats)
                                    {
                                        // Each passenger seat is copied into a new AssignPaxSeat,
                                        // with SeatSet and Deck taken from its PaxSeatInfo, so the
                                        // response's passenger seat objects are not changed.
                                        var ref1 = new AssignPaxSeat();
                                        ref1.AssignSeatSegmentId = Convert.ToString(k);
                                        ref1.PaxSeatId = Convert.ToString(l);
                                        ref1.ArrivalStation = PaxSea.ArrivalStation;
                                        ref1.State = PaxSea.State;
                                        ref1.PassengerNumber = PaxSea.PassengerNumber;
                                        ref1.DepartureStation = PaxSea.DepartureStation;
                                        ref1.UnitDesignator = PaxSea.UnitDesignator;
                                        ref1.CompartmentDesignator = PaxSea.CompartmentDesignator;
                                        ref1.SeatPreference = PaxSea.SeatPreference;
                                        ref1.Penalty = PaxSea.Penalty;
                                        ref1.SeatTogetherPreference = PaxSea.SeatTogetherPreference;
                                        ref1.SeatSet = PaxSea.PaxSeatInfo.SeatSet;
                                        ref1.Deck = PaxSea.PaxSeatInfo.Deck;
                                        // Seat properties are the response's own key-value
                                        // objects, tagged with the current l so the procedure can
                                        // tie them to their passenger seat row.
                                        foreach (var i in PaxSea.PaxSeatInfo.Properties)
                                        {
                                            i.PaxSeatId = Convert.ToString(l);
                                            listProp.Add(i);
                                        }
                                        listPs.Add(ref1);
                                        // l advances only after the properties are tagged, so a
                                        // seat and its properties share one id.
                                        l = l + 1;
                                    }
                                    listSg.Add(Segment);

                                    // k advances after all of a segment's passenger seats are
                                    // done, so each of them carries that segment's id.
                                    k = k + 1;
                                }
                                listJr.Add(Journey);
                                j = j + 1;

                            }
                            // All four lists are serialised the same way as the lists in
                            // InsertSeatAvailabilityResponse.
                            DataTable dt1 = Utilities.ToDataTable(listJr);
                            MemoryStream ms1 = new MemoryStream();
                            dt1.WriteXml(ms1, true);
                            ms1.Seek(0, SeekOrigin.Begin);
                            StreamReader sr1 = new StreamReader(ms1);
                            string txnml = sr1.ReadToEnd();
                            DataTable dt2 = Utilities.ToDataTable(listSg);
                            MemoryStream ms2 = new MemoryStream();
                            dt2.WriteXml(ms2, true);
                            ms2.Seek(0, SeekOrigin.Begin);
                            StreamReader sr2 = new StreamReader(ms2);
                            string txn = sr2.ReadToEnd();
                            DataTable dt3 = Utilities.ToDataTable(listPs);
                            MemoryStream ms3 = new MemoryStream();
                            dt3.WriteXml(ms3, true);
                            ms3.Seek(0, SeekOrigin.Begin);
                            StreamReader sr3 = new StreamReader(ms3);
                            string txns = sr3.ReadToEnd();
                            DataTable dt4 = Utilities.ToDataTable(listProp);
                            MemoryStream ms4 = new MemoryStream();
                            dt4.WriteXml(ms4, true);
                            ms4.Seek(0, SeekOrigin.Begin);
                            StreamReader sr4 = new StreamReader(ms4);
                            string txnmlc = sr4.ReadToEnd();

                            // Here the four XML strings are sent as DbType.String parameters,
                            // where the other insert method uses DbType.Xml.
                            _policyDb.AddInParameter(_cmd, "@XMLJourney", DbType.String, txnml);
                            _policyDb.AddInParameter(_cmd, "@XMLSegment", DbType.String, txn);
                            _policyDb.AddInParameter(_cmd, "@XMLPaxSeat", DbType.String, txns);
                            _policyDb.AddInParameter(_cmd, "@XMLProperties", DbType.String, txnmlc);

                            // The single write runs only after every list has been serialised, so
                            // a failure in any of them leaves nothing saved.
                            _policyDb.ExecuteNonQuery(_cmd);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors while building or running the save are logged here with the
                        // exception message and the enquiry number.
                        InsertErrorLogs(124, "QuoteDAO.cs", "Payment", ex.Message.ToString(), obj.EnquiryNo, "InsertAssignSeatsResponse");
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the warning check land here, including a null
                // BookingUpdateResponseData, and are logged with the same method name.
                InsertErrorLogs(124, "QuoteDAO.cs", "Payment", ex.Message, obj.EnquiryNo, "InsertAssignSeatsResponse");
            }

        }
    }
}
