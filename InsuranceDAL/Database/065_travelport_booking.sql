-- Travelport booking (DbConn): TravelPortDAO.GetAirReservation builds the reservation the Travelport stand-in books
-- (Payment and Commit through AirCreateBooking) from the enquiry's last Travelport price (040_travelport.sql) and its
-- passengers (060_booking.sql).
DELIMITER //

-- The priced segments of the journeys of the last price request, the host tokens (none are kept), the passengers, an
-- unread set, the pricing infos' XML of the last pricing solution (saved once per fare: once each here) and that solution.
CREATE PROCEDURE pGetGalileoAirCreateBooking(IN EnquiryNo VARCHAR(50))
BEGIN
  DECLARE solution INT DEFAULT (SELECT MAX(s.Id) FROM GalileoAirPricingSolution s WHERE s.EnquiryNo = EnquiryNo);
  SELECT e.ORGNJourneyKey, p.`Group`, p.OperatingCarrier, p.FlightNumber AS FlightIdentification, p.Origin AS DepAirportCode,
    p.Destination AS ArrAirportCode, p.DepartureTime, p.ArrivalTime, p.Equipment AS EQ, p.ClassOfService, p.TravelTime,
    p.AvailabilityDisplayType
  FROM GalileoAirPriceSegment p JOIN FlightEnquiryDetail e ON e.EnquiryNo = p.EnquiryNo AND e.ORGNLFlightKey = p.`Key`
  WHERE p.EnquiryNo = EnquiryNo AND e.JourneyNo IN (SELECT j.JourneyNo FROM GalileoPriceJourney j WHERE j.EnquiryNo = EnquiryNo)
  GROUP BY p.`Key` ORDER BY MIN(e.Id);
  SELECT '' AS `Key`, '' AS Value FROM DUAL WHERE FALSE;
  SELECT f.Title, f.FirstName, f.LastName, f.passengerKey AS PassengerKey, f.PaxType
  FROM FlightPassenger f WHERE f.EnquiryNo = EnquiryNo ORDER BY f.PaxType, f.PassengerID;
  SELECT 1 AS Unread FROM DUAL WHERE FALSE;
  SELECT x.XmlString FROM GalileoAirPriceInfoXML x
  WHERE x.EnquiryNo = EnquiryNo AND x.FareBasis IN (SELECT i.FareCalc FROM GalileoAirPricingInfo i WHERE i.AirPricingSolutionId = solution)
  GROUP BY x.XmlString;
  SELECT s.`Key`, s.TotalPrice, s.BasePrice, s.ApproximateTotalPrice, s.ApproximateBasePrice, s.Taxes, s.Fees
  FROM GalileoAirPricingSolution s WHERE s.Id = solution;
END//

DELIMITER ;
