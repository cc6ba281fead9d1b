/*
 * Builds a refund request from a booking JSON object, taking the amount from its balance due and
 * the payment key, method code, transaction code and account number from its first payment.
 */
using InsuranceDataContract;
using InsuranceCommon;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Linq.Expressions;
using System.Text.Json.Serialization;
using System.Text.Json;
using System.Xml.Serialization;

namespace InsuranceDAL
{
    public partial class AkasaDAO : BaseDAO
    {
        public AirIndiaEx.RefundRequest GetRefundRequest(string Json)
        {
            AirIndiaEx.RefundRequest refundRequest = new AirIndiaEx.RefundRequest();
            dynamic data = Newtonsoft.Json.JsonConvert.DeserializeObject(Json);
            // Each top-level property's value is read the same way and overwrites the same fields,
            // so with several properties the last one wins; an empty object returns a request with
            // fields unset.
            foreach (var item in data)
            {
                string lName = item.Name;
                dynamic lValue = item.Value;
                refundRequest.parentPaymentKey = lValue.payments[0].paymentKey.ToString();
                refundRequest.amount = lValue.breakdown.balanceDue.ToString();
                refundRequest.paymentMethodCode = lValue.payments[0].code.ToString();
                // Currency is fixed here rather than read from the JSON.
                refundRequest.currencyCode = "INR";
                refundRequest.accountTransactionCode = lValue.payments[0].transactionCode.ToString();
                refundRequest.paymentFields = new AirIndiaEx.PaymentFields();
                // AMT repeats the balance-due string assigned above, so that assignment must come
                // first.
                refundRequest.paymentFields.AMT = refundRequest.amount;
                refundRequest.paymentFields.ACCTNO = lValue.payments[0].details.accountNumber.ToString();
            }
            return refundRequest;
        }
    }
}
