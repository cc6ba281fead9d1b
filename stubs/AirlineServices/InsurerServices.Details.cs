// SG/6E itinerary details: sell, seat maps, SSR availability and seat assignment (see Details.cs).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using InsuranceDAL;
using InsuranceDataContract;

namespace AirlineServices
{
    public partial class InsurerServices
    {
        // Sells the priced keys (segment and fare sell keys) for the request's passengers: the booking's amount is the stored
        // fares and taxes of those keys, recorded as the sell response (no record locator before the commit).
        public SellResponse GetSellRequest(LocalItineraryPriceRequest allinfo, string type)
        {
            double total = 0;
            foreach (ItineraryPriceSellKey key in allinfo.SellKeys ?? new List<ItineraryPriceSellKey>())
                foreach (PaxPriceType pax in allinfo.PaxPriceTypes ?? new List<PaxPriceType>())
                    total += Convert.ToInt32(pax.PaxCount) * Fare(allinfo.EnquiryNo, key, pax.PaxType);
            var response = new SellResponse
            {
                EnquiryNo = allinfo.EnquiryNo,
                BookingUpdateResponseData = new BookingUpdateResponseData
                {
                    Success = new Success { RecordLocator = "", PNRAmount = new PNRAmount { TotalCost = total, BalanceDue = total, SegmentCount = allinfo.SellKeys?.Count ?? 0 } },
                },
            };
            new QuoteDAO().InsertSellResponse(response);
            return response;
        }

        // One seat map per flight of the service's carrier asked (IndiGo's is 6E), recorded as the service records it.
        public SeatAvailabilityResponse SeatAvailability(GetSeatAvailabilityRequest enq, string type, string UID) => GetSeats(new[] { enq }, type, UID);

        public SeatAvailabilityResponse GetSeats(GetSeatAvailabilityRequest[] enq, string type, string UID)
        {
            SeatAvailabilityResponse last = null;
            foreach (GetSeatAvailabilityRequest request in enq)
            {
                SeatAvailabilityRequest asked = request.SeatAvailabilityRequest;
                if (asked.CarrierCode != type && !(type == "IN" && asked.CarrierCode == "6E"))
                    continue;
                Details.Flight flight = Details.Find(request.EnquiryNo, type, asked.FlightNumber, asked.DepartureStation);
                List<Details.SeatSpec> seats = Details.Seats(flight.Equipment);
                // Every seat of the equipment's layout goes out open and assignable, even seats
                // other bookings already hold, whereas a carrier's seat map marks seats already
                // sold as unavailable.
                last = new SeatAvailabilityResponse
                {
                    OtherServiceInfoList = "",
                    Legs = new List<SeatAvailabilityLeg> { new SeatAvailabilityLeg { DepartureStation = flight.From, ArrivalStation = flight.To,
                        STD = flight.STD, STA = flight.STA, AircraftType = flight.Equipment, EquipmentIndex = "0",
                        FlightDesignator = new FlightDesignator { CarrierCode = asked.CarrierCode, FlightNumber = flight.FlightNo } } },
                    EquipmentInfos = seats.GroupBy(s => s.Deck).Select(deck => new EquipmentInfo
                    {
                        DepartureStation = flight.From, ArrivalStation = flight.To, EquipmentType = flight.Equipment, Name = flight.Equipment,
                        AvailableUnits = deck.Count().ToString(), PropertyList = new List<EquipmentProperty>(), PropertyTimestamp = DateTime.Now,
                        Compartments = new Compartments { CompartmentInfo = new CompartmentInfo
                        {
                            CompartmentDesignator = "Y", Deck = deck.Key.ToString(), AvailableUnits = deck.Count().ToString(),
                            PropertyList = new List<EquipmentProperty>(),
                            Seats = deck.Select(s => new SeatInfo
                            {
                                SeatDesignator = s.Designator, SeatAvailability = "Open", Assignable = "true", SeatType = "Seat",
                                SeatGroup = s.Group.ToString(), Priority = s.Group.ToString(), X = s.Col.ToString(), Y = s.Row.ToString(),
                                Width = "1", Height = "1", CompartmentDesignator = "Y",
                                PropertyList = new List<EquipmentProperty> { new EquipmentProperty { TypeCode = "WINDOW", Value = s.Window.ToString() },
                                    new EquipmentProperty { TypeCode = "AISLE", Value = s.Aisle.ToString() },
                                    new EquipmentProperty { TypeCode = "EXITROW", Value = s.Exit.ToString() } },
                            }).ToList(),
                        } },
                    }).ToList(),
                    SeatGroupPassengerFees = seats.Select(s => s.Group).Distinct().Select(g => new SeatGroupPassengerFee
                    {
                        SeatGroup = g.ToString(), PassengerNumber = "0",
                        PassengerFee = new PassengerFee { FeeCode = "SEAT", FeeType = "SeatFee", ServiceCharges = new List<BookingServiceCharge> {
                            new BookingServiceCharge { ChargeType = "ServiceCharge", ChargeCode = "SEAT", Amount = (double)Details.Fee(flight, g),
                                CurrencyCode = flight.Currency } } },
                    }).ToList(),
                    PropertyTypeCodesLookup = new PropertyTypeCodesLookup
                    {
                        BooleanPropertyTypes = new[] { "WINDOW", "AISLE", "EXITROW" }.Select(c => new EquipmentProperty { TypeCode = c }).ToList(),
                        NumericPropertyTypeCodes = new List<string>(), SSRCodes = new List<string>(), Timestamp = DateTime.Now,
                    },
                };
                new QuoteDAO().InsertSeatAvailabilityResponse(new GetSeatAvailabilityResponse { EnquiryNo = request.EnquiryNo, SeatAvailabilityResponse = last });
            }
            return last;
        }

        public SSRAvailabilityForBookingResponse SSRAvailability(GetSSRAvailabilityForBookingRequest enq, string type, string UID) =>
            Details.SaveSsrs(enq.EnquiryNo, type, enq.SSRAvailabilityForBookingRequest.SegmentKeyList).SSRAvailabilityForBookingResponse;

        // The seats asked go to passengers 0, 1, … of each flight in the order asked; the answer carries the booking's
        // amounts with the fees of the seats it does not hold yet (the passengers' chosen seats are among its SSRs),
        // which the site pays. A request with no seats assigns none.
        public AssignSeatsResponse AssignSeats(AssignSeatsRequest enq, string type, string UID)
        {
            if (enq.SellSeatRequest == null)
                return new AssignSeatsResponse { EnquiryNo = enq.EnquiryNo, BookingUpdateResponseData = Update(enq.EnquiryNo, type, enq.SessionId) };
            var seats = new List<string[]>();
            foreach (IGrouping<string, SegmentSeatRequest> flight in enq.SellSeatRequest.SegmentSeatRequests.GroupBy(s => s.FlightDesignator.FlightNumber))
                seats.AddRange(flight.Select((s, i) => new[] { s.FlightDesignator.CarrierCode, s.FlightDesignator.FlightNumber, s.DepartureStation,
                    s.ArrivalStation, s.UnitDesignator, i.ToString() }));
            GetBooking.Booking booking = Booking(enq.EnquiryNo, type, enq.SessionId, false);
            var held = new HashSet<string>(booking.Journeys.SelectMany(j => j.Segments)
                .SelectMany(g => g.PaxSeats.Select(p => g.FlightDesignator.FlightNumber + " " + p.UnitDesignator)));
            AssignSeatsResponse response = Details.Assign(enq.EnquiryNo, type, seats, s => held.Contains(s[1].Trim() + " " + s[4]));
            PNRAmount seatFees = response.BookingUpdateResponseData.Success.PNRAmount;
            response.BookingUpdateResponseData.Success = Answer(booking).Success;
            response.BookingUpdateResponseData.Success.PNRAmount.TotalCost += seatFees.TotalCost;
            response.BookingUpdateResponseData.Success.PNRAmount.BalanceDue += seatFees.BalanceDue;
            return response;
        }

        // The stored fare and tax per passenger of that type for the sell key.
        static double Fare(string enquiryNo, ItineraryPriceSellKey key, string paxType)
        {
            DataRowCollection rows = Program.Query("select fr.FarePrice + fr.Tax from FlightEnquiryDetail f join FlightEnquiryFare fr on " +
                "fr.FlightEnquiryDetailId = f.Id where f.EnquiryNo = @p0 and f.ORGNLFlightKey = @p1 and fr.ORGNLFareKey = @p2 and fr.PaxType = @p3",
                enquiryNo, key.ORGNLFlightKey, key.ORGNLFareKey, paxType).Rows;
            return rows.Count == 0 || rows[0][0] == DBNull.Value ? 0 : Convert.ToDouble(rows[0][0]);
        }
    }
}
