// The Akasa booking operations (the Air India Express service shares them): the passenger, SSR and seat steps are taken
// as sent; a payment is held by the session until the commit; the commit books under a PNR derived from the enquiry and
// records it as the service does (AkasaDAO.InsertBookingCommitResponse) with the booking in the supplier's own JSON
// (AkasaDAO.SavePNR), once, as the SpiceJet commit does; GetBookingPNR opens a session on the booking of a PNR booked under the login.
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using InsuranceDAL;
using InsuranceDataContract;
using Newtonsoft.Json.Linq;

namespace AirlineServices
{
    public partial class AkasaServices
    {
        public void UpdateContact(PassengerList enq, string UID, string sessionId, string Provider) { }
        public void UpdatePax(PassengerInformation enq, string UID, string sessionId, string Provider, string EnquiryNo) { }
        public void GetSellSSRDetails(AirIndiaEx.SellSSR enq, string UID, string sessionId, string Provider) { }
        public void GetSellSeatsDetails(AirIndiaEx.SellSeat enq, string UID, string sessionId, string Provider) { }
        /// <summary>
        /// In this stub the payment only records the amount against the session through
        /// InsurerServices.Pay, whereas a live call adds the payment to the supplier's booking.
        /// </summary>
        public void PaymentRequest(AirIndiaEx.AddPaymentRequest enq, string UID, string sessionId, string Provider) => InsurerServices.Pay(sessionId, enq.amount);
        public ResultClass BookingCommit(AirIndiaEx.BookingCommit enq, string UID, string sessionId, string Provider) => Commit(enq.EnquiryNo, UID, sessionId, Provider);
        public string GetBookingPNR(string PNR, string EnquiryNo, string UID, string sessionId, string Provider) => Retrieve(PNR, UID, Provider);

        // The booking of that PNR, booked under this login, loaded into a session of its enquiry; an unknown PNR is refused.
        internal static string Retrieve(string PNR, string UID, string provider)
        {
            // The PNR is looked up only in the local BookingRecordLocator table under this login,
            // where a live retrieval asks the supplier for the booking.
            DataTable booked = Program.Query("SELECT b.EnquiryNo FROM BookingRecordLocator b WHERE b.RecordLocator = @p0 AND b.UID = @p1 LIMIT 1", PNR, UID);
            if (booked.Rows.Count == 0)
                throw new ArgumentException("No booking " + PNR + " under " + UID + ".");
            return Program.Session(provider, booked.Rows[0]["EnquiryNo"].ToString(), UID);
        }

        internal static ResultClass Commit(string EnquiryNo, string UID, string sessionId, string provider)
        {
            // Nothing is booked with an airline here: the booking comes from
            // InsurerServices.Booking, and the supplier JSON is assembled locally with fixed flags
            // (status 6, channel 4, cabin Y, not international), whereas a live commit takes the
            // record locator and booking from the supplier's reply.
            GetBooking.Booking b = InsurerServices.Booking(EnquiryNo, provider, sessionId, true);
            double total = double.Parse(b.BookingSum.TotalCost, CultureInfo.InvariantCulture), due = double.Parse(b.BookingSum.BalanceDue, CultureInfo.InvariantCulture);
            var passengers = b.Passengers.Select(p => new JObject
            {
                ["passengerKey"] = p.PassengerID, ["passengerTypeCode"] = p.PassengerTypeInfos[0].PaxType,
                ["name"] = new JObject { ["first"] = p.Names[0].FirstName, ["last"] = p.Names[0].LastName, ["title"] = p.Names[0].Title },
                ["info"] = new JObject { ["dateOfBirth"] = p.PassengerTypeInfos[0].DOB.ToString("yyyy-MM-dd") }
            });
            var journeys = b.Journeys.Select(j => new JObject
            {
                ["stops"] = j.Segments.Sum(s => s.Legs.Count) - 1, ["flightType"] = 1,
                ["segments"] = new JArray(j.Segments.Select(s => new JObject
                {
                    ["designator"] = new JObject { ["origin"] = s.DepartureStation, ["destination"] = s.ArrivalStation, ["departure"] = s.Legs[0].STD.ToString("s"), ["arrival"] = s.Legs.Last().STA.ToString("s") },
                    ["isStandby"] = false, ["isConfirming"] = false, ["isConfirmingExternal"] = false, ["isBlocked"] = false, ["isHosted"] = false,
                    ["isChangeOfGauge"] = false, ["international"] = false, ["flightReference"] = j.JourneySellKey, ["channelType"] = 4, ["segmentType"] = 0, ["status"] = 6,
                    ["identifier"] = new JObject { ["identifier"] = s.FlightDesignator.FlightNumber, ["carrierCode"] = s.FlightDesignator.CarrierCode },
                    ["cabinOfService"] = "Y",
                    ["fares"] = new JArray(s.Fares.Select(f => new JObject
                    {
                        ["classOfService"] = f.ClassOfService, ["fareClassOfService"] = f.FareClassOfService, ["fareBasisCode"] = f.FareBasisCode, ["productClass"] = f.ProductClass,
                        ["travelClassCode"] = f.TravelClassCode, ["isGoverning"] = true, ["downgradeAvailable"] = false, ["fareKey"] = f.FareSellKey,
                        ["passengerFares"] = new JArray(f.PaxFares.Select(pf => new JObject { ["serviceCharges"] = new JArray(pf.ServiceCharges.Select(c => new JObject { ["amount"] = c.Amount, ["code"] = c.ChargeCode, ["detail"] = c.ChargeDetail })) }))
                    })),
                    ["passengerSegment"] = new JObject(b.Passengers.Select((p, i) => new JProperty(p.PassengerID, new JObject
                    {
                        ["passengerKey"] = p.PassengerID, ["seats"] = new JArray(s.PaxSeats.Where(t => t.PassengerNumber == i).Select(t => new JObject { ["unitDesignator"] = t.UnitDesignator }))
                    }))),
                    ["legs"] = new JArray(s.Legs.Select(l => new JObject
                    {
                        ["legInfo"] = new JObject
                        {
                            ["departureTimeUtc"] = l.STD.ToString("s"), ["arrivalTimeUtc"] = l.STA.ToString("s"), ["capacity"] = 0, ["changeOfDirection"] = false, ["codeShareIndicator"] = 0,
                            ["departureTerminal"] = l.LegInfo.DepartureTerminal, ["arrivalTerminal"] = l.LegInfo.ArrivalTerminal, ["equipmentType"] = l.LegInfo.EquipmentType,
                            ["prbcCode"] = "", ["sold"] = 0, ["status"] = 0, ["subjectToGovtApproval"] = false
                        }
                    }))
                }))
            });
            var json = new JObject
            {
                [provider] = new JObject
                {
                    ["currencyCode"] = b.CurrencyCode, ["systemCode"] = b.SystemCode, ["groupName"] = b.GroupName, ["recordLocator"] = b.RecordLocator, ["bookingKey"] = b.BookingID,
                    ["info"] = new JObject { ["bookedDate"] = b.BookingInfo.BookingDate.ToString("s"), ["owningCarrierCode"] = provider, ["modifiedAgentId"] = long.Parse(b.BookingID), ["changeAllowed"] = true, ["status"] = due > 0 ? 1 : 2, ["paidStatus"] = due > 0 ? 0 : due < 0 ? 2 : 1, ["priceStatus"] = 2, ["profileStatus"] = 0 },
                    ["breakdown"] = new JObject { ["balanceDue"] = due, ["totalAmount"] = total },
                    ["journeys"] = new JArray(journeys),
                    ["passengers"] = new JObject(passengers.Select(p => new JProperty(p["passengerKey"].ToString(), p)))
                }
            };
            var result = new ResultClass { Status = "success", PNR = b.RecordLocator, TotalCost = total, BalanceDue = due };
            if (InsurerServices.Booked(EnquiryNo, b.RecordLocator))
                return result;
            var dao = new AkasaDAO();
            dao.InsertBookingCommitResponse(b.RecordLocator, EnquiryNo, UID);
            dao.SavePNR(json.ToString(), EnquiryNo);
            return result;
        }
    }
}
