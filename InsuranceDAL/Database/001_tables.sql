-- Tables of the policy database (DbConn) on MariaDB, standing in for the project's SQL Server database.
-- No business rows: tests and tries insert their own.

-- pInsertErrorLog / pGetErrorLog
CREATE TABLE ErrorLog (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  CompanyID INT,
  Page VARCHAR(200),
  Method VARCHAR(200),
  Error TEXT,
  EnquiryNo VARCHAR(50),
  ErrorType VARCHAR(20),
  Summary VARCHAR(500)
);

-- GetEnquiryNo
CREATE SEQUENCE EnquiryNoSeq;

-- InsertGroupBooking
CREATE TABLE GroupBooking (
  EnquiryNo VARCHAR(50),
  Createdon DATETIME,
  FlightType VARCHAR(50),
  TripType VARCHAR(50),
  Fname VARCHAR(100),
  Lname VARCHAR(100),
  Depcity VARCHAR(100),
  Depcitycode VARCHAR(10),
  Arrcity VARCHAR(100),
  Arrcitycode VARCHAR(10),
  Depdate VARCHAR(50),
  Retdate VARCHAR(50),
  Noofpax INT,
  Mob VARCHAR(50),
  Email VARCHAR(200)
);

-- QuoteDAO.GetCancellation (given SQL)
CREATE TABLE Cancellation (
  Sector VARCHAR(20),
  IsDomestic TINYINT(1),
  Amount DECIMAL(18,2),
  Hours INT,
  Type VARCHAR(50),
  ClassName VARCHAR(50),
  Description VARCHAR(500)
);

-- QuoteDAO.GetBaggage (given SQL)
CREATE TABLE Baggage (
  Sector VARCHAR(20),
  IsDomestic TINYINT(1),
  Dimension VARCHAR(200),
  EffectiveDate DATE,
  Type VARCHAR(50),
  status TINYINT(1)
);

-- QuoteDAO.ProductClasses (given SQL), GetHomePageData
CREATE TABLE ProductClass (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(100),
  Code VARCHAR(20),
  AirlineCode VARCHAR(10)
);

-- QuoteDAO.SSRTypes(AirlineCode, Provider) (given SQL); Type is the SSR group ('Meals', 'Baggage', 'Seats', ...), Code an SSR code
CREATE TABLE SSRTypes (
  Type VARCHAR(50),
  Code VARCHAR(20),
  Provider VARCHAR(50),
  AirlineCode VARCHAR(10)
);

-- SSRs offered per enquiry and flight (what pSaveSSRAvailabilityResponse records); pGetMeals, pGetFlightSSRTypes
CREATE TABLE SSRAvailability (
  EnquiryNo VARCHAR(50),
  Sector VARCHAR(20),
  AirlineCode VARCHAR(10),
  FlightNo VARCHAR(20),
  SSRCode VARCHAR(20),
  SSRName VARCHAR(200),
  AvailableCount INT,
  Amount DECIMAL(18,2)
);

-- GetHomePageData: Sectors, FareType, Flights
CREATE TABLE Airport (
  Code VARCHAR(10),
  City VARCHAR(100),
  Name VARCHAR(200)
);

CREATE TABLE UIFareType (
  UIFareTypeID INT,
  FareType VARCHAR(50),
  FareName VARCHAR(100)
);

CREATE TABLE Airline (
  AirlineCode VARCHAR(10),
  AirlineName VARCHAR(100)
);
