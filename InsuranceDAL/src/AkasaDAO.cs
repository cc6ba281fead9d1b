/*
 * Fetches per-user statistics for the AIRLINE product from the GetUserStats stored procedure,
 * using today's date as the booking date and the caller's date as the travel date, and returns
 * null on any failure.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.Xml.Serialization;

namespace InsuranceDAL
{
    public partial class AkasaDAO : BaseDAO
    {
        public DataSet GetUserStats(string Userid, string Date)
        {
            try
            {
                // The booking date comes from the server's local clock, not from the caller.
                string bookDateSTRING = DateTime.Now.ToString("yyyy-MM-dd");
                // The month is not zero-padded but the day is, so March 5 gives "-3-05".
                string traveldateSTRING = Convert.ToDateTime(Date).ToString("yyyy-M-dd", CultureInfo.InvariantCulture);
                
                DbCommand storedProcCommand = _userDb.GetStoredProcCommand("GetUserStats");
                _userDb.AddInParameter(storedProcCommand, "@Userid", DbType.String, Userid);
                _userDb.AddInParameter(storedProcCommand, "@BookDate", DbType.String, bookDateSTRING);
                _userDb.AddInParameter(storedProcCommand, "@TravelDate", DbType.String, traveldateSTRING);
                _userDb.AddInParameter(storedProcCommand, "@Product", DbType.String, "AIRLINE");

                DataSet ds = _userDb.ExecuteDataSet(storedProcCommand);
                 
                return ds;


             }
            catch (Exception ex)
            {
                // Any exception, including an unparseable Date, is logged and turned into a null
                // return instead of being rethrown.
                InsertErrorLogs(124, "AkasaDAO.cs", "GetAvailableFlights", ex.Message.ToString(), "Flight", "GetUserStats");
                return null;
            }
        }
    }
}
