-- Cancel and refund (DbConn): the user's cancel requests, the journeys queued for a cancel by hand, and the refunds the
-- suppliers record. A booking is a PNR of BookingRecordLocator: the priced journeys (FlightsPriceRequest) of the supplier
-- login (UID) that booked it. Columns are qualified with their table's alias: an unqualified name that is also a
-- parameter means the parameter.

-- pSaveCancel: one row for a full cancel, one per sector (its passengers' ids, comma-joined) for a partial one.
CREATE TABLE CancelRequest (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  EnquiryNo VARCHAR(50),
  Userid VARCHAR(200),
  IsFull TINYINT(1),
  Sector VARCHAR(20),
  PaxIds VARCHAR(500),
  CreatedOn DATETIME DEFAULT CURRENT_TIMESTAMP,
  KEY (EnquiryNo)
);

-- pSaveCancelFlightQueue: a journey of a PNR cancelled for some of its passengers only.
CREATE TABLE CancelFlightQueue (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  EnquiryNo VARCHAR(50),
  PNR VARCHAR(20),
  Sector VARCHAR(20),
  PaxIds VARCHAR(500),
  CreatedOn DATETIME DEFAULT CURRENT_TIMESTAMP,
  KEY (EnquiryNo)
);

-- A refund a supplier answered for a PNR: pInsertCancelResponse (SG / IN, the balance due after the cancel) and
-- pSaveCancelRefund (IX / QP).
CREATE TABLE CancelRefund (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  EnquiryNo VARCHAR(50),
  PNR VARCHAR(20),
  Amount DECIMAL(18,2),
  Type VARCHAR(50),
  CreatedOn DATETIME DEFAULT CURRENT_TIMESTAMP,
  KEY (EnquiryNo)
);

-- The legs of each booked PNR, with their journey's sector and its place in the trip.
CREATE VIEW BookedFlight AS
SELECT DISTINCT r.EnquiryNo, r.RecordLocator, r.UID, f.Id, f.Provider, f.AirLineCode, f.ORGNJourneyKey, j.Sector, j.SectorIndex,
  f.DepartureLocation, f.ArrivalLocation, f.Departure_Date, f.Arrival_Date, f.DepFullDT, f.ORGNLFlightKey, f.FlightIdentification
FROM BookingRecordLocator r
JOIN FlightsPriceRequest q ON q.EnquiryNo = r.EnquiryNo
JOIN FlightJourney j ON j.JourneyNo = q.JourneyNo
JOIN FlightEnquiryDetail f ON f.JourneyNo = q.JourneyNo AND f.ProviderUsername = r.UID;

DELIMITER //

CREATE PROCEDURE pSaveCancel(IN EnquiryNo VARCHAR(50), IN Userid VARCHAR(200), IN IsFull VARCHAR(5), IN Sector VARCHAR(20),
  IN PaxIds VARCHAR(500))
  INSERT INTO CancelRequest (EnquiryNo, Userid, IsFull, Sector, PaxIds)
  VALUES (EnquiryNo, Userid, IsFull IN ('1', 'True'), Sector, PaxIds)//

CREATE PROCEDURE pSaveCancelFlightQueue(IN EnquiryNo VARCHAR(50), IN PNR VARCHAR(20), IN Sector VARCHAR(20), IN PaxIds VARCHAR(500))
  INSERT INTO CancelFlightQueue (EnquiryNo, PNR, Sector, PaxIds) VALUES (EnquiryNo, PNR, Sector, PaxIds)//

-- The enquiry's PNRs holding a journey of @Sectors (comma-joined; all when NULL) with their supplier login, supplier, passenger
-- count and the payment that settles their cancel: the refund recorded for the PNR not yet paid back to the agency account
-- (the login's negative agency payments), as a negative payment; then those journeys' legs.
CREATE PROCEDURE pGetPaymentDetailsForPartialCancellation(IN EnquiryNo VARCHAR(50), IN Sectors VARCHAR(1000))
BEGIN
  SELECT b.UID AS ProviderUsername, MIN(b.Provider) AS Provider, b.RecordLocator,
    (SELECT COUNT(*) FROM FlightPassenger p WHERE p.EnquiryNo = EnquiryNo) AS PaxCount,
    -(SELECT IFNULL(SUM(c.Amount), 0) FROM CancelRefund c WHERE c.EnquiryNo = EnquiryNo AND c.PNR = b.RecordLocator)
      - (SELECT IFNULL(SUM(p.QuotedAmount), 0) FROM BookingPayment p WHERE p.EnquiryNo = EnquiryNo AND p.AccountNumber = b.UID
        AND p.QuotedAmount < 0) AS Amount
  FROM BookedFlight b WHERE b.EnquiryNo = EnquiryNo AND (Sectors IS NULL OR FIND_IN_SET(b.Sector, Sectors))
  GROUP BY b.RecordLocator, b.UID ORDER BY MIN(b.SectorIndex);
  SELECT b.RecordLocator, b.ORGNJourneyKey, b.Sector, b.ArrivalLocation AS ArrAirportCode, b.Arrival_Date, b.Departure_Date,
    b.DepartureLocation AS DepAirportCode, b.ORGNLFlightKey, b.FlightIdentification
  FROM BookedFlight b WHERE b.EnquiryNo = EnquiryNo AND (Sectors IS NULL OR FIND_IN_SET(b.Sector, Sectors))
  ORDER BY b.SectorIndex, b.Id;
END//

CREATE PROCEDURE pGetBookingDetailsForPartialCancellation(IN EnquiryNo VARCHAR(50), IN Sectors VARCHAR(1000))
  CALL pGetPaymentDetailsForPartialCancellation(EnquiryNo, Sectors)//

CREATE PROCEDURE pGetPaymentDetailsForCancellation(IN EnquiryNo VARCHAR(50))
  CALL pGetPaymentDetailsForPartialCancellation(EnquiryNo, NULL)//

CREATE PROCEDURE pGetBookingDetailsForCancellation(IN EnquiryNo VARCHAR(50))
  CALL pGetPaymentDetailsForPartialCancellation(EnquiryNo, NULL)//

-- The refund due on the enquiry: what its suppliers recorded.
CREATE PROCEDURE pCalculateCancelRefund(IN EnquiryNo VARCHAR(50))
  SELECT IFNULL(SUM(c.Amount), 0) AS RefundAmount FROM CancelRefund c WHERE c.EnquiryNo = EnquiryNo//

CREATE PROCEDURE pSaveCancelRefund(IN EnquiryNo VARCHAR(50), IN Amount DECIMAL(18,2), IN PNR VARCHAR(20), IN Type VARCHAR(50))
  INSERT INTO CancelRefund (EnquiryNo, PNR, Amount, Type) VALUES (EnquiryNo, PNR, Amount, Type)//

CREATE PROCEDURE pInsertCancelResponse(IN EnquiryNo VARCHAR(50), IN RecordLocator VARCHAR(20),
  IN PNRAmountAlternateCurrencyBalanceDue VARCHAR(20), IN PNRAmountAlternateCurrencyCode VARCHAR(10),
  IN PNRAmountAuthorizedBalanceDue VARCHAR(20), IN PNRAmountBalanceDue DECIMAL(18,2), IN PNRAmountPassiveSegmentCount VARCHAR(10),
  IN PNRAmountPointsBalanceDue VARCHAR(20), IN PNRAmountSegmentCount VARCHAR(10), IN PNRAmountTotalCost VARCHAR(20),
  IN PNRAmountTotalPointCost VARCHAR(20))
  INSERT INTO CancelRefund (EnquiryNo, PNR, Amount, Type) VALUES (EnquiryNo, RecordLocator, PNRAmountBalanceDue, 'Cancel')//

DELIMITER ;
