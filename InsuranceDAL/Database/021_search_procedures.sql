-- Search procedures (see 020_search.sql), with the names and parameter names the DAL passes. Columns are qualified with
-- their table's alias: an unqualified name that is also a parameter means the parameter.
-- XML parameters carry DataTable XML (<DocumentElement><Row><Column>value</Column>...</Row>...</DocumentElement>).
DELIMITER //

-- The text of element `name` in the i-th row of DataTable XML, entities decoded; '' when absent.
CREATE FUNCTION fXml(doc LONGTEXT, i INT, name VARCHAR(64)) RETURNS TEXT DETERMINISTIC
  RETURN REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(ExtractValue(doc, CONCAT('/*/*[', i, ']/', name)),
    '&lt;', '<'), '&gt;', '>'), '&quot;', '"'), '&apos;', ''''), '&amp;', '&')//

-- Minutes as 'HH:mm', hours not wrapped at 24 (as the DAL writes Tot_Dur).
CREATE FUNCTION fHours(m INT) RETURNS VARCHAR(10) DETERMINISTIC
  RETURN CONCAT(LPAD(FLOOR(m / 60), 2, '0'), ':', LPAD(m MOD 60, 2, '0'))//

-- The time-of-day band used by the arrival and departure time filters.
CREATE FUNCTION fTimeBand(t DATETIME) RETURNS VARCHAR(20) DETERMINISTIC
  RETURN CASE WHEN HOUR(t) < 6 THEN '00:00 - 06:00' WHEN HOUR(t) < 12 THEN '06:00 - 12:00'
    WHEN HOUR(t) < 18 THEN '12:00 - 18:00' ELSE '18:00 - 24:00' END//

-- ---------------------------------------------------------------- enquiry, retry rows, user entitlements

-- Both forms: the multicity one (one call per leg) sends no @UserId / @OldEnquiryNo; they are taken from the request XML.
CREATE PROCEDURE pSaveEnquiryRequest(IN UserId VARCHAR(200), IN EnquiryNo VARCHAR(50), IN OldEnquiryNo VARCHAR(50),
  IN TripType VARCHAR(20), IN XMLAvailabilityRequest LONGTEXT, IN XMLFareTypes LONGTEXT, IN XMLProductClasses LONGTEXT,
  IN XMLFareClasses LONGTEXT, IN XMLCarrierCodes LONGTEXT)
BEGIN
  DECLARE rid INT;
  INSERT INTO EnquiryRequest (EnquiryNo, OldEnquiryNo, UserId, EmulateId, TripType, DepartureStation, ArrivalStation,
    BeginDate, EndDate, PaxAdultCount, PaxChildCount, PaxInfantCount)
  VALUES (EnquiryNo, IFNULL(OldEnquiryNo, NULLIF(fXml(XMLAvailabilityRequest, 1, 'OldEnquiryNo'), '')),
    IFNULL(UserId, NULLIF(fXml(XMLAvailabilityRequest, 1, 'UserId'), '')), NULLIF(fXml(XMLAvailabilityRequest, 1, 'EmulateId'), ''),
    TripType, fXml(XMLAvailabilityRequest, 1, 'DepartureStation'), fXml(XMLAvailabilityRequest, 1, 'ArrivalStation'),
    NULLIF(fXml(XMLAvailabilityRequest, 1, 'BeginDate'), ''), NULLIF(fXml(XMLAvailabilityRequest, 1, 'EndDate'), ''),
    NULLIF(fXml(XMLAvailabilityRequest, 1, 'PaxAdultCount'), ''), NULLIF(fXml(XMLAvailabilityRequest, 1, 'PaxChildCount'), ''),
    NULLIF(fXml(XMLAvailabilityRequest, 1, 'PaxInfantCount'), ''));
  SET rid = LAST_INSERT_ID();
  CALL pSaveEnquiryList(rid, EnquiryNo, 'FareType', XMLFareTypes);
  CALL pSaveEnquiryList(rid, EnquiryNo, 'ProductClass', XMLProductClasses);
  CALL pSaveEnquiryList(rid, EnquiryNo, 'FareClass', XMLFareClasses);
  CALL pSaveEnquiryList(rid, EnquiryNo, 'CarrierCode', XMLCarrierCodes);
END//

-- The Value of each ListClass row of Doc.
CREATE PROCEDURE pSaveEnquiryList(IN RequestId INT, IN EnquiryNo VARCHAR(50), IN ListType VARCHAR(20), IN Doc LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(ExtractValue(Doc, 'count(/*/*)'), 0);
  WHILE i <= n DO
    INSERT INTO EnquiryRequestList (EnquiryRequestId, EnquiryNo, Type, Value) VALUES (RequestId, EnquiryNo, ListType, fXml(Doc, i, 'Value'));
    SET i = i + 1;
  END WHILE;
END//

CREATE PROCEDURE InsertAirlineRetryHits(IN EnquiryNo VARCHAR(50), IN StartTime DATETIME, IN OldEnquiryNo VARCHAR(50))
BEGIN
  INSERT INTO AirlineRetryHits (EnquiryNo, OldEnquiryNo, StartTime) VALUES (EnquiryNo, OldEnquiryNo, StartTime);
END//

-- A pending row per supplier search; if the supplier already reported its end (the row UpdateAirlineRetryHits left
-- without a start), that row is taken instead.
CREATE PROCEDURE InsertAirlineRetryHitsIDWISEPROC(IN EnquiryNo VARCHAR(50), IN StartTime DATETIME, IN AirlineCode VARCHAR(50),
  IN LoginID VARCHAR(100))
BEGIN
  UPDATE AirlineRetryHitsIDWise h SET h.StartTime = StartTime
  WHERE h.EnquiryNo = EnquiryNo AND h.AirlineCode = AirlineCode AND h.StartTime IS NULL
    AND (h.LoginID = LoginID OR IFNULL(h.LoginID, '') = '')
  LIMIT 1;
  IF ROW_COUNT() = 0 THEN
    INSERT INTO AirlineRetryHitsIDWise (EnquiryNo, AirlineCode, LoginID, StartTime) VALUES (EnquiryNo, AirlineCode, LoginID, StartTime);
  END IF;
END//

-- Ends the enquiry's pending searches of that airline (of that login unless UID is ''); none pending: records the end.
CREATE PROCEDURE UpdateAirlineRetryHits(IN EnquiryNo VARCHAR(50), IN Airline VARCHAR(50), IN UID VARCHAR(100), IN EndTime DATETIME)
BEGIN
  UPDATE AirlineRetryHitsIDWise h SET h.EndTime = EndTime
  WHERE h.EnquiryNo = EnquiryNo AND h.AirlineCode = Airline AND h.EndTime IS NULL AND (IFNULL(UID, '') = '' OR h.LoginID = UID);
  IF ROW_COUNT() = 0 THEN
    INSERT INTO AirlineRetryHitsIDWise (EnquiryNo, AirlineCode, LoginID, EndTime) VALUES (EnquiryNo, Airline, IFNULL(UID, ''), EndTime);
  END IF;
END//

-- cnt: the enquiry's supplier searches still pending.
CREATE PROCEDURE GetAirlineRetryHits(IN Enquiryno VARCHAR(50))
BEGIN
  SELECT COUNT(*) AS cnt FROM AirlineRetryHitsIDWise h WHERE h.EnquiryNo = Enquiryno AND h.EndTime IS NULL;
END//

-- User database. Seven sets: flags (always a row), supplier logins, allowed fare types, fare classes, commission rows (not
-- read), corporate promo codes, product classes. Callers with fewer parameters get NULL for the rest; dates are not used.
CREATE PROCEDURE GetUserStats_Enquiry(IN Userid VARCHAR(200), IN BookDate VARCHAR(50), IN TravelDate VARCHAR(50),
  IN Product VARCHAR(20), IN UIFareTypeID INT, IN UIFareTypes VARCHAR(1000), IN UIFareClasses VARCHAR(1000))
BEGIN
  SELECT IFNULL(s.IsMultiIDFareDisplay, 0) AS IsMultiIDFareDisplay, IFNULL(s.IsStaffEmulate, 0) AS IsStaffEmulate,
    IFNULL(s.EmulationApply, 0) AS EmulationApply, u.UserId
  FROM (SELECT Userid AS UserId) u LEFT JOIN UserSettings s ON s.UserId = u.UserId;
  SELECT c.Id, IFNULL(c.Provider, '') AS Provider, IFNULL(c.AirlineCode, '') AS AirlineCode, c.ProviderUserCode,
    c.ProviderUsername, c.Password, c.Domain
  FROM UserProviders p JOIN UserProviderCredentials c ON c.Id = p.ProviderUsername
  WHERE p.UserId = Userid AND c.IsActive = 1 ORDER BY c.Id;
  SELECT a.RecID, a.Airlinecode, a.FareType, a.FareClass, a.FareName, a.UIFareTypeID, a.CodeApply, a.FareURL, a.Description,
    a.IsSSRApply
  FROM UserFareType a
  WHERE a.UserId = Userid AND (IFNULL(UIFareTypeID, 0) = 0 OR a.UIFareTypeID = UIFareTypeID)
    AND (IFNULL(UIFareTypes, '') = '' OR FIND_IN_SET(a.FareType, UIFareTypes) > 0)
  ORDER BY a.RecID;
  SELECT DISTINCT a.FareClass AS name
  FROM UserFareType a
  WHERE a.UserId = Userid AND IFNULL(a.FareClass, '') <> '' AND (IFNULL(UIFareTypeID, 0) = 0 OR a.UIFareTypeID = UIFareTypeID)
    AND (IFNULL(UIFareTypes, '') = '' OR FIND_IN_SET(a.FareType, UIFareTypes) > 0)
    AND (IFNULL(UIFareClasses, '') = '' OR FIND_IN_SET(a.FareClass, UIFareClasses) > 0);
  SELECT c.airlinecode, c.trip, c.commissiontype, c.basic, c.yq, c.com_flat FROM UserAirlineCommission c WHERE c.UserId = Userid;
  SELECT c.AirlineCode AS Airlinecode, c.ProviderUsername, p.CodeApply, c.Provider
  FROM UserProviders p JOIN UserProviderCredentials c ON c.Id = p.ProviderUsername
  WHERE p.UserId = Userid AND c.IsActive = 1 AND IFNULL(p.CodeApply, '') <> '';
  SELECT pc.Name, pc.Code, pc.AirlineCode FROM ProductClass pc
  WHERE pc.AirlineCode IN (SELECT c.AirlineCode FROM UserProviders p JOIN UserProviderCredentials c ON c.Id = p.ProviderUsername
    WHERE p.UserId = Userid)
  ORDER BY pc.AirlineCode, pc.Name;
END//

-- User database: the user's markup/commission rows per airline, then the row of apply flags.
CREATE PROCEDURE GetUserStats(IN Userid VARCHAR(200), IN BookDate VARCHAR(50), IN TravelDate VARCHAR(50), IN Product VARCHAR(20))
BEGIN
  SELECT c.airlinecode, c.trip, c.sc_type, c.sc_basic, c.sc_yq, c.sc_flat, c.markupaddin, c.commissiontype, c.basic, c.yq,
    c.com_flat, c.Discount, c.stax_per, c.tds_per, c.service_charge
  FROM UserAirlineCommission c WHERE c.UserId = Userid;
  SELECT s.GstonCommApply, s.GstonPromocodeApply, s.TdsApply, s.ServiceChgApply, s.GSTonSchg_MfeeApply
  FROM UserSettings s WHERE s.UserId = Userid;
END//

-- ---------------------------------------------------------------- writers used by the supplier services

-- A new journey of the enquiry; its number comes back as the scalar.
CREATE PROCEDURE pSaveFlightJourney(IN EnquiryNo VARCHAR(50))
BEGIN
  INSERT INTO FlightJourney (EnquiryNo) VALUES (EnquiryNo);
  SELECT LAST_INSERT_ID() AS JourneyNo;
END//

-- One leg with its FareDetail rows (@XMLFareDetail) and Travelport penalties (@XMLPenalty). The parameters are the union of
-- the QuoteDAO, Akasa, Mystifly and Travelport callers; what a caller does not send is NULL.
CREATE PROCEDURE pInsertFlightEnquiryDetails(IN JourneyNo INT, IN ProviderUsername VARCHAR(100), IN XMLFareDetail LONGTEXT,
  IN EnquiryNo VARCHAR(50), IN OldEnquiryNo VARCHAR(50), IN OrgDestFrom VARCHAR(10), IN OrgDestTo VARCHAR(10),
  IN DepartureLocation VARCHAR(10), IN ArrivalLocation VARCHAR(10), IN DepartureCityName VARCHAR(100), IN DepAirportCode VARCHAR(10),
  IN DepartureTerminal VARCHAR(20), IN ArrivalCityName VARCHAR(100), IN ArrAirportCode VARCHAR(10), IN ArrivalTerminal VARCHAR(20),
  IN Departure_Date VARCHAR(20), IN DepartureTime VARCHAR(10), IN Arrival_Date VARCHAR(20), IN ArrivalTime VARCHAR(10),
  IN DepFullDT DATETIME, IN ArrFullDT DATETIME, IN FlightIdentification VARCHAR(20), IN MarketingCarrier VARCHAR(10),
  IN OperatingCarrier VARCHAR(10), IN ValiDatingCarrier VARCHAR(10), IN AirLineName VARCHAR(100), IN Provider VARCHAR(50),
  IN ServiceCode VARCHAR(50), IN AvailableSeats VARCHAR(10), IN ORGNLFlightKey VARCHAR(1000), IN ORGNJourneyKey VARCHAR(1000),
  IN Leg VARCHAR(10), IN Tot_Dur VARCHAR(10), IN TripType VARCHAR(20), IN EQ VARCHAR(20), IN Stops VARCHAR(20), IN Trip VARCHAR(5),
  IN Sector VARCHAR(20), IN Currency VARCHAR(10), IN AirLineCode VARCHAR(10), IN FareBasis VARCHAR(1000), IN Session VARCHAR(500),
  IN FareBasisGuid VARCHAR(50), IN Distance VARCHAR(20), IN DistanceUnit VARCHAR(10), IN MarriageGrp VARCHAR(10),
  IN XMLPenalty LONGTEXT, IN ConversationId VARCHAR(200))
BEGIN
  DECLARE detailId INT;
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(ExtractValue(XMLFareDetail, 'count(/*/*)'), 0);
  INSERT INTO FlightEnquiryDetail (JourneyNo, EnquiryNo, OldEnquiryNo, ProviderUsername, OrgDestFrom, OrgDestTo, DepartureLocation,
    ArrivalLocation, DepartureCityName, DepAirportCode, DepartureTerminal, ArrivalCityName, ArrAirportCode, ArrivalTerminal,
    Departure_Date, DepartureTime, Arrival_Date, ArrivalTime, DepFullDT, ArrFullDT, FlightIdentification, MarketingCarrier,
    OperatingCarrier, ValiDatingCarrier, AirLineName, Provider, ServiceCode, AvailableSeats, ORGNLFlightKey, ORGNJourneyKey, Leg,
    Tot_Dur, TripType, EQ, Stops, Trip, Sector, Currency, AirLineCode, FareBasis, Session, FareBasisGuid, Distance, DistanceUnit,
    MarriageGrp, ConversationId)
  VALUES (JourneyNo, EnquiryNo, OldEnquiryNo, ProviderUsername, OrgDestFrom, OrgDestTo, DepartureLocation, ArrivalLocation,
    DepartureCityName, DepAirportCode, DepartureTerminal, ArrivalCityName, ArrAirportCode, ArrivalTerminal, Departure_Date,
    DepartureTime, Arrival_Date, ArrivalTime,
    IFNULL(DepFullDT, STR_TO_DATE(CONCAT(Departure_Date, ' ', DepartureTime), '%c/%e/%Y %H:%i')),
    IFNULL(ArrFullDT, STR_TO_DATE(CONCAT(Arrival_Date, ' ', ArrivalTime), '%c/%e/%Y %H:%i')),
    FlightIdentification, MarketingCarrier, OperatingCarrier, ValiDatingCarrier, AirLineName, Provider, ServiceCode, AvailableSeats,
    ORGNLFlightKey, ORGNJourneyKey, Leg, Tot_Dur, TripType, EQ, Stops, Trip, Sector, Currency, AirLineCode, FareBasis, Session,
    FareBasisGuid, Distance, DistanceUnit, MarriageGrp, ConversationId);
  SET detailId = LAST_INSERT_ID();
  WHILE i <= n DO
    INSERT INTO FlightEnquiryFare (FlightEnquiryDetailId, JourneyNo, EnquiryNo, FareID, PaxType, ClassOfService, FareBasisCode,
      ProductClass, RuleNumber, ORGNLFareKey, AvailableSeats, FarePrice, Tax, PromoCode, PromoDiscount, CommAmountBasic, CommAmountYQ,
      Discount, CommAmount, ServiceCharge, ServiceChargeGST, GST, TDS, TotalFare, IsRoundTrip)
    VALUES (detailId, JourneyNo, EnquiryNo, fXml(XMLFareDetail, i, 'FareID'), fXml(XMLFareDetail, i, 'PaxType'),
      fXml(XMLFareDetail, i, 'ClassOfService'), fXml(XMLFareDetail, i, 'FareBasisCode'), fXml(XMLFareDetail, i, 'ProductClass'),
      fXml(XMLFareDetail, i, 'RuleNumber'), fXml(XMLFareDetail, i, 'ORGNLFareKey'), fXml(XMLFareDetail, i, 'AvailableSeats'),
      NULLIF(fXml(XMLFareDetail, i, 'FarePrice'), ''), NULLIF(fXml(XMLFareDetail, i, 'Tax'), ''), fXml(XMLFareDetail, i, 'PromoCode'),
      NULLIF(fXml(XMLFareDetail, i, 'PromoDiscount'), ''), NULLIF(fXml(XMLFareDetail, i, 'CommAmountBasic'), ''),
      NULLIF(fXml(XMLFareDetail, i, 'CommAmountYQ'), ''), NULLIF(fXml(XMLFareDetail, i, 'Discount'), ''),
      NULLIF(fXml(XMLFareDetail, i, 'CommAmount'), ''), NULLIF(fXml(XMLFareDetail, i, 'ServiceCharge'), ''),
      NULLIF(fXml(XMLFareDetail, i, 'ServiceChargeGST'), ''), NULLIF(fXml(XMLFareDetail, i, 'GST'), ''),
      NULLIF(fXml(XMLFareDetail, i, 'TDS'), ''), NULLIF(fXml(XMLFareDetail, i, 'TotalFare'), ''),
      NULLIF(fXml(XMLFareDetail, i, 'IsRoundTrip'), ''));
    SET i = i + 1;
  END WHILE;
  SET i = 1;
  SET n = IFNULL(ExtractValue(XMLPenalty, 'count(/*/*)'), 0);
  WHILE i <= n DO
    INSERT INTO FlightFarePenalty (FlightEnquiryDetailId, EnquiryNo, FareKey, type, amount, percentage, penaltyApplies)
    VALUES (detailId, EnquiryNo, fXml(XMLPenalty, i, 'FareKey'), fXml(XMLPenalty, i, 'type'), fXml(XMLPenalty, i, 'amount'),
      fXml(XMLPenalty, i, 'percentage'), fXml(XMLPenalty, i, 'penaltyApplies'));
    SET i = i + 1;
  END WHILE;
END//

-- AirIQ: one flight with its fares per passenger (@price for adults and children, @infant_price), then the journey's fares
-- (its caller does not run pUpdateFlightJourneyFare). @DepFullDT / @ArrFullDT come as culture-formatted text and are not used.
CREATE PROCEDURE pInsertFlightEnquiryDetailsFixedDepAirIQ(IN JourneyNo INT, IN ProviderUsername VARCHAR(100), IN EnquiryNo VARCHAR(50),
  IN OldEnquiryNo VARCHAR(50), IN OrgDestFrom VARCHAR(10), IN OrgDestTo VARCHAR(10), IN DepartureLocation VARCHAR(10),
  IN ArrivalLocation VARCHAR(10), IN DepartureCityName VARCHAR(100), IN DepAirportCode VARCHAR(10), IN DepartureTerminal VARCHAR(20),
  IN ArrivalCityName VARCHAR(100), IN ArrAirportCode VARCHAR(10), IN ArrivalTerminal VARCHAR(20), IN Departure_Date VARCHAR(20),
  IN DepartureTime VARCHAR(10), IN Arrival_Date VARCHAR(20), IN ArrivalTime VARCHAR(10), IN DepFullDT VARCHAR(50),
  IN ArrFullDT VARCHAR(50), IN FlightIdentification VARCHAR(20), IN MarketingCarrier VARCHAR(10), IN OperatingCarrier VARCHAR(10),
  IN ValiDatingCarrier VARCHAR(10), IN AirLineName VARCHAR(100), IN Provider VARCHAR(50), IN ServiceCode VARCHAR(50),
  IN ORGNLFlightKey VARCHAR(1000), IN ticket_id VARCHAR(100), IN Leg VARCHAR(10), IN Tot_Dur VARCHAR(10), IN TripType VARCHAR(20),
  IN EQ VARCHAR(20), IN Stops VARCHAR(20), IN Trip VARCHAR(5), IN Sector VARCHAR(20), IN Currency VARCHAR(10),
  IN AirLineCode VARCHAR(10), IN FareBasis VARCHAR(1000), IN Session VARCHAR(500), IN AvailableSeats VARCHAR(10),
  IN price VARCHAR(20), IN infant_price VARCHAR(20))
BEGIN
  DECLARE detailId INT;
  INSERT INTO FlightEnquiryDetail (JourneyNo, EnquiryNo, OldEnquiryNo, ProviderUsername, OrgDestFrom, OrgDestTo, DepartureLocation,
    ArrivalLocation, DepartureCityName, DepAirportCode, DepartureTerminal, ArrivalCityName, ArrAirportCode, ArrivalTerminal,
    Departure_Date, DepartureTime, Arrival_Date, ArrivalTime, DepFullDT, ArrFullDT, FlightIdentification, MarketingCarrier,
    OperatingCarrier, ValiDatingCarrier, AirLineName, Provider, ServiceCode, AvailableSeats, ORGNLFlightKey, Leg, Tot_Dur, TripType,
    EQ, Stops, Trip, Sector, Currency, AirLineCode, FareBasis, Session)
  VALUES (JourneyNo, EnquiryNo, OldEnquiryNo, ProviderUsername, OrgDestFrom, OrgDestTo, DepartureLocation, ArrivalLocation,
    DepartureCityName, DepAirportCode, DepartureTerminal, ArrivalCityName, ArrAirportCode, ArrivalTerminal, Departure_Date,
    DepartureTime, Arrival_Date, ArrivalTime, STR_TO_DATE(CONCAT(Departure_Date, ' ', DepartureTime), '%c/%e/%Y %H:%i'),
    STR_TO_DATE(CONCAT(Arrival_Date, ' ', ArrivalTime), '%c/%e/%Y %H:%i'), FlightIdentification, MarketingCarrier, OperatingCarrier,
    ValiDatingCarrier, AirLineName, Provider, ServiceCode, AvailableSeats, ORGNLFlightKey, Leg, Tot_Dur, TripType, EQ, Stops, Trip,
    Sector, Currency, AirLineCode, FareBasis, Session);
  SET detailId = LAST_INSERT_ID();
  INSERT INTO FlightEnquiryFare (FlightEnquiryDetailId, JourneyNo, EnquiryNo, FareID, PaxType, ClassOfService, FareBasisCode,
    ProductClass, AvailableSeats, FarePrice, Tax, PromoCode, PromoDiscount, CommAmountBasic, CommAmountYQ, Discount, CommAmount,
    ServiceCharge, ServiceChargeGST, GST, TDS, TotalFare)
  SELECT detailId, JourneyNo, EnquiryNo, '1', x.PaxType, '', '', '', AvailableSeats, x.Amount, 0, '', 0, 0, 0, 0, 0, 0, 0, 0, 0, x.Amount
  FROM (SELECT 'ADT' AS PaxType, NULLIF(price, '') AS Amount UNION ALL SELECT 'CHD', NULLIF(price, '')
    UNION ALL SELECT 'INF', NULLIF(infant_price, '')) x;
  CALL pUpdateFlightJourneyFare(EnquiryNo, Provider, JourneyNo);
END//

-- After a journey's legs are in: its sector, trip index (the enquiry request it answers; 2 for the way back of a return),
-- times and hours, and its fares: per fare option and passenger type the sums over its segments (the legs of one segment,
-- sharing ORGNLFlightKey, carry the same fares: only the first counts), and per fare option the adult fare.
CREATE PROCEDURE pUpdateFlightJourneyFare(IN EnquiryNo VARCHAR(50), IN Type VARCHAR(50), IN JourneyNo INT)
BEGIN
  DECLARE vFrom, vTo VARCHAR(10);
  DECLARE vIndex INT;
  SELECT f.OrgDestFrom, f.OrgDestTo INTO vFrom, vTo FROM FlightEnquiryDetail f WHERE f.JourneyNo = JourneyNo ORDER BY f.Id LIMIT 1;
  SELECT COUNT(*) INTO vIndex FROM EnquiryRequest r
  WHERE r.EnquiryNo = EnquiryNo AND r.Id <= (SELECT MIN(q.Id) FROM EnquiryRequest q
    WHERE q.EnquiryNo = EnquiryNo AND q.DepartureStation = vFrom AND q.ArrivalStation = vTo);
  IF vIndex = 0 THEN
    SET vIndex = IF(EXISTS (SELECT 1 FROM EnquiryRequest r WHERE r.EnquiryNo = EnquiryNo AND r.DepartureStation = vTo
      AND r.ArrivalStation = vFrom), 2, 1);
  END IF;
  UPDATE FlightJourney j
  JOIN (SELECT MIN(f.DepFullDT) AS MinSTD, MAX(f.ArrFullDT) AS MaxSTA, SUM(TIMESTAMPDIFF(MINUTE, f.DepFullDT, f.ArrFullDT)) AS Flying,
      MIN(f.Provider) AS Provider
    FROM FlightEnquiryDetail f WHERE f.JourneyNo = JourneyNo) s
  SET j.Sector = CONCAT(vFrom, '-', vTo), j.SectorIndex = vIndex, j.MinSTD = s.MinSTD, j.MaxSTA = s.MaxSTA,
    j.TotalFlyingHours = fHours(s.Flying), j.TotalFlightHours = fHours(TIMESTAMPDIFF(MINUTE, s.MinSTD, s.MaxSTA)),
    j.TotalLayoverHours = fHours(TIMESTAMPDIFF(MINUTE, s.MinSTD, s.MaxSTA) - s.Flying), j.Vendor = IFNULL(NULLIF(Type, ''), s.Provider)
  WHERE j.JourneyNo = JourneyNo;
  DELETE FROM FlightJourneyFare WHERE FlightJourneyFare.JourneyNo = JourneyNo;
  DELETE FROM FlightJourneyTotal WHERE FlightJourneyTotal.JourneyNo = JourneyNo;
  INSERT INTO FlightJourneyFare (JourneyNo, EnquiryNo, FareOption, PaxType, PaxCount, ProductClass, PromoCode, FarePrice, Tax,
    Discount, PromoDiscount, CommAmount, ServiceCharge, GST, TotalFare, IsRoundTrip, FareIds)
  SELECT JourneyNo, MIN(fr.EnquiryNo), fr.FareID, fr.PaxType,
    MIN(CASE WHEN fr.PaxType LIKE 'INF%' THEN r.PaxInfantCount WHEN fr.PaxType IN ('CHD', 'CNN') THEN r.PaxChildCount
      ELSE r.PaxAdultCount END) AS PaxCount,
    MIN(fr.ProductClass), MIN(fr.PromoCode), SUM(fr.FarePrice), SUM(fr.Tax), SUM(fr.Discount), SUM(fr.PromoDiscount), SUM(fr.CommAmount),
    SUM(fr.ServiceCharge), SUM(fr.GST), SUM(fr.TotalFare), MAX(fr.IsRoundTrip), GROUP_CONCAT(fr.FareRowId ORDER BY fr.FareRowId)
  FROM FlightEnquiryFare fr
  JOIN FlightEnquiryDetail f ON f.Id = fr.FlightEnquiryDetailId
  LEFT JOIN (SELECT q.PaxAdultCount, q.PaxChildCount, q.PaxInfantCount FROM EnquiryRequest q WHERE q.EnquiryNo = EnquiryNo
    ORDER BY q.Id LIMIT 1) r ON 1 = 1
  WHERE f.JourneyNo = JourneyNo
    AND f.Id = (SELECT MIN(g.Id) FROM FlightEnquiryDetail g WHERE g.JourneyNo = f.JourneyNo AND g.ORGNLFlightKey <=> f.ORGNLFlightKey
      AND EXISTS (SELECT 1 FROM FlightEnquiryFare gr WHERE gr.FlightEnquiryDetailId = g.Id))
  GROUP BY fr.FareID, fr.PaxType
  HAVING PaxCount IS NULL OR PaxCount > 0
  ORDER BY MIN(fr.FareRowId);
  UPDATE FlightJourneyFare jf
  SET jf.FareDescId = (SELECT MIN(d.FaretypeID) FROM AirlineFareDescription d WHERE d.ProductClass = jf.ProductClass
    AND d.Airlinecode = (SELECT f.AirLineCode FROM FlightEnquiryDetail f WHERE f.JourneyNo = jf.JourneyNo ORDER BY f.Id LIMIT 1))
  WHERE jf.JourneyNo = JourneyNo;
  INSERT INTO FlightJourneyTotal (JourneyNo, EnquiryNo, FareOption, JourneyFare, Vendor, FareIds)
  SELECT JourneyNo, MIN(jf.EnquiryNo), jf.FareOption, IFNULL(MAX(CASE WHEN jf.PaxType = 'ADT' THEN jf.TotalFare END), MIN(jf.TotalFare)),
    (SELECT j.Vendor FROM FlightJourney j WHERE j.JourneyNo = JourneyNo), GROUP_CONCAT(jf.FareId ORDER BY jf.FareId)
  FROM FlightJourneyFare jf WHERE jf.JourneyNo = JourneyNo
  GROUP BY jf.FareOption ORDER BY MIN(jf.FareId);
END//

-- City and airline names from the masters, where they have them.
CREATE PROCEDURE pUpdateFlightJourneyDetails(IN EnquiryNo VARCHAR(50), IN Type VARCHAR(50), IN UID VARCHAR(100))
BEGIN
  UPDATE FlightEnquiryDetail f
  LEFT JOIN Airport d ON d.Code = f.DepartureLocation
  LEFT JOIN Airport a ON a.Code = f.ArrivalLocation
  LEFT JOIN Airline l ON l.AirlineCode = f.AirLineCode
  SET f.DepartureCityName = IFNULL(d.City, f.DepartureCityName), f.ArrivalCityName = IFNULL(a.City, f.ArrivalCityName),
    f.AirLineName = IFNULL(l.AirlineName, f.AirLineName)
  WHERE f.EnquiryNo = EnquiryNo;
END//

CREATE PROCEDURE pSaveTravelPortFareDescription(IN EnquiryNo VARCHAR(50), IN AirlineCode VARCHAR(10), IN FareName VARCHAR(100),
  IN Description TEXT)
BEGIN
  INSERT INTO TravelPortFareDescription (EnquiryNo, AirlineCode, FareName, Description) VALUES (EnquiryNo, AirlineCode, FareName, Description);
END//

-- ---------------------------------------------------------------- result sets shared by the readers

-- The enquiry's legs: TripId is the journey's trip index, JNo the journey number as text.
CREATE PROCEDURE pSearchSegments(IN EnquiryNo VARCHAR(50))
BEGIN
  SELECT f.Id, CAST(IFNULL(j.SectorIndex, 1) AS CHAR) AS TripId, f.JourneyNo, CAST(f.JourneyNo AS CHAR) AS JNo, f.Leg,
    IFNULL(f.AirLineCode, '') AS AirLineCode, IFNULL(l.AirlineName, f.AirLineName) AS AirLineName, f.Provider, j.Vendor,
    IFNULL(f.ValiDatingCarrier, '') AS ValiDatingCarrier, f.MarketingCarrier, f.OperatingCarrier, f.FlightIdentification, f.EQ,
    f.Distance, f.Stops, f.Tot_Dur, f.Currency, 0 AS ReviewsCount, f.OrgDestFrom, f.OrgDestTo, f.Sector, f.Trip, f.AvailableSeats,
    f.DepartureLocation, f.DepAirportCode, d.Name AS DepAirportName, IFNULL(d.City, f.DepartureCityName) AS DepartureCityName,
    f.DepartureTerminal, f.Departure_Date, f.DepartureTime, f.ArrivalLocation, f.ArrAirportCode, a.Name AS ArrAirportName,
    IFNULL(a.City, f.ArrivalCityName) AS ArrivalCityName, f.ArrivalTerminal, f.Arrival_Date, f.ArrivalTime, f.ORGNLFlightKey,
    f.ORGNJourneyKey, f.FareBasis, f.EnquiryNo
  FROM FlightEnquiryDetail f
  JOIN FlightJourney j ON j.JourneyNo = f.JourneyNo
  LEFT JOIN Airline l ON l.AirlineCode = f.AirLineCode
  LEFT JOIN Airport d ON d.Code = f.DepartureLocation
  LEFT JOIN Airport a ON a.Code = f.ArrivalLocation
  WHERE f.EnquiryNo = EnquiryNo
  ORDER BY f.JourneyNo, f.Id;
END//

-- The legs' FareDetail rows.
CREATE PROCEDURE pSearchSegmentFares(IN EnquiryNo VARCHAR(50))
BEGIN
  SELECT CAST(fr.FlightEnquiryDetailId AS CHAR) AS FlightEnquiryDetailId, CAST(fr.JourneyNo AS CHAR) AS JourneyNo, fr.FareID,
    fr.PaxType, fr.ClassOfService, fr.FareBasisCode, IFNULL(fr.ProductClass, '') AS ProductClass, fr.RuleNumber, fr.ORGNLFareKey,
    fr.AvailableSeats, fr.FarePrice, fr.Tax, fr.PromoCode, fr.PromoDiscount, fr.CommAmountBasic, fr.CommAmountYQ, fr.Discount,
    fr.CommAmount, fr.ServiceCharge, fr.ServiceChargeGST, fr.GST, fr.TDS, IFNULL(fr.TotalFare, 0) AS TotalFare, fr.IsRoundTrip
  FROM FlightEnquiryFare fr WHERE fr.EnquiryNo = EnquiryNo ORDER BY fr.FareRowId;
END//

CREATE PROCEDURE pSearchAlliances(IN EnquiryNo VARCHAR(50))
BEGIN
  SELECT CAST(f.Id AS CHAR) AS FlightEnquiryDetailId, al.AllianceName
  FROM FlightEnquiryDetail f JOIN AirlineAlliance al ON al.AirlineCode = f.AirLineCode
  WHERE f.EnquiryNo = EnquiryNo ORDER BY f.Id;
END//

CREATE PROCEDURE pSearchBaggage(IN EnquiryNo VARCHAR(50))
BEGIN
  SELECT CAST(f.Id AS CHAR) AS FlightEnquiryDetailId, b.CheckInBaggage, b.CabinBaggage
  FROM FlightEnquiryDetail f JOIN AirlineBaggage b ON b.AirlineCode = f.AirLineCode
  WHERE f.EnquiryNo = EnquiryNo ORDER BY f.Id;
END//

CREATE PROCEDURE pSearchPenalties(IN EnquiryNo VARCHAR(50))
BEGIN
  SELECT p.type, p.FareKey, p.amount, p.percentage, p.penaltyApplies FROM FlightFarePenalty p WHERE p.EnquiryNo = EnquiryNo;
END//

-- Benefits, then cancellation/date-change bands, of the airlines in the enquiry.
CREATE PROCEDURE pSearchRules(IN EnquiryNo VARCHAR(50))
BEGIN
  SELECT b.ProductClass, b.AirlineCode, b.Description, b.BenefitType FROM FareBenefit b
  WHERE b.AirlineCode IN (SELECT f.AirLineCode FROM FlightEnquiryDetail f WHERE f.EnquiryNo = EnquiryNo);
  SELECT c.FlightDetail, c.ProductClass, c.AirlineCode, c.Amount, c.Maxhours, c.Minhours, c.Description, c.schg FROM FareCondition c
  WHERE c.AirlineCode IN (SELECT f.AirLineCode FROM FlightEnquiryDetail f WHERE f.EnquiryNo = EnquiryNo)
  ORDER BY c.AirlineCode, c.ProductClass, c.FlightDetail, c.Minhours;
END//

-- Sets 0-17 of GetFlightEnquiryDetailNew: legs, filters (arrival, departure, stops, flying, layover, flight hours, vendors
-- (not read), airlines, craft, fares), trips, leg fares, refund filter, journeys, alliances, departure and arrival places.
CREATE PROCEDURE pSearchSets(IN EnquiryNo VARCHAR(50))
BEGIN
  CALL pSearchSegments(EnquiryNo);
  SELECT DISTINCT fTimeBand(j.MaxSTA) AS FilterValue FROM FlightJourney j WHERE j.EnquiryNo = EnquiryNo AND j.MaxSTA IS NOT NULL ORDER BY 1;
  SELECT DISTINCT fTimeBand(j.MinSTD) AS FilterValue FROM FlightJourney j WHERE j.EnquiryNo = EnquiryNo AND j.MinSTD IS NOT NULL ORDER BY 1;
  SELECT DISTINCT f.Stops AS FilterValue FROM FlightEnquiryDetail f WHERE f.EnquiryNo = EnquiryNo ORDER BY 1;
  SELECT CAST(j.JourneyNo AS CHAR) AS JourneyNo, j.TotalFlyingHours AS FilterValue FROM FlightJourney j
  WHERE j.EnquiryNo = EnquiryNo AND j.MinSTD IS NOT NULL ORDER BY j.JourneyNo;
  SELECT CAST(j.JourneyNo AS CHAR) AS JourneyNo, j.TotalLayoverHours AS FilterValue FROM FlightJourney j
  WHERE j.EnquiryNo = EnquiryNo AND j.MinSTD IS NOT NULL ORDER BY j.JourneyNo;
  SELECT CAST(j.JourneyNo AS CHAR) AS JourneyNo, j.TotalFlightHours AS FilterValue FROM FlightJourney j
  WHERE j.EnquiryNo = EnquiryNo AND j.MinSTD IS NOT NULL ORDER BY j.JourneyNo;
  SELECT DISTINCT j.Vendor FROM FlightJourney j WHERE j.EnquiryNo = EnquiryNo;
  SELECT DISTINCT IFNULL(l.AirlineName, IFNULL(NULLIF(f.AirLineName, ''), f.AirLineCode)) AS FilterValue, f.AirLineCode AS Code
  FROM FlightEnquiryDetail f LEFT JOIN Airline l ON l.AirlineCode = f.AirLineCode WHERE f.EnquiryNo = EnquiryNo ORDER BY 1;
  SELECT DISTINCT f.EQ AS FilterValue FROM FlightEnquiryDetail f WHERE f.EnquiryNo = EnquiryNo ORDER BY 1;
  SELECT DISTINCT CAST(t.JourneyNo AS CHAR) AS JourneyNo, t.JourneyFare AS FilterValue FROM FlightJourneyTotal t
  WHERE t.EnquiryNo = EnquiryNo ORDER BY t.JourneyNo, t.JourneyFare;
  SELECT DISTINCT CAST(IFNULL(j.SectorIndex, 1) AS CHAR) AS TripId FROM FlightJourney j
  WHERE j.EnquiryNo = EnquiryNo AND EXISTS (SELECT 1 FROM FlightEnquiryDetail f WHERE f.JourneyNo = j.JourneyNo) ORDER BY 1;
  CALL pSearchSegmentFares(EnquiryNo);
  SELECT DISTINCT IF(EXISTS (SELECT 1 FROM FareCondition c WHERE c.FlightDetail = 'Cancellation' AND c.AirlineCode = f.AirLineCode
      AND c.ProductClass = fr.ProductClass)
    OR EXISTS (SELECT 1 FROM FlightFarePenalty p WHERE p.EnquiryNo = fr.EnquiryNo AND p.type = 'Cancel' AND p.FareKey = fr.ORGNLFareKey),
    'Refundable', 'Non-Refundable') AS FilterValue
  FROM FlightEnquiryFare fr JOIN FlightEnquiryDetail f ON f.Id = fr.FlightEnquiryDetailId WHERE fr.EnquiryNo = EnquiryNo;
  SELECT CAST(j.JourneyNo AS CHAR) AS JourneyNo, j.Sector, IFNULL(j.SectorIndex, 1) AS SectorIndex, j.TotalFlyingHours,
    j.TotalFlightHours, j.TotalLayoverHours, DATE_FORMAT(j.MaxSTA, '%Y-%m-%d %H:%i') AS MaxSTA,
    DATE_FORMAT(j.MinSTD, '%Y-%m-%d %H:%i') AS MinSTD
  FROM FlightJourney j
  WHERE j.EnquiryNo = EnquiryNo AND EXISTS (SELECT 1 FROM FlightEnquiryDetail f WHERE f.JourneyNo = j.JourneyNo)
  ORDER BY IFNULL(j.SectorIndex, 1), j.MinSTD, j.JourneyNo;
  CALL pSearchAlliances(EnquiryNo);
  SELECT DISTINCT f.DepartureLocation, IFNULL(d.City, f.DepartureCityName) AS Depcity
  FROM FlightEnquiryDetail f LEFT JOIN Airport d ON d.Code = f.DepartureLocation WHERE f.EnquiryNo = EnquiryNo ORDER BY 1;
  SELECT DISTINCT f.ArrivalLocation, IFNULL(a.City, f.ArrivalCityName) AS ArrCity
  FROM FlightEnquiryDetail f LEFT JOIN Airport a ON a.Code = f.ArrivalLocation WHERE f.EnquiryNo = EnquiryNo ORDER BY 1;
END//

-- Sets 18-22: journey (adult) fares, per-passenger journey fares (not read), inbuilt baggage, Travelport penalties,
-- journey totals.
CREATE PROCEDURE pSearchFareSets(IN EnquiryNo VARCHAR(50))
BEGIN
  SELECT CAST(t.JourneyNo AS CHAR) AS JourneyNo, IFNULL(t.JourneyFare, 0) AS TotalFare, t.FareOption FROM FlightJourneyTotal t
  WHERE t.EnquiryNo = EnquiryNo ORDER BY t.JourneyNo, t.JourneyFare;
  SELECT CAST(jf.JourneyNo AS CHAR) AS JourneyNo, jf.FareId, jf.FareOption, jf.PaxType, jf.PaxCount, jf.TotalFare
  FROM FlightJourneyFare jf WHERE jf.EnquiryNo = EnquiryNo ORDER BY jf.FareId;
  CALL pSearchBaggage(EnquiryNo);
  CALL pSearchPenalties(EnquiryNo);
  SELECT CAST(t.JourneyNo AS CHAR) AS JourneyNo, IFNULL(t.JourneyFare, 0) AS JourneyFare, t.FareIds, t.Vendor FROM FlightJourneyTotal t
  WHERE t.EnquiryNo = EnquiryNo ORDER BY t.JourneyNo, t.JourneyFare;
END//

-- ---------------------------------------------------------------- readers

-- 18 sets (GetFlightEnquiryDetailOld).
CREATE PROCEDURE GetFlightEnquiryDetail(IN EnquiryNo VARCHAR(50))
BEGIN
  CALL pSearchSets(EnquiryNo);
END//

-- 25 sets: 0-17 as GetFlightEnquiryDetail, 18-22 fares, 23 benefits, 24 cancellation/date-change bands.
CREATE PROCEDURE GetFlightEnquiryDetailNew(IN EnquiryNo VARCHAR(50))
BEGIN
  CALL pSearchSets(EnquiryNo);
  CALL pSearchFareSets(EnquiryNo);
  CALL pSearchRules(EnquiryNo);
END//

-- 27 sets: 0-22 as GetFlightEnquiryDetailNew, 23 groups of journeys by airline and adult fare (the key the site matches
-- set 24 on; Sector: the sectors of the group's journeys), 24 the journeys of each group, 25 benefits, 26
-- cancellation/date-change bands.
CREATE PROCEDURE GetFlightEnquiryFareGrouping(IN EnquiryNo VARCHAR(50))
BEGIN
  CALL pSearchSets(EnquiryNo);
  CALL pSearchFareSets(EnquiryNo);
  SELECT g.AirLineCode, MIN(g.AirlineName) AS AirlineName, g.JourneyFare, COUNT(DISTINCT g.JourneyNo) AS JourneyCount,
    GROUP_CONCAT(DISTINCT g.Sector ORDER BY g.SectorIndex) AS Sector
  FROM (SELECT t.JourneyNo, t.JourneyFare, j.Sector, j.SectorIndex, f.AirLineCode, IFNULL(l.AirlineName, IFNULL(NULLIF(f.AirLineName, ''), f.AirLineCode)) AS AirlineName
    FROM FlightJourneyTotal t JOIN FlightJourney j ON j.JourneyNo = t.JourneyNo
    JOIN FlightEnquiryDetail f ON f.Id = (SELECT MIN(h.Id) FROM FlightEnquiryDetail h WHERE h.JourneyNo = t.JourneyNo)
    LEFT JOIN Airline l ON l.AirlineCode = f.AirLineCode
    WHERE t.EnquiryNo = EnquiryNo) g
  GROUP BY g.AirLineCode, g.JourneyFare
  ORDER BY Sector, g.JourneyFare, g.AirLineCode;
  SELECT DISTINCT t.JourneyFare, f.AirLineCode, CAST(t.JourneyNo AS CHAR) AS JourneyNo
  FROM FlightJourneyTotal t JOIN FlightEnquiryDetail f ON f.Id = (SELECT MIN(h.Id) FROM FlightEnquiryDetail h WHERE h.JourneyNo = t.JourneyNo)
  WHERE t.EnquiryNo = EnquiryNo ORDER BY t.JourneyFare, t.JourneyNo;
  CALL pSearchRules(EnquiryNo);
END//

-- Onward/return journey pairs sold on one fare basis, the legs, the journeys' adult fares.
CREATE PROCEDURE GetFlightEnquiryRoundTripDetail(IN EnquiryNo VARCHAR(50))
BEGIN
  SELECT DISTINCT o.FareBasis AS FareBasisCode, CAST(o.JourneyNo AS CHAR) AS OJourneyNo, CAST(r.JourneyNo AS CHAR) AS RJourneyNo
  FROM FlightEnquiryDetail o
  JOIN FlightJourney oj ON oj.JourneyNo = o.JourneyNo
  JOIN FlightEnquiryDetail r ON r.EnquiryNo = o.EnquiryNo AND r.FareBasis = o.FareBasis AND r.JourneyNo <> o.JourneyNo
  JOIN FlightJourney rj ON rj.JourneyNo = r.JourneyNo
  WHERE o.EnquiryNo = EnquiryNo AND IFNULL(o.FareBasis, '') <> '' AND oj.SectorIndex = 1 AND rj.SectorIndex = 2;
  CALL pSearchSegments(EnquiryNo);
  SELECT CAST(t.JourneyNo AS CHAR) AS JourneyNo, IFNULL(t.JourneyFare, 0) AS TotalFare FROM FlightJourneyTotal t
  WHERE t.EnquiryNo = EnquiryNo ORDER BY t.JourneyNo, t.JourneyFare;
END//

-- 10 sets: journeys, journey totals (FareIds: their set-2 rows), per-passenger journey fares (FareIds: the leg fare rows
-- summed), legs, leg fares, alliances, inbuilt baggage, Travelport penalties, benefits, cancellation/date-change bands.
CREATE PROCEDURE pGetEnquiryDetails(IN EnquiryNo VARCHAR(50))
BEGIN
  SELECT j.JourneyNo, j.Sector, IFNULL(j.SectorIndex, 1) AS SectorIndex, j.TotalFlightHours, j.TotalLayoverHours, j.TotalFlyingHours,
    DATE_FORMAT(j.MinSTD, '%Y-%m-%d %H:%i') AS MinSTD, DATE_FORMAT(j.MaxSTA, '%Y-%m-%d %H:%i') AS MaxSTA
  FROM FlightJourney j
  WHERE j.EnquiryNo = EnquiryNo AND EXISTS (SELECT 1 FROM FlightEnquiryDetail f WHERE f.JourneyNo = j.JourneyNo)
  ORDER BY IFNULL(j.SectorIndex, 1), j.MinSTD, j.JourneyNo;
  SELECT CAST(t.JourneyNo AS CHAR) AS JourneyNo, t.FareIds, IFNULL(t.JourneyFare, 0) AS JourneyFare, t.Vendor FROM FlightJourneyTotal t
  WHERE t.EnquiryNo = EnquiryNo ORDER BY t.JourneyNo, t.JourneyFare;
  SELECT jf.FareId, CAST(jf.JourneyNo AS CHAR) AS JourneyNo, jf.PaxType, jf.PaxCount, jf.ProductClass, jf.FareDescId, jf.FarePrice,
    jf.Tax, jf.Discount, jf.PromoCode, jf.PromoDiscount, jf.CommAmount, jf.ServiceCharge, jf.GST, jf.TotalFare, jf.IsRoundTrip, jf.FareIds
  FROM FlightJourneyFare jf WHERE jf.EnquiryNo = EnquiryNo ORDER BY jf.FareId;
  CALL pSearchSegments(EnquiryNo);
  CALL pSearchSegmentFares(EnquiryNo);
  CALL pSearchAlliances(EnquiryNo);
  CALL pSearchBaggage(EnquiryNo);
  CALL pSearchPenalties(EnquiryNo);
  CALL pSearchRules(EnquiryNo);
END//

-- Lowest adult fare per sector and airline, then the enquiry's trip type and stations.
CREATE PROCEDURE MinFlightFareArray(IN Enquiryno VARCHAR(50))
BEGIN
  SELECT j.Sector, f.AirLineCode AS AirlineCode, MIN(t.JourneyFare) AS Fare,
    MIN(IFNULL(l.AirlineName, IFNULL(NULLIF(f.AirLineName, ''), f.AirLineCode))) AS AirLineName
  FROM FlightJourneyTotal t
  JOIN FlightJourney j ON j.JourneyNo = t.JourneyNo
  JOIN FlightEnquiryDetail f ON f.Id = (SELECT MIN(h.Id) FROM FlightEnquiryDetail h WHERE h.JourneyNo = t.JourneyNo)
  LEFT JOIN Airline l ON l.AirlineCode = f.AirLineCode
  WHERE t.EnquiryNo = Enquiryno
  GROUP BY j.Sector, f.AirLineCode
  ORDER BY j.Sector, Fare;
  SELECT r.TripType, r.DepartureStation AS DepCode, r.ArrivalStation AS ArrCode FROM EnquiryRequest r
  WHERE r.EnquiryNo = Enquiryno ORDER BY r.Id LIMIT 1;
END//

CREATE PROCEDURE pGetEnquirySectors(IN EnquiryNo VARCHAR(50))
BEGIN
  SELECT DISTINCT j.Sector, j.SectorIndex FROM FlightJourney j WHERE j.EnquiryNo = EnquiryNo AND j.Sector IS NOT NULL ORDER BY j.SectorIndex;
END//

-- Fare-type descriptions of the enquiry's airlines ('^'-separated), then its Travelport brand descriptions.
CREATE PROCEDURE GetAirlineFareDesc_New(IN EnquiryNo VARCHAR(50))
BEGIN
  SELECT d.Description, d.Airlinecode, d.FaretypeID, d.FareName FROM AirlineFareDescription d
  WHERE d.Airlinecode IN (SELECT f.AirLineCode FROM FlightEnquiryDetail f WHERE f.EnquiryNo = EnquiryNo) ORDER BY d.FaretypeID;
  SELECT t.Description, t.AirlineCode, t.ID, t.FareName, t.FareName AS FareType FROM TravelPortFareDescription t
  WHERE t.EnquiryNo = EnquiryNo ORDER BY t.ID;
END//

-- Common database: the style of each result filter.
CREATE PROCEDURE GetFilterTypes(IN Product VARCHAR(20))
BEGIN
  SELECT t.filtername, t.CheckClsname, t.UnCheckClsname, t.Searchboxtype FROM FilterType t WHERE t.Product = Product;
END//

-- The enquiry's latest PNR.
CREATE PROCEDURE pGetRecordLocator(IN EnquiryNo VARCHAR(50))
BEGIN
  SELECT b.RecordLocator FROM BookingRecordLocator b WHERE b.EnquiryNo = EnquiryNo AND IFNULL(b.RecordLocator, '') <> ''
  ORDER BY b.Id DESC LIMIT 1;
END//

DELIMITER ;
