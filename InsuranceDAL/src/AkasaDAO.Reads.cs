/*
 * Reads booking-enquiry data for an airline booking flow and turns it into request objects that
 * later booking steps send on. Each method runs one stored procedure or SQL text through the
 * _policyDb or _userDb database objects, checks the table and row counts, and maps the rows into
 * contract types. The enquiry number is the common key that links passengers, SSRs, seats and
 * itineraries across these reads. The first two methods catch exceptions and log them through
 * InsertErrorLogs; the others let database and conversion errors reach the caller.
 * DeleteSSRAvailability is the only write here: it removes an enquiry's stored availability rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using InsuranceCommon;
using InsuranceDataContract;

namespace InsuranceDAL
{
    /// <summary>
    /// Contains the Akasa Database methods
    /// </summary>
    public partial class AkasaDAO : BaseDAO
    {
        /// <summary>Gets the multicity enquiryrequest.</summary>
        /// <param name="EnquiryNo">The enquiry no.</param>
        /// <returns>Array oflocalAPIrequest</returns>
        public ArrayOfLocalAPIRequest GetMulticityEnquiryRequest(string EnquiryNo)
        {
            // On an exception this object is still returned, but requests and EnquiryNo are not
            // set by this method, because those assignments come after the failing step.
            ArrayOfLocalAPIRequest cls = new ArrayOfLocalAPIRequest();
            // Both lists start empty, so the matching loop and the LINQ filters below run safely
            // when the procedure returns no rows.
            List<LocalAPIRequest> objlist = new List<LocalAPIRequest>();
            List<ListClass> list = new List<ListClass>();

            DataSet ds = new DataSet();
            try
            {
                // The using block disposes the command once the DataSet has been read; the mapping
                // below works on the DataSet alone.
                using (DbCommand dbCommand = _policyDb.GetStoredProcCommand("pGetEnquiryRequestDetails"))
                {
                    _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
                    ds = _policyDb.ExecuteDataSet(dbCommand);

                    if (ds.Tables.Count > 0)
                    {
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            // Each row of the first table becomes one LocalAPIRequest. The
                            // passenger counts are read from the first row only, so they are
                            // treated as the same for the whole enquiry.
                            objlist = Utilities.ConvertDataTable<LocalAPIRequest>(ds.Tables[0]);
                            cls.PaxAdultCount = Convert.ToString(ds.Tables[0].Rows[0]["PaxAdultCount"]);
                            cls.PaxChildCount = Convert.ToString(ds.Tables[0].Rows[0]["PaxChildCount"]);
                            cls.PaxInfantCount = Convert.ToString(ds.Tables[0].Rows[0]["PaxInfantCount"]);
                            // The second table is read only when the first table has rows. It
                            // holds typed values keyed by AvailabilityRequestId and is attached to
                            // the requests below.
                            if (ds.Tables[1].Rows.Count > 0)
                            {
                                list = Utilities.ConvertDataTable<ListClass>(ds.Tables[1]);
                            }
                        }
                    }

                    if (objlist.Count > 0)
                    {
                        foreach (var item in objlist)
                        {
                            // The four filters split the second table by Type for each request.
                            // For example, request 7 with rows (7,"FareType","A"),
                            // (7,"CarrierCode","B") and (8,"FareType","C") gets FareTypes ["A"]
                            // and CarrierCodes ["B"], and its other two lists are empty. Rows
                            // whose Type matches none of the four strings are ignored, and the
                            // comparison is case-sensitive. The list is scanned four times per
                            // request.
                            var FareTypes = list.Where(o => o.AvailabilityRequestId == item.AvailabilityRequestId && o.Type == "FareType").ToList();
                            var CarrierCodes = list.Where(o => o.AvailabilityRequestId == item.AvailabilityRequestId && o.Type == "CarrierCode").ToList();
                            var FareClasses = list.Where(o => o.AvailabilityRequestId == item.AvailabilityRequestId && o.Type == "FareClass").ToList();
                            var ProductClasses = list.Where(o => o.AvailabilityRequestId == item.AvailabilityRequestId && o.Type == "ProductClass").ToList();
                            // These assignments replace the lists rather than add to them, so
                            // every request ends up with non-null lists, possibly empty.
                            item.CarrierCodes = CarrierCodes.Select(l => l.Value).ToList();
                            item.FareTypes = FareTypes.Select(l => l.Value).ToList();
                            item.FareClasses = FareClasses.Select(l => l.Value).ToList();
                            item.ProductClasses = ProductClasses.Select(l => l.Value).ToList();
                        }
                    }
                }

                cls.requests = objlist;
                cls.EnquiryNo = EnquiryNo;

            }
            catch (Exception ex)
            {
                // The error is logged and the method falls through to return cls.
                // GetEnquiryUserStats returns null on failure instead, so callers of this method
                // get an incomplete object rather than null.
                InsertErrorLogs(124, "AkasaDAO.cs", "GetAvailableFlights", ex.Message.ToString(), cls.EnquiryNo, "GetMulticityEnquiryRequest");
            }

            return cls;
        }

        /// <summary>Gets the enquiry user stats.</summary>
        /// <param name="enq">The enq.</param>
        /// <returns>UserStatsEnquiry.</returns>
        public UserStatsEnquiry GetEnquiryUserStats(LocalAPIRequest enq)
        {
            // If the procedure returns no rows, this object is returned with only its default
            // values.
            UserStatsEnquiry cls = new UserStatsEnquiry();
            try
            {
                // The lists become comma-separated strings: ["R","S"] gives "R,S" and an empty
                // list gives "". If FareTypes or FareClasses is null, string.Join throws and the
                // catch below returns null.
                string FareType = string.Join(",", enq.FareTypes);
                string FareClass = string.Join(",", enq.FareClasses);
                string UserId = "";
                // A non-empty EmulateId takes precedence, so the stats are looked up for the
                // emulated user rather than the requesting one.
                if (!string.IsNullOrEmpty(enq.EmulateId))
                    UserId = enq.EmulateId;
                else
                    UserId = enq.UserId;


                // This command runs against _userDb, not _policyDb, and is not wrapped in a using
                // block.
                DbCommand dbCommand = _userDb.GetStoredProcCommand("GetUserStats_Enquiry");
                _userDb.AddInParameter(dbCommand, "@Userid", DbType.String, UserId);
                // DateTime.Now.ToString() uses the current culture's format, so the text the
                // procedure receives depends on the server's culture settings.
                _userDb.AddInParameter(dbCommand, "@BookDate", DbType.String, DateTime.Now.ToString());
                _userDb.AddInParameter(dbCommand, "@TravelDate", DbType.String, enq.BeginDate);
                _userDb.AddInParameter(dbCommand, "@Product", DbType.String, "AIRLINE");
                // The fare-type filter is passed as a fixed 0 here, while the actual fare types
                // and classes go in as the comma lists built above.
                _userDb.AddInParameter(dbCommand, "@UIFareTypeID", DbType.Int32, 0);
                _userDb.AddInParameter(dbCommand, "@UIFareTypes", DbType.String, FareType);
                _userDb.AddInParameter(dbCommand, "@UIFareClasses", DbType.String, FareClass);
                DataSet ds = _userDb.ExecuteDataSet(dbCommand);
                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // Only the first row of the first table supplies the flags and UserId.
                        DataRow dataRow = ds.Tables[0].Rows[0];

                        cls.IsMultiIDFareDisplay = Convert.ToBoolean(dataRow["IsMultiIDFareDisplay"]);
                        cls.IsStaffEmulate = Convert.ToBoolean(dataRow["IsStaffEmulate"]);
                        cls.EmulationApply = Convert.ToBoolean(dataRow["EmulationApply"]);
                        cls.UserId = Convert.ToString(dataRow["UserId"]);
                        // Tables 1 to 3 are read only when table 0 has a row. If any of them is
                        // absent, indexing throws, and the catch below returns null.
                        var objUserDetails = Utilities.ConvertDataTable<UserDetails>(ds.Tables[1]);
                        cls.UserDetails = objUserDetails;

                        var AllowedUserStats = Utilities.ConvertDataTable<AllowedUserStats>(ds.Tables[2]);
                        cls.AllowedUserStats = AllowedUserStats;

                        // ToTable(true, ...) keeps distinct rows over the two named columns only.
                        // For example, allowed rows (X,1), (X,1) and (Y,0) produce two Promocode
                        // entries.
                        var dataView = new DataView(ds.Tables[2]);
                        var table = dataView.ToTable(true, "Airlinecode", "CodeApply");
                        cls.Promocode = Utilities.ConvertDataTable<Promocode>(table);

                        // Each row's name column becomes one fare class string; a DBNull value
                        // becomes "".
                        cls.FareClasses = ds.Tables[3].Rows.Cast<DataRow>().Select(row => row["name"].ToString()).ToList();


                    }
                }

            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "AkasaDAO.cs", "GetAvailableFlights", ex.Message.ToString(), enq.EnquiryNo, "GetEnquiryUserStats");
                // Callers must check for null, because any failure in this method yields null
                // rather than a partly filled object.
                return null;
            }
            return cls;
        }

        /// <summary>Gets the local update passenger class.</summary>
        /// <param name="EnquiryNo">The enquiry no.</param>
        /// <returns>PassengerList.</returns>
        public PassengerList GetLocalUpdatePassengerClass(string EnquiryNo)
        {
            // There is no try/catch here, so procedure or conversion errors reach the caller.
            PassengerList cls = new PassengerList();
            DbCommand dbCommand = _policyDb.GetStoredProcCommand("pGetPassengerDetailsAkasaAI");
            _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
            DataSet ds = _policyDb.ExecuteDataSet(dbCommand);
            cls.EnquiryNo = EnquiryNo;
            cls.paxes = new List<PassengerInformation>();
            PassengerInformation paxes = new PassengerInformation();

            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow item in ds.Tables[0].Rows)
                    {
                        // A new object is created for each row, so each list entry is separate;
                        // the instance created before the loop is simply replaced.
                        paxes = new PassengerInformation();
                        paxes.FirstName = Convert.ToString(item["FirstName"]);
                        paxes.Suffix = Convert.ToString(item["Title"]);
                        paxes.MiddleName = Convert.ToString(item["MiddleName"]);
                        paxes.LastName = Convert.ToString(item["LastName"]);
                        paxes.DOB = Convert.ToString(item["DOB"]);
                        paxes.Gender = Convert.ToString(item["Gender"]);
                        paxes.Type = Convert.ToString(item["PaxType"]);
                        paxes.PassengerKey = Convert.ToString(item["PassengerKey"]);
                        paxes.Nationality = Convert.ToString(item["Nationality"]);
                        // Address and Phone are created for every passenger, so their fields can
                        // be set directly. Convert.ToString turns DBNull columns into "".
                        paxes.Address = new PaxAddress();
                        paxes.Address.City = Convert.ToString(item["AddressCity"]);
                        paxes.Address.Country = Convert.ToString(item["AddressCountry"]);
                        paxes.Address.PostalCode = Convert.ToString(item["AddressPostalCode"]);
                        paxes.Address.State = Convert.ToString(item["AddressState"]);
                        paxes.Address.Street = Convert.ToString(item["AddressStreet"]);
                        paxes.Email = Convert.ToString(item["Email"]);
                        paxes.Phone = new PaxPhone();
                        paxes.Phone.AreaCode = Convert.ToString(item["PhoneAreaCode"]);
                        paxes.Phone.CountryCode = Convert.ToString(item["PhoneCountryCode"]);
                        paxes.Phone.Number = Convert.ToString(item["PhoneNumber"]);
                        paxes.GSTCompany = Convert.ToString(item["GSTCompany"]);
                        paxes.GSTCompanyAddress = Convert.ToString(item["GSTCompanyAddress"]);
                        paxes.GSTRegNo = Convert.ToString(item["GSTRegNo"]);
                        cls.paxes.Add(paxes);
                    }
                }
            }

            return cls;
        }

        /// <summary>Gets all sell SSR details.</summary>
        /// <param name="EnquiryNo">The enquiry no.</param>
        /// <returns>SellSSR.</returns>
        public AirIndiaEx.SellSSR GetAllSellSSRDetails(string EnquiryNo)
        {
            // Grouping by SSRKey gives one entry per key, with count equal to its number of
            // FlightPaxSSR rows. For example, two passengers holding the same key produce one key
            // with count 2. The != test also drops rows whose SSRCode is NULL, and seat rows are
            // left to GetSeatsDetails.
            DbCommand dbCommand = _policyDb.GetSqlStringCommand(@"select ssr.SSrKey, count(id) [count] from [FlightPaxSSR] ssr 
  where ssr.EnquiryNo=@EnquiryNo and  SSRCode!='seat' group by SSrKey");
            _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
            DataSet ds = _policyDb.ExecuteDataSet(dbCommand);
            AirIndiaEx.SellSSR cls = new AirIndiaEx.SellSSR();
            cls.keys = new List<AirIndiaEx.SSRKey>();
            cls.EnquiryNo = EnquiryNo;
            // This fixed currency and these sell options are set identically in all three SSR
            // builders in this class.
            cls.currencyCode = "INR";
            cls.feePricingMode = 0;
            cls.forceWaveOnSell = false;
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        AirIndiaEx.SSRKey sell = new AirIndiaEx.SSRKey();
                        sell.EnquiryNo = EnquiryNo;
                        sell.ssrKey = Convert.ToString(dr["SSRKey"]);
                        // Here count comes from the aggregate, so a single key can carry a count
                        // above 1.
                        sell.count = Convert.ToInt32(dr["count"]);
                        sell.note = "DevTest";
                        cls.keys.Add(sell);
                    }
                }
            }
            return cls;
        }

        /// <summary>Gets the sell SSR details.</summary>
        /// <param name="EnquiryNo">The enquiry no.</param>
        /// <param name="AirlineCode">The airline code.</param>
        /// <returns>SellSSR.</returns>
        public AirIndiaEx.SellSSR GetSellSSRDetails(string EnquiryNo, string AirlineCode)
        {
            // DISTINCT over passenger, flight, sector, code and key, with a constant '1', gives
            // one entry per distinct combination, each with count 1. Two passengers sharing a key
            // therefore give two entries, unlike the grouped query in GetAllSellSSRDetails. Only
            // rows for the given carrier are read.
            DbCommand dbCommand = _policyDb.GetSqlStringCommand(@"select distinct passengerKey, FlightNo, PassengerID,SectorName, SSRCode, SSRKey ,'1' as count from [FlightPaxSSR] ssr 
  where ssr.EnquiryNo=@EnquiryNo and  SSRCode!='seat' and CarrierCode= @AirlineCode");
            _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
            _policyDb.AddInParameter(dbCommand, "@AirlineCode", DbType.String, AirlineCode);
            DataSet ds = _policyDb.ExecuteDataSet(dbCommand);
            AirIndiaEx.SellSSR cls = new AirIndiaEx.SellSSR();
            cls.keys = new List<AirIndiaEx.SSRKey>();
            cls.EnquiryNo = EnquiryNo;
            cls.currencyCode = "INR";
            cls.feePricingMode = 0;
            cls.forceWaveOnSell = false;
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        AirIndiaEx.SSRKey sell = new AirIndiaEx.SSRKey();
                        sell.EnquiryNo = EnquiryNo;
                        sell.ssrKey = Convert.ToString(dr["SSRKey"]);
                        // The constant '1' arrives as text, and Convert.ToInt32 turns it into 1.
                        sell.count = Convert.ToInt32(dr["count"]);
                        sell.note = "DevTest";
                        cls.keys.Add(sell);
                    }
                }
            }
            return cls;
        }

        /// <summary>Gets the sell SSR details.</summary>
        /// <param name="EnquiryNo">The enquiry no.</param>
        /// <returns>SellSSR.</returns>
        public AirIndiaEx.SellSSR GetSellSSRDetails(string EnquiryNo)
        {
            // Same per-combination query as the overload above, without the carrier filter, so
            // SSRs for every carrier in the enquiry are returned.
            DbCommand dbCommand = _policyDb.GetSqlStringCommand(@"select distinct passengerKey, FlightNo, PassengerID,SectorName, SSRCode, SSRKey ,'1' as count from [FlightPaxSSR] ssr 
  where ssr.EnquiryNo=@EnquiryNo and  SSRCode!='seat' ");
            _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
            DataSet ds = _policyDb.ExecuteDataSet(dbCommand);
            AirIndiaEx.SellSSR cls = new AirIndiaEx.SellSSR();
            cls.keys = new List<AirIndiaEx.SSRKey>();
            cls.EnquiryNo = EnquiryNo;
            cls.currencyCode = "INR";
            cls.feePricingMode = 0;
            cls.forceWaveOnSell = false;
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        AirIndiaEx.SSRKey sell = new AirIndiaEx.SSRKey();
                        sell.EnquiryNo = EnquiryNo;
                        sell.ssrKey = Convert.ToString(dr["SSRKey"]);
                        sell.count = Convert.ToInt32(dr["count"]);
                        sell.note = "DevTest";
                        cls.keys.Add(sell);
                    }
                }
            }
            return cls;
        }

        /// <summary>Gets the seats details.</summary>
        /// <param name="EnquiryNo">The enquiry no.</param>
        /// <param name="Provider">The provider.</param>
        /// <returns>List of SellSeat.</returns>
        public List<AirIndiaEx.SellSeat> GetSeatsDetails(string EnquiryNo, string Provider)
        {
            List<AirIndiaEx.SellSeat> cls = new List<AirIndiaEx.SellSeat>();
            // The same procedure serves both overloads; this one also passes @Provider to limit
            // the seats returned.
            DbCommand dbCommand = _policyDb.GetStoredProcCommand("pGetSeatsSellDetails");
            _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
            _policyDb.AddInParameter(dbCommand, "@Provider", DbType.String, Provider);
            DataSet ds = _policyDb.ExecuteDataSet(dbCommand);
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        AirIndiaEx.SellSeat sell = new AirIndiaEx.SellSeat();
                        // Each row becomes one seat sell keyed by journey, passenger and unit,
                        // with the currency fixed.
                        sell.collectedCurrencyCode = "INR";
                        sell.journeyKey = Convert.ToString(dr["JourneyKey"]);
                        sell.passengerKey = Convert.ToString(dr["passengerKey"]);
                        sell.unitKey = Convert.ToString(dr["unitKey"]);
                        cls.Add(sell);
                    }
                }
            }
            return cls;
        }

        /// <summary>Gets the seats details.</summary>
        /// <param name="EnquiryNo">The enquiry no.</param>
        /// <returns>List of SellSeat.</returns>
        public List<AirIndiaEx.SellSeat> GetSeatsDetails(string EnquiryNo)
        {
            List<AirIndiaEx.SellSeat> cls = new List<AirIndiaEx.SellSeat>();
            // This overload sends no @Provider parameter, so the procedure receives only the
            // enquiry number.
            DbCommand dbCommand = _policyDb.GetStoredProcCommand("pGetSeatsSellDetails");
            _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
            DataSet ds = _policyDb.ExecuteDataSet(dbCommand);
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        AirIndiaEx.SellSeat sell = new AirIndiaEx.SellSeat();
                        sell.collectedCurrencyCode = "INR";
                        sell.journeyKey = Convert.ToString(dr["JourneyKey"]);
                        sell.passengerKey = Convert.ToString(dr["passengerKey"]);
                        sell.unitKey = Convert.ToString(dr["unitKey"]);
                        cls.Add(sell);
                    }
                }
            }
            return cls;
        }

        /// <summary>
        /// Returns one type/key pair per row of pGetPaxKeys, or an empty list when there are no
        /// rows; errors are not caught.
        /// </summary>
        public List<AirIndiaEx.PaxType> GetPaxKeys(string EnquiryNo)
        {
            List<AirIndiaEx.PaxType> cls = new List<AirIndiaEx.PaxType>();
            DbCommand dbCommand = _policyDb.GetStoredProcCommand("pGetPaxKeys");
            _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
            DataSet ds = _policyDb.ExecuteDataSet(dbCommand);
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        AirIndiaEx.PaxType passenger = new AirIndiaEx.PaxType();
                        passenger.type = Convert.ToString(dr["PaxType"]);
                        passenger.passengerKey = Convert.ToString(dr["PassengerKey"]);
                        cls.Add(passenger);
                    }
                }
            }
            return cls;
        }

        /// <summary>Gets the akasa flight detailsfor SRS.</summary>
        /// <param name="itinerary">The itinerary.</param>
        /// <returns>SSRAvailability.</returns>
        public AirIndiaEx.SSRAvailability GetAkasaFlightDetailsforSRS(LocalItineraryDetail itinerary, string EnquiryNo)
        {
            // The itinerary is located by the original flight key, the original fare key and the
            // provider within the enquiry.
            DbCommand dbCommand = _policyDb.GetStoredProcCommand("pGetItineraryDetailsAkasaAI");
            _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
            _policyDb.AddInParameter(dbCommand, "@ORGNLFlightKey", DbType.String, itinerary.ORGNLFlightKey);
            _policyDb.AddInParameter(dbCommand, "@ORGNLFareKey", DbType.String, itinerary.ORGNLFareKey);
            _policyDb.AddInParameter(dbCommand, "@Provider", DbType.String, itinerary.Provider);
            DataSet ds = _policyDb.ExecuteDataSet(dbCommand);
            AirIndiaEx.SSRAvailability cls = new AirIndiaEx.SSRAvailability();
            cls.trips = new List<AirIndiaEx.Trip>();
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow item in ds.Tables[0].Rows)
                    {
                        AirIndiaEx.Trip trip = new AirIndiaEx.Trip();
                        // The departure value is parsed and then rewritten as four-digit year,
                        // month and day separated by dashes, using the invariant culture so the
                        // server's culture does not change the output.
                        trip.departureDate = Convert.ToDateTime(item["DepartureDate"]).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                        trip.origin = Convert.ToString(item["Origin"]);
                        trip.destination = Convert.ToString(item["Destination"]);
                        trip.identifier = new AirIndiaEx.Identifier();
                        trip.identifier.identifier = Convert.ToString(item["FlightIdentification"]);
                        trip.identifier.carrierCode = Convert.ToString(item["AirLineCode"]);
                        cls.trips.Add(trip);
                    }
                }
                // Tables[1] is indexed whenever at least one table exists. passengerKeys is
                // assigned here only when that table has rows; otherwise it keeps whatever value
                // the constructor gave it.
                if (ds.Tables[1].Rows.Count > 0)
                {
                    cls.passengerKeys = new List<string>();
                    foreach (DataRow item in ds.Tables[1].Rows)
                    {
                        cls.passengerKeys.Add(Convert.ToString(item["PassengerKey"]));
                    }
                }
            }
            // The session fields are copied from the itinerary whatever the query returned, so an
            // empty result still carries UID, SessionId and Provider.
            cls.UID = itinerary.UID;
            cls.SessionId = itinerary.SessionId;
            cls.Provider = itinerary.Provider;
            cls.ssrCode = new List<string>() { "" };
            cls.currencyCode = "INR";
            return cls;
        }


        /// <summary>Deletes the SSR availability.</summary>
        /// <param name="EnquiryNo">The enquiry no.</param>
        public void DeleteSSRAvailability(string EnquiryNo)
        {
            // This removes the enquiry's IX/QP availability rows. Deleting zero rows is not an
            // error.
            DbCommand dbCommand = _policyDb.GetSqlStringCommand(@"delete from AkasaAISSRAvailability where EnquiryNo=@EnquiryNo");
            // The enquiry number is sent as a parameter rather than joined into the SQL text.
            _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
            _policyDb.ExecuteNonQuery(dbCommand);
        }

    }
}
