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

-- Per enquiry, segment and passenger type, the priced amounts per passenger: Tax is every charge but the fare, the
-- discounts and the agency's own (commission, its GST, TDS, service charge); FuelCharges, PSF, UDF, TRF and GST are the
-- taxes of those codes, Others the rest; TotalFare = Fare + Tax + ServiceCharge - Discount.
CREATE VIEW ItineraryPriceFare AS
SELECT x.EnquiryNo, x.SegmentKey, x.PaxType, x.Fare, x.Tax, x.FuelCharges, x.PSF, x.UDF, x.TRF, x.GST,
  x.Tax - x.FuelCharges - x.PSF - x.UDF - x.TRF - x.GST AS Others, x.Discount, x.CommAmount, x.GSTOnCom, x.TDS,
  x.ServiceCharge, x.Fare + x.Tax + x.ServiceCharge - x.Discount AS TotalFare
FROM (SELECT c.EnquiryNo, c.SegmentKey, c.PaxType, SUM(IF(c.ChargeType = 'FarePrice', c.Amount, 0)) AS Fare,
    SUM(IF(c.IsTax, c.Amount, 0)) AS Tax, SUM(IF(c.IsTax AND c.ChargeCode = 'YQ', c.Amount, 0)) AS FuelCharges,
    SUM(IF(c.IsTax AND c.ChargeCode = 'PSF', c.Amount, 0)) AS PSF, SUM(IF(c.IsTax AND c.ChargeCode = 'UDF', c.Amount, 0)) AS UDF,
    SUM(IF(c.IsTax AND c.ChargeCode = 'TRF', c.Amount, 0)) AS TRF, SUM(IF(c.IsTax AND c.ChargeCode IN ('GST', 'K3'), c.Amount, 0)) AS GST,
    SUM(IF(c.ChargeType IN ('Discount', 'PromotionDiscount'), c.Amount, 0)) AS Discount,
    SUM(IF(c.ChargeType = 'CommAmount', c.Amount, 0)) AS CommAmount, SUM(IF(c.ChargeType = 'GSTOnCom', c.Amount, 0)) AS GSTOnCom,
    SUM(IF(c.ChargeType = 'TDS', c.Amount, 0)) AS TDS,
    SUM(IF(c.ChargeType IN ('ServiceCharge', 'ServiceChargeGST'), c.Amount, 0)) AS ServiceCharge
  FROM (SELECT i.*, IFNULL(i.ChargeType, '') NOT IN ('FarePrice', 'Discount', 'PromotionDiscount', 'CommAmount', 'GSTOnCom',
      'TDS', 'ServiceCharge', 'ServiceChargeGST') AS IsTax FROM ItineraryPriceCharge i) c
  GROUP BY c.EnquiryNo, c.SegmentKey, c.PaxType) x;
