-- Supplier sessions (DbConn): written by QuoteDAO.SaveSession, read by GetSessionId, GetCancelSessionId and
-- MystiflyDAO.GetSession. Type is the supplier: SG, IN, IX, AirIQ, MYSTIFLY.

-- Signature first: MystiflyDAO.GetSession reads the first column of `select top 1 *`.
CREATE TABLE SessionMaster (
  Signature VARCHAR(500),
  EnquiryNo VARCHAR(50),
  Type VARCHAR(20),
  UID VARCHAR(100),
  IdleTimeoutInMinutes INT,
  SessionType VARCHAR(20),
  CreatedOn DATETIME DEFAULT CURRENT_TIMESTAMP,
  Id INT AUTO_INCREMENT PRIMARY KEY
);

DELIMITER //

-- The 4-parameter overload sends no @IdleTimeoutInMinutes / @SessionType: they come as NULL.
CREATE PROCEDURE pSaveSession(IN EnquiryNo VARCHAR(50), IN signature VARCHAR(500), IN type VARCHAR(20),
  IN UID VARCHAR(100), IN IdleTimeoutInMinutes INT, IN SessionType VARCHAR(20))
BEGIN
  INSERT INTO SessionMaster (Signature, EnquiryNo, Type, UID, IdleTimeoutInMinutes, SessionType)
  VALUES (signature, EnquiryNo, type, UID, IdleTimeoutInMinutes, IFNULL(SessionType, 'Booking'));
END//

-- The enquiry's newest SpiceJet session, then its newest IndiGo session.
CREATE PROCEDURE pGetSessionId(IN EnquiryNo VARCHAR(50))
BEGIN
  SELECT s.Signature AS Spicejet FROM SessionMaster s
  WHERE s.EnquiryNo = EnquiryNo AND s.Type = 'SG' ORDER BY s.Id DESC LIMIT 1;
  SELECT s.Signature AS Indigo FROM SessionMaster s
  WHERE s.EnquiryNo = EnquiryNo AND s.Type = 'IN' ORDER BY s.Id DESC LIMIT 1;
END//

-- As pGetSessionId, for the sessions opened with that UID.
CREATE PROCEDURE pGetCancelSessionId(IN EnquiryNo VARCHAR(50), IN UID VARCHAR(100))
BEGIN
  SELECT s.Signature AS Spicejet FROM SessionMaster s
  WHERE s.EnquiryNo = EnquiryNo AND s.UID = UID AND s.Type = 'SG' ORDER BY s.Id DESC LIMIT 1;
  SELECT s.Signature AS Indigo FROM SessionMaster s
  WHERE s.EnquiryNo = EnquiryNo AND s.UID = UID AND s.Type = 'IN' ORDER BY s.Id DESC LIMIT 1;
END//

DELIMITER ;
