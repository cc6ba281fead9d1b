-- Search (DbConn, DbUserConn, DbCommon): the enquiry, the per-supplier retry rows, the user's entitlements, the flights
-- and fares the supplier services record, and the master rows the result readers join.

-- pSaveEnquiryRequest: one row per request (a multicity enquiry has one per leg), its lists in EnquiryRequestList.
CREATE TABLE EnquiryRequest (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  EnquiryNo VARCHAR(50),
  OldEnquiryNo VARCHAR(50),
  UserId VARCHAR(200),
  EmulateId VARCHAR(200),
  TripType VARCHAR(20),
  DepartureStation VARCHAR(10),
  ArrivalStation VARCHAR(10),
  BeginDate VARCHAR(30),
  EndDate VARCHAR(30),
  PaxAdultCount INT,
  PaxChildCount INT,
  PaxInfantCount INT,
  CreatedOn DATETIME DEFAULT CURRENT_TIMESTAMP,
  KEY (EnquiryNo)
);

-- Type: FareType, ProductClass, FareClass, CarrierCode.
CREATE TABLE EnquiryRequestList (
  EnquiryRequestId INT,
  EnquiryNo VARCHAR(50),
  Type VARCHAR(20),
  Value VARCHAR(100),
  KEY (EnquiryNo)
);

-- InsertAirlineRetryHits: the enquiry's start.
CREATE TABLE AirlineRetryHits (
  EnquiryNo VARCHAR(50),
  OldEnquiryNo VARCHAR(50),
  StartTime DATETIME
);

-- InsertAirlineRetryHitsIDWISEPROC / UpdateAirlineRetryHits: one row per supplier search; pending while EndTime is null.
CREATE TABLE AirlineRetryHitsIDWise (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  EnquiryNo VARCHAR(50),
  AirlineCode VARCHAR(50),
  LoginID VARCHAR(100),
  StartTime DATETIME,
  EndTime DATETIME,
  KEY (EnquiryNo)
);

-- Supplier logins (GetUserStats_Enquiry's UserDetails) and the users that may use them. UserProviders.ProviderUsername
-- holds UserProviderCredentials.Id, as the DAL's user lookup compares them (its `=` subquery needs ProviderUsername
-- unique); CodeApply is the user's corporate promo code.
CREATE TABLE UserProviderCredentials (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  Provider VARCHAR(50),
  AirlineCode VARCHAR(10),
  ProviderUserCode VARCHAR(100),
  ProviderUsername VARCHAR(100),
  Password VARCHAR(200),
  Domain VARCHAR(100),
  IsActive TINYINT(1) DEFAULT 1,
  UNIQUE KEY (ProviderUsername)
);

CREATE TABLE UserProviders (
  UserId VARCHAR(200),
  ProviderUsername INT,
  CodeApply VARCHAR(50)
);

-- Per-user flags (GetUserStats_Enquiry set 0, GetUserStats set 1).
CREATE TABLE UserSettings (
  UserId VARCHAR(200) PRIMARY KEY,
  IsMultiIDFareDisplay TINYINT(1) DEFAULT 0,
  IsStaffEmulate TINYINT(1) DEFAULT 0,
  EmulationApply TINYINT(1) DEFAULT 0,
  GstonCommApply TINYINT(1) DEFAULT 0,
  GstonPromocodeApply TINYINT(1) DEFAULT 0,
  TdsApply TINYINT(1) DEFAULT 0,
  ServiceChgApply TINYINT(1) DEFAULT 0,
  GSTonSchg_MfeeApply TINYINT(1) DEFAULT 0
);

-- Markup and commission per user, airline and trip ('D'/'I') (GetUserStats set 0).
CREATE TABLE UserAirlineCommission (
  UserId VARCHAR(200),
  airlinecode VARCHAR(10),
  trip CHAR(1),
  sc_type VARCHAR(20) DEFAULT '',
  sc_basic DECIMAL(18,2) DEFAULT 0,
  sc_yq DECIMAL(18,2) DEFAULT 0,
  sc_flat DECIMAL(18,2) DEFAULT 0,
  markupaddin VARCHAR(10) DEFAULT '',
  commissiontype VARCHAR(20) DEFAULT '',
  basic DECIMAL(18,2) DEFAULT 0,
  yq DECIMAL(18,2) DEFAULT 0,
  com_flat DECIMAL(18,2) DEFAULT 0,
  Discount DECIMAL(18,2) DEFAULT 0,
  stax_per DECIMAL(18,2) DEFAULT 0,
  tds_per DECIMAL(18,2) DEFAULT 0,
  service_charge DECIMAL(18,2) DEFAULT 0
);

-- Fare types a user may search per airline (GetUserStats_Enquiry's AllowedUserStats).
CREATE TABLE UserFareType (
  RecID INT AUTO_INCREMENT PRIMARY KEY,
  UserId VARCHAR(200),
  Airlinecode VARCHAR(10),
  FareType VARCHAR(50),
  FareClass VARCHAR(50),
  FareName VARCHAR(100),
  UIFareTypeID INT,
  CodeApply VARCHAR(50),
  FareURL VARCHAR(500),
  Description VARCHAR(1000),
  IsSSRApply TINYINT(1) DEFAULT 0
);

-- pSaveFlightJourney makes the JourneyNo; pUpdateFlightJourneyFare fills the rest from its legs.
CREATE TABLE FlightJourney (
  JourneyNo INT AUTO_INCREMENT PRIMARY KEY,
  EnquiryNo VARCHAR(50),
  Vendor VARCHAR(50),
  Sector VARCHAR(20),
  SectorIndex INT,
  MinSTD DATETIME,
  MaxSTA DATETIME,
  TotalFlyingHours VARCHAR(10),
  TotalLayoverHours VARCHAR(10),
  TotalFlightHours VARCHAR(10),
  KEY (EnquiryNo)
);

-- One row per leg (or segment) that a supplier service records (pInsertFlightEnquiryDetails and the AirIQ form).
CREATE TABLE FlightEnquiryDetail (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  JourneyNo INT,
  EnquiryNo VARCHAR(50),
  OldEnquiryNo VARCHAR(50),
  ProviderUsername VARCHAR(100),
  OrgDestFrom VARCHAR(10),
  OrgDestTo VARCHAR(10),
  DepartureLocation VARCHAR(10),
  ArrivalLocation VARCHAR(10),
  DepartureCityName VARCHAR(100),
  DepAirportCode VARCHAR(10),
  DepartureTerminal VARCHAR(20),
  ArrivalCityName VARCHAR(100),
  ArrAirportCode VARCHAR(10),
  ArrivalTerminal VARCHAR(20),
  Departure_Date VARCHAR(20),
  DepartureTime VARCHAR(10),
  Arrival_Date VARCHAR(20),
  ArrivalTime VARCHAR(10),
  DepFullDT DATETIME,
  ArrFullDT DATETIME,
  FlightIdentification VARCHAR(20),
  MarketingCarrier VARCHAR(10),
  OperatingCarrier VARCHAR(10),
  ValiDatingCarrier VARCHAR(10),
  AirLineName VARCHAR(100),
  Provider VARCHAR(50),
  ServiceCode VARCHAR(50),
  AvailableSeats VARCHAR(10),
  ORGNLFlightKey VARCHAR(1000),
  ORGNJourneyKey VARCHAR(1000),
  Leg VARCHAR(10),
  Tot_Dur VARCHAR(10),
  TripType VARCHAR(20),
  EQ VARCHAR(20),
  Stops VARCHAR(20),
  Trip VARCHAR(5),
  Sector VARCHAR(20),
  Currency VARCHAR(10),
  AirLineCode VARCHAR(10),
  FareBasis VARCHAR(1000),
  Session VARCHAR(500),
  FareBasisGuid VARCHAR(50),
  Distance VARCHAR(20),
  DistanceUnit VARCHAR(10),
  MarriageGrp VARCHAR(10),
  ConversationId VARCHAR(200),
  KEY (EnquiryNo),
  KEY (JourneyNo)
);

-- The FareDetail rows (one per fare option FareID and passenger type) of a FlightEnquiryDetail row; amounts per passenger.
CREATE TABLE FlightEnquiryFare (
  FareRowId INT AUTO_INCREMENT PRIMARY KEY,
  FlightEnquiryDetailId INT,
  JourneyNo INT,
  EnquiryNo VARCHAR(50),
  FareID VARCHAR(10),
  PaxType VARCHAR(10),
  ClassOfService VARCHAR(20),
  FareBasisCode VARCHAR(50),
  ProductClass VARCHAR(50),
  RuleNumber VARCHAR(50),
  ORGNLFareKey VARCHAR(1000),
  AvailableSeats VARCHAR(10),
  FarePrice DECIMAL(18,2),
  Tax DECIMAL(18,2),
  PromoCode VARCHAR(50),
  PromoDiscount DECIMAL(18,2),
  CommAmountBasic DECIMAL(18,2),
  CommAmountYQ DECIMAL(18,2),
  Discount DECIMAL(18,2),
  CommAmount DECIMAL(18,2),
  ServiceCharge DECIMAL(18,2),
  ServiceChargeGST DECIMAL(18,2),
  GST DECIMAL(18,2),
  TDS DECIMAL(18,2),
  TotalFare DECIMAL(18,2),
  IsRoundTrip VARCHAR(10),
  KEY (FlightEnquiryDetailId),
  KEY (JourneyNo)
);

-- Travelport change/cancel penalties (@XMLPenalty, AirFlightPenalty rows); amount kept as sent ("0.00" means percentage).
CREATE TABLE FlightFarePenalty (
  FlightEnquiryDetailId INT,
  EnquiryNo VARCHAR(50),
  FareKey VARCHAR(1000),
  type VARCHAR(10),
  amount VARCHAR(20),
  percentage VARCHAR(20),
  penaltyApplies VARCHAR(20),
  KEY (EnquiryNo)
);

-- pUpdateFlightJourneyFare: per journey, fare option and passenger type, the sums over its segments (FareIds: the
-- FlightEnquiryFare rows summed); FlightJourneyTotal: per journey and fare option, the adult fare (FareIds: its rows).
CREATE TABLE FlightJourneyFare (
  FareId INT AUTO_INCREMENT PRIMARY KEY,
  JourneyNo INT,
  EnquiryNo VARCHAR(50),
  FareOption VARCHAR(10),
  PaxType VARCHAR(10),
  PaxCount INT,
  ProductClass VARCHAR(50),
  PromoCode VARCHAR(50),
  FareDescId INT,
  FarePrice DECIMAL(18,2),
  Tax DECIMAL(18,2),
  Discount DECIMAL(18,2),
  PromoDiscount DECIMAL(18,2),
  CommAmount DECIMAL(18,2),
  ServiceCharge DECIMAL(18,2),
  GST DECIMAL(18,2),
  TotalFare DECIMAL(18,2),
  IsRoundTrip VARCHAR(10),
  FareIds VARCHAR(1000),
  KEY (JourneyNo)
);

CREATE TABLE FlightJourneyTotal (
  JourneyNo INT,
  EnquiryNo VARCHAR(50),
  FareOption VARCHAR(10),
  JourneyFare DECIMAL(18,2),
  Vendor VARCHAR(50),
  FareIds VARCHAR(1000),
  KEY (JourneyNo)
);

-- pSaveTravelPortFareDescription (GetAirlineFareDesc_New set 1).
CREATE TABLE TravelPortFareDescription (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  EnquiryNo VARCHAR(50),
  AirlineCode VARCHAR(10),
  FareName VARCHAR(100),
  Description TEXT
);

-- Master rows the readers join: fare descriptions ('^'-separated), benefits, cancellation/date-change bands
-- (FlightDetail 'Cancellation'/'DateChange'), alliances, inbuilt baggage, filter styles, coupons.
CREATE TABLE AirlineFareDescription (
  FaretypeID INT AUTO_INCREMENT PRIMARY KEY,
  Airlinecode VARCHAR(10),
  ProductClass VARCHAR(50),
  FareName VARCHAR(100),
  Description TEXT
);

CREATE TABLE FareBenefit (
  AirlineCode VARCHAR(10),
  ProductClass VARCHAR(50),
  BenefitType VARCHAR(50),
  Description VARCHAR(500)
);

CREATE TABLE FareCondition (
  AirlineCode VARCHAR(10),
  ProductClass VARCHAR(50),
  FlightDetail VARCHAR(20),
  Amount DECIMAL(18,2),
  Minhours INT,
  Maxhours INT,
  schg DECIMAL(18,2),
  Description VARCHAR(500)
);

CREATE TABLE AirlineAlliance (
  AirlineCode VARCHAR(10),
  AllianceName VARCHAR(50)
);

CREATE TABLE AirlineBaggage (
  AirlineCode VARCHAR(10),
  CheckInBaggage VARCHAR(50),
  CabinBaggage VARCHAR(50)
);

CREATE TABLE FilterType (
  Product VARCHAR(20),
  filtername VARCHAR(50),
  CheckClsname VARCHAR(100),
  UnCheckClsname VARCHAR(100),
  Searchboxtype VARCHAR(50)
);

-- QuoteDAO.GetAirlineCoupons (given SQL: select * ... where IsActive='1')
CREATE TABLE AirlineCoupon (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  AirlineCode VARCHAR(10),
  CouponCode VARCHAR(50),
  Description VARCHAR(500),
  IsActive TINYINT(1) DEFAULT 1
);

-- A booking's PNR per enquiry (pGetRecordLocator); the booking writers record it here.
CREATE TABLE BookingRecordLocator (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  EnquiryNo VARCHAR(50),
  RecordLocator VARCHAR(20),
  KEY (EnquiryNo)
);
