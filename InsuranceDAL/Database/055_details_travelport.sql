-- Travelport itinerary details (DbConn): TravelPortDAO.GetSeatAvailableRequests and GetSSRAvailability ask the supplier
-- about the segments of the enquiry's last Travelport price (040_travelport.sql); TravelPortDAO.SaveSeatMapRespose records
-- the seat map it answers in the details tables (050_details.sql), where GetSeatStructureFare reads it.
DELIMITER //

-- The priced segments of the journeys of the last price request (the price tables keep no change of plane, participant
-- level, polled availability, optional services indicator nor availability source), then the host tokens: none are kept,
-- so the last pricing solution's key stands for the one every segment refers to.
CREATE PROCEDURE pGetGalileoSeatAvailability(IN EnquiryNo VARCHAR(50))
BEGIN
  SELECT e.ORGNJourneyKey, p.`Group`, p.OperatingCarrier, p.FlightNumber AS FlightIdentification, p.Origin AS DepAirportCode,
    p.Destination AS ArrAirportCode, p.DepartureTime, p.ArrivalTime, p.Equipment AS EQ, FALSE AS ChangeOfPlane, '' AS ParticipantLevel,
    '' AS PolledAvailabilityOption, p.ClassOfService, p.TravelTime, FALSE AS OptionalServicesIndicator, '' AS AvailabilitySource,
    p.AvailabilityDisplayType
  FROM GalileoAirPriceSegment p JOIN FlightEnquiryDetail e ON e.EnquiryNo = p.EnquiryNo AND e.ORGNLFlightKey = p.`Key`
  WHERE p.EnquiryNo = EnquiryNo AND e.JourneyNo IN (SELECT j.JourneyNo FROM GalileoPriceJourney j WHERE j.EnquiryNo = EnquiryNo)
  GROUP BY p.`Key` ORDER BY MIN(e.Id);
  SELECT s.`Key`, '' AS Value FROM GalileoAirPricingSolution s WHERE s.EnquiryNo = EnquiryNo ORDER BY s.Id DESC LIMIT 1;
END//

-- As pGetGalileoSeatAvailability, then the enquiry's passengers.
CREATE PROCEDURE pGetGalileoSSRAvailability(IN EnquiryNo VARCHAR(50))
BEGIN
  CALL pGetGalileoSeatAvailability(EnquiryNo);
  SELECT f.passengerKey AS PassengerKey, f.PaxType, f.Gender, f.FirstName, f.LastName, f.Title
  FROM FlightPassenger f WHERE f.EnquiryNo = EnquiryNo ORDER BY f.PaxType, f.PassengerID;
END//

-- A segment's map, replacing the flight's earlier one: kept under the supplier, TP, the code the details routes ask
-- GetSeatStructureFare for; its flight is the priced segment of that carrier between those stations. The compartment goes
-- through pSaveSeatAvailabilityCompartmentAkasaAI.
CREATE PROCEDURE pSaveGalileoSeatResponse(IN EnquiryNo VARCHAR(50), IN CarrierCode VARCHAR(10), IN ArrivalStation VARCHAR(10),
  IN DepartureStation VARCHAR(10), IN MarketingCode VARCHAR(20), IN EquipmentType VARCHAR(20), IN EquipmentTypeSuffix VARCHAR(20),
  IN EquipmentCategory VARCHAR(20), IN AvailableUnits VARCHAR(20), IN Name VARCHAR(100), IN seatmapReference VARCHAR(200),
  OUT ReturnResponseId VARCHAR(20), OUT SeatAvailabilityResponseId VARCHAR(20))
BEGIN
  DECLARE flight VARCHAR(20) DEFAULT (SELECT MAX(p.FlightNumber) FROM GalileoAirPriceSegment p WHERE p.EnquiryNo = EnquiryNo
    AND p.Carrier = CarrierCode AND p.Origin = DepartureStation AND p.Destination = ArrivalStation);
  CALL pDeleteSeatMap(EnquiryNo, flight, DepartureStation);
  INSERT INTO SeatMap (EnquiryNo, CarrierCode, FlightNo, DepartureStation, ArrivalStation, EquipmentType)
  VALUES (EnquiryNo, 'TP', flight, DepartureStation, ArrivalStation, EquipmentType);
  SET ReturnResponseId = LAST_INSERT_ID(), SeatAvailabilityResponseId = ReturnResponseId;
END//

-- An optional service of the answer as a seat group's fee: @XMLCharges its BookingServiceCharge rows, the fee their sum.
CREATE PROCEDURE pSaveGalileoSeatGroupPassengerFee(IN EnquiryNo VARCHAR(50), IN passengerKey VARCHAR(200), IN SeatGroup VARCHAR(10),
  IN SeatAvailabilityResponseId VARCHAR(20), IN SSRCode VARCHAR(20), IN SSRNumber VARCHAR(20), IN PaymentNumber VARCHAR(20),
  IN isConfirmed VARCHAR(10), IN isConfirming VARCHAR(10), IN isConfirmingExternal VARCHAR(10), IN FeeCode VARCHAR(20),
  IN FeeDetail VARCHAR(200), IN passengerFeeKey VARCHAR(200), IN FeeOverride VARCHAR(10), IN FlightReference VARCHAR(200),
  IN CreatedDate VARCHAR(50), IN IsProtected VARCHAR(10), IN XMLCharges LONGTEXT)
BEGIN
  INSERT INTO SeatMapFee (SeatMapId, SeatGroup, FeeCode, Amount)
  VALUES (SeatAvailabilityResponseId, SeatGroup, FeeCode, ExtractValue(XMLCharges, 'sum(/*/*/Amount)'));
END//

-- A seat: its row is the seat set (the row's number), its column the letter's place in the alphabet (A 1, B 2, …);
-- @XMLProp its characteristics (TypeCode, Value): Window and Aisle "True", the others their PADIS code (E the exit row).
CREATE PROCEDURE pSaveGalileoSeatAvailabilitySeats(IN EnquiryNo VARCHAR(50), IN SeatAvailabilityCompartmentId VARCHAR(20),
  IN Assignable VARCHAR(10), IN SeatAvailability VARCHAR(20), IN CompartmentDesignator VARCHAR(10), IN SeatDesignator VARCHAR(10),
  IN SeatType VARCHAR(20), IN TravelClassCode VARCHAR(10), IN SeatSet VARCHAR(10), IN SeatGroup VARCHAR(10), IN Priority VARCHAR(10),
  IN Text VARCHAR(200), IN setVacancy VARCHAR(10), IN SeatAngle VARCHAR(10), IN Width VARCHAR(10), IN Height VARCHAR(10),
  IN Zone VARCHAR(10), IN X VARCHAR(10), IN Y VARCHAR(10), IN unitKey VARCHAR(200), IN XMLProp LONGTEXT)
BEGIN
  INSERT INTO SeatMapSeat (CompartmentId, SeatDesignator, Available, SeatType, SeatGroup, Priority, X, Y, Width, Height, UnitKey,
    IsWindow, IsAisle, IsExit)
  VALUES (SeatAvailabilityCompartmentId, SeatDesignator, Assignable = '1', SeatType, SeatGroup, Priority,
    ASCII(RIGHT(SeatDesignator, 1)) - 64, SeatSet, Width, Height, unitKey, ExtractValue(XMLProp, '/*/*[TypeCode="Window"]/Value') = 'True',
    ExtractValue(XMLProp, '/*/*[TypeCode="Aisle"]/Value') = 'True', ExtractValue(XMLProp, 'count(/*/*[Value="E"])') > 0);
END//

DELIMITER ;
