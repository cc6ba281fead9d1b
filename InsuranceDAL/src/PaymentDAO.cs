/*
 * Reads payment transaction rows for an enquiry number from the payment database and maps them to
 * TransactionClass objects through Utilities.ConvertDataTable. GetEnquiryDetails also runs the
 * flight enquiry procedure on the policy database, then returns the first transaction from
 * GetTrasactionStatus or null.
 */
using InsuranceCommon;

using InsuranceDataContract;

using System;
using System.Collections.Generic;
using System.Data;

namespace InsuranceDAL
{
    public class PaymentDAO : BaseDAO
    {
        public List<TransactionClass> GetTrasactionStatus(string EnquiryNo)
        {
            System.Data.Common.DbCommand _cmddd = _paymentDb.GetStoredProcCommand("GetTransactionStatus");
            _paymentDb.AddInParameter(_cmddd, "@TransID", System.Data.DbType.String, EnquiryNo);
            System.Data.DataSet _ds = _paymentDb.ExecuteDataSet(_cmddd);
            _cmddd.Dispose();
            List<TransactionClass> _obj = Utilities.ConvertDataTable<TransactionClass>(_ds.Tables[0]);            
            return _obj;
        }


        public TransactionClass GetEnquiryDetails(string EnquiryNo)
        {
            System.Data.Common.DbCommand _cmddd = _policyDb.GetStoredProcCommand("pGetFlightEnquiryDetails");
            _policyDb.AddInParameter(_cmddd, "@EnquiryNo", System.Data.DbType.String, EnquiryNo);
            System.Data.DataSet _ds = _policyDb.ExecuteDataSet(_cmddd);
            _cmddd.Dispose();
            double AmountP = Convert.ToDouble(_policyDb.ExecuteScalar(_cmddd));
            List<TransactionClass> _obj1 = GetTrasactionStatus(EnquiryNo);
            // A null or empty transaction list both yield null, so callers must check before use.
            if (_obj1 != null && _obj1.Count > 0)
            {
                return _obj1[0];
            }
            return null;
        }


    }
}
