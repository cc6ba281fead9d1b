/*
 * Mirrors a SOAP fault: Fault holds a code and text, and its detail wraps an APIGeneralFault with
 * a numeric code, type, message and unique id.
 */
namespace InsuranceDataContract
{
    public class APIGeneralFault
    {
        public int ErrorCode { get; set; }

        public string ErrorType { get; set; }

        public string Message { get; set; }

        public string UniqueID { get; set; }

    }
    public class Detail
    {
        public APIGeneralFault APIGeneralFault { get; set; }
    }
    public class Fault
    {
        public string faultcode { get; set; }

        public string faultstring { get; set; }

        public Detail detail { get; set; }
    }
}
