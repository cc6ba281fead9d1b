/*
 * Writes passenger details, passenger SSR entries, enquiry requests and flight availability
 * responses to the policy database, and reads per-enquiry airline session values and new enquiry
 * numbers, all through stored procedures on base._policyDb. Most records are keyed by an enquiry
 * number string, which GetEnquiryNo fetches from the database. Nested request and response objects
 * are flattened into lists, converted with Utilities.ToDataTable, written out as XML strings and
 * passed as procedure parameters, with integer ids assigned in memory to link child rows to their
 * parents. The read methods catch every exception, log it with code 124 and return null or an
 * empty string, while the write methods have no handler and let exceptions reach the caller.
 */
namespace InsuranceDAL
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using InsuranceCommon;
    using InsuranceDataContract;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System.IO;

    public partial class QuoteDAO : BaseDAO
    {
        #region Pax Details
        #region Save Passenger Information
        /// <summary>
        /// Calls pSavePassengerInformation once per passenger in obj.paxes, in list order.
        /// Passenger ids follow two separate numbering schemes: infants get their own count, and
        /// everyone else gets their position in the whole list.
        /// </summary>
        public void SavePassengerInformationNew(PassengerList obj)
        {
            // Zero-based position in obj.paxes. It advances for every passenger, infants included,
            // and is sent as the id for non-infants.
            int passengerId = 0;
            // Zero-based count of infants only, so the first infant is always sent as 0 whatever
            // its position in the list.
            int actualinfant = 0;
            foreach (PassengerInformation pax in obj.paxes)
            {
                DbCommand cmd1 = base._policyDb.GetStoredProcCommand("pSavePassengerInformation");
                base._policyDb.AddInParameter(cmd1, "@passengerKey", DbType.String, pax.passengerKey);

                // Exact, case-sensitive match on "INF". Trace for paxes ADT, ADT, INF, CHD: the
                // ids sent are 0, 1, 0 (the infant counter) and 3, because passengerId still
                // advanced past the infant.
                if (pax.Type == "INF")
                {
                    base._policyDb.AddInParameter(cmd1, "@PassengerID", DbType.String, actualinfant);
                    actualinfant++;
                }
                else
                {
                    base._policyDb.AddInParameter(cmd1, "@PassengerID", DbType.String, passengerId);
                }
                base._policyDb.AddInParameter(cmd1, "@EnquiryNo", DbType.String, obj.EnquiryNo);
                base._policyDb.AddInParameter(cmd1, "@DOB", DbType.String, pax.DOB);
                base._policyDb.AddInParameter(cmd1, "@Email", DbType.String, pax.Email);
                base._policyDb.AddInParameter(cmd1, "@EmergencyEmail", DbType.String, pax.EmergencyEmail);
                base._policyDb.AddInParameter(cmd1, "@EmergencyFN", DbType.String, pax.EmergencyFN);
                base._policyDb.AddInParameter(cmd1, "@EmergencyLN", DbType.String, pax.EmergencyLN);
                // EmergencyPhone, and Phone further down, are dereferenced with no null check. A
                // passenger missing either object throws NullReferenceException before its
                // procedure call.
                base._policyDb.AddInParameter(cmd1, "@EmergencyPhoneCountryCode", DbType.String, pax.EmergencyPhone.CountryCode);
                base._policyDb.AddInParameter(cmd1, "@EmergencyPhoneAreaCode", DbType.String, pax.EmergencyPhone.AreaCode);
                base._policyDb.AddInParameter(cmd1, "@EmergencyPhoneNumber", DbType.String, pax.EmergencyPhone.Number);
                base._policyDb.AddInParameter(cmd1, "@EmergencyPhoneLocation", DbType.String, pax.EmergencyPhone.Location);
                base._policyDb.AddInParameter(cmd1, "@FFPNo", DbType.String, pax.FFPNo);
                base._policyDb.AddInParameter(cmd1, "@FirstName", DbType.String, pax.FirstName);
                base._policyDb.AddInParameter(cmd1, "@Gender", DbType.String, pax.Gender);
                base._policyDb.AddInParameter(cmd1, "@GSTCompany", DbType.String, pax.GSTCompany);
                base._policyDb.AddInParameter(cmd1, "@GSTCompanyAddress", DbType.String, pax.GSTCompanyAddress);
                base._policyDb.AddInParameter(cmd1, "@GSTRegNo", DbType.String, pax.GSTRegNo);
                base._policyDb.AddInParameter(cmd1, "@KnownTravllerNo", DbType.String, pax.KnownTravllerNo);
                base._policyDb.AddInParameter(cmd1, "@LastName", DbType.String, pax.LastName);
                base._policyDb.AddInParameter(cmd1, "@MiddleName", DbType.String, pax.MiddleName);
                base._policyDb.AddInParameter(cmd1, "@Nationality", DbType.String, pax.Nationality);
                base._policyDb.AddInParameter(cmd1, "@RedressNo", DbType.String, pax.RedressNo);
                base._policyDb.AddInParameter(cmd1, "@Suffix", DbType.String, pax.Suffix);
                base._policyDb.AddInParameter(cmd1, "@PhoneAreaCode", DbType.String, pax.Phone.AreaCode);
                base._policyDb.AddInParameter(cmd1, "@PhoneCountryCode", DbType.String, pax.Phone.CountryCode);
                base._policyDb.AddInParameter(cmd1, "@PhoneNumber", DbType.String, pax.Phone.Number);
                base._policyDb.AddInParameter(cmd1, "@PhoneLocation", DbType.String, pax.Phone.Location);
                base._policyDb.AddInParameter(cmd1, "@AddressCity", DbType.String, "Testing");
                base._policyDb.AddInParameter(cmd1, "@AddressCountry", DbType.String, pax.Country);
                base._policyDb.AddInParameter(cmd1, "@AddressPostalCode", DbType.String, "11111");
                base._policyDb.AddInParameter(cmd1, "@AddressState", DbType.String, "DEL");
                base._policyDb.AddInParameter(cmd1, "@AddressStreet", DbType.String, "Testing");
                base._policyDb.AddInParameter(cmd1, "@Type", DbType.String, pax.Type);
                //Passport
                base._policyDb.AddInParameter(cmd1, "@PassportNo", DbType.String, pax.PassportNo);
                base._policyDb.AddInParameter(cmd1, "@PassportIssuedDate", DbType.String, pax.PassportIssuedDate);
                base._policyDb.AddInParameter(cmd1, "@PassportExpiryDate", DbType.String, pax.PassportExpiryDate);
                base._policyDb.AddInParameter(cmd1, "@IssuingCountry", DbType.String, pax.IssuingCountry);

                // Each passenger is its own procedure call with no transaction opened here. If a
                // later passenger throws, the earlier passengers have already been sent and the
                // exception reaches the caller.
                base._policyDb.ExecuteNonQuery(cmd1);
                // Runs after the call for every passenger type, which is why a non-infant that
                // follows an infant skips a number.
                passengerId++;
            }
        }
        #endregion
        #region Save Pax SSR
        /// <summary>
        /// Calls pSavePassengerSSRNew once for each SSR entry of each passenger. All entries of one
        /// passenger share that passenger's key and id.
        /// </summary>
        public void SavePaxSSR(PassengerList obj)
        {
            // Zero-based list position with no separate infant count. An infant's SSR rows
            // therefore carry its position in obj.paxes, not the infant-only id that
            // SavePassengerInformationNew sends.
            int passengerId = 0;
            foreach (PassengerInformation pax in obj.paxes)
            {
                // A passenger with a null ssr list writes nothing. An empty list also writes
                // nothing, because the inner loop does not run.
                if (pax.ssr != null)
                {
                    foreach (SSRCodeClass SSR in pax.ssr)
                    {
                        DbCommand cmd = base._policyDb.GetStoredProcCommand("pSavePassengerSSRNew");
                        base._policyDb.AddInParameter(cmd, "@passengerKey", DbType.String, pax.passengerKey);
                        base._policyDb.AddInParameter(cmd, "@PassengerID", DbType.String, passengerId);
                        base._policyDb.AddInParameter(cmd, "@SectorName", DbType.String, SSR.SectorName);
                        base._policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, obj.EnquiryNo);
                        base._policyDb.AddInParameter(cmd, "@FlightNo", DbType.String, SSR.FlightNo);
                        base._policyDb.AddInParameter(cmd, "@Name", DbType.String, SSR.Name);
                        base._policyDb.AddInParameter(cmd, "@SSRCode", DbType.String, SSR.SSRCode);
                        // The amount is passed as a string parameter, so any conversion happens
                        // inside the procedure.
                        base._policyDb.AddInParameter(cmd, "@SSRAmount", DbType.String, SSR.SSRAmount);
                        base._policyDb.AddInParameter(cmd, "@SSRKey", DbType.String, SSR.SSRKey);
                        base._policyDb.ExecuteNonQuery(cmd);

                    }
                }
                // Outside the null check, so passengers without SSRs still use up an id and later
                // ids stay aligned with list position.
                passengerId++;
            }
        }
        #endregion
        #endregion
        #region Flight Session Info
        #region Get SpiceJet Indigo Session Id
        /// <summary>
        /// Reads the SpiceJet and IndigoSession values for an enquiry and user. An empty string
        /// means no value was stored, and null means the lookup failed and was logged.
        /// </summary>
        public SessionMaster GetSpiceIndigoSessionId(string EnquiryNo, string UID)
        {
            SessionMaster obj = new SessionMaster();
            try
            {
                DbCommand cmd = base._policyDb.GetStoredProcCommand("pGetSpiceIndigoSessionId");
                base._policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, EnquiryNo);
                base._policyDb.AddInParameter(cmd, "@UID", DbType.String, UID);
                // The procedure must return at least two result sets: the first with a Spicejet
                // column and the second with an Indigo column. If a set is missing, Tables[1]
                // throws and control moves to the catch block.
                DataSet dt = base._policyDb.ExecuteDataSet(cmd);
                // Only the first row is read. Both a missing row and a DBNull value become "", so
                // callers cannot tell the two cases apart.
                if (dt.Tables[0].Rows.Count > 0)
                {
                    if (dt.Tables[0].Rows[0]["Spicejet"] != DBNull.Value)
                        obj.SpicejetSession = Convert.ToString(dt.Tables[0].Rows[0]["Spicejet"]);
                    else
                        obj.SpicejetSession = "";
                }
                else
                    obj.SpicejetSession = "";
                // Handled the same way as the first table, but independently: one airline can have
                // a session while the other comes back as "".
                if (dt.Tables[1].Rows.Count > 0)
                {
                    if (dt.Tables[1].Rows[0]["Indigo"] != DBNull.Value)
                        obj.IndigoSession = Convert.ToString(dt.Tables[1].Rows[0]["Indigo"]);
                    else
                        obj.IndigoSession = "";
                }
                else
                    obj.IndigoSession = "";
                return obj;
            }
            catch (Exception ex)
            {
                // Every exception, including a missing result set, is logged with error code 124
                // and the enquiry number. The method then returns null instead of a partly filled
                // object.
                InsertErrorLogs(124, "QuoteDAO.cs", "Flight", ex.Message.ToString(), EnquiryNo, "GetSpiceIndigoSessionId");
                return null;
            }
        }

        #endregion
        #region GetSessionId
        /// <summary>
        /// Get SessionId by EnquiryNo
        /// </summary>
        /// <param name="EnquiryNo">EnquiryNo</param>
        /// <returns>SessionMaster</returns>
        public SessionMaster GetSessionId(string EnquiryNo)
        {
            SessionMaster obj = new SessionMaster();
            try
            {
                // Uses the procedure named by Constants.GetSessionId, filtered by enquiry number
                // only. It expects the same two-table shape as GetSpiceIndigoSessionId: Spicejet
                // in table 0 and Indigo in table 1.
                DbCommand cmd = base._policyDb.GetStoredProcCommand(Constants.GetSessionId);
                base._policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, EnquiryNo);
                DataSet dt = base._policyDb.ExecuteDataSet(cmd);
                if (dt.Tables[0].Rows.Count > 0)
                {
                    if (dt.Tables[0].Rows[0]["Spicejet"] != DBNull.Value)
                        obj.SpicejetSession = Convert.ToString(dt.Tables[0].Rows[0]["Spicejet"]);
                    else
                        obj.SpicejetSession = "";
                }
                else
                    obj.SpicejetSession = "";
                if (dt.Tables[1].Rows.Count > 0)
                {
                    if (dt.Tables[1].Rows[0]["Indigo"] != DBNull.Value)
                        obj.IndigoSession = Convert.ToString(dt.Tables[1].Rows[0]["Indigo"]);
                    else
                        obj.IndigoSession = "";
                }
                else
                    obj.IndigoSession = "";
                return obj;
            }
            catch (Exception ex)
            {
                // Failure returns null after logging, so callers must check for null before
                // reading either session field.
                InsertErrorLogs(124, "QuoteDAO.cs", "Flight", ex.Message.ToString(), EnquiryNo, "GetSessionId");
                return null;
            }
        }
        #endregion
        #region GetSellRequestSession
        /// <summary>
        /// Runs the same procedure with the same parameters and the same two-table mapping as
        /// GetSessionId. Only the module and method names written to the error log differ. Request
        /// is not passed to the database.
        /// </summary>
        public SessionMaster GetSellRequestSession(string EnquiryNo, LocalItineraryPriceRequest Request)
        {
            SessionMaster obj = new SessionMaster();
            try
            {
                DbCommand cmd = base._policyDb.GetStoredProcCommand(Constants.GetSessionId);
                base._policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, EnquiryNo);

                DataSet dt = base._policyDb.ExecuteDataSet(cmd);
                if (dt.Tables[0].Rows.Count > 0)
                {
                    if (dt.Tables[0].Rows[0]["Spicejet"] != DBNull.Value)
                        obj.SpicejetSession = Convert.ToString(dt.Tables[0].Rows[0]["Spicejet"]);
                    else
                        obj.SpicejetSession = "";
                }
                else
                    obj.SpicejetSession = "";
                if (dt.Tables[1].Rows.Count > 0)
                {
                    if (dt.Tables[1].Rows[0]["Indigo"] != DBNull.Value)
                        obj.IndigoSession = Convert.ToString(dt.Tables[1].Rows[0]["Indigo"]);
                    else
                        obj.IndigoSession = "";
                }
                else
                    obj.IndigoSession = "";
                return obj;
            }
            catch (Exception ex)
            {
                // Logged under "GetItineraryPrice" rather than "Flight", so failures here appear
                // under that module in the error log.
                InsertErrorLogs(124, "QuoteDAO.cs", "GetItineraryPrice", ex.Message.ToString(), EnquiryNo, "GetSellRequestSession");
                return null;
            }
        }
        #endregion
        #endregion
        #region Get Enquiry No
        /// <summary>
        /// Asks the Constants.GetEnquiryNo procedure for a new enquiry number and returns the first
        /// column of its first row as a string.
        /// </summary>
        public string GetEnquiryNo()
        {
            string enquiry = "";
            try
            {
                DbCommand cmd = base._policyDb.GetStoredProcCommand(Constants.GetEnquiryNo);
                // Convert.ToString turns a null or DBNull scalar into "". When the procedure
                // returns no row, the result is an empty string rather than an exception.
                enquiry = Convert.ToString(base._policyDb.ExecuteScalar(cmd));
            }
            catch (Exception ex)
            {
                // The error is swallowed and the method still returns the initial "". An empty
                // result therefore means either "no number" or "failed", and callers must treat it
                // as unusable.
                InsertErrorLogs(124, "QuoteDAO.cs", "Flight", ex.Message.ToString(), "Flight", "GetEnquiryNo");
            }
            return enquiry;
        }
        #endregion
        #region InsertEnquiryRequest
        /// <summary>
        /// Stores one enquiry request. Header fields go in as plain parameters, and the request
        /// plus its four string lists go in as XML documents, all linked by the same
        /// AvailabilityRequestId.
        /// </summary>
        public void InsertEnquiryRequest(LocalAPIRequest enq)
        {
            DbCommand cmd = base._policyDb.GetStoredProcCommand(Constants.InsertEnquiryRequest);
            base._policyDb.AddInParameter(cmd, "@UserId", DbType.String, enq.UserId);
            base._policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, enq.EnquiryNo);
            base._policyDb.AddInParameter(cmd, "@OldEnquiryNo", DbType.String, enq.OldEnquiryNo);
            // A null or empty EndDate is treated as one way; any other value, however it is
            // formatted, is treated as a return trip.
            if (string.IsNullOrEmpty(enq.EndDate))
            {
                base._policyDb.AddInParameter(cmd, "@TripType", DbType.String, "Oneway");
            }
            else
            {
                base._policyDb.AddInParameter(cmd, "@TripType", DbType.String, "Return");
            }
            LocalAPIRequest obj = new LocalAPIRequest();
            int AvailabilityRequestId = 1;
            List<ListClass> FareTypes = new List<ListClass>();
            List<ListClass> ProductClasses = new List<ListClass>();
            List<ListClass> FareClasses = new List<ListClass>();
            List<ListClass> CarrierCodes = new List<ListClass>();
            // obj now refers to the caller's enq object, not a copy. Setting AvailabilityRequestId
            // on the next line changes the caller's object as well.
            obj = enq;
            // Every row built in this call uses id "1". One request row is written per call, so
            // each child row links back to that single row through this value.
            obj.AvailabilityRequestId = Convert.ToString(AvailabilityRequestId);
            ListClass listobj = new ListClass();
            listobj.AvailabilityRequestId = Convert.ToString(AvailabilityRequestId);
            // Each fare type string becomes a ListClass row carrying the shared id. FareTypes and
            // the three other lists must be non-null, or the foreach throws before anything
            // reaches the database.
            foreach (string str in enq.FareTypes)
            {
                listobj = new ListClass();
                listobj.Value = str;
                listobj.AvailabilityRequestId = Convert.ToString(AvailabilityRequestId);
                FareTypes.Add(listobj);

            }
            foreach (string str1 in enq.ProductClasses)
            {
                listobj = new ListClass();
                listobj.Value = str1;
                listobj.AvailabilityRequestId = Convert.ToString(AvailabilityRequestId);
                ProductClasses.Add(listobj);

            }
            foreach (string str2 in enq.FareClasses)
            {
                listobj = new ListClass();
                listobj.Value = str2;
                listobj.AvailabilityRequestId = Convert.ToString(AvailabilityRequestId);
                FareClasses.Add(listobj);

            }
            foreach (string str3 in enq.CarrierCodes)
            {
                listobj = new ListClass();
                listobj.Value = str3;
                listobj.AvailabilityRequestId = Convert.ToString(AvailabilityRequestId);
                CarrierCodes.Add(listobj);

            }
            // The incremented value is not read again in this method.
            AvailabilityRequestId++;

            string FareTypesXml;
            string CarrierCodesXml;
            string FareClassesXml;
            string ProductClassesXml;

            // Empty lists still produce DataTables, so each XML parameter is always supplied even
            // when a list has no entries.
            DataTable dtFareTypes = Utilities.ToDataTable(FareTypes);
            DataTable dtProductClass = Utilities.ToDataTable(ProductClasses);
            DataTable dtFareClass = Utilities.ToDataTable(FareClasses);
            DataTable dtCarrier = Utilities.ToDataTable(CarrierCodes);

            // The request is wrapped in a one-element list so that ToDataTable produces a
            // single-row table.
            List<LocalAPIRequest> lstenq = new List<LocalAPIRequest>();
            lstenq.Add(obj);
            DataTable dt = Utilities.ToDataTable(lstenq);
            MemoryStream stream = new MemoryStream();
            // WriteXml with writeHierarchy true writes the table's rows into the stream as an XML
            // document.
            dt.WriteXml(stream, true);
            // WriteXml leaves the stream position at the end, so it must be rewound to 0. Without
            // the rewind, ReadToEnd would return an empty string.
            stream.Seek(0, SeekOrigin.Begin);
            StreamReader sr = new StreamReader(stream);
            string xmlString = sr.ReadToEnd();

            MemoryStream stream1 = new MemoryStream();
            dtFareTypes.WriteXml(stream1, true);
            stream1.Seek(0, SeekOrigin.Begin);
            StreamReader sr1 = new StreamReader(stream1);
            FareTypesXml = sr1.ReadToEnd();

            MemoryStream stream2 = new MemoryStream();
            dtProductClass.WriteXml(stream2, true);
            stream2.Seek(0, SeekOrigin.Begin);
            StreamReader sr2 = new StreamReader(stream2);
            ProductClassesXml = sr2.ReadToEnd();

            MemoryStream stream3 = new MemoryStream();
            dtFareClass.WriteXml(stream3, true);
            stream3.Seek(0, SeekOrigin.Begin);
            StreamReader sr3 = new StreamReader(stream3);
            FareClassesXml = sr3.ReadToEnd();

            MemoryStream stream4 = new MemoryStream();
            dtCarrier.WriteXml(stream4, true);
            stream4.Seek(0, SeekOrigin.Begin);
            StreamReader sr4 = new StreamReader(stream4);
            CarrierCodesXml = sr4.ReadToEnd();

            // These five parameters are typed DbType.Xml, so each string must be well-formed XML
            // when the command runs.
            base._policyDb.AddInParameter(cmd, "@XMLAvailabilityRequest", DbType.Xml, xmlString);
            base._policyDb.AddInParameter(cmd, "@XMLFareTypes", DbType.Xml, FareTypesXml);
            base._policyDb.AddInParameter(cmd, "@XMLProductClasses", DbType.Xml, ProductClassesXml);
            base._policyDb.AddInParameter(cmd, "@XMLFareClasses", DbType.Xml, FareClassesXml);
            base._policyDb.AddInParameter(cmd, "@XMLCarrierCodes", DbType.Xml, CarrierCodesXml);
            base._policyDb.ExecuteNonQuery(cmd);
            // Reached only on success. No try/finally is used, so an exception from
            // ExecuteNonQuery skips this call.
            cmd.Dispose();
        }
        #endregion
        #region SaveFullEnquiryResponse
        /// <summary>
        /// Walks each trip, journey and segment of an availability response and calls
        /// pSaveFullEnquiryResponse once per segment. Each call carries scalar trip, journey and
        /// segment fields plus eight XML documents that describe the segment's legs and fares.
        /// </summary>
        public void SaveFullEnquiryResponse(GetTripAvailabilityVer2Response obj)
        {
            // Schedules, ArrayOfJourneyDateMarketVer2, AvailableJourneys and AvailableSegment are
            // iterated without null checks. A null collection at any level throws, and segments
            // already sent stay sent.
            foreach (JourneyDateMarketVer2 AvailableTrip in obj.Schedules.ArrayOfJourneyDateMarketVer2)
            {
                foreach (AvailableJourney AvailableJourney in AvailableTrip.AvailableJourneys)
                {
                    foreach (AvailableSegment AvailableSegment in AvailableJourney.AvailableSegment)
                    {
                        DbCommand cmd = base._policyDb.GetStoredProcCommand("pSaveFullEnquiryResponse");
                        base._policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, obj.EnquiryNo);
                        base._policyDb.AddInParameter(cmd, "@JourneySellKey", DbType.String, AvailableJourney.JourneySellKey);
                        base._policyDb.AddInParameter(cmd, "@NotForGeneralUse", DbType.String, AvailableJourney.NotForGeneralUse);

                        base._policyDb.AddInParameter(cmd, "@DepartureDate", DbType.String, AvailableTrip.DepartureDate);
                        base._policyDb.AddInParameter(cmd, "@DepartureStation", DbType.String, AvailableTrip.DepartureStation);
                        base._policyDb.AddInParameter(cmd, "@ArrivalStation", DbType.String, AvailableTrip.ArrivalStation);
                        base._policyDb.AddInParameter(cmd, "@IncludesTaxesAndFees", DbType.String, AvailableTrip.IncludesTaxesAndFees);

                        base._policyDb.AddInParameter(cmd, "@AvailableSegmentArrivalStation", DbType.String, AvailableSegment.ArrivalStation);
                        base._policyDb.AddInParameter(cmd, "@AvailabilitySourceCode", DbType.String, AvailableSegment.AvailabilitySourceCode);
                        base._policyDb.AddInParameter(cmd, "@CabinOfService", DbType.String, AvailableSegment.CabinOfService);
                        base._policyDb.AddInParameter(cmd, "@AvailableSegmentDepartureStation", DbType.String, AvailableSegment.DepartureStation);
                        base._policyDb.AddInParameter(cmd, "@International", DbType.String, AvailableSegment.International);
                        base._policyDb.AddInParameter(cmd, "@SegmentSellKey", DbType.String, AvailableSegment.SegmentSellKey);
                        base._policyDb.AddInParameter(cmd, "@SegmentType", DbType.String, AvailableSegment.SegmentType);
                        base._policyDb.AddInParameter(cmd, "@STA", DbType.String, AvailableSegment.STA);
                        base._policyDb.AddInParameter(cmd, "@STD", DbType.String, AvailableSegment.STD);
                        base._policyDb.AddInParameter(cmd, "@XrefFlightDesignator", DbType.String, AvailableSegment.XrefFlightDesignator);

                        // The segment's own flight designator is serialized as a one-row table,
                        // separate from the per-leg designators built below.
                        List<FlightDesignator> FlightDesignatorSegments = new List<FlightDesignator>();
                        FlightDesignatorSegments.Add(AvailableSegment.FlightDesignator);

                        DataTable dt4 = Utilities.ToDataTable(FlightDesignatorSegments);
                        MemoryStream stream4 = new MemoryStream();
                        dt4.WriteXml(stream4, true);
                        stream4.Seek(0, SeekOrigin.Begin);
                        StreamReader sr4 = new StreamReader(stream4);
                        string XMLSegmentDataFlightDesignator = sr4.ReadToEnd();

                        List<FlightDesignator> lstFlightDesignator = new List<FlightDesignator>();
                        List<LegInfo> lstLegInfo = new List<LegInfo>();
                        // Leg ids restart at 1 for every segment. The procedure must scope them to
                        // the current call rather than treat them as unique across the enquiry.
                        int LegId = 1;
                        List<Leg> lstLegs = new List<Leg>();

                        // A null Legs collection is allowed and produces empty leg, leg designator
                        // and leg info tables.
                        if (AvailableSegment.Legs != null)
                        {
                            foreach (Leg leg in AvailableSegment.Legs)
                            {
                                // The same LegId is written onto the leg, its FlightDesignator and
                                // its LegInfo, which are then sent as three separate XML tables.
                                // This shared value is the only link between them. The ids are
                                // written onto the response's own objects.
                                leg.LegId = Convert.ToString(LegId);
                                lstLegs.Add(leg);
                                leg.FlightDesignator.LegId = Convert.ToString(LegId);
                                lstFlightDesignator.Add(leg.FlightDesignator);
                                leg.LegInfo.LegId = Convert.ToString(LegId);
                                lstLegInfo.Add(leg.LegInfo);
                                LegId++;
                            }
                        }

                        // The tables are built after the loop, so every leg row already has its id
                        // when it is serialized.
                        DataTable dt = Utilities.ToDataTable(lstLegs);
                        MemoryStream stream = new MemoryStream();
                        dt.WriteXml(stream, true);
                        stream.Seek(0, SeekOrigin.Begin);
                        StreamReader sr = new StreamReader(stream);
                        string xmlString = sr.ReadToEnd();

                        DataTable dt1 = Utilities.ToDataTable(lstFlightDesignator);
                        stream = new MemoryStream();
                        dt1.WriteXml(stream, true);
                        stream.Seek(0, SeekOrigin.Begin);
                        sr = new StreamReader(stream);
                        string XMLLegDataFlightDesignator = sr.ReadToEnd();

                        DataTable dt2 = Utilities.ToDataTable(lstLegInfo);
                        stream = new MemoryStream();
                        dt2.WriteXml(stream, true);
                        stream.Seek(0, SeekOrigin.Begin);
                        sr = new StreamReader(stream);
                        string xmlString1 = sr.ReadToEnd();

                        // These counters restart for each segment. Fare and AvailableFare ids
                        // advance together, while PaxFareId keeps running across all fares of the
                        // segment.
                        int AvailableFareId = 1;
                        List<Fare> lstFares = new List<Fare>();
                        List<FareDesignator> lstFareDesignator = new List<FareDesignator>();
                        List<PaxFare> lstPaxFare = new List<PaxFare>();
                        List<BookingServiceCharge> lstBookingServiceCharge = new List<BookingServiceCharge>();
                        int FareId = 1;
                        int PaxFareId = 1;
                        List<AvailableFare2> lstAvailableFare2 = new List<AvailableFare2>();
                        // AvailableFares has no null check, unlike Legs, so a segment without
                        // fares must carry an empty collection.
                        foreach (AvailableFare2 AvailableFare in AvailableSegment.AvailableFares)
                        {
                            AvailableFare.AvailableFareId = Convert.ToString(AvailableFareId);
                            lstAvailableFare2.Add(AvailableFare);
                            Fare Fare = new Fare();
                            // FareIndex selects an entry of the response's Fares collection by
                            // reference, so the ids below are written onto that shared Fare. If
                            // two available fares use the same index, both list entries point to
                            // one object and carry the ids set last. An out-of-range index throws.
                            Fare = obj.Fares[AvailableFare.FareIndex];
                            Fare.AvailableFareId = Convert.ToString(AvailableFareId);
                            Fare.FareId = Convert.ToString(FareId);
                            lstFares.Add(Fare);

                            FareDesignator FareDesignator = new FareDesignator();
                            // The designator is the Fare's own object, and it is tagged with the
                            // same FareId so its XML row joins back to the fare.
                            FareDesignator = Fare.FareDesignator;
                            FareDesignator.FareId = Convert.ToString(FareId);
                            lstFareDesignator.Add(FareDesignator);
                            // Fare.PaxFares and each PaxFare's ServiceCharges are iterated without
                            // null checks.
                            foreach (PaxFare PaxFare in Fare.PaxFares)
                            {
                                PaxFare Pax = new PaxFare();
                                Pax = PaxFare;
                                Pax.FareId = Convert.ToString(FareId);
                                // Trace: the first fare has two pax fares and the second has one,
                                // so they get PaxFareId 1, 2 and 3. Service charges take the
                                // PaxFareId of the pax fare that owns them.
                                Pax.PaxFareId = Convert.ToString(PaxFareId);
                                lstPaxFare.Add(Pax);

                                foreach (BookingServiceCharge BookingServiceCharge in PaxFare.ServiceCharges)
                                {
                                    BookingServiceCharge _BookingServiceCharge = new BookingServiceCharge();
                                    _BookingServiceCharge = BookingServiceCharge;
                                    _BookingServiceCharge.PaxFareId = Convert.ToString(PaxFareId);
                                    lstBookingServiceCharge.Add(_BookingServiceCharge);
                                }
                                PaxFareId++;
                            }
                            // Both counters start at 1 and increase together, so a Fare's FareId
                            // always equals its AvailableFareId.
                            AvailableFareId++;
                            FareId++;
                        }

                        DataTable dt3 = Utilities.ToDataTable(lstAvailableFare2);
                        stream = new MemoryStream();
                        dt3.WriteXml(stream, true);
                        stream.Seek(0, SeekOrigin.Begin);
                        sr = new StreamReader(stream);
                        string XMLAvailableFare2 = sr.ReadToEnd();

                        DataTable dt5 = Utilities.ToDataTable(lstFares);
                        stream = new MemoryStream();
                        dt5.WriteXml(stream, true);
                        stream.Seek(0, SeekOrigin.Begin);
                        sr = new StreamReader(stream);
                        string xmlString3 = sr.ReadToEnd();

                        DataTable dt6 = Utilities.ToDataTable(lstPaxFare);
                        stream = new MemoryStream();
                        dt6.WriteXml(stream, true);
                        stream.Seek(0, SeekOrigin.Begin);
                        sr = new StreamReader(stream);
                        string xmlString4 = sr.ReadToEnd();

                        DataTable dt7 = Utilities.ToDataTable(lstBookingServiceCharge);
                        stream = new MemoryStream();
                        dt7.WriteXml(stream, true);
                        stream.Seek(0, SeekOrigin.Begin);
                        sr = new StreamReader(stream);
                        string xmlString5 = sr.ReadToEnd();

                        // Unlike InsertEnquiryRequest, these XML documents are passed as
                        // DbType.String, so any XML parsing happens inside the procedure.
                        base._policyDb.AddInParameter(cmd, "@XMLAvailableFare2", DbType.String, XMLAvailableFare2);
                        base._policyDb.AddInParameter(cmd, "@XMLFare", DbType.String, xmlString3);
                        base._policyDb.AddInParameter(cmd, "@XMLPaxFare", DbType.String, xmlString4);
                        base._policyDb.AddInParameter(cmd, "@XMLBookingServiceCharge", DbType.String, xmlString5);

                        base._policyDb.AddInParameter(cmd, "@XMLLegs", DbType.String, xmlString);
                        base._policyDb.AddInParameter(cmd, "@XMLLegInfo", DbType.String, xmlString1);
                        base._policyDb.AddInParameter(cmd, "@XMLLegFlightDesign", DbType.String, XMLLegDataFlightDesignator);
                        base._policyDb.AddInParameter(cmd, "@XMSegmentFlightDesign", DbType.String, XMLSegmentDataFlightDesignator);
                        // One call per segment with no transaction or handler opened here. A
                        // failure partway leaves earlier segments already sent and skips the
                        // Dispose that follows.
                        base._policyDb.ExecuteNonQuery(cmd);
                        cmd.Dispose();
                    }
                }
            }
        }
        #endregion
    }
}
