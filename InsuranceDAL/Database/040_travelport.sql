-- Travelport (DbConn): TravelPortDAO.GetPriceSegments' procedures record the sell keys of a price or booking request and
-- answer the flights of the journeys they pick (FlightEnquiryDetail) and the enquiry's passengers (EnquiryRequest); the
-- Travelport stand-in records its price through TravelPortDAO.SaveAirPriceResponse in the Galileo price tables (and its
-- fares where the site's pricing keeps them) and reads a multicity enquiry through pGetEnquiryRequestDetails.

-- The sell keys of the enquiry's last price or booking request.
CREATE TABLE GalileoAirPriceRequest (
  EnquiryNo VARCHAR(50),
  ORGNLFlightKey VARCHAR(1000),
  ORGNLFareKey VARCHAR(1000),
  KEY (EnquiryNo)
);

-- The journeys those sell keys pick: by a flight's key, or by journey number as the itinerary price routes send it.
CREATE VIEW GalileoPriceJourney AS
  SELECT DISTINCT r.EnquiryNo, d.JourneyNo FROM GalileoAirPriceRequest r
  JOIN FlightEnquiryDetail d ON d.EnquiryNo = r.EnquiryNo AND r.ORGNLFlightKey IN (d.ORGNLFlightKey, CAST(d.JourneyNo AS CHAR));

-- The passenger types and counts of an enquiry, from its first request row (a multicity enquiry has one per leg).
CREATE VIEW GalileoPaxType AS
  SELECT q.EnquiryNo, t.PaxType, CASE t.PaxType WHEN 'ADT' THEN q.PaxAdultCount WHEN 'CHD' THEN q.PaxChildCount ELSE q.PaxInfantCount END AS PaxCount
  FROM EnquiryRequest q
  JOIN (SELECT 'ADT' AS PaxType UNION ALL SELECT 'CHD' UNION ALL SELECT 'INF') t
  WHERE q.Id = (SELECT MIN(m.Id) FROM EnquiryRequest m WHERE m.EnquiryNo = q.EnquiryNo);

-- TravelPortDAO.SaveAirPriceResponse: each fare priced (pSaveAirPriceResponse) with its pricing info's XML (pSaveAirPriceInfoXML).
CREATE TABLE GalileoAirPriceResponse (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  EnquiryNo VARCHAR(50),
  FareBasis VARCHAR(500),
  FareBasisCode VARCHAR(50),
  PaxType VARCHAR(10),
  Origin VARCHAR(10),
  Destination VARCHAR(10),
  Currency VARCHAR(10),
  Fare DECIMAL(18,2),
  Tax DECIMAL(18,2),
  CommAmount DECIMAL(18,2),
  Discount DECIMAL(18,2),
  GSTOnCom DECIMAL(18,2),
  TDS DECIMAL(18,2),
  ServiceCharge DECIMAL(18,2),
  ServiceChargeGST DECIMAL(18,2),
  KEY (EnquiryNo)
);

CREATE TABLE GalileoAirPriceInfoXML (
  EnquiryNo VARCHAR(50),
  FareBasis VARCHAR(500),
  XmlString MEDIUMTEXT,
  KEY (EnquiryNo)
);

-- TravelPortDAO.SaveFullAirPriceResponse: the segments, solutions, pricing infos and fares priced.
CREATE TABLE GalileoAirPriceSegment (
  EnquiryNo VARCHAR(50),
  `Key` VARCHAR(100),
  `Group` INT,
  Carrier VARCHAR(10),
  OperatingCarrier VARCHAR(10),
  FlightNumber VARCHAR(20),
  Origin VARCHAR(10),
  Destination VARCHAR(10),
  DepartureTime VARCHAR(40),
  ArrivalTime VARCHAR(40),
  Equipment VARCHAR(20),
  ClassOfService VARCHAR(10),
  TravelTime VARCHAR(20),
  AvailabilityDisplayType VARCHAR(100),
  KEY (EnquiryNo)
);

CREATE TABLE GalileoAirPricingSolution (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  EnquiryNo VARCHAR(50),
  `Key` VARCHAR(100),
  TotalPrice VARCHAR(20),
  BasePrice VARCHAR(20),
  ApproximateTotalPrice VARCHAR(20),
  ApproximateBasePrice VARCHAR(20),
  Taxes VARCHAR(20),
  Fees VARCHAR(20),
  QuoteDate VARCHAR(20),
  KEY (EnquiryNo)
);

CREATE TABLE GalileoAirPricingInfo (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  EnquiryNo VARCHAR(50),
  AirPricingSolutionId INT,
  PassengerTypes VARCHAR(200),
  FareCalc VARCHAR(500),
  BaggageAllowanceInfo VARCHAR(2000),
  CarryOnAllowanceInfo VARCHAR(2000),
  AirPricingXML MEDIUMTEXT
);

CREATE TABLE GalileoAirPricingFareInfo (
  EnquiryNo VARCHAR(50),
  AirPricingInfoId INT,
  FareRuleKeyValue VARCHAR(200),
  FareInfoXML MEDIUMTEXT
);

DELIMITER //

-- Replaces the enquiry's sell keys with those of XMLSellKeys (ItineraryPriceSellKey rows).
CREATE PROCEDURE pSaveGalileoSellKeys(IN EnquiryNo VARCHAR(50), IN XMLSellKeys LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(ExtractValue(XMLSellKeys, 'count(/*/*)'), 0);
  DELETE r FROM GalileoAirPriceRequest r WHERE r.EnquiryNo = EnquiryNo;
  WHILE i <= n DO
    INSERT INTO GalileoAirPriceRequest (EnquiryNo, ORGNLFlightKey, ORGNLFareKey)
    VALUES (EnquiryNo, fXml(XMLSellKeys, i, 'ORGNLFlightKey'), fXml(XMLSellKeys, i, 'ORGNLFareKey'));
    SET i = i + 1;
  END WHILE;
END//

-- AirPrice: the segments of the journeys picked (GalileoPriceJourney), the passenger types and counts, the passenger count,
-- one row a passenger.
CREATE PROCEDURE pGalileoInsertAirPriceRequest(IN EnquiryNo VARCHAR(50), IN XMLSellKeys LONGTEXT)
BEGIN
  CALL pSaveGalileoSellKeys(EnquiryNo, XMLSellKeys);
  SELECT e.ORGNLFlightKey, e.MarriageGrp, e.OperatingCarrier, e.FlightIdentification, e.DepartureLocation, e.ArrivalLocation,
    e.Departure_Date, e.DepartureTime, e.Arrival_Date, e.ArrivalTime, e.EQ
  FROM FlightEnquiryDetail e
  WHERE e.JourneyNo IN (SELECT j.JourneyNo FROM GalileoPriceJourney j WHERE j.EnquiryNo = EnquiryNo)
  ORDER BY e.Id;
  SELECT p.PaxType, p.PaxCount FROM GalileoPaxType p WHERE p.EnquiryNo = EnquiryNo AND p.PaxCount > 0 ORDER BY p.PaxType;
  SELECT SUM(p.PaxCount) AS PaxCount FROM GalileoPaxType p WHERE p.EnquiryNo = EnquiryNo;
  WITH RECURSIVE n (i) AS (SELECT 1 UNION ALL SELECT n.i + 1 FROM n WHERE n.i < 9)
  SELECT p.PaxType, CONCAT(p.PaxType, n.i) AS PassengerKey
  FROM GalileoPaxType p JOIN n ON n.i <= p.PaxCount WHERE p.EnquiryNo = EnquiryNo ORDER BY p.PaxType, n.i;
END//

-- AirBook: as pGalileoInsertAirPriceRequest, the segments keyed by journey, without the passenger rows.
CREATE PROCEDURE pInsertAirPriceRequest(IN EnquiryNo VARCHAR(50), IN XMLSellKeys LONGTEXT)
BEGIN
  CALL pSaveGalileoSellKeys(EnquiryNo, XMLSellKeys);
  SELECT e.ORGNJourneyKey, e.MarriageGrp AS `Group`, e.OperatingCarrier, e.FlightIdentification, e.DepartureLocation, e.ArrivalLocation,
    e.Departure_Date, e.DepartureTime, e.Arrival_Date, e.ArrivalTime, e.EQ
  FROM FlightEnquiryDetail e
  WHERE e.JourneyNo IN (SELECT d.JourneyNo FROM FlightEnquiryDetail d JOIN GalileoAirPriceRequest r ON r.ORGNLFlightKey = d.ORGNLFlightKey
    WHERE d.EnquiryNo = EnquiryNo AND r.EnquiryNo = EnquiryNo)
  ORDER BY e.Id;
  SELECT p.PaxType, p.PaxCount FROM GalileoPaxType p WHERE p.EnquiryNo = EnquiryNo AND p.PaxCount > 0 ORDER BY p.PaxType;
  SELECT SUM(p.PaxCount) AS PaxCount FROM GalileoPaxType p WHERE p.EnquiryNo = EnquiryNo;
END//

CREATE PROCEDURE pSaveAirPriceInfoXML(IN EnquiryNo VARCHAR(50), IN FareBasis VARCHAR(500), IN XmlString MEDIUMTEXT)
BEGIN
  INSERT INTO GalileoAirPriceInfoXML (EnquiryNo, FareBasis, XmlString) VALUES (EnquiryNo, FareBasis, XmlString);
END//

-- A fare priced, per passenger; it is also kept as the site's pricing keeps a supplier's price (ItineraryPriceCharge,
-- 030_pricing.sql, which the itinerary price routes answer): under the priced segment leaving from the fare's origin, a
-- child (CNN) as CHD, replacing that segment's earlier charges for the passenger type.
CREATE PROCEDURE pSaveAirPriceResponse(IN EnquiryNo VARCHAR(50), IN FareBasis VARCHAR(500), IN FareBasisCode VARCHAR(50),
  IN PaxType VARCHAR(10), IN Origin VARCHAR(10), IN Destination VARCHAR(10), IN Currency VARCHAR(10), IN Fare DECIMAL(18,2),
  IN Tax DECIMAL(18,2), IN CommAmount DECIMAL(18,2), IN Discount DECIMAL(18,2), IN GSTOnCom DECIMAL(18,2), IN TDS DECIMAL(18,2),
  IN ServiceCharge DECIMAL(18,2), IN ServiceChargeGST DECIMAL(18,2))
BEGIN
  DECLARE segment VARCHAR(1000) DEFAULT (SELECT e.ORGNLFlightKey FROM FlightEnquiryDetail e JOIN GalileoPriceJourney j
    ON j.JourneyNo = e.JourneyNo WHERE j.EnquiryNo = EnquiryNo AND e.DepartureLocation = Origin ORDER BY e.Id LIMIT 1);
  DECLARE pax VARCHAR(10) DEFAULT IF(PaxType = 'CNN', 'CHD', PaxType);
  INSERT INTO GalileoAirPriceResponse (EnquiryNo, FareBasis, FareBasisCode, PaxType, Origin, Destination, Currency, Fare, Tax,
    CommAmount, Discount, GSTOnCom, TDS, ServiceCharge, ServiceChargeGST)
  VALUES (EnquiryNo, FareBasis, FareBasisCode, PaxType, Origin, Destination, Currency, Fare, Tax,
    IFNULL(CommAmount, 0), IFNULL(Discount, 0), GSTOnCom, TDS, ServiceCharge, ServiceChargeGST);
  DELETE c FROM ItineraryPriceCharge c WHERE c.EnquiryNo = EnquiryNo AND c.SegmentKey = segment AND c.PaxType = pax;
  INSERT INTO ItineraryPriceCharge (EnquiryNo, SegmentKey, FareKey, PaxType, ChargeType, ChargeCode, Amount, CurrencyCode)
  SELECT EnquiryNo, segment, FareBasisCode, pax, t.ChargeType, '', t.Amount, Currency
  FROM (SELECT 'FarePrice' AS ChargeType, Fare AS Amount UNION ALL SELECT 'Tax', Tax UNION ALL SELECT 'CommAmount', IFNULL(CommAmount, 0)
    UNION ALL SELECT 'Discount', IFNULL(Discount, 0) UNION ALL SELECT 'GSTOnCom', GSTOnCom UNION ALL SELECT 'TDS', TDS
    UNION ALL SELECT 'ServiceCharge', ServiceCharge UNION ALL SELECT 'ServiceChargeGST', ServiceChargeGST) t;
END//

CREATE PROCEDURE pSaveAirPriceSegments(IN EnquiryNo VARCHAR(50), IN `Key` VARCHAR(100), IN `Group` INT, IN Carrier VARCHAR(10),
  IN OperatingCarrier VARCHAR(10), IN FlightNumber VARCHAR(20), IN Origin VARCHAR(10), IN Destination VARCHAR(10),
  IN DepartureTime VARCHAR(40), IN ArrivalTime VARCHAR(40), IN Equipment VARCHAR(20), IN ClassOfService VARCHAR(10),
  IN TravelTime VARCHAR(20), IN AvailabilityDisplayType VARCHAR(100))
BEGIN
  INSERT INTO GalileoAirPriceSegment (EnquiryNo, `Key`, `Group`, Carrier, OperatingCarrier, FlightNumber, Origin, Destination,
    DepartureTime, ArrivalTime, Equipment, ClassOfService, TravelTime, AvailabilityDisplayType)
  VALUES (EnquiryNo, `Key`, `Group`, Carrier, OperatingCarrier, FlightNumber, Origin, Destination,
    DepartureTime, ArrivalTime, Equipment, ClassOfService, TravelTime, AvailabilityDisplayType);
END//

CREATE PROCEDURE pSaveAirPricingSolution(IN EnquiryNo VARCHAR(50), IN `Key` VARCHAR(100), IN TotalPrice VARCHAR(20),
  IN BasePrice VARCHAR(20), IN ApproximateTotalPrice VARCHAR(20), IN ApproximateBasePrice VARCHAR(20), IN Taxes VARCHAR(20),
  IN Fees VARCHAR(20), IN QuoteDate VARCHAR(20), OUT AirPricingSolutionId INT)
BEGIN
  INSERT INTO GalileoAirPricingSolution (EnquiryNo, `Key`, TotalPrice, BasePrice, ApproximateTotalPrice, ApproximateBasePrice,
    Taxes, Fees, QuoteDate)
  VALUES (EnquiryNo, `Key`, TotalPrice, BasePrice, ApproximateTotalPrice, ApproximateBasePrice, Taxes, Fees, QuoteDate);
  SET AirPricingSolutionId = LAST_INSERT_ID();
END//

CREATE PROCEDURE pSaveAirPriceAirPricingInfo(IN EnquiryNo VARCHAR(50), IN AirPricingSolutionId INT, IN PassengerTypes VARCHAR(200),
  IN FareCalc VARCHAR(500), IN BaggageAllowanceInfo VARCHAR(2000), IN CarryOnAllowanceInfo VARCHAR(2000), IN AirPricingXML MEDIUMTEXT,
  OUT AirPricingInfoId INT)
BEGIN
  INSERT INTO GalileoAirPricingInfo (EnquiryNo, AirPricingSolutionId, PassengerTypes, FareCalc, BaggageAllowanceInfo,
    CarryOnAllowanceInfo, AirPricingXML)
  VALUES (EnquiryNo, AirPricingSolutionId, PassengerTypes, FareCalc, BaggageAllowanceInfo, CarryOnAllowanceInfo, AirPricingXML);
  SET AirPricingInfoId = LAST_INSERT_ID();
END//

CREATE PROCEDURE pSaveAirPriceAirPricingFareInfo(IN EnquiryNo VARCHAR(50), IN AirPricingInfoId INT, IN FareRuleKeyValue VARCHAR(200),
  IN FareInfoXML MEDIUMTEXT)
BEGIN
  INSERT INTO GalileoAirPricingFareInfo (EnquiryNo, AirPricingInfoId, FareRuleKeyValue, FareInfoXML)
  VALUES (EnquiryNo, AirPricingInfoId, FareRuleKeyValue, FareInfoXML);
END//

-- A stored enquiry's legs (LocalAPIRequest columns) and their lists, as QuoteDAO/AkasaDAO.GetMulticityEnquiryRequest read
-- them for the suppliers' multicity searches.
CREATE PROCEDURE pGetEnquiryRequestDetails(IN EnquiryNo VARCHAR(50))
BEGIN
  SELECT q.Id AS AvailabilityRequestId, q.EnquiryNo, q.OldEnquiryNo, q.UserId, q.EmulateId, q.DepartureStation, q.ArrivalStation,
    q.BeginDate, q.EndDate, q.PaxAdultCount, q.PaxChildCount, q.PaxInfantCount
  FROM EnquiryRequest q WHERE q.EnquiryNo = EnquiryNo ORDER BY q.Id;
  SELECT l.EnquiryRequestId AS AvailabilityRequestId, l.Type, l.Value FROM EnquiryRequestList l WHERE l.EnquiryNo = EnquiryNo;
END//

DELIMITER ;
