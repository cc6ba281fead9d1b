-- Booking (DbConn, PayDbCon): the passengers and their SSR choices, the payment gateway's transactions, the agency
-- payments and commit requests sent to the suppliers, and the booking the suppliers record: its PNR per supplier in
-- BookingRecordLocator (with the supplier login, UID), its segments (one row per leg, with the booking's amounts),
-- passengers, seats, add-ons and fare charges in the BookingDetails tables, keyed by EnquiryNo.

-- pSavePassengerInformation: one row per passenger, saved again on a second save (PassengerID: infants numbered apart).
CREATE TABLE FlightPassenger (
  EnquiryNo VARCHAR(50) NOT NULL,
  PaxType VARCHAR(10) NOT NULL,
  PassengerID INT NOT NULL,
  passengerKey VARCHAR(200),
  Title VARCHAR(20),
  FirstName VARCHAR(100) NOT NULL,
  MiddleName VARCHAR(100),
  LastName VARCHAR(100) NOT NULL,
  DOB VARCHAR(30),
  Gender VARCHAR(10),
  Email VARCHAR(200),
  Nationality VARCHAR(10),
  PhoneCountryCode VARCHAR(10),
  PhoneAreaCode VARCHAR(10),
  PhoneNumber VARCHAR(30),
  AddressCity VARCHAR(100),
  AddressCountry VARCHAR(10),
  AddressPostalCode VARCHAR(20),
  AddressState VARCHAR(50),
  AddressStreet VARCHAR(200),
  GSTCompany VARCHAR(200),
  GSTCompanyAddress VARCHAR(500),
  GSTRegNo VARCHAR(50),
  PRIMARY KEY (EnquiryNo, PaxType, PassengerID)
);

-- pSavePassengerSSR(New): a passenger's SSR (meal, baggage, seat: SSRCode 'seat', Name the seat) on one flight; CarrierCode
-- is the flight's airline. PassengerID is the passenger's position among all the enquiry's passengers.
CREATE TABLE FlightPaxSSR (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  EnquiryNo VARCHAR(50),
  passengerKey VARCHAR(200),
  PassengerID INT,
  SectorName VARCHAR(20),
  FlightNo VARCHAR(20),
  CarrierCode VARCHAR(10),
  Name VARCHAR(200),
  SSRCode VARCHAR(20),
  SSRAmount DECIMAL(18,2),
  SSRKey VARCHAR(1000),
  UNIQUE KEY (EnquiryNo, PassengerID, FlightNo, SectorName, SSRCode)
);

-- The payment gateway's transactions (PayDbCon, GetTransactionStatus), TransactionId being the enquiry. No writer here.
CREATE TABLE PaymentTransaction (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  TransactionId VARCHAR(50),
  TransActionDate DATETIME DEFAULT CURRENT_TIMESTAMP,
  PaymentStatus VARCHAR(20),
  Refno VARCHAR(50),
  Amount DECIMAL(18,2),
  PaymentType VARCHAR(50),
  PaymentTypeValue VARCHAR(100),
  KEY (TransactionId)
);

-- pSavePaymentBooking: an agency payment added to a supplier's booking.
CREATE TABLE BookingPayment (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  EnquiryNo VARCHAR(50),
  SessionId VARCHAR(500),
  AccountNumber VARCHAR(100),
  QuotedAmount DECIMAL(18,2),
  QuotedCurrencyCode VARCHAR(10),
  PaymentMethodCode VARCHAR(10),
  CreatedOn DATETIME DEFAULT CURRENT_TIMESTAMP,
  KEY (EnquiryNo)
);

-- pSaveBookingCommitRequest: the contact a booking is committed with.
CREATE TABLE BookingCommitRequest (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  EnquiryNo VARCHAR(50),
  SessionId VARCHAR(500),
  EmailAddress VARCHAR(200),
  Mobile VARCHAR(30),
  CompanyName VARCHAR(200),
  Address VARCHAR(500),
  City VARCHAR(100),
  CountryCode VARCHAR(10),
  PostalCode VARCHAR(20),
  CreatedOn DATETIME DEFAULT CURRENT_TIMESTAMP,
  KEY (EnquiryNo)
);

-- pInsertBookingCommitResponse, pFixedDepartureBookingCommit: the supplier login that booked the PNR.
ALTER TABLE BookingRecordLocator ADD UID VARCHAR(100);

-- InsertBookingDetails: one row per leg; AirlineCode the carrier, Flgno the flight number, amounts the booking's; Bookingstatus
-- 'Cancelled' once the supplier cancelled the leg's journey.
CREATE TABLE BookingDetails (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  EnquiryNo VARCHAR(50),
  Createdon DATETIME,
  AirlineCode VARCHAR(10),
  Sector VARCHAR(20),
  Airlinepnr VARCHAR(20),
  BookingKey VARCHAR(200),
  BalanceDue DECIMAL(18,2),
  BookingAmount DECIMAL(18,2),
  EmailID VARCHAR(200),
  Phone VARCHAR(30),
  CompanyName VARCHAR(200),
  DepDate VARCHAR(30),
  ArrDate VARCHAR(30),
  DepTime VARCHAR(30),
  ArrTime VARCHAR(30),
  Stops VARCHAR(20),
  Flgno VARCHAR(20),
  Eqipno VARCHAR(20),
  DepTerminal VARCHAR(20),
  ArrTerminal VARCHAR(20),
  ClassOfService VARCHAR(10),
  ProductClass VARCHAR(20),
  Bookingstatus VARCHAR(20),
  Paidstatus VARCHAR(20),
  Currency VARCHAR(10),
  BookDateTime VARCHAR(50),
  KEY (EnquiryNo)
);

-- InsertBookingDetailsPax: Paxkey the supplier's passenger key (or id), PaxNumber its passenger number where it has one.
CREATE TABLE BookingDetailsPax (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  EnquiryNo VARCHAR(50),
  Fname VARCHAR(100),
  Lname VARCHAR(200),
  Title VARCHAR(20),
  Dob VARCHAR(30),
  Paxtypecode VARCHAR(10),
  Paxkey VARCHAR(200),
  PaxNumber VARCHAR(10),
  KEY (EnquiryNo)
);

-- InsertBookingDetailsSeats / InsertBookingDetailsAddonSelected (SSRs per sector) / InsertBookingDetailsAddons (fees):
-- PaxKey as the pax row's PaxNumber, else its Paxkey.
CREATE TABLE BookingDetailsSeats (
  EnquiryNo VARCHAR(50),
  PaxKey VARCHAR(200),
  Seatno VARCHAR(10),
  Sector VARCHAR(20),
  KEY (EnquiryNo)
);

CREATE TABLE BookingDetailsAddonSelected (
  EnquiryNo VARCHAR(50),
  PaxKey VARCHAR(200),
  AddonCode VARCHAR(20),
  AddonDetail VARCHAR(200),
  Sector VARCHAR(20),
  KEY (EnquiryNo)
);

CREATE TABLE BookingDetailsAddons (
  EnquiryNo VARCHAR(50),
  PaxKey VARCHAR(200),
  AddonCode VARCHAR(20),
  AddonDetail VARCHAR(200),
  Amount DECIMAL(18,2),
  KEY (EnquiryNo)
);

-- insBookingDetailsfare: one row per fare charge of a sector.
CREATE TABLE BookingDetailsFare (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  EnquiryNo VARCHAR(50),
  FareBasis VARCHAR(50),
  ClassOfService VARCHAR(10),
  ProductClass VARCHAR(20),
  Amount DECIMAL(18,2),
  ChargeCode VARCHAR(50),
  ChargeName VARCHAR(100),
  Sector VARCHAR(20),
  KEY (EnquiryNo)
);

DELIMITER //

CREATE PROCEDURE pSavePassengerInformation(IN passengerKey VARCHAR(200), IN PassengerID INT, IN EnquiryNo VARCHAR(50),
  IN DOB VARCHAR(30), IN Email VARCHAR(200), IN EmergencyEmail VARCHAR(200), IN EmergencyFN VARCHAR(100),
  IN EmergencyLN VARCHAR(100), IN EmergencyPhoneCountryCode VARCHAR(10), IN EmergencyPhoneAreaCode VARCHAR(10),
  IN EmergencyPhoneNumber VARCHAR(30), IN EmergencyPhoneLocation VARCHAR(50), IN FFPNo VARCHAR(50), IN FirstName VARCHAR(100),
  IN Gender VARCHAR(10), IN GSTCompany VARCHAR(200), IN GSTCompanyAddress VARCHAR(500), IN GSTRegNo VARCHAR(50),
  IN KnownTravllerNo VARCHAR(50), IN LastName VARCHAR(100), IN MiddleName VARCHAR(100), IN Nationality VARCHAR(10),
  IN RedressNo VARCHAR(50), IN Suffix VARCHAR(20), IN PhoneAreaCode VARCHAR(10), IN PhoneCountryCode VARCHAR(10),
  IN PhoneNumber VARCHAR(30), IN PhoneLocation VARCHAR(50), IN AddressCity VARCHAR(100), IN AddressCountry VARCHAR(10),
  IN AddressPostalCode VARCHAR(20), IN AddressState VARCHAR(50), IN AddressStreet VARCHAR(200), IN Type VARCHAR(10),
  IN PassportNo VARCHAR(50), IN PassportIssuedDate VARCHAR(30), IN PassportExpiryDate VARCHAR(30), IN IssuingCountry VARCHAR(10))
BEGIN
  REPLACE INTO FlightPassenger (EnquiryNo, PaxType, PassengerID, passengerKey, Title, FirstName, MiddleName, LastName, DOB, Gender,
    Email, Nationality, PhoneCountryCode, PhoneAreaCode, PhoneNumber, AddressCity, AddressCountry, AddressPostalCode, AddressState,
    AddressStreet, GSTCompany, GSTCompanyAddress, GSTRegNo)
  VALUES (EnquiryNo, Type, PassengerID, passengerKey, Suffix, FirstName, MiddleName, LastName, DOB, Gender, Email, Nationality,
    PhoneCountryCode, PhoneAreaCode, PhoneNumber, AddressCity, AddressCountry, AddressPostalCode, AddressState, AddressStreet,
    GSTCompany, GSTCompanyAddress, GSTRegNo);
END//

CREATE PROCEDURE pSavePassengerSSRNew(IN passengerKey VARCHAR(200), IN PassengerID INT, IN SectorName VARCHAR(20),
  IN EnquiryNo VARCHAR(50), IN FlightNo VARCHAR(20), IN Name VARCHAR(200), IN SSRCode VARCHAR(20), IN SSRAmount DECIMAL(18,2),
  IN SSRKey VARCHAR(1000))
BEGIN
  REPLACE INTO FlightPaxSSR (EnquiryNo, passengerKey, PassengerID, SectorName, FlightNo, CarrierCode, Name, SSRCode, SSRAmount, SSRKey)
  VALUES (EnquiryNo, passengerKey, PassengerID, SectorName, FlightNo, (SELECT f.AirLineCode FROM FlightsPriceRequest r
    JOIN FlightEnquiryDetail f ON f.JourneyNo = r.JourneyNo WHERE r.EnquiryNo = EnquiryNo AND f.FlightIdentification = FlightNo
    AND SectorName IN (CONCAT(f.DepartureLocation, '-', f.ArrivalLocation), CONCAT(f.OrgDestFrom, '-', f.OrgDestTo)) LIMIT 1),
    Name, SSRCode, SSRAmount, SSRKey);
END//

CREATE PROCEDURE pSavePassengerSSR(IN passengerKey VARCHAR(200), IN PassengerID INT, IN SectorName VARCHAR(20),
  IN EnquiryNo VARCHAR(50), IN FlightNo VARCHAR(20), IN Name VARCHAR(200), IN SSRCode VARCHAR(20), IN SSRAmount DECIMAL(18,2),
  IN SSRKey VARCHAR(1000))
  CALL pSavePassengerSSRNew(passengerKey, PassengerID, SectorName, EnquiryNo, FlightNo, Name, SSRCode, SSRAmount, SSRKey)//

-- Whether the enquiry's user may add SSRs (a fare type of theirs with IsSSRApply).
CREATE PROCEDURE pCheckSSRApply(IN EnquiryNo VARCHAR(50))
  SELECT EXISTS (SELECT 1 FROM UserFareType t JOIN EnquiryRequest e ON e.UserId = t.UserId
    WHERE e.EnquiryNo = EnquiryNo AND t.IsSSRApply = 1) AS IsSSRApply//

-- Adults and children by passenger number, then infants.
CREATE PROCEDURE pGetPassengerDetails(IN EnquiryNo VARCHAR(50))
  SELECT p.FirstName, p.Title, p.MiddleName, p.LastName, p.DOB, p.Gender, p.PaxType, p.Email, p.GSTCompany, p.GSTCompanyAddress,
    p.GSTRegNo, p.passengerKey AS PassengerKey, p.Nationality, p.AddressCity, p.AddressCountry, p.AddressPostalCode, p.AddressState,
    p.AddressStreet, p.PhoneAreaCode, p.PhoneCountryCode, p.PhoneNumber
  FROM FlightPassenger p WHERE p.EnquiryNo = EnquiryNo ORDER BY p.PaxType = 'INF', p.PassengerID//

CREATE PROCEDURE pGetPassengerDetailsAkasaAI(IN EnquiryNo VARCHAR(50))
  CALL pGetPassengerDetails(EnquiryNo)//

CREATE PROCEDURE pGetLocalBookingCommitRequest(IN EnquiryNo VARCHAR(50))
  CALL pGetPassengerDetails(EnquiryNo)//

-- The seats chosen on the supplier's flights (on the Air India Express and Akasa ones, which sell by unit key, when
-- @Provider is NULL): the leg's journey key, the passenger's key and the seat's unit key.
CREATE PROCEDURE pGetSeatsSellDetails(IN EnquiryNo VARCHAR(50), IN Provider VARCHAR(50))
  SELECT (SELECT f.ORGNJourneyKey FROM FlightsPriceRequest r JOIN FlightEnquiryDetail f ON f.JourneyNo = r.JourneyNo
      WHERE r.EnquiryNo = s.EnquiryNo AND f.FlightIdentification = s.FlightNo
      AND s.SectorName IN (CONCAT(f.DepartureLocation, '-', f.ArrivalLocation), CONCAT(f.OrgDestFrom, '-', f.OrgDestTo)) LIMIT 1)
    AS JourneyKey, s.passengerKey, s.SSRKey AS unitKey
  FROM FlightPaxSSR s WHERE s.EnquiryNo = EnquiryNo AND s.SSRCode = 'seat'
    AND (s.CarrierCode = Provider OR Provider IS NULL AND s.CarrierCode IN ('IX', 'QP'))
  ORDER BY s.Id//

-- The priced itinerary: per segment of each priced journey its supplier keys (the leg's flight key, its adult fare key of
-- the priced fare option), the supplier login and the session it was priced in; then the enquiry's user.
CREATE PROCEDURE pGetPriceEnquiryDetails(IN EnquiryNo VARCHAR(50))
BEGIN
  SELECT f.ORGNLFlightKey AS SegmentKey, MIN(fr.ORGNLFareKey) AS FareSellKey, f.ProviderUsername AS UID, f.Provider,
    r.SessionId
  FROM FlightsPriceRequest r
  JOIN FlightJourneyFare jf ON jf.FareId = r.FareId
  JOIN FlightEnquiryDetail f ON f.JourneyNo = r.JourneyNo
  LEFT JOIN FlightEnquiryFare fr ON fr.FlightEnquiryDetailId = f.Id AND fr.FareID = jf.FareOption AND fr.PaxType = 'ADT'
  WHERE r.EnquiryNo = EnquiryNo
  GROUP BY r.Id, f.ORGNLFlightKey ORDER BY r.Id, MIN(f.Id);
  SELECT e.UserId AS UID FROM EnquiryRequest e WHERE e.EnquiryNo = EnquiryNo ORDER BY e.Id LIMIT 1;
END//

-- The enquiry's priced total (PaymentDAO reads the first column).
CREATE PROCEDURE pGetFlightEnquiryDetails(IN EnquiryNo VARCHAR(50))
  SELECT b.TotalFare, b.EnquiryNo FROM FlightBookingDetail b WHERE b.EnquiryNo = EnquiryNo//

-- Payment database: the enquiry's transactions, newest first.
CREATE PROCEDURE GetTransactionStatus(IN TransID VARCHAR(50))
  SELECT t.TransactionId, CAST(t.TransActionDate AS CHAR) AS TransActionDate, t.PaymentStatus, t.Refno, t.Amount, t.PaymentType,
    t.PaymentTypeValue
  FROM PaymentTransaction t WHERE t.TransactionId = TransID ORDER BY t.Id DESC//

CREATE PROCEDURE pSavePaymentBooking(IN EnquiryNo VARCHAR(50), IN SessionId VARCHAR(500), IN AccountNumber VARCHAR(100),
  IN QuotedAmount DECIMAL(18,2), IN AccountNumberID VARCHAR(50), IN Expiration VARCHAR(30), IN Installments VARCHAR(10),
  IN ParentPaymentID VARCHAR(50), IN PaymentMethodCode VARCHAR(10), IN PaymentMethodType VARCHAR(50), IN PaymentText VARCHAR(200),
  IN QuotedCurrencyCode VARCHAR(10))
  INSERT INTO BookingPayment (EnquiryNo, SessionId, AccountNumber, QuotedAmount, QuotedCurrencyCode, PaymentMethodCode)
  VALUES (EnquiryNo, SessionId, AccountNumber, QuotedAmount, QuotedCurrencyCode, PaymentMethodCode)//

-- Stores the commit's contact; answers the enquiry's PNR if it has one (@XMLNames: the passengers' names, stored already).
CREATE PROCEDURE pSaveBookingCommitRequest(IN EnquiryNo VARCHAR(50), IN SessionId VARCHAR(500), IN Address VARCHAR(500),
  IN City VARCHAR(100), IN CompanyName VARCHAR(200), IN CountryCode VARCHAR(10), IN EmailAddress VARCHAR(200), IN Mobile VARCHAR(30),
  IN PostalCode VARCHAR(20), IN XMLNames LONGTEXT)
BEGIN
  INSERT INTO BookingCommitRequest (EnquiryNo, SessionId, EmailAddress, Mobile, CompanyName, Address, City, CountryCode, PostalCode)
  VALUES (EnquiryNo, SessionId, EmailAddress, Mobile, CompanyName, Address, City, CountryCode, PostalCode);
  CALL pGetRecordLocator(EnquiryNo);
END//

-- The supplier's PNR (QuoteDAO sends the amounts too; they are kept with the booking's segments).
CREATE PROCEDURE pInsertBookingCommitResponse(IN EnquiryNo VARCHAR(50), IN RecordLocator VARCHAR(20),
  IN PNRAmountAlternateCurrencyBalanceDue VARCHAR(20), IN PNRAmountAlternateCurrencyCode VARCHAR(10),
  IN PNRAmountAuthorizedBalanceDue VARCHAR(20), IN PNRAmountBalanceDue VARCHAR(20), IN PNRAmountPassiveSegmentCount VARCHAR(10),
  IN PNRAmountPointsBalanceDue VARCHAR(20), IN PNRAmountSegmentCount VARCHAR(10), IN PNRAmountTotalCost VARCHAR(20),
  IN PNRAmountTotalPointCost VARCHAR(20), IN UID VARCHAR(100))
  INSERT INTO BookingRecordLocator (EnquiryNo, RecordLocator, UID) VALUES (EnquiryNo, RecordLocator, UID)//

-- A fixed-departure seat held in this database: booked under a PNR derived from the enquiry.
CREATE PROCEDURE pFixedDepartureBookingCommit(IN EnquiryNo VARCHAR(50))
  INSERT INTO BookingRecordLocator (EnquiryNo, RecordLocator) VALUES (EnquiryNo, UPPER(LEFT(MD5(EnquiryNo), 6)))//

-- The fixed-departure supplier's booking (FixedDepartureDAO.SaveBookingCommit): its booking id is the PNR.
CREATE PROCEDURE pFixedDepartureBookingCommitOmAir(IN EnquiryNo VARCHAR(50), IN booking_id VARCHAR(20), IN UID VARCHAR(100))
  INSERT INTO BookingRecordLocator (EnquiryNo, RecordLocator, UID) VALUES (EnquiryNo, booking_id, UID)//

-- The enquiry's flights of @XMlFlights (FlightClass rows), each with its journey key, by flight key.
CREATE PROCEDURE pGetCancelFlightDetails(IN EnquiryNo VARCHAR(50), IN XMlFlights LONGTEXT)
  WITH RECURSIVE n (i) AS (SELECT 1 UNION ALL SELECT n.i + 1 FROM n WHERE n.i < ExtractValue(XMlFlights, 'count(/*/*)'))
  SELECT fXml(XMlFlights, n.i, 'JourneyKey') AS JourneyKey, MIN(f.ArrivalLocation) AS ArrivalLocation, MIN(f.Arrival_Date) AS Arrival_Date,
    MIN(f.DepartureLocation) AS DepartureLocation, MIN(f.Departure_Date) AS Departure_Date,
    MIN(f.FlightIdentification) AS FlightIdentification, MIN(f.ORGNLFlightKey) AS FlightKey
  FROM n JOIN FlightEnquiryDetail f ON f.EnquiryNo = EnquiryNo AND f.ORGNLFlightKey = fXml(XMlFlights, n.i, 'FlightKey')
  GROUP BY n.i ORDER BY n.i//

CREATE PROCEDURE InsertBookingDetails(IN EnquiryNo VARCHAR(50), IN Createdon DATETIME, IN AirlineCode VARCHAR(10),
  IN Sector VARCHAR(20), IN Airlinepnr VARCHAR(20), IN LoginID VARCHAR(100), IN BookingKey VARCHAR(200), IN BalanceDue DECIMAL(18,2),
  IN BookingAmount DECIMAL(18,2), IN EmailID VARCHAR(200), IN GSTNum VARCHAR(50), IN Phone VARCHAR(30), IN CompanyName VARCHAR(200),
  IN DepDate VARCHAR(30), IN ArrDate VARCHAR(30), IN DepTime VARCHAR(30), IN ArrTime VARCHAR(30), IN Stops VARCHAR(20),
  IN Flgno VARCHAR(20), IN Eqipno VARCHAR(20), IN isStandby TINYINT(1), IN isConfirming TINYINT(1), IN isConfirmingExternal TINYINT(1),
  IN isBlocked TINYINT(1), IN isHosted TINYINT(1), IN isChangeOfGauge TINYINT(1), IN ChannelType VARCHAR(20), IN SegmentType VARCHAR(30),
  IN SegmentStatus VARCHAR(30), IN International TINYINT(1), IN FlightRef VARCHAR(200), IN Bookingstatus VARCHAR(20),
  IN paidstatus VARCHAR(20), IN pricingstatus VARCHAR(20), IN Currency VARCHAR(10), IN systemcode VARCHAR(20),
  IN groupname VARCHAR(50), IN selfServiceMoveAvailable TINYINT(1), IN profilestatus VARCHAR(30), IN numpnr VARCHAR(50),
  IN parentpnr VARCHAR(50), IN modifiedAgentId VARCHAR(100), IN changeAllowed TINYINT(1), IN DepTerminal VARCHAR(20),
  IN arrivalteminal VARCHAR(20), IN flighttype VARCHAR(20), IN fareclass VARCHAR(10), IN trvlcls VARCHAR(10), IN clsofserv VARCHAR(10),
  IN productclass VARCHAR(20), IN departureTimeUtc VARCHAR(30), IN arrivalTimeUtc VARCHAR(30), IN capacity VARCHAR(10),
  IN changeOfDirection VARCHAR(10), IN codeShareIndicator VARCHAR(50), IN prbccode VARCHAR(20), IN sold VARCHAR(10),
  IN legstatus VARCHAR(20), IN govtapproval VARCHAR(10), IN bookdate VARCHAR(30), IN bookdatetime VARCHAR(50))
BEGIN
  -- A leg recorded again as cancelled (a supplier's cancel records its journeys' legs so): the PNR's row of that flight
  -- takes the status.
  IF Bookingstatus = 'Cancelled' AND EXISTS (SELECT 1 FROM BookingDetails b WHERE b.EnquiryNo = EnquiryNo AND b.Airlinepnr = Airlinepnr
      AND b.Flgno = Flgno) THEN
    UPDATE BookingDetails b SET b.Bookingstatus = Bookingstatus
    WHERE b.EnquiryNo = EnquiryNo AND b.Airlinepnr = Airlinepnr AND b.Flgno = Flgno;
  ELSE
    INSERT INTO BookingDetails (EnquiryNo, Createdon, AirlineCode, Sector, Airlinepnr, BookingKey, BalanceDue, BookingAmount, EmailID,
      Phone, CompanyName, DepDate, ArrDate, DepTime, ArrTime, Stops, Flgno, Eqipno, DepTerminal, ArrTerminal, ClassOfService,
      ProductClass, Bookingstatus, Paidstatus, Currency, BookDateTime)
    VALUES (EnquiryNo, Createdon, AirlineCode, Sector, Airlinepnr, BookingKey, BalanceDue, BookingAmount, EmailID, Phone, CompanyName,
      DepDate, ArrDate, DepTime, ArrTime, Stops, Flgno, Eqipno, DepTerminal, arrivalteminal, clsofserv, productclass, Bookingstatus,
      paidstatus, Currency, bookdatetime);
  END IF;
END//

CREATE PROCEDURE InsertBookingDetailsPax(IN EnquiryNo VARCHAR(50), IN Createdon DATETIME, IN Fname VARCHAR(100),
  IN Lname VARCHAR(200), IN Title VARCHAR(20), IN Dob VARCHAR(30), IN Paxtypecode VARCHAR(10), IN Paxkey VARCHAR(200),
  IN PaxNumber VARCHAR(10))
  INSERT INTO BookingDetailsPax (EnquiryNo, Fname, Lname, Title, Dob, Paxtypecode, Paxkey, PaxNumber)
  VALUES (EnquiryNo, Fname, Lname, Title, Dob, Paxtypecode, Paxkey, PaxNumber)//

CREATE PROCEDURE InsertBookingDetailsSeats(IN EnquiryNo VARCHAR(50), IN PaxKey VARCHAR(200), IN Seatno VARCHAR(10),
  IN Sector VARCHAR(20))
  INSERT INTO BookingDetailsSeats (EnquiryNo, PaxKey, Seatno, Sector) VALUES (EnquiryNo, PaxKey, Seatno, Sector)//

CREATE PROCEDURE InsertBookingDetailsAddonSelected(IN Enquiryno VARCHAR(50), IN PaxKey VARCHAR(200), IN AddonCode VARCHAR(20),
  IN AddonDetail VARCHAR(200), IN Sector VARCHAR(20))
  INSERT INTO BookingDetailsAddonSelected (EnquiryNo, PaxKey, AddonCode, AddonDetail, Sector)
  VALUES (Enquiryno, PaxKey, AddonCode, AddonDetail, Sector)//

CREATE PROCEDURE InsertBookingDetailsAddons(IN EnquiryNo VARCHAR(50), IN PaxKey VARCHAR(200), IN AddonCode VARCHAR(20),
  IN AddonDetail VARCHAR(200), IN Amount DECIMAL(18,2))
  INSERT INTO BookingDetailsAddons (EnquiryNo, PaxKey, AddonCode, AddonDetail, Amount)
  VALUES (EnquiryNo, PaxKey, AddonCode, AddonDetail, Amount)//

CREATE PROCEDURE insBookingDetailsfare(IN EnquiryNo VARCHAR(50), IN fareBasis VARCHAR(50), IN fareClass VARCHAR(10),
  IN classservice VARCHAR(10), IN productclass VARCHAR(20), IN travelcls VARCHAR(10), IN Amount DECIMAL(18,2),
  IN ChargeCode VARCHAR(50), IN ChargeName VARCHAR(100), IN Sector VARCHAR(20), IN Farekey VARCHAR(1000))
  INSERT INTO BookingDetailsFare (EnquiryNo, FareBasis, ClassOfService, ProductClass, Amount, ChargeCode, ChargeName, Sector)
  VALUES (EnquiryNo, fareBasis, classservice, productclass, Amount, ChargeCode, ChargeName, Sector)//

-- The booking's segments, then its passengers.
CREATE PROCEDURE GetBookingDetails(IN Enquiryno VARCHAR(50))
BEGIN
  SELECT b.Airlinepnr, b.AirlineCode, b.Flgno, b.Sector, b.DepDate, b.DepTime, b.ArrDate, b.ArrTime, b.Bookingstatus, b.Paidstatus,
    b.BookingAmount, b.BalanceDue, b.Currency
  FROM BookingDetails b WHERE b.EnquiryNo = Enquiryno ORDER BY b.Id;
  SELECT p.Title, p.Fname, p.Lname, p.Paxtypecode, p.Dob FROM BookingDetailsPax p WHERE p.EnquiryNo = Enquiryno ORDER BY p.Id;
END//

-- The e-ticket: segments, passengers (paxnumber: the key their seats and add-ons carry), fare charges of all passengers,
-- seats, SSRs per sector, fees, the fares' sectors, and the SSR amounts chosen per sector. A booking records a sector's
-- charges once a passenger type, its types in the order ADT, CHD, INF: the n-th charge of a code and name on a sector is
-- the n-th type's of the enquiry's passengers, times that type's passengers.
CREATE PROCEDURE GetBookingDetails1(IN Enquiryno VARCHAR(50))
BEGIN
  SELECT b.BookDateTime AS BookingDateTime, b.Bookingstatus AS BookingStatus, b.Sector, b.Airlinepnr AS AirlinePnr, b.AirlineCode,
    IFNULL(a.AirlineName, b.AirlineCode) AS AirlineName, b.ArrDate AS arrdate, SUBSTRING_INDEX(b.Sector, '-', -1) AS Arrival,
    b.ArrTerminal, b.ArrTime, b.ClassOfService AS classofservice, b.Eqipno AS eqipno, SUBSTRING_INDEX(b.Sector, '-', 1) AS Departure,
    b.DepDate AS Depdate, b.DepTerminal, b.DepTime,
    (SELECT f.FareBasis FROM BookingDetailsFare f WHERE f.EnquiryNo = b.EnquiryNo AND f.Sector = b.Sector LIMIT 1) AS FareBasis,
    b.BookingAmount, b.Flgno
  FROM BookingDetails b LEFT JOIN Airline a ON a.AirlineCode = b.AirlineCode
  WHERE b.EnquiryNo = Enquiryno ORDER BY b.Id;
  SELECT p.Fname, p.Lname, p.Paxtypecode, p.Title AS title, IFNULL(p.PaxNumber, p.Paxkey) AS paxnumber
  FROM BookingDetailsPax p WHERE p.EnquiryNo = Enquiryno ORDER BY p.Id;
  SELECT f.Sector, f.ChargeCode, f.Amount * IFNULL(t.Pax, 1) AS Amount
  FROM (SELECT x.*, ROW_NUMBER() OVER (PARTITION BY x.Sector, x.ChargeCode, x.ChargeName ORDER BY x.Id) AS n
    FROM BookingDetailsFare x WHERE x.EnquiryNo = Enquiryno) f
  LEFT JOIN (SELECT COUNT(*) AS Pax, ROW_NUMBER() OVER (ORDER BY FIELD(p.PaxType, 'ADT', 'CHD', 'INF')) AS n
    FROM FlightPassenger p WHERE p.EnquiryNo = Enquiryno GROUP BY p.PaxType) t ON t.n = f.n
  ORDER BY f.Id;
  SELECT s.PaxKey AS paxnumber, s.Seatno, s.Sector FROM BookingDetailsSeats s WHERE s.EnquiryNo = Enquiryno;
  SELECT s.Sector, s.PaxKey AS paxkey, s.AddonCode, s.AddonDetail FROM BookingDetailsAddonSelected s WHERE s.EnquiryNo = Enquiryno;
  SELECT d.PaxKey, d.AddonCode, d.AddonDetail, d.Amount FROM BookingDetailsAddons d WHERE d.EnquiryNo = Enquiryno;
  SELECT f.Sector FROM BookingDetailsFare f WHERE f.EnquiryNo = Enquiryno GROUP BY f.Sector ORDER BY MIN(f.Id);
  SELECT s.SectorName AS sector, SUM(s.SSRAmount) AS Amount FROM FlightPaxSSR s WHERE s.EnquiryNo = Enquiryno GROUP BY s.SectorName;
END//

DELIMITER ;
