-- Pricing procedures (see 030_pricing.sql), with the names and parameter names the DAL passes. Columns are qualified with
-- their table's alias: an unqualified name that is also a parameter means the parameter. JourneyNo / ORGNLFlightKey and
-- FareId / ORGNLFareKey are the sell key the site sends: a journey of the enquiry and one of its FlightJourneyFare rows.
DELIMITER //

-- Passengers of that type in the enquiry's (first) request.
CREATE FUNCTION fPaxCount(e VARCHAR(50), t VARCHAR(10)) RETURNS INT READS SQL DATA
  RETURN (SELECT IF(t LIKE 'INF%', r.PaxInfantCount, IF(t IN ('CHD', 'CNN'), r.PaxChildCount, r.PaxAdultCount))
    FROM EnquiryRequest r WHERE r.EnquiryNo = e ORDER BY r.Id LIMIT 1)//

-- GetItineraryPrice's fare checks: the fare is one of that journey's; the fare is a round-trip special.
CREATE PROCEDURE CheckIsJourneyFareIdOk(IN EnquiryNo VARCHAR(50), IN ORGNLFlightKey VARCHAR(1000), IN ORGNLFareKey VARCHAR(1000))
BEGIN
  SELECT EXISTS (SELECT 1 FROM FlightJourneyFare jf WHERE jf.EnquiryNo = EnquiryNo AND CAST(jf.JourneyNo AS CHAR) = ORGNLFlightKey
    AND CAST(jf.FareId AS CHAR) = ORGNLFareKey) AS IsOk;
END//

CREATE PROCEDURE CheckIsFareRTSpecial(IN EnquiryNo VARCHAR(50), IN ORGNLFlightKey VARCHAR(1000), IN ORGNLFareKey VARCHAR(1000))
BEGIN
  SELECT EXISTS (SELECT 1 FROM FlightJourneyFare jf WHERE jf.EnquiryNo = EnquiryNo AND CAST(jf.JourneyNo AS CHAR) = ORGNLFlightKey
    AND CAST(jf.FareId AS CHAR) = ORGNLFareKey AND jf.IsRoundTrip IN ('1', 'true')) AS IsSpecial;
END//

-- The journey's provider, supplier login and session: the newest session recorded under the leg's session id or opened
-- for its enquiry, supplier (LCCSG -> SG) and login; expired when there is none or its idle time has passed.
-- JourneyType is the enquiry's trip type (Oneway, Return).
CREATE PROCEDURE pGetItinerarySessions(IN EnquiryNo VARCHAR(50), IN farebasis VARCHAR(1000))
BEGIN
  SELECT IF(s.Id IS NULL OR s.CreatedOn + INTERVAL s.IdleTimeoutInMinutes MINUTE < NOW(), '1', '0') AS IsExpired,
    IFNULL(s.Signature, f.Session) AS Session, f.Provider, f.ProviderUsername AS UID,
    (SELECT r.TripType FROM EnquiryRequest r WHERE r.EnquiryNo = f.EnquiryNo ORDER BY r.Id LIMIT 1) AS JourneyType
  FROM FlightEnquiryDetail f
  LEFT JOIN SessionMaster s ON s.Id = (SELECT MAX(m.Id) FROM SessionMaster m WHERE m.Signature = f.Session
    OR (m.EnquiryNo = f.EnquiryNo AND m.UID = f.ProviderUsername AND m.Type = REPLACE(f.Provider, 'LCC', '')))
  WHERE f.EnquiryNo = EnquiryNo AND CAST(f.JourneyNo AS CHAR) = farebasis
  ORDER BY f.Id LIMIT 1;
END//

-- Already priced: the enquiry's price requests are exactly these sell keys and a price is recorded.
CREATE PROCEDURE pCheckItineraryExists(IN EnquiryNo VARCHAR(50), IN XMLSellKeys LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE found INT DEFAULT 0;
  DECLARE n INT DEFAULT IFNULL(ExtractValue(XMLSellKeys, 'count(/*/*)'), 0);
  WHILE i <= n DO
    SET found = found + EXISTS (SELECT 1 FROM FlightsPriceRequest q WHERE q.EnquiryNo = EnquiryNo
      AND CAST(q.JourneyNo AS CHAR) = fXml(XMLSellKeys, i, 'ORGNLFlightKey') AND CAST(q.FareId AS CHAR) = fXml(XMLSellKeys, i, 'ORGNLFareKey'));
    SET i = i + 1;
  END WHILE;
  SELECT n > 0 AND found = n AND n = (SELECT COUNT(*) FROM FlightsPriceRequest q WHERE q.EnquiryNo = EnquiryNo)
    AND EXISTS (SELECT 1 FROM ItineraryPriceCharge c WHERE c.EnquiryNo = EnquiryNo) AS ItineraryExists;
END//

-- The enquiry's price requests, recorded prices and passengers.
CREATE PROCEDURE pDeleteItineraryPriceRequest(IN EnquiryNo VARCHAR(50))
BEGIN
  DELETE q FROM FlightsPriceRequest q WHERE q.EnquiryNo = EnquiryNo;
  DELETE c FROM ItineraryPriceCharge c WHERE c.EnquiryNo = EnquiryNo;
  DELETE p FROM ItineraryPassenger p WHERE p.EnquiryNo = EnquiryNo;
  SELECT TRUE AS Deleted;
END//

-- One request row per journey: a journey asked for again takes the new session and fare.
CREATE PROCEDURE pInsertFlightsPriceRequest(IN EnquiryNo VARCHAR(50), IN SessionId VARCHAR(500), IN JourneyNo VARCHAR(20),
  IN FareId VARCHAR(20))
BEGIN
  DELETE q FROM FlightsPriceRequest q WHERE q.EnquiryNo = EnquiryNo AND CAST(q.JourneyNo AS CHAR) = JourneyNo;
  INSERT INTO FlightsPriceRequest (EnquiryNo, SessionId, JourneyNo, FareId) VALUES (EnquiryNo, SessionId, JourneyNo, FareId);
END//

-- What the supplier price call needs: the passenger types and counts, the count of seated passengers, and the legs'
-- sell keys (segment and fare sell key, once per segment) of the journey's fare option.
CREATE PROCEDURE pGetFlightsPriceDetails(IN EnquiryNo VARCHAR(50), IN SessionId VARCHAR(500), IN JourneyNo VARCHAR(20),
  IN FareId VARCHAR(20))
BEGIN
  SELECT t.PaxType, '' AS PaxDiscountCode, CAST(fPaxCount(EnquiryNo, t.PaxType) AS CHAR) AS PaxCount
  FROM (SELECT 'ADT' AS PaxType UNION ALL SELECT 'CHD' UNION ALL SELECT 'INF') t WHERE fPaxCount(EnquiryNo, t.PaxType) > 0;
  SELECT fPaxCount(EnquiryNo, 'ADT') + fPaxCount(EnquiryNo, 'CHD') AS PaxCount;
  SELECT f.ORGNLFlightKey, fr.ORGNLFareKey, SessionId AS sessionId, MIN(f.Provider) AS Provider, MIN(f.ProviderUsername) AS UID
  FROM FlightJourneyFare jf
  JOIN FlightEnquiryDetail f ON f.JourneyNo = jf.JourneyNo
  JOIN FlightEnquiryFare fr ON fr.FlightEnquiryDetailId = f.Id AND fr.FareID = jf.FareOption
  WHERE jf.EnquiryNo = EnquiryNo AND CAST(jf.JourneyNo AS CHAR) = JourneyNo AND CAST(jf.FareId AS CHAR) = FareId
  GROUP BY f.ORGNLFlightKey, fr.ORGNLFareKey
  ORDER BY MIN(f.Id);
END//

-- GetItineraryPriceOld's forms of the two above; the fare rule is the enquiry's.
CREATE PROCEDURE pInsertItineraryPriceRequestNew(IN EnquiryNo VARCHAR(50), IN SessionId VARCHAR(500), IN ORGNLFlightKey VARCHAR(20),
  IN ORGNLFareKey VARCHAR(20))
BEGIN
  CALL pInsertFlightsPriceRequest(EnquiryNo, SessionId, ORGNLFlightKey, ORGNLFareKey);
END//

CREATE PROCEDURE pGetItineraryPricePaxDetailsNew(IN EnquiryNo VARCHAR(50), IN SessionId VARCHAR(500), IN ORGNLFlightKey VARCHAR(20),
  IN ORGNLFareKey VARCHAR(20))
BEGIN
  CALL pGetFlightsPriceDetails(EnquiryNo, SessionId, ORGNLFlightKey, ORGNLFareKey);
  SELECT EnquiryNo AS EnquiryNo;
END//

-- Mystifly: the request row, then the journey's fare source code and conversation.
CREATE PROCEDURE pInsertMystiflyFlightsPriceRequest(IN EnquiryNo VARCHAR(50), IN SessionId VARCHAR(500), IN JourneyNo VARCHAR(20),
  IN FareId VARCHAR(20))
BEGIN
  CALL pInsertFlightsPriceRequest(EnquiryNo, SessionId, JourneyNo, FareId);
  SELECT f.ORGNJourneyKey, f.ConversationId AS MystiflyConversationId FROM FlightEnquiryDetail f
  WHERE f.EnquiryNo = EnquiryNo AND CAST(f.JourneyNo AS CHAR) = JourneyNo ORDER BY f.Id LIMIT 1;
END//

-- Fixed departures (AirIQ) are not priced by the supplier: their price is the stored fare of the journey's fare option.
CREATE PROCEDURE pSaveFixedDepartureItinerary(IN EnquiryNo VARCHAR(50), IN JourneyNo VARCHAR(20), IN FareId VARCHAR(20))
BEGIN
  DELETE c FROM ItineraryPriceCharge c
  WHERE c.EnquiryNo = EnquiryNo AND c.SegmentKey IN (SELECT f.ORGNLFlightKey FROM FlightEnquiryDetail f WHERE CAST(f.JourneyNo AS CHAR) = JourneyNo);
  INSERT INTO ItineraryPriceCharge (EnquiryNo, SegmentKey, FareKey, PaxType, ChargeType, ChargeCode, Amount, CurrencyCode)
  SELECT EnquiryNo, f.ORGNLFlightKey, fr.ORGNLFareKey, fr.PaxType, t.ChargeType, '', IF(t.ChargeType = 'FarePrice', fr.FarePrice, fr.Tax),
    f.Currency
  FROM FlightJourneyFare jf
  JOIN FlightEnquiryDetail f ON f.JourneyNo = jf.JourneyNo
  JOIN FlightEnquiryFare fr ON fr.FlightEnquiryDetailId = f.Id AND fr.FareID = jf.FareOption
  JOIN (SELECT 'FarePrice' AS ChargeType UNION ALL SELECT 'Tax') t
  WHERE jf.EnquiryNo = EnquiryNo AND CAST(jf.JourneyNo AS CHAR) = JourneyNo AND CAST(jf.FareId AS CHAR) = FareId;
END//

-- The charges of DataTable XML of BookingServiceCharge rows (amounts per passenger); a row without SegmentKey, FareSellKey or
-- PaxType takes the given one. Charges recorded before for the same segment, fare and passenger type are replaced.
CREATE PROCEDURE pSaveItineraryCharges(IN EnquiryNo VARCHAR(50), IN SegmentKey VARCHAR(1000), IN FareKey VARCHAR(1000),
  IN PaxType VARCHAR(10), IN Doc LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(ExtractValue(Doc, 'count(/*/*)'), 0);
  WHILE i <= n DO
    DELETE c FROM ItineraryPriceCharge c WHERE c.EnquiryNo = EnquiryNo
      AND c.SegmentKey <=> IFNULL(NULLIF(fXml(Doc, i, 'SegmentKey'), ''), SegmentKey)
      AND c.FareKey <=> IFNULL(NULLIF(fXml(Doc, i, 'FareSellKey'), ''), FareKey) AND c.PaxType <=> IFNULL(NULLIF(fXml(Doc, i, 'PaxType'), ''), PaxType);
    SET i = i + 1;
  END WHILE;
  SET i = 1;
  WHILE i <= n DO
    INSERT INTO ItineraryPriceCharge (EnquiryNo, SegmentKey, FareKey, PaxType, ChargeType, ChargeCode, Amount, CurrencyCode)
    VALUES (EnquiryNo, IFNULL(NULLIF(fXml(Doc, i, 'SegmentKey'), ''), SegmentKey), IFNULL(NULLIF(fXml(Doc, i, 'FareSellKey'), ''), FareKey),
      IFNULL(NULLIF(fXml(Doc, i, 'PaxType'), ''), PaxType), fXml(Doc, i, 'ChargeType'), fXml(Doc, i, 'ChargeCode'),
      NULLIF(fXml(Doc, i, 'Amount'), ''), fXml(Doc, i, 'CurrencyCode'));
    SET i = i + 1;
  END WHILE;
END//

-- The passengers of DataTable XML with PId, Key, Type (pUpdatePassengerKey's rows) replace the enquiry's.
CREATE PROCEDURE pSavePassengerKeys(IN EnquiryNo VARCHAR(50), IN Doc LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(ExtractValue(Doc, 'count(/*/*)'), 0);
  DELETE p FROM ItineraryPassenger p WHERE p.EnquiryNo = EnquiryNo;
  WHILE i <= n DO
    INSERT INTO ItineraryPassenger (EnquiryNo, PId, PassengerKey, PaxType)
    VALUES (EnquiryNo, fXml(Doc, i, 'PId'), fXml(Doc, i, 'Key'), fXml(Doc, i, 'Type'));
    SET i = i + 1;
  END WHILE;
END//

-- SG / 6E price reply (QuoteDAO.InsertItineraryPriceResponse): kept are the pax fares' charges and the passengers (their
-- PassengerNumber as key, their type from the PassengerTypeInfo list, in the same order); the other header fields and
-- lists the DAL sends are not read.
CREATE PROCEDURE pInsertItineraryPriceResponse(IN EnquiryNo VARCHAR(50), IN XMLBookingServiceCharge LONGTEXT,
  IN XMLPassenger LONGTEXT, IN XMLPassengerTypeInfo LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(ExtractValue(XMLPassenger, 'count(/*/*)'), 0);
  DECLARE pax LONGTEXT DEFAULT '<DocumentElement>';
  CALL pSaveItineraryCharges(EnquiryNo, NULL, NULL, NULL, XMLBookingServiceCharge);
  WHILE i <= n DO
    SET pax = CONCAT(pax, '<PAX><PId>', i - 1, '</PId><Key>', fXml(XMLPassenger, i, 'PassengerNumber'), '</Key><Type>',
      fXml(XMLPassengerTypeInfo, i, 'PaxType'), '</Type></PAX>');
    SET i = i + 1;
  END WHILE;
  CALL pSavePassengerKeys(EnquiryNo, CONCAT(pax, '</DocumentElement>'));
END//

-- IX / QP price reply (AkasaDAO.SaveItinerary): the passengers' keys, then one call per passenger fare of a segment's fare
-- (@FareBasis the fare key, @FareCalcBasis the segment key, @PaxType the passenger type).
CREATE PROCEDURE pUpdatePassengerKey(IN EnquiryNo VARCHAR(50), IN xmlPax LONGTEXT)
BEGIN
  CALL pSavePassengerKeys(EnquiryNo, xmlPax);
END//

CREATE PROCEDURE pSaveAkasaItineraryResponse(IN EnquiryNo VARCHAR(50), IN FareBasis VARCHAR(1000), IN FareCalcBasis VARCHAR(1000),
  IN PaxType VARCHAR(10), IN XMLBookingServiceCharge LONGTEXT)
BEGIN
  CALL pSaveItineraryCharges(EnquiryNo, FareCalcBasis, FareBasis, PaxType, XMLBookingServiceCharge);
END//

-- GetPriceDetailsJ: the legs of the requested journeys (FareBasis: the segment key their fares are under), the fares per
-- segment and passenger type (per passenger), then per passenger type the fare per passenger and the other amounts for
-- all its passengers.
CREATE PROCEDURE pGetFlightsPriceRequestDetails(IN EnquiryNo VARCHAR(50))
BEGIN
  SELECT CAST(f.JourneyNo AS CHAR) AS JourneyNo, f.ORGNLFlightKey AS FareBasis, f.FlightIdentification AS FlightNo,
    f.AirLineName AS FlightName, f.Tot_Dur AS Duration, f.Departure_Date AS DepartureDate, f.DepartureTime AS DepTime,
    f.Arrival_Date AS ArrivalDate, f.ArrivalTime AS ArrTime, j.TotalLayoverHours AS Layover, f.DepartureLocation AS Origin,
    f.ArrivalLocation AS Destination, f.OrgDestFrom, f.OrgDestTo, f.EQ
  FROM FlightsPriceRequest q
  JOIN FlightEnquiryDetail f ON f.JourneyNo = q.JourneyNo
  JOIN FlightJourney j ON j.JourneyNo = f.JourneyNo
  WHERE q.EnquiryNo = EnquiryNo
  ORDER BY j.SectorIndex, f.Id;
  SELECT v.SegmentKey AS FareBasis, v.Fare, v.PaxType, fPaxCount(EnquiryNo, v.PaxType) AS PaxCount, v.FuelCharges, v.GST, v.Others,
    v.PSF, v.Tax, v.TRF, v.UDF, v.Discount, v.CommAmount, v.GSTOnCom, v.ServiceCharge, v.TDS, v.TotalFare
  FROM ItineraryPriceFare v WHERE v.EnquiryNo = EnquiryNo AND fPaxCount(EnquiryNo, v.PaxType) > 0;
  SELECT x.PaxType, x.Fare, x.n AS PaxCount, x.FuelCharges * x.n AS FuelCharges, x.GST * x.n AS GST, x.Others * x.n AS Others,
    x.PSF * x.n AS PSF, x.TRF * x.n AS TRF, x.UDF * x.n AS UDF, x.Tax * x.n AS Tax, x.GSTOnCom * x.n AS GSTOnCom,
    x.CommAmount * x.n AS CommAmount, x.TDS * x.n AS TDS, x.ServiceCharge * x.n AS ServiceCharge, x.Discount * x.n AS Discount,
    x.TotalFare * x.n AS TotalFare
  FROM (SELECT v.PaxType, fPaxCount(EnquiryNo, v.PaxType) AS n, SUM(v.Fare) AS Fare, SUM(v.FuelCharges) AS FuelCharges,
      SUM(v.GST) AS GST, SUM(v.Others) AS Others, SUM(v.PSF) AS PSF, SUM(v.TRF) AS TRF, SUM(v.UDF) AS UDF, SUM(v.Tax) AS Tax,
      SUM(v.GSTOnCom) AS GSTOnCom, SUM(v.CommAmount) AS CommAmount, SUM(v.TDS) AS TDS, SUM(v.ServiceCharge) AS ServiceCharge,
      SUM(v.Discount) AS Discount, SUM(v.TotalFare) AS TotalFare
    FROM ItineraryPriceFare v WHERE v.EnquiryNo = EnquiryNo GROUP BY v.PaxType) x
  WHERE x.n > 0
  ORDER BY FIELD(x.PaxType, 'ADT', 'CHD', 'INF');
END//

CREATE PROCEDURE pSaveFlightBookingDetail(IN EnquiryNo VARCHAR(50), IN TotalFare DECIMAL(18,2))
BEGIN
  REPLACE INTO FlightBookingDetail (EnquiryNo, TotalFare) VALUES (EnquiryNo, TotalFare);
END//

CREATE PROCEDURE pGetPaxKeys(IN EnquiryNo VARCHAR(50))
BEGIN
  SELECT p.PaxType, p.PassengerKey FROM ItineraryPassenger p WHERE p.EnquiryNo = EnquiryNo ORDER BY p.PId;
END//

DELIMITER ;
