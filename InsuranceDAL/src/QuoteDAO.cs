/*
 * Reads and writes quote, enquiry, passenger, email and log data through two Enterprise Library
 * database objects: _policyDb for most calls and _userDb for user statistics. Most methods build a
 * stored-procedure or SQL-text command, add named input parameters, execute it, and then either
 * return the raw DataSet or map its tables onto data-contract lists with
 * InsuranceCommon.Utilities.ConvertDataTable. Nearly every catch block routes the message to
 * InsertErrorLogs and returns a fallback instead of rethrowing: an empty DataSet, null, an empty
 * string or a partly filled object. GetFareDescription, GetSectors and SavePassengerInformation
 * have no try block, so their exceptions reach the caller. InsertEmails and InsertEmailsFiles skip
 * the database object and open their own SqlConnection from _policyDb's connection string.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace InsuranceDAL
{
    public partial class QuoteDAO : BaseDAO
    {
        /// <summary>
        /// Writes one row through pInsertErrorLog, and is the sink that the other methods' catch
        /// blocks call. Because it runs inside those catch blocks, it must not throw. Any failure
        /// here, such as the database being unreachable, is caught below and dropped, so a failed
        /// log write leaves no trace and the caller goes on with its own fallback. summary defaults
        /// to an empty string.
        /// </summary>
        public void InsertErrorLogs(int CompanyID, string PageName, string MethodName, string Error, string EnquiryNo, string summary = "")
        {
            try
            {

                DbCommand dbcmd = _policyDb.GetStoredProcCommand("pInsertErrorLog");
                _policyDb.AddInParameter(dbcmd, "@CompanyID", DbType.Int32, CompanyID);
                _policyDb.AddInParameter(dbcmd, "@Page", DbType.String, PageName);
                _policyDb.AddInParameter(dbcmd, "@Method", DbType.String, MethodName);
                _policyDb.AddInParameter(dbcmd, "@Error", DbType.String, Error);
                _policyDb.AddInParameter(dbcmd, "@EnquiryNo", DbType.String, EnquiryNo);
                // The error type is a fixed string, so callers cannot choose it.
                _policyDb.AddInParameter(dbcmd, "@ErrorType", DbType.String, "UAT");
                _policyDb.AddInParameter(dbcmd, "@Summary", DbType.String, summary);
                _policyDb.ExecuteNonQuery(dbcmd);
                dbcmd.Dispose();
            }
            catch (Exception e)
            {
                // The exception is swallowed here. Calling InsertErrorLogs again from this point
                // would only retry the same failing write.
                string errorMessage = e.Message;
            }

        }
        /// <summary>
        /// Collects the Error column of every row that pGetErrorLog returns for a method and
        /// enquiry, each followed by ", ". For example, two rows "A" and "B" give "A, B, ". If the
        /// procedure returns no tables or no rows, the result is "".
        /// </summary>
        public string  GetErrorLog( string MethodName,string EnquiryNo)
        {
            string mesg = "";

            try
            {

                DbCommand dbcmd = _policyDb.GetStoredProcCommand("pGetErrorLog");
                _policyDb.AddInParameter(dbcmd, "@Method", DbType.String, MethodName);
                _policyDb.AddInParameter(dbcmd, "@EnquiryNo", DbType.String, EnquiryNo);

                // ExecuteDataSet returns a disconnected DataSet, so the rows can still be read
                // after the command is disposed.
                DataSet dsDueAmount = _policyDb.ExecuteDataSet(dbcmd);
                if (dsDueAmount.Tables.Count > 0)
                {
                    if (dsDueAmount.Tables[0].Rows.Count > 0)
                    {                        
                        foreach (DataRow dt in dsDueAmount.Tables[0].Rows)
                        {
                            mesg += Convert.ToString(dt["Error"]);
                            mesg += ", ";
                        }
                        
                    }
                }
                dbcmd.Dispose();
            }
            catch (Exception e)
            {
                // On failure, ", " and the exception message are appended to whatever was gathered
                // so far. If nothing had been read yet, the result starts with ", ", for example
                // ", Timeout expired".
                mesg += ", " + e.Message;
            }
            return mesg;


        }

        /// <summary>
        /// Returns every active row of UserProviderCredentials. If the query fails, the DataSet
        /// stays new and has no tables, so callers should check Tables.Count before indexing.
        /// </summary>
        public DataSet GetCredentials()
        {
            DataSet ds = new DataSet();
            try
            {
                using (DbCommand dbCommand = _policyDb.GetSqlStringCommand("select * from UserProviderCredentials where IsActive='1'"))
                {
                    ds = _policyDb.ExecuteDataSet(dbCommand);
                }
            }
            catch (Exception ex)
            {
                // As in most catch blocks here, the method and enquiry arguments are fixed
                // strings, and the name of the method that failed travels in the summary argument.
                InsertErrorLogs(124, "QuoteDAO.cs", "GetAvailableFlights", ex.Message.ToString(), "Flight", "GetCredentials");
            }
            return ds;
        }
        /// <summary>
        /// Fills a UserStatsEnquiry from the result sets of GetUserStats_Enquiry, reading tables 0,
        /// 1, 2, 3, 5 and 6. When table 0 has a row, the procedure must return at least seven
        /// tables. Otherwise the index throws, the error is logged, and the caller gets an object
        /// filled only up to that point. When table 0 is empty, a fresh empty object is returned.
        /// </summary>
        public InsuranceDataContract.UserStatsEnquiry GetEnquiryUserStats(InsuranceDataContract.LocalAPIRequest enq)
        {
            InsuranceDataContract.UserStatsEnquiry dataStats = new InsuranceDataContract.UserStatsEnquiry();
            try
            {
                // string.Join throws on a null collection, and that exception is caught below. For
                // example, ["A","B"] becomes "A,B", and an empty collection gives "".
                var fareTypesAll = string.Join(",", enq.FareTypes);
                var fareClasses = string.Join(",", enq.FareClasses);
                string _userid = "";
                // When an emulated id is present, statistics are fetched for that id instead of
                // the caller's own UserId.
                if (!string.IsNullOrEmpty(enq.EmulateId))
                    _userid = enq.EmulateId;
                else
                    _userid = enq.UserId;
                DbCommand dbCommand = _userDb.GetStoredProcCommand("GetUserStats_Enquiry");
                _userDb.AddInParameter(dbCommand, "@Userid", DbType.String, _userid);
                // The booking date is sent as text in the current culture's default format, so the
                // procedure has to parse whatever that culture produces.
                _userDb.AddInParameter(dbCommand, "@BookDate", DbType.String, DateTime.Now.ToString());
                _userDb.AddInParameter(dbCommand, "@TravelDate", DbType.String, enq.BeginDate);
                _userDb.AddInParameter(dbCommand, "@Product", DbType.String, "AIRLINE");
                // The fare type id is 0 here, while GetEnquiryUserStats_new sends 1 for the same
                // procedure.
                _userDb.AddInParameter(dbCommand, "@UIFareTypeID", DbType.Int32, 0);
                _userDb.AddInParameter(dbCommand, "@UIFareTypes", DbType.String, fareTypesAll);
                _userDb.AddInParameter(dbCommand, "@UIFareClasses", DbType.String, fareClasses);
                DataSet ds = _userDb.ExecuteDataSet(dbCommand);
                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        DataRow row = ds.Tables[0].Rows[0];
                        // Convert.ToBoolean throws on a DBNull column. The exception is caught
                        // below, and fields later in this block stay at their defaults.
                        dataStats.IsMultiIDFareDisplay = Convert.ToBoolean(row["IsMultiIDFareDisplay"]);
                        dataStats.IsStaffEmulate = Convert.ToBoolean(row["IsStaffEmulate"]);
                        dataStats.EmulationApply = Convert.ToBoolean(row["EmulationApply"]);
                        dataStats.UserId = Convert.ToString(row["UserId"]);
                        // ConvertDataTable maps table 1 onto UserDetails. Its handling of columns
                        // with no matching property is not visible here.
                        List<InsuranceDataContract.UserDetails> userDetails = InsuranceCommon.Utilities.ConvertDataTable<InsuranceDataContract.UserDetails>(ds.Tables[1]);
                        dataStats.UserDetails = userDetails;
                        List<InsuranceDataContract.AllowedUserStats> AllowedStats = InsuranceCommon.Utilities.ConvertDataTable<InsuranceDataContract.AllowedUserStats>(ds.Tables[2]);
                        dataStats.AllowedUserStats = AllowedStats;
                        // Takes the distinct Airlinecode and CodeApply pairs from table 2. For
                        // example, rows (AI,Y), (AI,Y) and (6E,N) give two Promocode entries.
                        DataView view = new DataView(ds.Tables[2]);
                        DataTable distinctValues = view.ToTable(true, "Airlinecode", "CodeApply");
                        List<InsuranceDataContract.Promocode> codes1 = InsuranceCommon.Utilities.ConvertDataTable<InsuranceDataContract.Promocode>(distinctValues);
                        dataStats.Promocode = codes1;
                        List<InsuranceDataContract.CorpPromocode> codes2 = InsuranceCommon.Utilities.ConvertDataTable<InsuranceDataContract.CorpPromocode>(ds.Tables[5]);
                        dataStats.CorpPromocode = codes2;
                        // Builds FareClasses from the "name" column of table 3, one string per
                        // row. A DBNull value becomes an empty string through ToString.
                        dataStats.FareClasses = ds.Tables[3].Rows.Cast<DataRow>().Select(dataRow => dataRow["name"].ToString()).ToList();
                        var productClasses = InsuranceCommon.Utilities.ConvertDataTable<InsuranceDataContract.ProductClass>(ds.Tables[6]);
                        dataStats.ProductClasses = productClasses;
                    }
                }

            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "GetAvailableFlights", ex.Message.ToString(), enq.EnquiryNo, "");
            }
            return dataStats;
        }
        /// <summary>
        /// Maps the first result table of pGetFlightEnquiryFareDetail onto FareDescription objects.
        /// With no try block, a database error, or a result with no tables, throws straight to the
        /// caller.
        /// </summary>
        public List<InsuranceDataContract.FareDescription> GetFareDescription(string EnquiryNo)
        {
            DbCommand dbCommand = _policyDb.GetStoredProcCommand("pGetFlightEnquiryFareDetail");
            _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
            DataSet ds = _policyDb.ExecuteDataSet(dbCommand);
            var descList = InsuranceCommon.Utilities.ConvertDataTable<InsuranceDataContract.FareDescription>(ds.Tables[0]);
            return descList;

        }
        /// <summary>
        /// Same pattern as GetFareDescription, using pGetEnquirySectors and SectorClass. Failures
        /// propagate to the caller.
        /// </summary>
        public List<InsuranceDataContract.SectorClass> GetSectors(string EnquiryNo)
        {
            DbCommand dbCommand = _policyDb.GetStoredProcCommand("pGetEnquirySectors");
            _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
            DataSet ds = _policyDb.ExecuteDataSet(dbCommand);
            var descList = InsuranceCommon.Utilities.ConvertDataTable<InsuranceDataContract.SectorClass>(ds.Tables[0]);
            return descList;

        }
        /// <summary>
        /// Calls the same GetUserStats_Enquiry procedure as GetEnquiryUserStats, but without the
        /// fare type and fare class lists and with fare type id 1. It returns the raw DataSet
        /// rather than mapping it, and returns null on failure.
        /// </summary>
        public DataSet GetEnquiryUserStats_new(string Userid, string BeginDate, string EmulateID)
        {
            InsuranceDataContract.UserStatsEnquiry dataStats = new InsuranceDataContract.UserStatsEnquiry();
            try
            {
                string _userid = "";
                if (!string.IsNullOrEmpty(EmulateID))
                    _userid = EmulateID;
                else
                    _userid = Userid;
                DbCommand dbCommand = _userDb.GetStoredProcCommand("GetUserStats_Enquiry");
                _userDb.AddInParameter(dbCommand, "@Userid", DbType.String, _userid);
                _userDb.AddInParameter(dbCommand, "@BookDate", DbType.String, DateTime.Now.ToString());
                _userDb.AddInParameter(dbCommand, "@TravelDate", DbType.String, BeginDate);
                _userDb.AddInParameter(dbCommand, "@Product", DbType.String, "AIRLINE");
                _userDb.AddInParameter(dbCommand, "@UIFareTypeID", DbType.Int32, 1);
                DataSet ds = _userDb.ExecuteDataSet(dbCommand);
                // Disposing here is fine, because the returned DataSet no longer depends on the
                // command.
                dbCommand.Dispose();
                return ds;
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "GetAvailableFlights", ex.Message.ToString(), "Flight", "GetEnquiryUserStats_new");
                return null;
            }
        }
        /// <summary>
        /// Normalises the travel date to yyyy-MM-dd before calling GetUserStats. Convert.ToDateTime
        /// parses with the current culture, so the accepted input format depends on that culture.
        /// An unparsable or null-free but malformed string throws FormatException, which is logged,
        /// and the method returns null.
        /// </summary>
        public DataSet GetUserStats(string Userid, string Date)
        {
            try
            {
                string CurrDate = DateTime.Now.ToString("yyyy-MM-dd");

                // Only the output is formatted with the invariant culture. The parse on the same
                // line still uses the current culture.
                string newdate = Convert.ToDateTime(Date).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

                DbCommand dbCommand = _userDb.GetStoredProcCommand("GetUserStats");
                _userDb.AddInParameter(dbCommand, "@Userid", DbType.String, Userid);
                _userDb.AddInParameter(dbCommand, "@BookDate", DbType.String, CurrDate);
                _userDb.AddInParameter(dbCommand, "@TravelDate", DbType.String, newdate);
                _userDb.AddInParameter(dbCommand, "@Product", DbType.String, "AIRLINE");
                DataSet ds = _userDb.ExecuteDataSet(dbCommand);
                return ds;
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "GetAvailableFlights", ex.Message.ToString(), "Flight", "GetUserStats");
                return null;
            }
        }
        public DataSet GetBookingUserStats(string EnquiryNo, string Date)
        {
            try
            {
                DbCommand dbCommand = _userDb.GetStoredProcCommand("GetUserStats_Booking");
                _userDb.AddInParameter(dbCommand, "@Userid", DbType.String, EnquiryNo);
                _userDb.AddInParameter(dbCommand, "@BookDate", DbType.String, DateTime.Now.ToString());
                _userDb.AddInParameter(dbCommand, "@TravelDate", DbType.String, Date);
                _userDb.AddInParameter(dbCommand, "@Product", DbType.String, "AIRLINE");
                DataSet ds = _userDb.ExecuteDataSet(dbCommand);
                return ds;
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "Payment", ex.Message.ToString(), "Flight", "GetBookingUserStats");
                return null;
            }
        }
        /// <summary>
        /// Inserts one row per outbound API call through pSaveApiCallLog. Errors are logged and
        /// never reach the caller.
        /// </summary>
        public void SaveApiCalllog(string Provider, string ApiUrl, string Endpoint, string Username)
        {
            try
            {
                DbCommand dbCommand = _policyDb.GetStoredProcCommand("pSaveApiCallLog");
                _policyDb.AddInParameter(dbCommand, "@Provider", DbType.String, Provider);
                _policyDb.AddInParameter(dbCommand, "@ApiUrl", DbType.String, ApiUrl);
                _policyDb.AddInParameter(dbCommand, "@Endpoint", DbType.String, Endpoint);
                _policyDb.AddInParameter(dbCommand, "@Username", DbType.String, Username);
                _policyDb.ExecuteNonQuery(dbCommand);
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "Flight", ex.Message.ToString(), "Flight", "SaveApiCalllog");
            }
        }
        /// <summary>
        /// Returns the Provider of a FlightEnquiryDetail row for the enquiry whose farebasis or
        /// ORGNLFlightKey equals the first sell key's ORGNLFlightKey. Only SellKeys[0] is
        /// consulted. An empty SellKeys list throws, which is logged, and the method returns "".
        /// </summary>
        public string GetProvider(InsuranceDataContract.LocalItineraryPriceRequest enq)
        {
            string provider = "";
            try
            {
                DbCommand dbCommand = _policyDb.GetSqlStringCommand("select top 1  Provider from FlightEnquiryDetail where EnquiryNo=@EnquiryNo and (farebasis=@farebasis   or ORGNLFlightKey=@farebasis)");
                _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, enq.EnquiryNo);
                _policyDb.AddInParameter(dbCommand, "@farebasis", DbType.String, enq.SellKeys[0].ORGNLFlightKey);
                // ExecuteScalar returns null when no row matches. Convert.ToString turns both null
                // and DBNull into "", so "no provider" and "not found" look the same to callers.
                provider = Convert.ToString(_policyDb.ExecuteScalar(dbCommand));
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "Flight", ex.Message.ToString(), "Flight", "GetProvider");
            }
            return provider;
        }
        /// <summary>
        /// Enriches each sell key with session data from pGetItinerarySessions, making one database
        /// call per key. detail is the same object as enq, so the caller's request and its sell-key
        /// items are changed in place.
        /// </summary>
        public InsuranceDataContract.LocalItineraryPriceRequest pGetItinerarySessions(InsuranceDataContract.LocalItineraryPriceRequest enq)
        {
            // The new instance is replaced on the next line, so the returned object is always the
            // caller's own request.
            InsuranceDataContract.LocalItineraryPriceRequest detail = new InsuranceDataContract.LocalItineraryPriceRequest();
            detail = enq;
            List<InsuranceDataContract.ItineraryPriceSellKey> FlightDetails = new List<InsuranceDataContract.ItineraryPriceSellKey>();
            try
            {
                foreach (var item in enq.SellKeys)
                {
                    DbCommand dbCommand = _policyDb.GetStoredProcCommand("pGetItinerarySessions");
                    _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, enq.EnquiryNo);
                    _policyDb.AddInParameter(dbCommand, "@farebasis", DbType.String, item.ORGNLFlightKey);
                    DataSet ds = _policyDb.ExecuteDataSet(dbCommand);                    
                    if (ds != null)
                    {
                        if (ds.Tables.Count > 0)
                        {
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                // Only the first row of each result is read.
                                item.IsExpired = Convert.ToString(ds.Tables[0].Rows[0]["IsExpired"]);
                                item.sessionId = Convert.ToString(ds.Tables[0].Rows[0]["Session"]);
                                item.Provider = Convert.ToString(ds.Tables[0].Rows[0]["Provider"]);
                                item.UID = Convert.ToString(ds.Tables[0].Rows[0]["UID"]);
                                // JourneyType is overwritten for every key that has a row, so the
                                // value from the last such key wins.
                                detail.JourneyType = Convert.ToString(ds.Tables[0].Rows[0]["JourneyType"]);
                               
                            }

                        }
                    }
                    // Keys with no matching row are still added, unchanged, so the rebuilt list
                    // keeps the original count and order.
                    FlightDetails.Add(item);
                }
                // If an exception occurs part way through, this line is skipped. SellKeys then
                // stays the original list, with items before the failure already updated.
                detail.SellKeys = FlightDetails;
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "GetItineraryPrice", ex.Message.ToString(), enq.EnquiryNo, "pGetItinerarySessions");
            }
            return detail;
        }
        /// <summary>
        /// Runs the home page procedure named in Constants.GetHomePageData with an optional search
        /// term. An empty string is passed as-is rather than as DBNull. Returns an empty DataSet on
        /// failure.
        /// </summary>
        public DataSet GetHomepagedata(string Search = "")
        {
            DataSet ds = new DataSet();
            try
            {
                using (DbCommand dbCommand = _policyDb.GetStoredProcCommand(Constants.GetHomePageData))
                {
                    _policyDb.AddInParameter(dbCommand, "@Search", DbType.String, Search);
                    ds = _policyDb.ExecuteDataSet(dbCommand);
                }
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "Flight", ex.Message.ToString(), "Flight", "GetHomepagedata");
            }
            return ds;
        }


        /// <summary>
        /// Inserts one email row into a table whose name the caller supplies. The name has to be
        /// concatenated into the SQL, because parameters can carry values but not identifiers. All
        /// values, however, go in as parameters.
        /// </summary>
        public void InsertEmails(int Msgnum, string htmlbody, string To, string CC, string BCC, string FRom, string Maildate, string subject,string Tabname)
        {
           
            try
            {
                // The name may contain only letters, digits, underscores, dots and square
                // brackets, so "dbo.[MailQueue]" passes and "Mail Queue" is rejected. A rejected
                // or empty name returns without inserting and without logging anything.
                if (string.IsNullOrEmpty(Tabname) || !Regex.IsMatch(Tabname, @"^[A-Za-z0-9_\.\[\]]+$"))
                    return;
                string query = "";                 
                // The target table must have exactly these columns.
                query = "insert into "+ Tabname + "(Msgnum,Tomail,CC,BCC,Subject,Frommail,Htmlbody,MailDate,Createdon,IsActive) " +
                                "values(@Msgnum,@To,@CC,@BCC,@subject,@From,@htmlbody,@Maildate,@Createdon,@IsActive)";
               

                string connectionString = _policyDb.ConnectionString;

                // This uses its own SqlConnection built from _policyDb's connection string rather
                // than the Enterprise Library command helpers. The using blocks dispose the
                // connection and command even if ExecuteNonQuery throws.
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    using (SqlCommand command = new SqlCommand(query))
                    {
                        command.Connection = connection;
                        // AddWithValue infers each SQL type from the .NET value. A null string
                        // argument leaves its parameter without a value, which SqlClient reports
                        // as a missing parameter, so the insert fails and goes to the catch block.
                        command.Parameters.AddWithValue("@Msgnum", Msgnum);
                        command.Parameters.AddWithValue("@htmlbody", htmlbody);
                        command.Parameters.AddWithValue("@To",To);
                        command.Parameters.AddWithValue("@CC", CC);
                        command.Parameters.AddWithValue("@BCC", BCC);
                        command.Parameters.AddWithValue("@From", FRom);
                        command.Parameters.AddWithValue("@Maildate",Maildate);
                        command.Parameters.AddWithValue("@subject",subject);
                        // The creation time is local server time, formatted as text.
                        command.Parameters.AddWithValue("@Createdon", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        command.Parameters.AddWithValue("@IsActive", 1);
                        
                        connection.Open();
                        command.ExecuteNonQuery();
                        connection.Close();
                    }
                }

                
            }
            catch(Exception ex)
            {
                // Insert failures are reported through InsertErrorLogs and are not rethrown.
                string errorMessage = ex.Message;
                InsertErrorLogs(124, "QuoteDAO.cs", "Flight", ex.Message.ToString(), "Flight", "InsertEmails");
            }
           
        }
        /// <summary>
        /// Inserts one attachment row for message Msgnum into a caller-named table. It uses the
        /// same name check, connection handling and parameter rules as InsertEmails.
        /// </summary>
        public void InsertEmailsFiles(int Msgnum, string Tabname, string Filename, string Contenttype, string OriginalFilename, string FileSize, string FilePath)
        {
            
            try
            {
                if (string.IsNullOrEmpty(Tabname) || !Regex.IsMatch(Tabname, @"^[A-Za-z0-9_\.\[\]]+$"))
                    return;
                string query = "";
                query = "insert into " + Tabname + "(Msgnum,Filename,ContentType,OriginalFilename,FileSize,FilePath,CreatedOn,IsActive) " +
                                "values(@Msgnum,@Filename,@ContentType,@OriginalFilename,@FileSize,@FilePath,@CreatedOn,@IsActive)";


                string connectionString = _policyDb.ConnectionString;

                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    using (SqlCommand command = new SqlCommand(query))
                    {
                        command.Connection = connection;
                        command.Parameters.AddWithValue("@Msgnum", Msgnum);
                        command.Parameters.AddWithValue("@Filename", Filename);
                        command.Parameters.AddWithValue("@ContentType", Contenttype);
                        command.Parameters.AddWithValue("@OriginalFilename", OriginalFilename);
                        // FileSize is sent as a string, so the column's type conversion happens on
                        // the server side.
                        command.Parameters.AddWithValue("@FileSize", FileSize);
                        command.Parameters.AddWithValue("@FilePath", FilePath);
                        command.Parameters.AddWithValue("@CreatedOn", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        command.Parameters.AddWithValue("@IsActive", 1);

                        connection.Open();
                        command.ExecuteNonQuery();
                        connection.Close();
                    }
                }


            }
            catch (Exception ex)
            {
                // Failures are reported through InsertErrorLogs, as in InsertEmails.
                string errorMessage = ex.Message;
                InsertErrorLogs(124, "QuoteDAO.cs", "Flight", ex.Message.ToString(), "Flight", "InsertEmailsFiles");
            }


        }
        /// <summary>
        /// Returns every table from the procedure named in Constants.GetFlightEnquiryDetail for one
        /// enquiry. If the call fails, the DataSet has no tables.
        /// </summary>
        public DataSet GetFlightEnquiryDetail(string EnquiryNo)
        {
            DataSet ds = new DataSet();
            try
            {
                using (DbCommand dbCommand = _policyDb.GetStoredProcCommand(Constants.GetFlightEnquiryDetail))
                {
                    _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
                    ds = _policyDb.ExecuteDataSet(dbCommand);
                }
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "GetAvailableFlights", ex.Message.ToString(), EnquiryNo, "GetFlightEnquiryDetail");
            }
            return ds;
        }
        /// <summary>
        /// Same pattern, calling GetFlightEnquiryDetailNew. Callers get an empty DataSet on
        /// failure.
        /// </summary>
        public DataSet GetFlights(string EnquiryNo)
        {
            DataSet ds = new DataSet();
            try
            {
                using (DbCommand dbCommand = _policyDb.GetStoredProcCommand("GetFlightEnquiryDetailNew"))
                {
                    _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
                    ds = _policyDb.ExecuteDataSet(dbCommand);
                }
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "GetAvailableFlights", ex.Message.ToString(), EnquiryNo, "GetFlights");
            }
            return ds;
        }
        /// <summary>
        /// Same pattern, calling GetFlightEnquiryFareGrouping for one enquiry.
        /// </summary>
        public DataSet GetFareGroupFlights(string EnquiryNo)
        {
            DataSet ds = new DataSet();
            try
            {
                using (DbCommand dbCommand = _policyDb.GetStoredProcCommand("GetFlightEnquiryFareGrouping"))
                {
                    _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
                    ds = _policyDb.ExecuteDataSet(dbCommand);
                }
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "GetAvailableFlights", ex.Message.ToString(), EnquiryNo, "GetFareGroupFlights");
            }
            return ds;
        }
        /// <summary>
        /// Same pattern, calling GetFlightEnquiryRoundTripDetail for one enquiry.
        /// </summary>
        public DataSet GetRTFlights(string EnquiryNo)
        {
            DataSet ds = new DataSet();
            try
            {
                using (DbCommand dbCommand = _policyDb.GetStoredProcCommand("GetFlightEnquiryRoundTripDetail"))
                {
                    _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
                    ds = _policyDb.ExecuteDataSet(dbCommand);
                }
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "GetAvailableFlights", ex.Message.ToString(), EnquiryNo, "GetRTFlights");
            }
            return ds;
        }
        /// <summary>
        /// Loads whatever pGetSSRMaster returns, with no parameters. Returns an empty DataSet on
        /// failure.
        /// </summary>
        public DataSet GetSSRMaster()
        {
            DataSet ds = new DataSet();
            try
            {
                using (DbCommand dbCommand = _policyDb.GetStoredProcCommand("pGetSSRMaster"))
                {
                    ds = _policyDb.ExecuteDataSet(dbCommand);
                }
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "Flight", ex.Message.ToString(), "Flight", "GetSSRMaster");
            }
            return ds;
        }
        /// <summary>
        /// Reads every Cancellation row with no filter. A null Sector comes back as 'All', so
        /// callers never see DBNull in that column.
        /// </summary>
        public DataSet GetCancellation()
        {
            DataSet ds = new DataSet();
            try
            {
                using (DbCommand dbCommand = _policyDb.GetSqlStringCommand("  select isnull(Sector,'All') 'Sector',IsDomestic, Amount,Hours,Type, ClassName, Description from Cancellation"))
                {
                    ds = _policyDb.ExecuteDataSet(dbCommand);
                }
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "Flight", ex.Message.ToString(), "Flight", "GetCancellation");
            }
            return ds;
        }
        /// <summary>
        /// Reads only Baggage rows with status '1', and also maps a null Sector to 'All'.
        /// </summary>
        public DataSet GetBaggage()
        {
            DataSet ds = new DataSet();
            try
            {
                using (DbCommand dbCommand = _policyDb.GetSqlStringCommand("select isnull(Sector,'All') 'Sector',IsDomestic, Dimension,EffectiveDate,Type from Baggage where status='1'"))
                {
                    ds = _policyDb.ExecuteDataSet(dbCommand);
                }
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "Flight", ex.Message.ToString(), "Flight", "GetBaggage");
            }
            return ds;
        }
        /// <summary>
        /// Reads every ProductClass row: id, name, code and airline code.
        /// </summary>
        public DataSet ProductClasses()
        {
            DataSet ds = new DataSet();
            try
            {
                using (DbCommand dbCommand = _policyDb.GetSqlStringCommand("SELECT    Id, Name, Code, AirlineCode FROM            ProductClass"))
                {
                    ds = _policyDb.ExecuteDataSet(dbCommand);
                }
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "Flight", ex.Message.ToString(), "Flight", "ProductClasses");
            }
            return ds;
        }
        /// <summary>
        /// Returns the distinct Type and Code pairs from SSRTypes for one provider and airline.
        /// Parameters are added in a different order from the SQL text, which works because
        /// SqlClient binds them by name.
        /// </summary>
        public DataSet SSRTypes(string AirlineCode,string Provider)
        {
            DataSet ds = new DataSet();
            try
            {
                using (DbCommand dbCommand = _policyDb.GetSqlStringCommand("SELECT distinct  Type, Code FROM  SSRTypes where Provider=@Provider and AirlineCode=@AirlineCode"))
                {
                    _policyDb.AddInParameter(dbCommand, "@AirlineCode", DbType.String, AirlineCode);
                    _policyDb.AddInParameter(dbCommand, "@Provider", DbType.String, Provider);
                    ds = _policyDb.ExecuteDataSet(dbCommand);
                }
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "Flight", ex.Message.ToString(), "Flight", "SSRTypes");
            }
            return ds;
        }
        /// <summary>
        /// Overload keyed by enquiry number, running pGetFlightSSRTypes instead of a text query.
        /// </summary>
        public DataSet SSRTypes(string EnquiryNo)
        {
            DataSet ds = new DataSet();
            try
            {
                using (DbCommand dbCommand = _policyDb.GetStoredProcCommand("pGetFlightSSRTypes"))
                {
                    _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
                    ds = _policyDb.ExecuteDataSet(dbCommand);
                }
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "Flight", ex.Message.ToString(), EnquiryNo, "SSRTypes");
            }
            return ds;
        }


        /// <summary>
        /// Saves each passenger through pSavePassengerInformation, then each of that passenger's
        /// SSR entries through pSavePassengerSSR. There is no try block or transaction here. A
        /// failure stops the loop, and passengers already written stay saved. Ids are numbered like
        /// this: infants use their own counter, while PassengerID counts every passenger in list
        /// order. For example, ADT, ADT, INF, CHD get ids 0, 1, 0 and 3.
        /// </summary>
        public void SavePassengerInformation(InsuranceDataContract.PassengerList obj)
        {
            int PassengerID = 0;
            int infid = 0;
            foreach (InsuranceDataContract.PassengerInformation pax in obj.paxes)
            {
                DbCommand dbCommand = _policyDb.GetStoredProcCommand("pSavePassengerInformation");
                _policyDb.AddInParameter(dbCommand, "@passengerKey", DbType.String, pax.passengerKey);
                // The comparison is exact and case-sensitive, so "inf" is numbered like an adult.
                if (pax.Type == "INF")
                {
                    // infid starts at 0 and increases only for infants, so infants are numbered 0,
                    // 1, 2 and so on among themselves.
                    _policyDb.AddInParameter(dbCommand, "@PassengerID", DbType.String, infid);
                    infid++;
                }
                else
                {
                    _policyDb.AddInParameter(dbCommand, "@PassengerID", DbType.String, PassengerID);
                } 
                _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, obj.EnquiryNo);
                _policyDb.AddInParameter(dbCommand, "@DOB", DbType.String, pax.DOB);
                _policyDb.AddInParameter(dbCommand, "@Email", DbType.String, pax.Email);
                _policyDb.AddInParameter(dbCommand, "@EmergencyEmail", DbType.String, pax.EmergencyEmail);
                _policyDb.AddInParameter(dbCommand, "@EmergencyFN", DbType.String, pax.EmergencyFN);
                _policyDb.AddInParameter(dbCommand, "@EmergencyLN", DbType.String, pax.EmergencyLN);
                // EmergencyPhone and Phone must both be set. A null one throws here and stops all
                // remaining passengers.
                _policyDb.AddInParameter(dbCommand, "@EmergencyPhoneCountryCode", DbType.String, pax.EmergencyPhone.CountryCode);
                _policyDb.AddInParameter(dbCommand, "@EmergencyPhoneAreaCode", DbType.String, pax.EmergencyPhone.AreaCode);
                _policyDb.AddInParameter(dbCommand, "@EmergencyPhoneNumber", DbType.String, pax.EmergencyPhone.Number);
                _policyDb.AddInParameter(dbCommand, "@EmergencyPhoneLocation", DbType.String, pax.EmergencyPhone.Location);
                _policyDb.AddInParameter(dbCommand, "@FFPNo", DbType.String, pax.FFPNo);
                _policyDb.AddInParameter(dbCommand, "@FirstName", DbType.String, pax.FirstName);
                _policyDb.AddInParameter(dbCommand, "@Gender", DbType.String, pax.Gender);
                _policyDb.AddInParameter(dbCommand, "@GSTCompany", DbType.String, pax.GSTCompany);
                _policyDb.AddInParameter(dbCommand, "@GSTCompanyAddress", DbType.String, pax.GSTCompanyAddress);
                _policyDb.AddInParameter(dbCommand, "@GSTRegNo", DbType.String, pax.GSTRegNo);
                _policyDb.AddInParameter(dbCommand, "@KnownTravllerNo", DbType.String, pax.KnownTravllerNo);
                _policyDb.AddInParameter(dbCommand, "@LastName", DbType.String, pax.LastName);
                _policyDb.AddInParameter(dbCommand, "@MiddleName", DbType.String, pax.MiddleName);
                _policyDb.AddInParameter(dbCommand, "@Nationality", DbType.String, pax.Nationality);
                _policyDb.AddInParameter(dbCommand, "@RedressNo", DbType.String, pax.RedressNo);
                _policyDb.AddInParameter(dbCommand, "@Suffix", DbType.String, pax.Suffix);
                _policyDb.AddInParameter(dbCommand, "@PhoneAreaCode", DbType.String, pax.Phone.AreaCode);
                _policyDb.AddInParameter(dbCommand, "@PhoneCountryCode", DbType.String, pax.Phone.CountryCode);
                _policyDb.AddInParameter(dbCommand, "@PhoneNumber", DbType.String, pax.Phone.Number);
                _policyDb.AddInParameter(dbCommand, "@PhoneLocation", DbType.String, pax.Phone.Location);
                _policyDb.AddInParameter(dbCommand, "@AddressCity", DbType.String, "Testing");
                _policyDb.AddInParameter(dbCommand, "@AddressCountry", DbType.String, pax.Country);
                _policyDb.AddInParameter(dbCommand, "@AddressPostalCode", DbType.String, "11111");
                _policyDb.AddInParameter(dbCommand, "@AddressState", DbType.String, "DEL");
                _policyDb.AddInParameter(dbCommand, "@AddressStreet", DbType.String, "Testing");
                _policyDb.AddInParameter(dbCommand, "@Type", DbType.String, pax.Type);
                _policyDb.AddInParameter(dbCommand, "@PassportNo", DbType.String, pax.PassportNo);
                _policyDb.AddInParameter(dbCommand, "@PassportIssuedDate", DbType.String, pax.PassportIssuedDate);
                _policyDb.AddInParameter(dbCommand, "@PassportExpiryDate", DbType.String, pax.PassportExpiryDate);
                _policyDb.AddInParameter(dbCommand, "@IssuingCountry", DbType.String,pax.IssuingCountry);
                // The passenger row is written before its SSR rows, which is the order the two
                // procedures are called in.
                _policyDb.ExecuteNonQuery(dbCommand);

                // A null ssr list skips this step, and an empty list writes nothing.
                if (pax.ssr != null)
                {
                    foreach (InsuranceDataContract.SSRCodeClass ssr in pax.ssr)
                    {
                        // Each SSR reuses the dbCommand variable with a new command, keyed by the
                        // passenger's key, PassengerID and the enquiry number.
                        dbCommand = _policyDb.GetStoredProcCommand("pSavePassengerSSR");
                        _policyDb.AddInParameter(dbCommand, "@passengerKey", DbType.String, pax.passengerKey);
                        _policyDb.AddInParameter(dbCommand, "@PassengerID", DbType.String, PassengerID);
                        _policyDb.AddInParameter(dbCommand, "@SectorName", DbType.String, ssr.SectorName);
                        _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, obj.EnquiryNo);
                        _policyDb.AddInParameter(dbCommand, "@FlightNo", DbType.String, ssr.FlightNo);
                        _policyDb.AddInParameter(dbCommand, "@Name", DbType.String, ssr.Name);
                        _policyDb.AddInParameter(dbCommand, "@SSRCode", DbType.String, ssr.SSRCode);
                        _policyDb.AddInParameter(dbCommand, "@SSRAmount", DbType.String, ssr.SSRAmount);
                        _policyDb.AddInParameter(dbCommand, "@SSRKey", DbType.String, ssr.SSRKey);
                        _policyDb.ExecuteNonQuery(dbCommand);
                    }
                }
                // The counter advances after every passenger, infants included, which is why a
                // later non-infant's id can skip a number.
                PassengerID++;
            }
        }

       
    }
}
