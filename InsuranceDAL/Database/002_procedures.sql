-- Procedures of the policy database (DbConn), with the names and parameter names the DAL passes.
-- Columns are qualified with their table's alias: an unqualified name that is also a parameter means the parameter.
DELIMITER //

CREATE PROCEDURE pInsertErrorLog(IN CompanyID INT, IN Page VARCHAR(200), IN Method VARCHAR(200), IN Error TEXT,
  IN EnquiryNo VARCHAR(50), IN ErrorType VARCHAR(20), IN Summary VARCHAR(500))
BEGIN
  INSERT INTO ErrorLog (CompanyID, Page, Method, Error, EnquiryNo, ErrorType, Summary)
  VALUES (CompanyID, Page, Method, Error, EnquiryNo, ErrorType, Summary);
END//

-- Method: a comma-separated list of method names.
CREATE PROCEDURE pGetErrorLog(IN Method VARCHAR(1000), IN EnquiryNo VARCHAR(50))
BEGIN
  SELECT e.Error FROM ErrorLog e
  WHERE e.EnquiryNo = EnquiryNo AND FIND_IN_SET(e.Method, Method) > 0
  ORDER BY e.Id;
END//

CREATE PROCEDURE GetEnquiryNo()
BEGIN
  SELECT CAST(NEXTVAL(EnquiryNoSeq) AS CHAR) AS EnquiryNo;
END//

CREATE PROCEDURE InsertGroupBooking(IN EnquiryNo VARCHAR(50), IN Createdon DATETIME, IN FlightType VARCHAR(50),
  IN TripType VARCHAR(50), IN Fname VARCHAR(100), IN Lname VARCHAR(100), IN Depcity VARCHAR(100), IN Depcitycode VARCHAR(10),
  IN Arrcity VARCHAR(100), IN Arrcitycode VARCHAR(10), IN Depdate VARCHAR(50), IN Retdate VARCHAR(50), IN Noofpax INT,
  IN Mob VARCHAR(50), IN Email VARCHAR(200))
BEGIN
  INSERT INTO GroupBooking (EnquiryNo, Createdon, FlightType, TripType, Fname, Lname, Depcity, Depcitycode, Arrcity,
    Arrcitycode, Depdate, Retdate, Noofpax, Mob, Email)
  VALUES (EnquiryNo, Createdon, FlightType, TripType, Fname, Lname, Depcity, Depcitycode, Arrcity,
    Arrcitycode, Depdate, Retdate, Noofpax, Mob, Email);
END//

-- Four result sets, renamed by the controller to Sectors, Classes, FareType, Flights; Search filters the sectors.
CREATE PROCEDURE GetHomePageData(IN Search VARCHAR(100))
BEGIN
  SELECT p.Code, p.City, p.Name FROM Airport p
  WHERE IFNULL(Search, '') = '' OR p.Code LIKE CONCAT(Search, '%') OR p.City LIKE CONCAT(Search, '%')
    OR p.Name LIKE CONCAT(Search, '%')
  ORDER BY p.City;
  SELECT c.Name, c.Code, c.AirlineCode FROM ProductClass c ORDER BY c.AirlineCode, c.Name;
  SELECT f.UIFareTypeID, f.FareType, f.FareName FROM UIFareType f ORDER BY f.UIFareTypeID;
  SELECT a.AirlineCode, a.AirlineName FROM Airline a ORDER BY a.AirlineName;
END//

-- The SSR types offered on each sector of the enquiry.
CREATE PROCEDURE pGetFlightSSRTypes(IN EnquiryNo VARCHAR(50))
BEGIN
  SELECT DISTINCT t.Type, t.Code, a.Sector
  FROM SSRAvailability a JOIN SSRTypes t ON t.Code = a.SSRCode AND t.AirlineCode = a.AirlineCode
  WHERE a.EnquiryNo = EnquiryNo;
END//

-- The meals offered on one flight of the enquiry (columns of Mealclass).
CREATE PROCEDURE pGetMeals(IN EnquiryNo VARCHAR(50), IN FlightNo VARCHAR(20))
BEGIN
  SELECT a.FlightNo, a.Sector, a.AvailableCount, a.SSRCode AS Code, a.SSRName AS Description, a.Amount AS Price,
    CAST(NULL AS CHAR) AS Image
  FROM SSRAvailability a
  WHERE a.EnquiryNo = EnquiryNo AND a.FlightNo = FlightNo
    AND EXISTS (SELECT 1 FROM SSRTypes t WHERE t.Type = 'Meals' AND t.Code = a.SSRCode AND t.AirlineCode = a.AirlineCode);
END//

DELIMITER ;
