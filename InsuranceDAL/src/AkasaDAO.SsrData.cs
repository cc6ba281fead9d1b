/*
 * Reads stored special-service and seat-map data for one enquiry number through the shared policy
 * database. One method maps the AkasaAISSRAvailability rows into PaxSSR objects, and the other
 * asks a stored procedure whether rows exist and reports the opposite as its flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Principal;
using AirIndiaEx;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace InsuranceDAL
{
    public partial class AkasaDAO : BaseDAO
    {
        public List<PaxSSR> GetFlight_SSRData(string EnquiryNo)
        {
            List<PaxSSR> lstTransaction = new List<PaxSSR>();
            DbCommand dbCommand = _policyDb.GetSqlStringCommand("select * from AkasaAISSRAvailability where EnquiryNo=@EnquiryNo");
            _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
            DataSet ds = _policyDb.ExecuteDataSet(dbCommand);
            // With no matching rows, the empty list created above is returned without conversion.
            if (ds.Tables[0].Rows.Count > 0)
            {
                lstTransaction = InsuranceCommon.Utilities.ConvertDataTable<PaxSSR>(ds.Tables[0]);
            }
            return lstTransaction;
        }

        public bool CheckAlreadySeatMap(string EnquiryNo)
        {
            bool blnflag = false;
            try
            {
                DbCommand dbCommand = _policyDb.GetStoredProcCommand("pCheckSeatMapsAkasaAI");
                _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
                DataSet ds = _policyDb.ExecuteDataSet(dbCommand);
                // A returned row means a seat map is already stored, so the flag is false; no rows
                // or no result table give true.
                if (ds.Tables.Count > 0)
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        blnflag = false;
                    }
                    else
                    {
                        blnflag = true;
                    }
                else
                    blnflag = true;
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "AkasaDAO.cs", "GetItineraryDetails", ex.Message.ToString(), EnquiryNo, "CheckAlreadySeatMap");
                // On failure the error is logged and false is returned, the same as when rows
                // exist.
                blnflag = false;
            }
            return blnflag;
        }
    }
}
