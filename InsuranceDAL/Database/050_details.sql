-- Itinerary details (DbConn): the seat maps, SSR offers, seat assignments, sells and infant quotes the supplier services
-- record, and the aircraft layouts GetSeatStructure reads. No business rows: tests and tries insert their own.

-- A flight's seat map: pSaveSeatAvailabilityResponse (SG/6E) or the AkasaAI procedures (IX/QP, AkasaAI = 1). A new map of
-- a flight replaces its earlier one.
CREATE TABLE SeatMap (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  EnquiryNo VARCHAR(50),
  AkasaAI TINYINT(1) DEFAULT 0,
  CarrierCode VARCHAR(10),
  FlightNo VARCHAR(20),
  DepartureStation VARCHAR(10),
  ArrivalStation VARCHAR(10),
  EquipmentType VARCHAR(20),
  KEY (EnquiryNo)
);

-- A map's compartments, one per deck.
CREATE TABLE SeatMapCompartment (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  SeatMapId INT,
  Designator VARCHAR(10),
  Deck INT,
  KEY (SeatMapId)
);

-- Y is the seat's row and X its column, as the services lay seats out; the flags come from its WINDOW, AISLE and EXITROW
-- properties.
CREATE TABLE SeatMapSeat (
  CompartmentId INT,
  SeatDesignator VARCHAR(10),
  Available TINYINT(1),
  SeatType VARCHAR(20),
  SeatGroup VARCHAR(10),
  Priority VARCHAR(10),
  X INT,
  Y INT,
  Width VARCHAR(10),
  Height VARCHAR(10),
  UnitKey VARCHAR(200),
  IsWindow TINYINT(1),
  IsAisle TINYINT(1),
  IsExit TINYINT(1),
  KEY (CompartmentId)
);

-- The fee of a seat group on a map, per passenger.
CREATE TABLE SeatMapFee (
  SeatMapId INT,
  SeatGroup VARCHAR(10),
  FeeCode VARCHAR(20),
  Amount DECIMAL(18,2),
  KEY (SeatMapId)
);

-- Aircraft layouts per equipment and airline (GetSeatStructure), one row per seat.
CREATE TABLE SeatStructure (
  EquipmentNo VARCHAR(20),
  AirlineCode VARCHAR(10),
  DeckNo INT,
  Rownum INT,
  Colnum INT,
  SeatNumber VARCHAR(10),
  SeatType VARCHAR(20),
  IsAisle TINYINT(1),
  IsWindow TINYINT(1),
  IsEmergencyExit TINYINT(1),
  Length VARCHAR(10),
  Pitch VARCHAR(10),
  Width VARCHAR(10),
  Height VARCHAR(10)
);

-- The SSR offer of every supplier is kept in SSRAvailability (001_tables.sql); under this name, the IX/QP offers, which
-- AkasaDAO.DeleteSSRAvailability clears before the details routes ask IX and QP again.
CREATE VIEW AkasaAISSRAvailability AS SELECT * FROM SSRAvailability WHERE AirlineCode IN ('IX', 'QP');

-- Seats assigned in the supplier's booking (pInsertAssignSeatsResponse); a new sell starts without them (pDeleteSeatResponse).
CREATE TABLE AssignedSeat (
  EnquiryNo VARCHAR(50),
  RecordLocator VARCHAR(20),
  CarrierCode VARCHAR(10),
  FlightNo VARCHAR(20),
  DepartureStation VARCHAR(10),
  ArrivalStation VARCHAR(10),
  PassengerNumber VARCHAR(200),
  UnitDesignator VARCHAR(10),
  KEY (EnquiryNo)
);

-- The supplier's booking after a sell (pInsertSellResponse).
CREATE TABLE SellResponse (
  EnquiryNo VARCHAR(50),
  RecordLocator VARCHAR(20),
  BalanceDue DECIMAL(18,2),
  TotalCost DECIMAL(18,2),
  CreatedOn DATETIME DEFAULT CURRENT_TIMESTAMP,
  KEY (EnquiryNo)
);

-- The infant fees an IX/QP quote answered, per sector (pInsertInfantQuoteResponse).
CREATE TABLE InfantQuoteCharge (
  EnquiryNo VARCHAR(50),
  Sector VARCHAR(20),
  ChargeCode VARCHAR(20),
  Detail VARCHAR(100),
  Amount DECIMAL(18,2),
  KEY (EnquiryNo)
);
