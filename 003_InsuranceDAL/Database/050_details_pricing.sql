-- Copies, unchanged but for IF NOT EXISTS, of what the details routes need from the pricing schema (030_pricing*.sql,
-- branch price): where that is loaded first these do nothing.

-- pInsertFlightsPriceRequest / pInsertItineraryPriceRequestNew / pInsertMystiflyFlightsPriceRequest: one row per
-- journey of the itinerary (the latest session it was priced in); pDeleteItineraryPriceRequest clears them.
CREATE TABLE IF NOT EXISTS FlightsPriceRequest (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  EnquiryNo VARCHAR(50),
  SessionId VARCHAR(500),
  JourneyNo INT,
  FareId INT,
  CreatedOn DATETIME DEFAULT CURRENT_TIMESTAMP,
  KEY (EnquiryNo)
);

-- The passengers of the priced itinerary and the supplier's key for each (pUpdatePassengerKey, pInsertItineraryPriceResponse);
-- PId is the passenger's 0-based position.
CREATE TABLE IF NOT EXISTS ItineraryPassenger (
  EnquiryNo VARCHAR(50),
  PId INT,
  PassengerKey VARCHAR(200),
  PaxType VARCHAR(10),
  KEY (EnquiryNo)
);

DELIMITER //

-- Passengers of that type in the enquiry's (first) request.
CREATE FUNCTION IF NOT EXISTS fPaxCount(e VARCHAR(50), t VARCHAR(10)) RETURNS INT READS SQL DATA
  RETURN (SELECT IF(t LIKE 'INF%', r.PaxInfantCount, IF(t IN ('CHD', 'CNN'), r.PaxChildCount, r.PaxAdultCount))
    FROM EnquiryRequest r WHERE r.EnquiryNo = e ORDER BY r.Id LIMIT 1)//

-- The journey's provider, supplier login and session: the newest session recorded under the leg's session id or opened
-- for its enquiry, supplier (LCCSG -> SG) and login; expired when there is none or its idle time has passed.
-- JourneyType is the enquiry's trip type (Oneway, Return).
CREATE PROCEDURE IF NOT EXISTS pGetItinerarySessions(IN EnquiryNo VARCHAR(50), IN farebasis VARCHAR(1000))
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

-- One request row per journey: a journey asked for again takes the new session and fare.
CREATE PROCEDURE IF NOT EXISTS pInsertFlightsPriceRequest(IN EnquiryNo VARCHAR(50), IN SessionId VARCHAR(500), IN JourneyNo VARCHAR(20),
  IN FareId VARCHAR(20))
BEGIN
  DELETE q FROM FlightsPriceRequest q WHERE q.EnquiryNo = EnquiryNo AND CAST(q.JourneyNo AS CHAR) = JourneyNo;
  INSERT INTO FlightsPriceRequest (EnquiryNo, SessionId, JourneyNo, FareId) VALUES (EnquiryNo, SessionId, JourneyNo, FareId);
END//

-- What the supplier price call needs: the passenger types and counts, the count of seated passengers, and the legs'
-- sell keys (segment and fare sell key, once per segment) of the journey's fare option.
CREATE PROCEDURE IF NOT EXISTS pGetFlightsPriceDetails(IN EnquiryNo VARCHAR(50), IN SessionId VARCHAR(500), IN JourneyNo VARCHAR(20),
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

DELIMITER ;
