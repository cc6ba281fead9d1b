-- Itinerary details procedures (see 050_details.sql), with the names and parameter names the DAL passes. Columns are
-- qualified with their table's alias: an unqualified name that is also a parameter means the parameter.
-- The priced itinerary is the enquiry's FlightsPriceRequest rows (030_pricing.sql): a journey (JourneyNo, the sell key's
-- ORGNLFlightKey) and its FlightJourneyFare row (FareId, the sell key's ORGNLFareKey).

-- The offered SSRs with their group (SSRTypes.Type), the flight's currency and its journey's sector (from the leg of a priced
-- journey where there is one).
CREATE VIEW FlightSSR AS
SELECT a.EnquiryNo, (SELECT MIN(t.Type) FROM SSRTypes t WHERE t.Code = a.SSRCode AND t.AirlineCode = a.AirlineCode) AS ssrgroup,
  a.FlightNo, a.AirlineCode AS Airlinecode, a.SSRCode, a.SSRName, a.Amount, a.AvailableCount, a.Sector, f.Currency,
  CONCAT(f.OrgDestFrom, '-', f.OrgDestTo) AS JourneySector
FROM SSRAvailability a
LEFT JOIN FlightEnquiryDetail f ON f.Id = (SELECT g.Id FROM FlightEnquiryDetail g WHERE g.EnquiryNo = a.EnquiryNo
  AND g.FlightIdentification = a.FlightNo AND CONCAT(g.DepartureLocation, '-', g.ArrivalLocation) = a.Sector
  ORDER BY g.JourneyNo IN (SELECT q.JourneyNo FROM FlightsPriceRequest q WHERE q.EnquiryNo = a.EnquiryNo) DESC, g.Id LIMIT 1);

DELIMITER //

-- The legs of the enquiry's priced journeys.
CREATE PROCEDURE pItineraryLegs(IN EnquiryNo VARCHAR(50))
BEGIN
  SELECT f.ArrivalLocation, f.DepFullDT AS Departure_Date, f.DepartureLocation, f.AirLineCode, f.FlightIdentification, f.Provider,
    f.ProviderUsername, CAST(f.JourneyNo AS CHAR) AS JourneyNo
  FROM FlightsPriceRequest q JOIN FlightEnquiryDetail f ON f.JourneyNo = q.JourneyNo
  WHERE q.EnquiryNo = EnquiryNo ORDER BY q.Id, f.Id;
END//

-- The legs of one priced journey, with the class and product of its fare. SectorName and Sector are the leg's stations,
-- JourneySector the journey's; the sell key comes back as sent.
CREATE PROCEDURE pGetItineraryDetails(IN EnquiryNo VARCHAR(50), IN SessionId VARCHAR(500), IN ORGNLFlightKey VARCHAR(1000),
  IN ORGNLFareKey VARCHAR(1000))
BEGIN
  SELECT CONCAT(f.DepartureLocation, '-', f.ArrivalLocation) AS SectorName, ORGNLFlightKey AS ORGNLFlightKey,
    ORGNLFareKey AS ORGNLFareKey, f.FlightIdentification, f.AirLineCode, f.EQ AS EquipmentNo, f.Provider, fr.ClassOfService,
    f.Trip AS Type, CONCAT(f.DepartureLocation, '-', f.ArrivalLocation) AS Sector, jf.ProductClass,
    IFNULL(SessionId, f.Session) AS SessionId, f.ProviderUsername AS UID, CONCAT(f.OrgDestFrom, '-', f.OrgDestTo) AS JourneySector
  FROM FlightJourneyFare jf
  JOIN FlightEnquiryDetail f ON f.JourneyNo = jf.JourneyNo
  LEFT JOIN FlightEnquiryFare fr ON fr.FlightEnquiryDetailId = f.Id AND fr.FareID = jf.FareOption AND fr.PaxType = jf.PaxType
  WHERE jf.EnquiryNo = EnquiryNo AND CAST(jf.JourneyNo AS CHAR) = ORGNLFlightKey AND CAST(jf.FareId AS CHAR) = ORGNLFareKey
  ORDER BY f.Id;
END//

-- The flights to ask seat maps for.
CREATE PROCEDURE pGetSeatAvailabilityNew(IN EnquiryNo VARCHAR(50))
BEGIN
  CALL pItineraryLegs(EnquiryNo);
END//

-- The SG/6E flights to ask SSR availability for (Provider LCCSG / LCCIN).
CREATE PROCEDURE pGetSSRAvailableFlights(IN EnquiryNo VARCHAR(50))
BEGIN
  SELECT f.ArrivalLocation, f.DepFullDT AS Departure_Date, f.DepartureLocation, f.AirLineCode, f.FlightIdentification, f.Provider,
    f.ProviderUsername, CAST(f.JourneyNo AS CHAR) AS JourneyNo
  FROM FlightsPriceRequest q JOIN FlightEnquiryDetail f ON f.JourneyNo = q.JourneyNo
  WHERE q.EnquiryNo = EnquiryNo AND f.Provider LIKE 'LCC%' ORDER BY q.Id, f.Id;
END//

-- IX/QP: the priced legs of that supplier, then the passengers' keys.
CREATE PROCEDURE pGetItineraryDetailsAkasaAI(IN EnquiryNo VARCHAR(50), IN ORGNLFlightKey VARCHAR(1000), IN ORGNLFareKey VARCHAR(1000),
  IN Provider VARCHAR(50))
BEGIN
  SELECT f.DepFullDT AS DepartureDate, f.DepartureLocation AS Origin, f.ArrivalLocation AS Destination, f.FlightIdentification,
    f.AirLineCode
  FROM FlightsPriceRequest q JOIN FlightEnquiryDetail f ON f.JourneyNo = q.JourneyNo
  WHERE q.EnquiryNo = EnquiryNo AND f.Provider = Provider ORDER BY q.Id, f.Id;
  SELECT p.PassengerKey FROM ItineraryPassenger p WHERE p.EnquiryNo = EnquiryNo AND IFNULL(p.PassengerKey, '') <> '' ORDER BY p.PId;
END//

-- ---------------------------------------------------------------- seat maps

CREATE PROCEDURE pDeleteSeatMap(IN EnquiryNo VARCHAR(50), IN FlightNo VARCHAR(20), IN DepartureStation VARCHAR(10))
BEGIN
  DELETE m, c, s, f FROM SeatMap m
  LEFT JOIN SeatMapCompartment c ON c.SeatMapId = m.Id
  LEFT JOIN SeatMapSeat s ON s.CompartmentId = c.Id
  LEFT JOIN SeatMapFee f ON f.SeatMapId = m.Id
  WHERE m.EnquiryNo = EnquiryNo AND m.FlightNo = FlightNo AND m.DepartureStation = DepartureStation;
END//

-- The text of `name` under the j-th row of DataTable XML whose CompartmentInfoId is c.
CREATE FUNCTION fSeatXml(doc LONGTEXT, c VARCHAR(10), j INT, name VARCHAR(200)) RETURNS TEXT DETERMINISTIC
  RETURN ExtractValue(doc, CONCAT('/*/*[CompartmentInfoId="', c, '"][', j, ']/', name))//

-- SG/6E (QuoteDAO.InsertSeatAvailabilityResponse): the map of the response's leg, a compartment per equipment entry (its
-- deck), its seats with their properties, and the seat groups' fees (the sum of each fee's charges). Legs, equipment,
-- compartments and seats are read from @XMlLegs, @XMLInfos, @XMLCInfos and @XMLSeatInfo, fees from @XMLFees and
-- @XMLCharges; the other lists are not kept.
CREATE PROCEDURE pSaveSeatAvailabilityResponse(IN EnquiryNo VARCHAR(50), IN OtherServiceInfoList TEXT, IN PropertyTypeTime VARCHAR(20),
  IN XMlLegs LONGTEXT, IN XMLFees LONGTEXT, IN XMLCharges LONGTEXT, IN XMLInfos LONGTEXT, IN XMLCInfos LONGTEXT,
  IN XMLProperty LONGTEXT, IN XMLCompartmentProp LONGTEXT, IN XMLSeatInfo LONGTEXT, IN XMLSeatInfoPL LONGTEXT,
  IN XMLBooleanPropertyTypes LONGTEXT, IN XMLNumericPropertyTypeCodes LONGTEXT, IN XMSSRCodes LONGTEXT)
BEGIN
  DECLARE mapId, compId INT;
  DECLARE c VARCHAR(10);
  DECLARE i, j INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(XMLCInfos, 'count(/*/*)');
  START TRANSACTION;
  CALL pDeleteSeatMap(EnquiryNo, fXml(XMlLegs, 1, 'FlightNumber'), fXml(XMlLegs, 1, 'DepartureStation'));
  INSERT INTO SeatMap (EnquiryNo, CarrierCode, FlightNo, DepartureStation, ArrivalStation, EquipmentType)
  VALUES (EnquiryNo, fXml(XMlLegs, 1, 'CarrierCode'), fXml(XMlLegs, 1, 'FlightNumber'), fXml(XMlLegs, 1, 'DepartureStation'),
    fXml(XMlLegs, 1, 'ArrivalStation'), fXml(XMLInfos, 1, 'EquipmentType'));
  SET mapId = LAST_INSERT_ID();
  WHILE i <= n DO
    INSERT INTO SeatMapCompartment (SeatMapId, Designator, Deck)
    VALUES (mapId, fXml(XMLCInfos, i, 'CompartmentDesignator'), fXml(XMLCInfos, i, 'Deck'));
    SET compId = LAST_INSERT_ID(), c = fXml(XMLCInfos, i, 'CompartmentInfoId'), j = 1;
    WHILE j <= ExtractValue(XMLSeatInfo, CONCAT('count(/*/*[CompartmentInfoId="', c, '"])')) DO
      INSERT INTO SeatMapSeat (CompartmentId, SeatDesignator, Available, SeatType, SeatGroup, Priority, X, Y, Width, Height, UnitKey,
        IsWindow, IsAisle, IsExit)
      VALUES (compId, fSeatXml(XMLSeatInfo, c, j, 'SeatDesignator'), fSeatXml(XMLSeatInfo, c, j, 'SeatAvailability') = 'Open',
        fSeatXml(XMLSeatInfo, c, j, 'SeatType'), fSeatXml(XMLSeatInfo, c, j, 'SeatGroup'), fSeatXml(XMLSeatInfo, c, j, 'Priority'),
        fSeatXml(XMLSeatInfo, c, j, 'X'), fSeatXml(XMLSeatInfo, c, j, 'Y'), fSeatXml(XMLSeatInfo, c, j, 'Width'),
        fSeatXml(XMLSeatInfo, c, j, 'Height'), NULL,
        LOWER(fSeatXml(XMLSeatInfo, c, j, 'PropertyList/EquipmentProperty[TypeCode="WINDOW"]/Value')) = 'true',
        LOWER(fSeatXml(XMLSeatInfo, c, j, 'PropertyList/EquipmentProperty[TypeCode="AISLE"]/Value')) = 'true',
        LOWER(fSeatXml(XMLSeatInfo, c, j, 'PropertyList/EquipmentProperty[TypeCode="EXITROW"]/Value')) = 'true');
      SET j = j + 1;
    END WHILE;
    SET i = i + 1;
  END WHILE;
  SET i = 1;
  WHILE i <= ExtractValue(XMLFees, 'count(/*/*)') DO
    INSERT INTO SeatMapFee (SeatMapId, SeatGroup, FeeCode, Amount)
    VALUES (mapId, fXml(XMLFees, i, 'SeatGroup'), fXml(XMLFees, i, 'FeeCode'),
      ExtractValue(XMLCharges, CONCAT('sum(/*/*[SGPFeeId="', fXml(XMLFees, i, 'SGPFeeId'), '"]/Amount)')));
    SET i = i + 1;
  END WHILE;
  COMMIT;
END//

-- IX/QP (AkasaDAO.SaveSeatMaps, also TravelPortDAO for compartments): the map, then its fees, compartments and seats, each
-- under the id the call before returned. @Provider carries the login and @CarrierCode the supplier, as the DAL sends them;
-- the flight number is the second field of the seat map reference (carrier~flight~origin~destination).
CREATE PROCEDURE pSaveSeatAvailabilityResponseAkasaAI(IN EnquiryNo VARCHAR(50), IN Provider VARCHAR(100), IN CarrierCode VARCHAR(10),
  IN ArrivalStation VARCHAR(10), IN DepartureStation VARCHAR(10), IN MarketingCode VARCHAR(20), IN EquipmentType VARCHAR(20),
  IN EquipmentTypeSuffix VARCHAR(20), IN EquipmentCategory VARCHAR(20), IN AvailableUnits VARCHAR(20), IN Name VARCHAR(100),
  IN seatmapReference VARCHAR(200), OUT ReturnResponseId VARCHAR(20), OUT SeatAvailabilityResponseId VARCHAR(20))
BEGIN
  CALL pDeleteSeatMap(EnquiryNo, SUBSTRING_INDEX(SUBSTRING_INDEX(seatmapReference, '~', 2), '~', -1), DepartureStation);
  INSERT INTO SeatMap (EnquiryNo, AkasaAI, CarrierCode, FlightNo, DepartureStation, ArrivalStation, EquipmentType)
  VALUES (EnquiryNo, 1, CarrierCode, SUBSTRING_INDEX(SUBSTRING_INDEX(seatmapReference, '~', 2), '~', -1), DepartureStation,
    ArrivalStation, EquipmentType);
  SET ReturnResponseId = LAST_INSERT_ID(), SeatAvailabilityResponseId = ReturnResponseId;
END//

-- @XMLCharges: the fee's serviceCharges rows; the fee is their sum.
CREATE PROCEDURE pSaveSeatGroupPassengerFeeAkasaAI(IN EnquiryNo VARCHAR(50), IN passengerKey VARCHAR(200), IN SeatGroup VARCHAR(10),
  IN SeatAvailabilityResponseId VARCHAR(20), IN SSRCode VARCHAR(20), IN SSRNumber VARCHAR(20), IN PaymentNumber VARCHAR(20),
  IN isConfirmed VARCHAR(10), IN isConfirming VARCHAR(10), IN isConfirmingExternal VARCHAR(10), IN FeeCode VARCHAR(20),
  IN FeeDetail VARCHAR(200), IN passengerFeeKey VARCHAR(200), IN FeeOverride VARCHAR(10), IN FlightReference VARCHAR(200),
  IN CreatedDate VARCHAR(50), IN IsProtected VARCHAR(10), IN XMLCharges LONGTEXT)
BEGIN
  INSERT INTO SeatMapFee (SeatMapId, SeatGroup, FeeCode, Amount)
  VALUES (SeatAvailabilityResponseId, SeatGroup, FeeCode, ExtractValue(XMLCharges, 'sum(/*/*/amount)'));
END//

CREATE PROCEDURE pSaveSeatAvailabilityCompartmentAkasaAI(IN EnquiryNo VARCHAR(50), IN SeatAvailabilityEquipmentInfoId VARCHAR(20),
  IN CompartmentDesignator VARCHAR(10), IN Deck VARCHAR(10), IN Length VARCHAR(20), IN Width VARCHAR(20), IN AvailableUnits VARCHAR(20),
  IN Orientation VARCHAR(20), IN Sequence VARCHAR(20), OUT ReturnResponseId VARCHAR(20))
BEGIN
  INSERT INTO SeatMapCompartment (SeatMapId, Designator, Deck) VALUES (SeatAvailabilityEquipmentInfoId, CompartmentDesignator, Deck);
  SET ReturnResponseId = LAST_INSERT_ID();
END//

-- @XMLProp: the unit's properties rows (code, value).
CREATE PROCEDURE pSaveSeatAvailabilitySeatsAkasaAI(IN EnquiryNo VARCHAR(50), IN SeatAvailabilityCompartmentId VARCHAR(20),
  IN Assignable VARCHAR(10), IN SeatAvailability VARCHAR(20), IN CompartmentDesignator VARCHAR(10), IN SeatDesignator VARCHAR(10),
  IN SeatType VARCHAR(20), IN TravelClassCode VARCHAR(10), IN SeatSet VARCHAR(10), IN SeatGroup VARCHAR(10), IN Priority VARCHAR(10),
  IN Text VARCHAR(200), IN setVacancy VARCHAR(10), IN SeatAngle VARCHAR(10), IN Width VARCHAR(10), IN Height VARCHAR(10),
  IN Zone VARCHAR(10), IN X VARCHAR(10), IN Y VARCHAR(10), IN unitKey VARCHAR(200), IN XMLProp LONGTEXT)
BEGIN
  INSERT INTO SeatMapSeat (CompartmentId, SeatDesignator, Available, SeatType, SeatGroup, Priority, X, Y, Width, Height, UnitKey,
    IsWindow, IsAisle, IsExit)
  VALUES (SeatAvailabilityCompartmentId, SeatDesignator, LOWER(Assignable) = 'true', SeatType, SeatGroup, Priority, X, Y, Width, Height,
    unitKey, LOWER(ExtractValue(XMLProp, '/*/*[code="WINDOW"]/value')) = 'true',
    LOWER(ExtractValue(XMLProp, '/*/*[code="AISLE"]/value')) = 'true', LOWER(ExtractValue(XMLProp, '/*/*[code="EXITROW"]/value')) = 'true');
END//

-- The priced legs that have no seat map yet (AkasaDAO.CheckAlreadySeatMap: none means every map is stored).
CREATE PROCEDURE pCheckSeatMapsAkasaAI(IN EnquiryNo VARCHAR(50))
BEGIN
  SELECT f.FlightIdentification
  FROM FlightsPriceRequest q JOIN FlightEnquiryDetail f ON f.JourneyNo = q.JourneyNo
  WHERE q.EnquiryNo = EnquiryNo AND NOT EXISTS (SELECT 1 FROM SeatMap m WHERE m.EnquiryNo = EnquiryNo
    AND m.FlightNo = f.FlightIdentification AND m.DepartureStation = f.DepartureLocation);
END//

-- The stored seats of the enquiry's maps for that airline (IndiGo's, carrier 6E, also as IN) on sectors starting with
-- @Sector, with the fee of each seat's group.
CREATE PROCEDURE GetSeatStructureFare(IN EnquiryNo VARCHAR(50), IN AirlineCode VARCHAR(10), IN Sector VARCHAR(20))
BEGIN
  SELECT m.EquipmentType AS Equipmentno, CONCAT(m.DepartureStation, '-', m.ArrivalStation) AS Sector, c.Deck AS DeckNo,
    s.Y AS Rownum, s.X AS colnum, s.IsAisle AS Isaisle, s.IsExit AS IsEmergencyExit, s.Available AS IsSeatAvailable,
    s.IsWindow AS Iswindow, '' AS length, '' AS pitch,
    IFNULL((SELECT MAX(f.Amount) FROM SeatMapFee f WHERE f.SeatMapId = m.Id AND f.SeatGroup = s.SeatGroup), 0) AS SeatFare,
    s.SeatDesignator AS seatnumber, s.SeatType AS seattype, s.Width AS width, s.Height, s.Priority,
    (SELECT MAX(f.FeeCode) FROM SeatMapFee f WHERE f.SeatMapId = m.Id AND f.SeatGroup = s.SeatGroup) AS SeatFareType,
    s.UnitKey AS unitKey, c.Designator AS CompartmentDesignator, m.FlightNo
  FROM SeatMap m JOIN SeatMapCompartment c ON c.SeatMapId = m.Id JOIN SeatMapSeat s ON s.CompartmentId = c.Id
  WHERE m.EnquiryNo = EnquiryNo AND AirlineCode IN (m.CarrierCode, IF(m.CarrierCode = '6E', 'IN', NULL))
    AND CONCAT(m.DepartureStation, '-', m.ArrivalStation) LIKE CONCAT(Sector, '%')
  ORDER BY m.Id, c.Deck, s.Y, s.X;
END//

CREATE PROCEDURE GetSeatStructure(IN EquipmentNo VARCHAR(20), IN AirlineCode VARCHAR(10))
BEGIN
  SELECT t.DeckNo AS deckno, t.Rownum, t.Colnum AS colnum, t.IsAisle AS Isaisle, t.IsEmergencyExit, t.IsWindow AS Iswindow,
    t.Length AS length, t.Pitch AS pitch, t.SeatNumber AS seatnumber, t.SeatType AS seattype, t.Width AS width, t.Height
  FROM SeatStructure t WHERE t.EquipmentNo = EquipmentNo AND t.AirlineCode = AirlineCode
  ORDER BY t.DeckNo, t.Rownum, t.Colnum;
END//

-- ---------------------------------------------------------------- seat assignments and sells

-- The seats and flights asked (@XMLSeats: FlightNo, SeatNo rows) on the enquiry's priced legs.
CREATE PROCEDURE pGetAssignSeatFlightDetails(IN EnquiryNo VARCHAR(50), IN XMLSeats LONGTEXT)
BEGIN
  WITH RECURSIVE n (i) AS (SELECT 1 UNION ALL SELECT n.i + 1 FROM n WHERE n.i < ExtractValue(XMLSeats, 'count(/*/*)'))
  SELECT f.ArrivalLocation, f.DepFullDT AS Departure_Date, f.DepartureLocation, f.FlightIdentification, fXml(XMLSeats, n.i, 'SeatNo') AS SeatNo
  FROM n
  JOIN FlightEnquiryDetail f ON f.FlightIdentification = fXml(XMLSeats, n.i, 'FlightNo')
  JOIN FlightsPriceRequest q ON q.JourneyNo = f.JourneyNo AND q.EnquiryNo = EnquiryNo
  WHERE ExtractValue(XMLSeats, 'count(/*/*)') > 0
  ORDER BY n.i;
END//

-- The seats of an AssignSeats answer: @XMLSegment rows (AssignSeatSegmentId, CarrierCode, FlightNumber) and @XMLPaxSeat rows
-- (AssignSeatSegmentId, PassengerNumber, DepartureStation, ArrivalStation, UnitDesignator); the amounts are not kept.
CREATE PROCEDURE pInsertAssignSeatsResponse(IN EnquiryNo VARCHAR(50), IN RecordLocator VARCHAR(20),
  IN PNRAmountAlternateCurrencyBalanceDue VARCHAR(20), IN PNRAmountAlternateCurrencyCode VARCHAR(10),
  IN PNRAmountAuthorizedBalanceDue VARCHAR(20), IN PNRAmountBalanceDue VARCHAR(20), IN PNRAmountPassiveSegmentCount VARCHAR(20),
  IN PNRAmountPointsBalanceDue VARCHAR(20), IN PNRAmountSegmentCount VARCHAR(20), IN PNRAmountTotalCost VARCHAR(20),
  IN PNRAmountTotalPointCost VARCHAR(20), IN XMLJourney LONGTEXT, IN XMLSegment LONGTEXT, IN XMLPaxSeat LONGTEXT, IN XMLProperties LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE s VARCHAR(10);
  WHILE i <= ExtractValue(XMLPaxSeat, 'count(/*/*)') DO
    SET s = fXml(XMLPaxSeat, i, 'AssignSeatSegmentId');
    INSERT INTO AssignedSeat (EnquiryNo, RecordLocator, CarrierCode, FlightNo, DepartureStation, ArrivalStation, PassengerNumber,
      UnitDesignator)
    VALUES (EnquiryNo, RecordLocator, ExtractValue(XMLSegment, CONCAT('/*/*[AssignSeatSegmentId="', s, '"]/CarrierCode')),
      TRIM(ExtractValue(XMLSegment, CONCAT('/*/*[AssignSeatSegmentId="', s, '"]/FlightNumber'))), fXml(XMLPaxSeat, i, 'DepartureStation'),
      fXml(XMLPaxSeat, i, 'ArrivalStation'), fXml(XMLPaxSeat, i, 'PassengerNumber'), fXml(XMLPaxSeat, i, 'UnitDesignator'));
    SET i = i + 1;
  END WHILE;
END//

-- A new sell of the itinerary (the details routes) drops the seats assigned before.
CREATE PROCEDURE pDeleteSeatResponse(IN EnquiryNo VARCHAR(50))
BEGIN
  DELETE a FROM AssignedSeat a WHERE a.EnquiryNo = EnquiryNo;
END//

CREATE PROCEDURE pInsertSellResponse(IN EnquiryNo VARCHAR(50), IN RecordLocator VARCHAR(20),
  IN PNRAmountAlternateCurrencyBalanceDue VARCHAR(20), IN PNRAmountAlternateCurrencyCode VARCHAR(10),
  IN PNRAmountAuthorizedBalanceDue VARCHAR(20), IN PNRAmountBalanceDue VARCHAR(20), IN PNRAmountPassiveSegmentCount VARCHAR(20),
  IN PNRAmountPointsBalanceDue VARCHAR(20), IN PNRAmountSegmentCount VARCHAR(20), IN PNRAmountTotalCost VARCHAR(20),
  IN PNRAmountTotalPointCost VARCHAR(20))
BEGIN
  INSERT INTO SellResponse (EnquiryNo, RecordLocator, BalanceDue, TotalCost)
  VALUES (EnquiryNo, RecordLocator, PNRAmountBalanceDue, PNRAmountTotalCost);
END//

-- @XMLCharges: serviceCharges rows (amount, code, detail) with the Sector the DAL adds.
CREATE PROCEDURE pInsertInfantQuoteResponse(IN XMLCharges LONGTEXT, IN EnquiryNo VARCHAR(50))
BEGIN
  DECLARE i INT DEFAULT 1;
  WHILE i <= ExtractValue(XMLCharges, 'count(/*/*)') DO
    INSERT INTO InfantQuoteCharge (EnquiryNo, Sector, ChargeCode, Detail, Amount)
    VALUES (EnquiryNo, fXml(XMLCharges, i, 'Sector'), fXml(XMLCharges, i, 'code'), fXml(XMLCharges, i, 'detail'),
      fXml(XMLCharges, i, 'amount'));
    SET i = i + 1;
  END WHILE;
END//

-- ---------------------------------------------------------------- SSR offer

-- One SSR segment of an SSR availability answer: @XMLSSR rows (SSRCode, SSRName, AvailableCount, Amount). A new offer of a
-- flight replaces its earlier one.
CREATE PROCEDURE pSaveSSRAvailabilityResponse(IN EnquiryNo VARCHAR(50), IN Sector VARCHAR(20), IN AirlineCode VARCHAR(10),
  IN FlightNo VARCHAR(20), IN XMLSSR LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DELETE a FROM SSRAvailability a WHERE a.EnquiryNo = EnquiryNo AND a.Sector = Sector AND a.AirlineCode = AirlineCode
    AND a.FlightNo = TRIM(FlightNo);
  WHILE i <= ExtractValue(XMLSSR, 'count(/*/*)') DO
    INSERT INTO SSRAvailability (EnquiryNo, Sector, AirlineCode, FlightNo, SSRCode, SSRName, AvailableCount, Amount)
    VALUES (EnquiryNo, Sector, AirlineCode, TRIM(FlightNo), fXml(XMLSSR, i, 'SSRCode'), fXml(XMLSSR, i, 'SSRName'),
      NULLIF(fXml(XMLSSR, i, 'AvailableCount'), ''), NULLIF(fXml(XMLSSR, i, 'Amount'), ''));
    SET i = i + 1;
  END WHILE;
END//

-- Meals of one flight (the sell key does not change them), or of the whole enquiry; columns of Mealclass.
CREATE PROCEDURE pGetFlightMeals(IN EnquiryNo VARCHAR(50), IN FlightNo VARCHAR(20), IN ORGNLFlightKey VARCHAR(1000),
  IN ORGNLFareKey VARCHAR(1000))
BEGIN
  SELECT v.FlightNo, v.Airlinecode, v.SSRCode AS Code, v.SSRName AS Description, v.Amount AS Price, v.Sector, v.AvailableCount,
    CAST(NULL AS CHAR) AS Image
  FROM FlightSSR v WHERE v.EnquiryNo = EnquiryNo AND v.ssrgroup = 'Meals' AND (FlightNo IS NULL OR v.FlightNo = FlightNo);
END//

CREATE PROCEDURE pGetFlightMealsNew(IN EnquiryNo VARCHAR(50))
BEGIN
  CALL pGetFlightMeals(EnquiryNo, NULL, NULL, NULL);
END//

-- Baggage of the enquiry's flights (whichever the provider) under their journey's sector; Weight is the "<n> kg" of the name.
CREATE PROCEDURE pGetFlightSSRBaggage(IN EnquiryNo VARCHAR(50), IN Provider VARCHAR(50))
BEGIN
  SELECT v.FlightNo, v.Airlinecode, v.Currency, v.SSRCode AS ssrCode, REGEXP_SUBSTR(v.SSRName, '[0-9]+ *kg') AS Weight,
    v.Amount AS Value, v.JourneySector AS Sector, v.AvailableCount
  FROM FlightSSR v WHERE v.EnquiryNo = EnquiryNo AND v.ssrgroup = 'Baggage';
END//

CREATE PROCEDURE pGetFlightSSRBaggageNew(IN EnquiryNo VARCHAR(50))
BEGIN
  CALL pGetFlightSSRBaggage(EnquiryNo, NULL);
END//

-- The SSRs of the other groups, under their journey's sector.
CREATE PROCEDURE pGetFlightOtherSSR(IN Enquiryno VARCHAR(50))
BEGIN
  SELECT v.ssrgroup, v.Airlinecode, v.Currency, v.SSRCode, v.SSRName AS Description, v.Amount, v.AvailableCount,
    v.JourneySector AS Sector, v.FlightNo
  FROM FlightSSR v WHERE v.EnquiryNo = Enquiryno AND v.ssrgroup NOT IN ('Meals', 'Baggage', 'Seats');
END//

DELIMITER ;
