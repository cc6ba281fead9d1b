// Travelport itinerary details: the seat maps of the segments asked, recorded through the supplier's writer in
// TravelPortDAO, and their SSR offers, recorded as Details.cs records them (see there for what a flight offers); a segment
// that is no flight of the enquiry is refused.
using System;
using System.Collections.Generic;
using System.Linq;
using InsuranceDAL;
using InsuranceDataContract;
using InsuranceDataContract.AirService;
using Offer = AirlineServices.Details; // Details alone is the class's flight details method

namespace AirlineServices
{
    public partial class TravelportService
    {
        // Each segment's seat map from its flight in the enquiry (its equipment's seats, one row a seat row) and an optional
        // service per seat group of the segment, priced at the group's fee plus a tenth of it in tax.
        public SeatMapRsp SeatMap(GalileoSeat enq, string EnquiryNo)
        {
            var services = new List<OptionalService>();
            var rows = new List<Rows>();
            foreach (typeBaseAirSegment s in enq.seats)
            {
                Offer.Flight flight = Offer.Find(EnquiryNo, "TP", s.FlightNumber, s.Origin);
                List<Offer.SeatSpec> seats = Offer.Seats(flight.Equipment);
                string group = Program.Hash(s.Key).Substring(0, 8);
                services.AddRange(seats.Select(x => x.Group).Distinct().Select(g => new OptionalService
                {
                    Key = group + g, Type = "PreReservedSeatAssignment", SSRCode = "SEAT", ServiceSubCode = "0B5", CreateDate = DateTime.Now.ToString("s"),
                    FeeApplication = new FeeApplication { Code = "OC", Value = "Per travel segment" },
                    BasePrice = "INR" + Offer.Fee(flight, g), Taxes = "INR" + Math.Round(Offer.Fee(flight, g) / 10),
                }));
                rows.Add(new Rows
                {
                    SegmentRef = s.Key,
                    Row = seats.GroupBy(x => x.Row).Select(r => new Row
                    {
                        Number = r.Key.ToString(),
                        Facility = r.Select(x => new Facility
                        {
                            Type = typeFacility.Seat, SeatCode = r.Key + "-" + x.Designator.Substring(r.Key.ToString().Length),
                            Availability = typeSeatAvailability.Available, OptionalServiceRef = group + x.Group, Characteristic = new[]
                            {
                                x.Col < 4 ? new Characteristic1 { Value = "Left side of aircraft", PADISCode = "LS" } : new Characteristic1 { Value = "Right side of aircraft", PADISCode = "RS" },
                                x.Window ? new Characteristic1 { Value = "Window", PADISCode = "W" } : null,
                                x.Aisle ? new Characteristic1 { Value = "Aisle", PADISCode = "A" } : null,
                                x.Exit ? new Characteristic1 { Value = "Exit row", PADISCode = "E" } : null,
                            }.Where(c => c != null).ToArray(),
                        }).ToArray(),
                    }).ToArray(),
                });
            }
            var rsp = new SeatMapRsp { AirSegment = enq.seats.ToArray(), OptionalServices = new OptionalServices { OptionalService = services.ToArray() }, Rows = rows.ToArray() };
            new TravelPortDAO().SaveSeatMapRespose(rsp, EnquiryNo);
            return rsp;
        }

        // The SSRs each segment's flight offers (Details.cs: priced from its fare and recorded as the SG/6E service records them,
        // where the details routes read SSR offers), one optional service per SSR and traveller with a tenth of its price in tax.
        public AirMerchandisingOfferAvailabilityRsp SSRAvailability(GalileoSSR enq, string EnquiryNo)
        {
            List<SSRSegment> offers = Offer.SaveSsrs(EnquiryNo, "TP", enq.seats.Select(s => new LegKey { CarrierCode = s.Carrier, FlightNumber = s.FlightNumber,
                DepartureStation = s.Origin, ArrivalStation = s.Destination })).SSRAvailabilityForBookingResponse.SSRSegmentList;
            return new AirMerchandisingOfferAvailabilityRsp
            {
                OptionalServices = new OptionalServices
                {
                    OptionalService = (from x in enq.seats.Zip(offers, (s, o) => new { s, o })
                                       from p in enq.pax ?? new List<SearchTraveler>()
                                       from a in x.o.AvailablePaxSSRList
                                       let c = a.PaxSSRPriceList[0].PaxFee.ServiceCharges[0]
                                       select new OptionalService
                                       {
                                           Key = x.s.Key + p.BookingTravelerRef + a.SSRCode, SSRCode = a.SSRCode, BasePrice = c.CurrencyCode + c.Amount,
                                           Taxes = c.CurrencyCode + Math.Round(c.Amount / 10),
                                           Type = a.SSRCode.EndsWith("ML") ? "MealOrBeverage" : a.SSRCode.StartsWith("XB") ? "Baggage" : "Other",
                                       }).ToArray(),
                },
            };
        }
    }
}
