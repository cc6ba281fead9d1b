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
        /// Every derived DAO opens all four databases when it is constructed.
        /// </summary>
        public BaseDAO()
        {
            // Each name must match a configured connection string.
            _policyDb = DatabaseFactory.CreateDatabase("DbConn");  
            _userDb = DatabaseFactory.CreateDatabase("DbUserConn");
            _paymentDb = DatabaseFactory.CreateDatabase("PayDbCon");
            _CommonDB = DatabaseFactory.CreateDatabase("DbCommon");

        }
    }
}
