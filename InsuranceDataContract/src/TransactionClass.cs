/*
 * Records one payment transaction: id, date, status, reference, amount and payment type with its
 * value. All are strings, so amounts and dates are stored exactly as given and never parsed here.
 */
namespace InsuranceDataContract
{
    public class TransactionClass
    {
        public string TransactionId { get; set; }
        public string TransActionDate { get; set; }
        public string PaymentStatus { get; set; }
        public string Refno { get; set; }
        public string Amount { get; set; }
        public string PaymentType { get; set; }
        public string PaymentTypeValue { get; set; }
    }
}
