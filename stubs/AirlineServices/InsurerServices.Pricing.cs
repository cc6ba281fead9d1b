// SpiceJet / IndiGo pricing: the sell keys are priced from the stored fares (Pricing.Price) and the priced booking
// (journeys, segments, fares with a FarePrice and a TAX charge per passenger fare, passengers numbered from 0, infants
// not seated) is recorded through QuoteDAO.InsertItineraryPriceResponse; the answer lists each segment's fares.
using System.Collections.Generic;
using System.Linq;
using InsuranceDAL;
using InsuranceDataContract;

namespace AirlineServices
{
    public partial class InsurerServices
    {
        public string CreateSession(string EnquiryNo, string UID) => Program.Session("SG", EnquiryNo, UID);

        public PriceResponse GetItineraryPrice(LocalItineraryPriceRequest allinfo, string type, string dummy)
        {
            string error;
            List<PricedSegment> segments = Pricing.Price(allinfo, "LCC" + type, out error);
            var passengers = new List<Passenger>();
            foreach (PaxPriceType pax in (allinfo.PaxPriceTypes ?? new List<PaxPriceType>()).Where(p => p.PaxType != "INF"))
                for (int i = 0; i < int.Parse(pax.PaxCount); i++)
                    passengers.Add(new Passenger
                    {
                        PassengerNumber = passengers.Count.ToString(),
                        PassengerTypeInfo = new PassengerTypeInfo { PaxType = pax.PaxType }
                    });
            var booking = new Booking
            {
                CurrencyCode = segments.Select(s => s.Currency).FirstOrDefault(), PaxCount = passengers.Count.ToString(),
                BookingInfo = new BookingInfo(), POS = new POS(), SourcePOS = new ResponseSourcePOS(), TypeOfSale = new TypeOfSale(),
                BookingHold = new BookingHold(), BookingSum = new BookingSum(), ReceivedBy = new ReceivedByClass(),
                RecordLocators = new RecordLocators(), BookingComments = new BookingComments(), SourceBookingPOS = new SourceBookingPOS(),
                Passengers = passengers,
                Journeys = segments.GroupBy(s => s.JourneyKey).Select(j => new Journey
                {
                    JourneySellKey = j.Key,
                    Segments = j.Select(s => new Segment
                    {
                        SegmentSellKey = s.SegmentKey, DepartureStation = s.Origin, ArrivalStation = s.Destination, STD = s.STD, STA = s.STA,
                        FlightDesignator = new ItineraryFlightDesignator { CarrierCode = s.Carrier, FlightNumber = s.FlightNo },
                        PaxSegments = new List<PaxSegment>(),
                        Fares = new List<Fare>
                        {
                            new Fare
                            {
                                FareSellKey = s.FareKey, CarrierCode = s.Carrier, ClassOfService = s.ClassOfService, FareBasisCode = s.FareBasisCode,
                                PaxFares = s.Paxes.Select(p => new PaxFare
                                {
                                    PaxType = p.Item1,
                                    ServiceCharges = new List<BookingServiceCharge>
                                    {
                                        new BookingServiceCharge { ChargeType = "FarePrice", ChargeCode = "", Amount = (double)p.Item3, CurrencyCode = s.Currency },
                                        new BookingServiceCharge { ChargeType = "Tax", ChargeCode = "TAX", Amount = (double)p.Item4, CurrencyCode = s.Currency }
                                    }
                                }).ToList()
                            }
                        }
                    }).ToList()
                }).ToList()
            };
            new QuoteDAO().InsertItineraryPriceResponse(new PriceItineraryResponse { EnquiryNo = allinfo.EnquiryNo, Booking = booking, Error = error }, allinfo.UID);
            return new PriceResponse
            {
                EnquiryNo = allinfo.EnquiryNo,
                flightDetails = new PriceEnquiryDetail
                {
                    flights = segments.Select(s => new PriceFlightDetail
                    {
                        FareBasis = s.SegmentKey, FlightNo = s.FlightNo, Origin = s.Origin, Destination = s.Destination,
                        fares = s.Paxes.Select(p => new PriceFareDetail
                        {
                            PaxType = p.Item1, PaxCount = p.Item2.ToString(), BaseFare = p.Item3.ToString(), Tax = p.Item4.ToString(),
                            TotalFare = (p.Item3 + p.Item4).ToString()
                        }).ToList()
                    }).ToList()
                }
            };
        }
    }
}
