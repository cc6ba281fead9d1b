/*
 * Base class for data-access objects. Its constructor opens four Enterprise Library Database
 * handles from named connection entries, and derived classes run their own commands through them.
 * InsertErrorLogs records a failure through the policy database, so a subclass can log from inside
 * any catch block.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using InsuranceCommon;
namespace InsuranceDAL
{
   public abstract class BaseDAO
    {
        public Database _policyDb;
        public Database _userDb;
        public Database _paymentDb;
        public Database _CommonDB;
        /// <summary>
        /// Each DatabaseFactory.CreateDatabase call looks up a connection name in configuration. A
        /// missing name makes construction fail, so every subclass instance needs all four entries,
        /// even ones it never uses.
        /// </summary>
        public BaseDAO()
        {
            _policyDb = DatabaseFactory.CreateDatabase("DbConn");  
            _userDb = DatabaseFactory.CreateDatabase("DbUserConn");
            _paymentDb = DatabaseFactory.CreateDatabase("PayDbCon");
            _CommonDB = DatabaseFactory.CreateDatabase("DbCommon");

        }
        /// <summary>
        /// Writes the same error row as each DAO's own InsertErrorLogs; called from catch blocks, so it never throws.
        /// </summary>
        public void InsertErrorLogs(int PageID, string PageName, string FunctionName, string ErrorMessage, string OriginalTransID, string IPAddress)
        {
            try
            {
                // This always goes through _policyDb, whichever database raised the error. PageID
                // is bound to @CompanyID, IPAddress to @Summary, and @ErrorType is fixed to the
                // text UAT.
                DbCommand dbcmd = _policyDb.GetStoredProcCommand("pInsertErrorLog");
                _policyDb.AddInParameter(dbcmd, "@CompanyID", DbType.Int32, PageID);
                _policyDb.AddInParameter(dbcmd, "@Page", DbType.String, PageName);
                _policyDb.AddInParameter(dbcmd, "@Method", DbType.String, FunctionName);
                _policyDb.AddInParameter(dbcmd, "@Error", DbType.String, ErrorMessage);
                _policyDb.AddInParameter(dbcmd, "@EnquiryNo", DbType.String, OriginalTransID);
                _policyDb.AddInParameter(dbcmd, "@ErrorType", DbType.String, "UAT");
                _policyDb.AddInParameter(dbcmd, "@Summary", DbType.String, IPAddress);
                _policyDb.ExecuteNonQuery(dbcmd);
                dbcmd.Dispose();
            }
            catch (Exception)
            {
            }
        }
    }
}
