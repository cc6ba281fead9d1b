// Air India Express cancel and refund: as Akasa's (AkasaServices.Cancel.cs).
namespace AirlineServices
{
    public partial class AirindiaExpressService
    {
        public AirIndiaEx.UIRefundResponse Refund(string PNR, string EnquiryNo, string UID, string Provider) =>
            AkasaServices.Answer(PNR, EnquiryNo, UID, Provider, null, "Refund");

        /// <summary>
        /// PaxIds is ignored in this stub, as in CancelJourney; only the journey key is passed on.
        /// </summary>
        public AirIndiaEx.UIRefundResponse RefundJourney(string PNR, string EnquiryNo, string UID, string Provider, string JKey, string[] PaxIds) =>
            AkasaServices.Answer(PNR, EnquiryNo, UID, Provider, new[] { JKey }, "Refund");

        public string Cancel(string PNR, string EnquiryNo, string UID, string Provider) => AkasaServices.Answer(PNR, EnquiryNo, UID, Provider, null, "Cancel").amount;

        public string CancelJourney(string PNR, string EnquiryNo, string UID, string Provider, string JKey, string[] PaxIds) =>
            AkasaServices.Answer(PNR, EnquiryNo, UID, Provider, new[] { JKey }, "Cancel").amount;
    }
}
