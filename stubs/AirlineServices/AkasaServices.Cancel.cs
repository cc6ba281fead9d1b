// Akasa cancel and refund (Air India Express's too): the journeys are refunded as InsurerServices.Refund says; the refund is
// answered as the service reads it from its booking's breakdown (AkasaDAO.GetRefundDetails, with the agent's commission)
// and recorded through AkasaDAO.SaveRefundAmount. A cancel answers the amount.
using System;
using InsuranceDAL;
using Newtonsoft.Json.Linq;

namespace AirlineServices
{
    public partial class AkasaServices
    {
        public AirIndiaEx.UIRefundResponse Refund(string PNR, string EnquiryNo, string UID, string Provider) =>
            Answer(PNR, EnquiryNo, UID, Provider, null, "Refund");

        public AirIndiaEx.UIRefundResponse RefundJourney(string PNR, string EnquiryNo, string UID, string Provider, string JKey, string[] PaxIds) =>
            Answer(PNR, EnquiryNo, UID, Provider, new[] { JKey }, "Refund");

        public string Cancel(string PNR, string EnquiryNo, string UID, string Provider) => Answer(PNR, EnquiryNo, UID, Provider, null, "Cancel").amount;

        public string CancelJourney(string PNR, string EnquiryNo, string UID, string Provider, string JKey, string[] PaxIds) =>
            Answer(PNR, EnquiryNo, UID, Provider, new[] { JKey }, "Cancel").amount;

        internal static AirIndiaEx.UIRefundResponse Answer(string PNR, string EnquiryNo, string UID, string Provider, string[] keys, string type)
        {
            Refunded r = InsurerServices.Refund(EnquiryNo, PNR, keys);
            var booking = new JObject
            {
                [Provider ?? ""] = new JObject
                {
                    ["breakdown"] = new JObject { ["balanceDue"] = r.Amount },
                    ["info"] = new JObject { ["owningCarrierCode"] = r.AirlineCode, ["bookedDate"] = DateTime.Now.ToString("s") }
                }
            };
            var dao = new AkasaDAO();
            AirIndiaEx.UIRefundResponse answer = dao.GetRefundDetails(booking.ToString(), UID);
            dao.SaveRefundAmount(answer.amount, EnquiryNo, PNR, type);
            return answer;
        }
    }
}
