-- Pricing (DbConn): the itinerary chosen for pricing, the price the supplier services record for it, the passengers'
-- keys, and the priced total. Sell keys sent by the site carry JourneyNo (ORGNLFlightKey) and a FlightJourneyFare
-- FareId (ORGNLFareKey); the keys sent to the suppliers are the legs' own (FlightEnquiryDetail.ORGNLFlightKey, the
-- segment sell key, and FlightEnquiryFare.ORGNLFareKey, the fare sell key).

-- pInsertFlightsPriceRequest / pInsertItineraryPriceRequestNew / pInsertMystiflyFlightsPriceRequest: one row per
-- journey of the itinerary (the latest session it was priced in); pDeleteItineraryPriceRequest clears them.
CREATE TABLE FlightsPriceRequest (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  EnquiryNo VARCHAR(50),
  SessionId VARCHAR(500),
  JourneyNo INT,
  FareId INT,
  CreatedOn DATETIME DEFAULT CURRENT_TIMESTAMP,
  KEY (EnquiryNo)
);

-- The priced fares, one row per segment, fare, passenger type and charge, amounts per passenger: written by
-- pInsertItineraryPriceResponse (SG/6E), pSaveAkasaItineraryResponse (IX/QP) and pSaveFixedDepartureItinerary (AirIQ,
-- from the stored fares). ChargeType: FarePrice, Tax, TravelFee, Discount, CommAmount, GSTOnCom, TDS, ServiceCharge, …
CREATE TABLE ItineraryPriceCharge (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  EnquiryNo VARCHAR(50),
  JourneyKey VARCHAR(1000),
  SegmentKey VARCHAR(1000),
  FareKey VARCHAR(1000),
  PaxType VARCHAR(10),
  ChargeType VARCHAR(50),
  ChargeCode VARCHAR(50),
  Amount DECIMAL(18,2),
  CurrencyCode VARCHAR(10),
  KEY (EnquiryNo)
);

-- The passengers of the priced itinerary and the supplier's key for each (pUpdatePassengerKey, pInsertItineraryPriceResponse);
-- PId is the passenger's 0-based position.
CREATE TABLE ItineraryPassenger (
  EnquiryNo VARCHAR(50),
  PId INT,
  PassengerKey VARCHAR(200),
  PaxType VARCHAR(10),
  KEY (EnquiryNo)
);

-- pSaveFlightBookingDetail: the enquiry's priced total (all passengers).
CREATE TABLE FlightBookingDetail (
  EnquiryNo VARCHAR(50) PRIMARY KEY,
  TotalFare DECIMAL(18,2),
  CreatedOn DATETIME DEFAULT CURRENT_TIMESTAMP
);
