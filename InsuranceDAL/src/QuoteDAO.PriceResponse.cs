/*
 * Saves a priced itinerary response to the policy database through one stored procedure call,
 * after finding the user ID that selects commission settings. The method walks the booking's
 * journeys, segments, pax segments, fares, pax fares, charges and legs, then its passengers. Along
 * the way it writes string IDs from running counters onto the response's own objects, so each
 * child points to its parent. For each FarePrice charge it appends commission, discount, GST, TDS
 * and service charge rows, computed from settings fetched once per segment. Every flat list
 * becomes XML text and is sent with the booking header fields, and any failure is logged rather
 * than thrown.
 */
using InsuranceCommon;
using InsuranceDataContract;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.Linq;

namespace InsuranceDAL
{
    public partial class QuoteDAO : BaseDAO
    {


        /// <summary>
        /// The return type is void, so a caller cannot tell a saved response from a logged failure.
        /// The steps run in a fixed order: user lookup, header parameters, the journey walk, the
        /// passenger walk, XML conversion, then one execution. The ID and key fields set along the
        /// way stay on the objects inside obj after the method returns, whether or not the
        /// procedure ran.
        /// </summary>
        public void InsertItineraryPriceResponse(PriceItineraryResponse obj, string UID)
        {
            // The whole body sits in one try, so the error check, the user lookup, list building
            // and the procedure call all share the single catch at the end. An exception in any
            // step before the final execution ends the method with the procedure not yet run.
            try
            {
                // A null or empty Error marks a priced response that can be saved.
                if (string.IsNullOrEmpty(obj.Error))
                {
                    //Get UserId against its UID
                    string UsernameQry = "select top 1  UserId from UserProviders uu where (uu.ProviderUsername = (select Id from UserProviderCredentials cc where cc.ProviderUsername = @UID)) or  userid='default.user@mail.example' order by case when userid='default.user@mail.example' then 1 else 0 end ";
                    // The UID is bound as a parameter rather than joined into the text, so its
                    // content cannot change the query. The inner subquery matches
                    // UserProviderCredentials on ProviderUsername and compares its Id with
                    // UserProviders.ProviderUsername. If that subquery returns more than one Id,
                    // SQL Server raises an error for the equality comparison and the catch logs
                    // it.
                    DbCommand cmd1 = _policyDb.GetSqlStringCommand(UsernameQry);
                    _policyDb.AddInParameter(cmd1, "@UID", DbType.String, UID);
                    // The OR branch matches a fixed default user row, so the lookup can return an
                    // ID even when UID has no credential. When both branches match, the ORDER BY
                    // puts the UID's own row first. If no row is found, the
                    // null result becomes an empty string through Convert.ToString.
                    string userId = Convert.ToString(_policyDb.ExecuteScalar(cmd1));

                    // The procedure name comes from Constants. Header parameters are added here
                    // and the XML lists at the end, all on the same command, so every name must
                    // match a parameter the procedure declares. The userId found above is not
                    // passed to the procedure. It is used only to fetch the commission settings
                    // for each segment.
                    DbCommand cmd = _policyDb.GetStoredProcCommand(Constants.InsertItineraryPriceResponse);
                    // EnquiryNo is also the key written with any error log, in both the else
                    // branch and the catch, so a failed save can be traced to the same enquiry.
                    _policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, obj.EnquiryNo);
                    _policyDb.AddInParameter(cmd, "@UID", DbType.String, UID);
                    // From here on obj.Booking and its nested objects are read without null
                    // checks, except where a test is shown. A null Booking, BookingInfo,
                    // BookingSum, POS, ReceivedBy, SourceBookingPOS, SourcePOS or TypeOfSale
                    // throws. The catch then logs the message and the procedure is not run.
                    _policyDb.AddInParameter(cmd, "@BaggagePricingSystemCode", DbType.String, obj.Booking.BaggagePricingSystemCode);
                    _policyDb.AddInParameter(cmd, "@BookingChangeCode", DbType.String, obj.Booking.BookingChangeCode);
                    // A missing comment is sent as DBNull, so the parameter is always present.
                    if (obj.Booking.BookingComments.BookingComment != null)
                        _policyDb.AddInParameter(cmd, "@BookingComments", DbType.String, obj.Booking.BookingComments.BookingComment.CommentText);
                    else
                        _policyDb.AddInParameter(cmd, "@BookingComments", DbType.String, DBNull.Value);
                    // All header values, counts and amounts included, are declared as
                    // DbType.String whatever the property type. Changing a property's type
                    // therefore leaves the declared parameter type unchanged.
                    _policyDb.AddInParameter(cmd, "@BookingComponents", DbType.String, obj.Booking.BookingComponents);
                    // Only the first contact's CompanyName is stored.
                    if (obj.Booking.BookingContacts != null && obj.Booking.BookingContacts.Count > 0)
                        _policyDb.AddInParameter(cmd, "@BookingContacts", DbType.String, obj.Booking.BookingContacts[0].CompanyName);
                    else
                        _policyDb.AddInParameter(cmd, "@BookingContacts", DbType.String, DBNull.Value);
                    // Only a null HoldDateTime falls back to DBNull. BookingHold itself is
                    // dereferenced without a test, so a null BookingHold throws and is logged by
                    // the catch.
                    if (obj.Booking.BookingHold.HoldDateTime != null)
                        _policyDb.AddInParameter(cmd, "@BookingHold", DbType.String, obj.Booking.BookingHold.HoldDateTime);
                    else
                        _policyDb.AddInParameter(cmd, "@BookingHold", DbType.String, DBNull.Value);
                    _policyDb.AddInParameter(cmd, "@BookingID", DbType.String, obj.Booking.BookingID);
                    _policyDb.AddInParameter(cmd, "@BookingParentID", DbType.String, obj.Booking.BookingParentID);
                    _policyDb.AddInParameter(cmd, "@BookingQueueInfos", DbType.String, obj.Booking.BookingQueueInfos);
                    // This is the booking-level currency. Each derived charge row below copies the
                    // currency of its own FarePrice charge instead of this value.
                    _policyDb.AddInParameter(cmd, "@CurrencyCode", DbType.String, obj.Booking.CurrencyCode);
                    _policyDb.AddInParameter(cmd, "@GroupName", DbType.String, obj.Booking.GroupName);
                    _policyDb.AddInParameter(cmd, "@NumericRecordLocator", DbType.String, obj.Booking.NumericRecordLocator);
                    // Only the first entry is stored, as SubType;Text. A null SubType leaves the
                    // value starting with the semicolon.
                    if (obj.Booking.OtherServiceInfoList != null && obj.Booking.OtherServiceInfoList.Count > 0)
                        _policyDb.AddInParameter(cmd, "@OtherServiceInfoList", DbType.String, obj.Booking.OtherServiceInfoList[0].SubType?.ToString()+";"+ obj.Booking.OtherServiceInfoList[0].Text);
                    else
                        _policyDb.AddInParameter(cmd, "@OtherServiceInfoList", DbType.String, DBNull.Value);
                    _policyDb.AddInParameter(cmd, "@ParentRecordLocator", DbType.String, obj.Booking.ParentRecordLocator);
                    // PaxCount is sent as received. The passenger rows built later number
                    // themselves from their own counter, independent of this count.
                    _policyDb.AddInParameter(cmd, "@PaxCount", DbType.String, obj.Booking.PaxCount);
                    _policyDb.AddInParameter(cmd, "@Payments", DbType.String, obj.Booking.Payments);
                    _policyDb.AddInParameter(cmd, "@PricingReissueMode", DbType.String, obj.Booking.PricingReissueMode);
                    _policyDb.AddInParameter(cmd, "@RecordLocator", DbType.String, obj.Booking.RecordLocator);
                    // Only RecordLocators.RecordLocator is tested. The RecordLocators object above
                    // it must be present, or the dereference throws into the catch.
                    if (obj.Booking.RecordLocators.RecordLocator != null)
                        _policyDb.AddInParameter(cmd, "@RecordLocators", DbType.String, obj.Booking.RecordLocators.RecordLocator);
                    else
                        _policyDb.AddInParameter(cmd, "@RecordLocators", DbType.String, DBNull.Value);
                    _policyDb.AddInParameter(cmd, "@ReissueCount", DbType.String, obj.Booking.ReissueCount);
                    // This State is the booking's own. BookingInfo, POS, ReceivedBy,
                    // SourceBookingPOS, SourcePOS and TypeOfSale each carry a State too, sent
                    // under prefixed names such as @BookingInfoState and @POSState so they do not
                    // collide.
                    _policyDb.AddInParameter(cmd, "@State", DbType.String, obj.Booking.State);
                    _policyDb.AddInParameter(cmd, "@SystemCode", DbType.String, obj.Booking.SystemCode);
                    // Dates are sent as text in invariant M/d/yyyy, month first and unpadded, so
                    // the text does not depend on the thread culture.
                    _policyDb.AddInParameter(cmd, "@ActivityDate", DbType.String, obj.Booking.BookingInfo.ActivityDate.ToString("M/d/yyyy", System.Globalization.CultureInfo.InvariantCulture));
                    // The booking date goes through a local, but it uses the same invariant
                    // pattern as the other dates, so every date parameter shares one text layout.
                    var bookingdate = obj.Booking.BookingInfo.BookingDate.ToString("M/d/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    _policyDb.AddInParameter(cmd, "@BookingDate", DbType.String, bookingdate);
                    _policyDb.AddInParameter(cmd, "@BookingStatus", DbType.String, obj.Booking.BookingInfo.BookingStatus);
                    _policyDb.AddInParameter(cmd, "@BookingType", DbType.String, obj.Booking.BookingInfo.BookingType);
                    _policyDb.AddInParameter(cmd, "@ChangeAllowed", DbType.String, obj.Booking.BookingInfo.ChangeAllowed);
                    _policyDb.AddInParameter(cmd, "@ChannelType", DbType.String, obj.Booking.BookingInfo.ChannelType);
                    _policyDb.AddInParameter(cmd, "@CreatedAgentID", DbType.String, obj.Booking.BookingInfo.CreatedAgentID);
                    // Created, Expired and Modified dates use the same date-only pattern, so any
                    // time of day is dropped. Two changes on the same day send identical text.
                    _policyDb.AddInParameter(cmd, "@CreatedDate", DbType.String, obj.Booking.BookingInfo.CreatedDate.ToString("M/d/yyyy", System.Globalization.CultureInfo.InvariantCulture));
                    _policyDb.AddInParameter(cmd, "@ExpiredDate", DbType.String, obj.Booking.BookingInfo.ExpiredDate.ToString("M/d/yyyy", System.Globalization.CultureInfo.InvariantCulture));
                    _policyDb.AddInParameter(cmd, "@ModifiedAgentID", DbType.String, obj.Booking.BookingInfo.ModifiedAgentID);
                    _policyDb.AddInParameter(cmd, "@ModifiedDate", DbType.String, obj.Booking.BookingInfo.ModifiedDate.ToString("M/d/yyyy", System.Globalization.CultureInfo.InvariantCulture));
                    _policyDb.AddInParameter(cmd, "@OwningCarrierCode", DbType.String, obj.Booking.BookingInfo.OwningCarrierCode);
                    _policyDb.AddInParameter(cmd, "@PaidStatus", DbType.String, obj.Booking.BookingInfo.PaidStatus);
                    _policyDb.AddInParameter(cmd, "@PriceStatus", DbType.String, obj.Booking.BookingInfo.PriceStatus);
                    _policyDb.AddInParameter(cmd, "@ProfileStatus", DbType.String, obj.Booking.BookingInfo.ProfileStatus);
                    _policyDb.AddInParameter(cmd, "@BookingInfoState", DbType.String, obj.Booking.BookingInfo.State);
                    // The BookingSum figures are sent as passed in. They are not recomputed from
                    // the charges built below, so the derived commission and tax rows leave
                    // BalanceDue and TotalCost here untouched.
                    _policyDb.AddInParameter(cmd, "@AlternateCurrencyBalanceDue", DbType.String, obj.Booking.BookingSum.AlternateCurrencyBalanceDue);
                    _policyDb.AddInParameter(cmd, "@AlternateCurrencyCode", DbType.String, obj.Booking.BookingSum.AlternateCurrencyCode);
                    _policyDb.AddInParameter(cmd, "@AuthorizedBalanceDue", DbType.String, obj.Booking.BookingSum.AuthorizedBalanceDue);
                    _policyDb.AddInParameter(cmd, "@BalanceDue", DbType.String, obj.Booking.BookingSum.BalanceDue);
                    _policyDb.AddInParameter(cmd, "@PassiveSegmentCount", DbType.String, obj.Booking.BookingSum.PassiveSegmentCount);
                    _policyDb.AddInParameter(cmd, "@PostringsBalanceDue", DbType.String, obj.Booking.BookingSum.PostringsBalanceDue);
                    _policyDb.AddInParameter(cmd, "@SegmentCount", DbType.String, obj.Booking.BookingSum.SegmentCount);
                    _policyDb.AddInParameter(cmd, "@TotalCost", DbType.String, obj.Booking.BookingSum.TotalCost);
                    _policyDb.AddInParameter(cmd, "@TotalPostringCost", DbType.String, obj.Booking.BookingSum.TotalPostringCost);
                    // The booking's own POS goes into flat header fields. The POS objects found on
                    // pax segments go instead into the @XMLPOS list, linked by PaxSegmentId.
                    _policyDb.AddInParameter(cmd, "@POSAgentCode", DbType.String, obj.Booking.POS.AgentCode);
                    _policyDb.AddInParameter(cmd, "@POSDomainCode", DbType.String, obj.Booking.POS.DomainCode);
                    _policyDb.AddInParameter(cmd, "@POSLocationCode", DbType.String, obj.Booking.POS.LocationCode);
                    _policyDb.AddInParameter(cmd, "@POSOrganizationCode", DbType.String, obj.Booking.POS.OrganizationCode);
                    _policyDb.AddInParameter(cmd, "@POSState", DbType.String, obj.Booking.POS.State);
                    // ReferralCode and State get a ReceivedBy prefix in their parameter names so
                    // they do not clash with other header names.
                    _policyDb.AddInParameter(cmd, "@LatestReceivedBy", DbType.String, obj.Booking.ReceivedBy.LatestReceivedBy);
                    _policyDb.AddInParameter(cmd, "@LatestReceivedReference", DbType.String, obj.Booking.ReceivedBy.LatestReceivedReference);
                    _policyDb.AddInParameter(cmd, "@ReceivedBy", DbType.String, obj.Booking.ReceivedBy.ReceivedBy);
                    _policyDb.AddInParameter(cmd, "@ReceivedReference", DbType.String, obj.Booking.ReceivedBy.ReceivedReference);
                    _policyDb.AddInParameter(cmd, "@ReceivedByReferralCode", DbType.String, obj.Booking.ReceivedBy.ReferralCode);
                    _policyDb.AddInParameter(cmd, "@ReceivedByState", DbType.String, obj.Booking.ReceivedBy.State);
                    // SourceBookingPOS carries an ISO country code and a source system code that
                    // SourcePOS below does not. The two groups therefore have different parameter
                    // sets.
                    _policyDb.AddInParameter(cmd, "@SourceBookingPOSAgentCode", DbType.String, obj.Booking.SourceBookingPOS.AgentCode);
                    _policyDb.AddInParameter(cmd, "@SourceBookingPOSDomainCode", DbType.String, obj.Booking.SourceBookingPOS.DomainCode);
                    _policyDb.AddInParameter(cmd, "@SourceBookingPOSISOCountryCode", DbType.String, obj.Booking.SourceBookingPOS.ISOCountryCode);
                    _policyDb.AddInParameter(cmd, "@SourceBookingPOSLocationCode", DbType.String, obj.Booking.SourceBookingPOS.LocationCode);
                    _policyDb.AddInParameter(cmd, "@SourceBookingPOSOrganizationCode", DbType.String, obj.Booking.SourceBookingPOS.OrganizationCode);
                    _policyDb.AddInParameter(cmd, "@SourceBookingPOSSourceSystemCode", DbType.String, obj.Booking.SourceBookingPOS.SourceSystemCode);
                    _policyDb.AddInParameter(cmd, "@SourceBookingPOSState", DbType.String, obj.Booking.SourceBookingPOS.State);
                    _policyDb.AddInParameter(cmd, "@SourcePOSAgentCode", DbType.String, obj.Booking.SourcePOS.AgentCode);
                    _policyDb.AddInParameter(cmd, "@SourcePOSDomainCode", DbType.String, obj.Booking.SourcePOS.DomainCode);
                    _policyDb.AddInParameter(cmd, "@SourcePOSLocationCode", DbType.String, obj.Booking.SourcePOS.LocationCode);
                    _policyDb.AddInParameter(cmd, "@SourcePOSOrganizationCode", DbType.String, obj.Booking.SourcePOS.OrganizationCode);
                    _policyDb.AddInParameter(cmd, "@SourcePOSState", DbType.String, obj.Booking.SourcePOS.State);
                    // TypeOfSale closes the header group, and its State goes out as
                    // @TypeOfSaleState.
                    _policyDb.AddInParameter(cmd, "@PaxResidentCountry", DbType.String, obj.Booking.TypeOfSale.PaxResidentCountry);
                    _policyDb.AddInParameter(cmd, "@PromotionCode", DbType.String, obj.Booking.TypeOfSale.PromotionCode);
                    _policyDb.AddInParameter(cmd, "@PromotionSold", DbType.String, obj.Booking.TypeOfSale.PromotionSold);
                    _policyDb.AddInParameter(cmd, "@TypeOfSaleState", DbType.String, obj.Booking.TypeOfSale.State);


                    // These counters run across the whole booking and are never reset per parent.
                    // Each list therefore gets unique IDs that start at 1 and are sent as strings.
                    // Example: journeys with 2 and 1 segments give segment IDs 1, 2 and 3, with
                    // JourneyId 1, 1 and 2. Each child carries its parent's ID, which links the
                    // separate XML lists.
                    int JourneyCount = 1;
                    int SegmentCount = 1;
                    int PaxSegmentCount = 1;
                    int FareCount = 1;
                    int PaxFareCount = 1;
                    int LegCount = 1;
                    // PassengerCount is used only in the passenger loop after the journeys, so
                    // passenger numbers do not depend on how many segments or fares the booking
                    // has.
                    int PassengerCount = 1;
                    // journeys, segments and paxsegs hold the caller's objects once their ID
                    // fields are set. They become @XMLJourney, @XMLSegment and @XMLPaxSegment.
                    List<Journey> journeys = new List<Journey>();
                    List<Segment> segments = new List<Segment>();
                    List<PaxSegment> paxsegs = new List<PaxSegment>();

                    // These become @XMLPOS and @XMLResponseSourcePOS.
                    List<POS> posList = new List<POS>();
                    List<ResponseSourcePOS> sourcePosList = new List<ResponseSourcePOS>();

                    // These become @XMLFareDesignator, @XMLPaxFare, @XMLBookingServiceCharge and
                    // @XMLItineraryFare. bookingChargeslist is the only list holding objects
                    // created in this method, the derived charge rows, next to charges taken from
                    // the response.
                    List<FareDesignator> faredesList = new List<FareDesignator>();
                    List<PaxFare> paxFareslist = new List<PaxFare>();
                    List<BookingServiceCharge> bookingChargeslist = new List<BookingServiceCharge>();
                    List<Fare> fareslist = new List<Fare>();

                    // flightDesignatorList holds segment-level designators for
                    // @XMLFlightDesignator, and FlightLegsList holds leg-level ones for
                    // @XMLLegFlightDesignator. legInfoList and LegsList go to @XMLLegInfo and
                    // @XMLLeg.
                    List<ItineraryFlightDesignator> flightDesignatorList = new List<ItineraryFlightDesignator>();
                    List<LegInfo> legInfoList = new List<LegInfo>();
                    List<Leg> LegsList = new List<Leg>();
                    List<FlightDesignator> FlightLegsList = new List<FlightDesignator>();
                    // Starts empty and is set once per segment before any charge of that segment
                    // is built, so this initial value is never written to a charge.
                    string sSellKey = "";

                    // The four info lists and PassengerList are declared without values here. They
                    // are assigned after the journey loop, just before the passenger walk fills
                    // them.
                    List<PassengerInfo> PassenInfoList;
                    List<PassengerTypeInfo> PassenTypeInfoList;
                    List<PassengerInfo> ParentPassenInfoList;
                    List<PassengerTypeInfo> ParentPassenTypeInfoList;

                    List<Passenger> PassengerList;

                    // A null Journeys collection throws here and is logged by the catch. An empty
                    // one gives empty segment, fare, charge and leg lists, and every journey-side
                    // parameter is still added.
                    foreach (Journey j in obj.Booking.Journeys)
                    {
                        // JourneyId is written onto the input journey itself, and journeys keeps
                        // that same object.
                        j.JourneyId = Convert.ToString(JourneyCount);
                        // Segments are numbered across the whole booking. SegmentCount moves on
                        // only at the end of this body, after the fares, legs and designator have
                        // copied it.
                        foreach (Segment s in j.Segments)
                        {
                            Segment segment = new Segment();
                            // Assigning s discards the new instance, so the IDs set below are
                            // written onto the caller's Segment, and segments holds the same
                            // objects as obj.Booking.Journeys.
                            segment = s;
                            segment.JourneyId = Convert.ToString(JourneyCount);
                            segment.SegmentId = Convert.ToString(SegmentCount);
                            // Every charge built under this segment, received or derived, is
                            // stamped with this sell key.
                            sSellKey = s.SegmentSellKey;
                            // PaxSegments is walked without a null test, so a segment whose
                            // PaxSegments is null throws, and the whole save is logged instead of
                            // run.
                            foreach (PaxSegment p in s.PaxSegments)
                            {
                                p.SegmentId = Convert.ToString(SegmentCount);
                                p.PaxSegmentId = Convert.ToString(PaxSegmentCount);

                                POS pos = new POS();
                                // When the pax segment has a POS, pos is replaced by that object,
                                // so setting PaxSegmentId changes the POS inside the response
                                // itself.
                                if (p.POS != null)
                                {
                                    pos = p.POS;
                                    pos.PaxSegmentId = Convert.ToString(PaxSegmentCount);
                                    posList.Add(pos);
                                }
                                ResponseSourcePOS sourcepos = new ResponseSourcePOS();
                                // SourcePOS follows the POS pattern. The kept object is the pax
                                // segment's own, stamped with the current PaxSegmentId.
                                if (p.SourcePOS != null)
                                {
                                    sourcepos = p.SourcePOS;
                                    sourcepos.PaxSegmentId = Convert.ToString(PaxSegmentCount);
                                    sourcePosList.Add(sourcepos);
                                }
                                // Every pax segment is kept. POS and SourcePOS rows exist only for
                                // pax segments that have them, and they are linked back by
                                // PaxSegmentId.
                                paxsegs.Add(p); 

                                // Incremented after POS and SourcePOS are stamped, so both share
                                // the PaxSegmentId of the pax segment that holds them. Example:
                                // two segments with two pax segments each give PaxSegmentIds 1 and
                                // 2, then 3 and 4.
                                PaxSegmentCount++;
                            }

                            var bookingDt = s.STD.ToString("M/d/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                            // Commission settings are fetched once per segment and shared by all
                            // of its fares. The departure time is passed as text in the current
                            // culture's format.
                            DataSet _ds = GetUserStats(userId, s.STD.ToString());

                            // These totals and flags are scoped to one segment. The row loop
                            // clears the totals for each row, and the flags are re-read from the
                            // user settings.
                            float total_basicvalue = 0;
                            float comm_Amt = 0;
                            float total_stax = 0;
                            float stax_amount = 0;
                            float TDS_amount = 0;
                            float TDS_per = 0;
                            float Total_ServiceCharge = 0;
                            float ServiceCharge_stax_amount = 0;
                            float Total_Discount = 0;
                            bool stax_isApplicable = false;
                            bool PromoCode_stax_isApplicable = false;

                            bool TDS_Apply = false;
                            bool SC_Apply = false;
                            bool SC_Stax_Apply = false;

                            // Fares is walked without a null test. FareCount runs across all
                            // segments, so a second segment's first fare continues the numbering
                            // instead of starting again at 1.
                            foreach (Fare f in s.Fares)
                            {
                                // FareId is stamped before the pax fares are walked, so the
                                // FareDesignator and every PaxFare of this fare share it.
                                // FareCount moves on only once the fare is finished.
                                f.SegmentId = Convert.ToString(SegmentCount);
                                f.FareId = Convert.ToString(FareCount);
                                FareDesignator faredes = new FareDesignator();
                                // Only a present FareDesignator is kept. As with POS, it is the
                                // fare's own object, and its FareId links it back to the fare.
                                if (f.FareDesignator != null)
                                {
                                    faredes = f.FareDesignator;
                                    faredes.FareId = Convert.ToString(FareCount);
                                    faredesList.Add(faredes);
                                }

                                // Each pax fare's PaxType is copied onto every charge row below,
                                // because a charge is tied to its pax fare only through PaxFareId
                                // and that type.
                                foreach (PaxFare pf in f.PaxFares)
                                {
                                    PaxFare paxfare = new PaxFare();
                                    // As with segments, the list holds the caller's PaxFare, which
                                    // now carries the new IDs.
                                    paxfare = pf;
                                    paxfare.FareId = Convert.ToString(FareCount);
                                    paxfare.PaxFareId = Convert.ToString(PaxFareCount);
                                    // The pax fare is added before its charges are walked, so
                                    // paxFareslist stays in the same order as the PaxFareIds.
                                    paxFareslist.Add(paxfare);

                                    // Charges are walked in the order received. Derived rows for a
                                    // FarePrice charge are appended straight after it, so in
                                    // bookingChargeslist they sit between that charge and the next
                                    // received one.
                                    foreach (BookingServiceCharge bc in pf.ServiceCharges)
                                    {
                                        // Only FarePrice charges are priced against the user's
                                        // commission rows, and every other charge is stored as
                                        // received, stamped with the fare keys. A pax fare with
                                        // two FarePrice charges gets two sets of derived charges,
                                        // each based on its own amount.
                                        if (bc.ChargeType == "FarePrice")
                                        {
                                            // The FarePrice charge keeps its amount, and only its
                                            // keys and pax fields are set. The derived rows go
                                            // into bookingChargeslist only, not into
                                            // pf.ServiceCharges, so the response's own charge list
                                            // does not grow and a second call would not price them
                                            // again.
                                            BookingServiceCharge bookingcharge = new BookingServiceCharge();
                                            bookingcharge = bc;
                                            bookingcharge.SegmentKey = sSellKey;
                                            bookingcharge.PaxType = pf.PaxType;
                                            bookingcharge.PaxFareId = Convert.ToString(PaxFareCount);
                                            bookingcharge.FareSellKey = f.FareSellKey;
                                            bookingcharge.FareBasisCode = f.FareBasisCode;
                                            bookingcharge.ClassOfService = f.ClassOfService;
                                            bookingChargeslist.Add(bookingcharge);

                                            // Only the first row whose airline code matches the
                                            // segment carrier and whose trip is D produces derived
                                            // charges, because the break at the end stops the
                                            // scan. If no row matches, the fare keeps just its
                                            // FarePrice charge and gets no commission, tax or
                                            // service charge rows.
                                            foreach (System.Data.DataRow dsrow in _ds.Tables[0].Rows)
                                            {
                                                // These are cleared on every row, matched or not, so
                                                // a matched row never starts from the figures left
                                                // by an earlier fare in this segment.
                                                total_basicvalue = 0;
                                                total_stax = 0;
                                                Total_ServiceCharge = 0;
                                                stax_amount = 0;
                                                ServiceCharge_stax_amount = 0;
                                                comm_Amt = 0;
                                                TDS_amount = 0;
                                                // User flags come from the first row of the second
                                                // result table and are re-read on every row. When
                                                // that table has no rows, every flag stays false as
                                                // set for the segment, so GST, TDS and service
                                                // charge all come out 0.
                                                if (_ds.Tables[1].Rows.Count > 0)
                                                {
                                                    // Convert.ToBoolean accepts a bit value or the text
                                                    // True or False. A DBNull or other text in any of
                                                    // these columns throws, which ends the whole save in
                                                    // the catch.
                                                    DataRow user_settings = _ds.Tables[1].Rows[0];
                                                    stax_isApplicable = Convert.ToBoolean(user_settings["GstonCommApply"]);
                                                    PromoCode_stax_isApplicable = Convert.ToBoolean(user_settings["GstonPromocodeApply"]);
                                                    TDS_Apply = Convert.ToBoolean(user_settings["TdsApply"]);
                                                    SC_Apply = Convert.ToBoolean(user_settings["ServiceChgApply"]);
                                                    SC_Stax_Apply = Convert.ToBoolean(user_settings["GSTonSchg_MfeeApply"]);
                                                }
                                                // Only trip D rows apply, and the carrier is taken
                                                // from the segment's flight designator.
                                                if (dsrow["airlinecode"].ToString() == s.FlightDesignator.CarrierCode && dsrow["trip"].ToString() == "D")
                                                {
                                                    float totAmt = 0;
                                                    totAmt = Convert.ToSingle(bc.Amount);
                                                    if (dsrow["sc_type"].ToString() == "Basic + YQ")
                                                    {
                                                        total_basicvalue = Convert.ToSingle(dsrow["sc_basic"]);
                                                        comm_Amt = Convert.ToSingle(dsrow["sc_yq"]);
                                                        total_basicvalue = totAmt * total_basicvalue / 100;
                                                        comm_Amt = totAmt * comm_Amt / 100;
                                                        Total_ServiceCharge = total_basicvalue + comm_Amt + Convert.ToSingle(dsrow["sc_flat"]);
                                                        if (Convert.ToString(dsrow["markupaddin"]).ToUpper() == "BASIC")
                                                            totAmt += Total_ServiceCharge;
                                                    }
                                                    else if (dsrow["sc_type"].ToString() == "Basic")
                                                    {
                                                        total_basicvalue = Convert.ToSingle(dsrow["sc_basic"]);
                                                        total_basicvalue = totAmt * total_basicvalue / 100;
                                                        Total_ServiceCharge = total_basicvalue + Convert.ToSingle(dsrow["sc_flat"]);
                                                        if (Convert.ToString(dsrow["markupaddin"]).ToUpper() == "BASIC")
                                                            totAmt += Total_ServiceCharge;
                                                    }
                                                    // The commission rule is chosen by an exact,
                                                    // case-sensitive match on commissiontype. Only the
                                                    // texts Basic + YQ and Basic lead to a commission.
                                                    if (dsrow["commissiontype"].ToString() == "Basic + YQ")
                                                    {
                                                        // The commission base is read again from the charge
                                                        // amount, so a markup added to totAmt above does not
                                                        // change it.
                                                        float totAmt1 = Convert.ToSingle(bc.Amount);
                                                        // Row values and the amount are converted to float,
                                                        // so the commission and every figure derived from it
                                                        // carry single-precision rounding. A DBNull in
                                                        // basic, yq, com_flat or Discount throws, and the
                                                        // save is logged instead.
                                                        total_basicvalue = Convert.ToSingle(dsrow["basic"]);
                                                        comm_Amt = Convert.ToSingle(dsrow["yq"]);
                                                        // Both percentages are applied to the same FarePrice
                                                        // amount, then the flat amount is added. Example:
                                                        // amount 1000, basic 3, yq 1 and com_flat 25 give 30
                                                        // + 10 + 25 = 65, which is held in TDS_amount as the
                                                        // commission rather than as a tax.
                                                        total_basicvalue = totAmt1 * total_basicvalue / 100;
                                                        comm_Amt = totAmt1 * comm_Amt / 100;

                                                        TDS_amount = total_basicvalue + comm_Amt + Convert.ToSingle(dsrow["com_flat"]);
                                                        // Discount is read as a flat amount, not as a
                                                        // percentage of the fare. A value of 10 in the row
                                                        // gives a Discount charge of 10 for each matched
                                                        // FarePrice charge.
                                                        Total_Discount = Convert.ToSingle(dsrow["Discount"]);
                                                    }
                                                    else if (dsrow["commissiontype"].ToString() == "Basic")
                                                    {
                                                        float totAmt1 = Convert.ToSingle(bc.Amount);
                                                        total_basicvalue = Convert.ToSingle(dsrow["basic"]);
                                                        total_basicvalue = totAmt1 * total_basicvalue / 100;
                                                        
                                                        // This is the Basic + YQ rule without the YQ share.
                                                        // Example: amount 1000, basic 3 and com_flat 25 give
                                                        // 30 + 25 = 55. If commissiontype is neither value,
                                                        // the commission stays at the 0 set above, so GST
                                                        // and TDS on it are 0 as well.
                                                        TDS_amount = total_basicvalue + Convert.ToSingle(dsrow["com_flat"]);
                                                        // The Basic branch reads the same flat Discount
                                                        // column as the Basic + YQ branch.
                                                        Total_Discount = Convert.ToSingle(dsrow["Discount"]);
                                                    }


                                                    // A new object replaces the reference, so the
                                                    // FarePrice charge already in the list keeps its
                                                    // values, and each derived row is a separate
                                                    // instance.
                                                    bookingcharge = new BookingServiceCharge();
                                                    bookingcharge.PaxType = pf.PaxType;
                                                    bookingcharge.ChargeType = "CommAmount";
                                                    bookingcharge.ChargeCode = "CommAmount";
                                                    bookingcharge.TicketCode = "CommAmount";
                                                    bookingcharge.ChargeDetail = bc.ChargeDetail;
                                                    bookingcharge.CurrencyCode = bc.CurrencyCode;
                                                    bookingcharge.ForeignCurrencyCode = bc.ForeignCurrencyCode;
                                                    // TDS_amount still holds the gross commission at
                                                    // this point. The CommAmount charge must be built
                                                    // before the TDS step lowers TDS_amount by the GST,
                                                    // or the stored commission would come out net of
                                                    // GST.
                                                    bookingcharge.Amount = TDS_amount;
                                                    bookingcharge.PaxFareId = Convert.ToString(PaxFareCount);
                                                    // Every derived row is marked with CollectType User.
                                                    // Charges taken from the response keep whatever
                                                    // CollectType they came with.
                                                    bookingcharge.CollectType = "User";
                                                    bookingcharge.FareSellKey = f.FareSellKey;
                                                    bookingcharge.FareBasisCode = f.FareBasisCode;
                                                    bookingcharge.ClassOfService = f.ClassOfService;
                                                    bookingcharge.SegmentKey = sSellKey;
                                                    bookingChargeslist.Add(bookingcharge);

                                                    if (stax_isApplicable)
                                                    {
                                                        // stax_per is read only when GST on commission
                                                        // applies. The service charge GST step below reads
                                                        // the same column again.
                                                        total_stax = Convert.ToSingle(dsrow["stax_per"]);
                                                        // GST on commission is a percentage of the gross
                                                        // commission, for example 65 * 18 / 100 = 11.7. It
                                                        // stays 0 unless GstonCommApply is set for the user.
                                                        total_stax = TDS_amount * total_stax / 100;
                                                    }
                                                    else
                                                    {
                                                        total_stax = 0;
                                                    }

                                                    // TDS comes after GST because it needs total_stax.
                                                    // Swapping the two steps would base TDS on the gross
                                                    // commission.
                                                    if (TDS_Apply)
                                                    {
                                                        TDS_per = Convert.ToSingle(dsrow["tds_per"]);
                                                        // TDS is taken on the commission net of its GST, and
                                                        // the result is kept in stax_amount, which is what
                                                        // the TDS charge below carries. Example: commission
                                                        // 65 with GST 11.7 and tds_per 5 gives (65 - 11.7) *
                                                        // 5 / 100 = 2.665.
                                                        TDS_amount = TDS_amount - total_stax;
                                                        stax_amount = TDS_amount * TDS_per / 100;
                                                    }
                                                    else
                                                    {
                                                        // When TDS_Apply is false, TDS_amount keeps the
                                                        // gross commission, and the TDS charge carries 0.
                                                        stax_amount = 0;
                                                    }

                                                    if (SC_Apply)
                                                    {
                                                        // When service charges apply, the ServiceCharge
                                                        // charge carries the flat service_charge from the
                                                        // row, and otherwise it carries 0. Its GST uses the
                                                        // same stax_per as the commission, so 100 at 18
                                                        // percent gives 18.
                                                        Total_ServiceCharge = Convert.ToSingle(dsrow["service_charge"]);
                                                        // GST on the service charge needs both flags.
                                                        // SC_Apply alone gives a ServiceCharge row with 0
                                                        // GST, and SC_Stax_Apply alone gives 0 for both
                                                        // rows.
                                                        if (SC_Stax_Apply)
                                                        {
                                                            ServiceCharge_stax_amount = Convert.ToSingle(dsrow["stax_per"]);
                                                            ServiceCharge_stax_amount = Total_ServiceCharge * ServiceCharge_stax_amount / 100;
                                                        }
                                                        else
                                                        {
                                                            ServiceCharge_stax_amount = 0;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        ServiceCharge_stax_amount = 0;
                                                        Total_ServiceCharge = 0;
                                                    }

                                                    // Discount, GSTOnCom, TDS, ServiceCharge and
                                                    // ServiceChargeGST follow CommAmount in this order.
                                                    // Each copies the currency and detail of the
                                                    // FarePrice charge and carries the same PaxFareId,
                                                    // FareSellKey, fare basis, class and segment key.
                                                    bookingcharge = new BookingServiceCharge();
                                                    // The Discount row carries Total_Discount as read
                                                    // from the Discount column of the matched row.
                                                    bookingcharge.PaxType = pf.PaxType;
                                                    bookingcharge.ChargeType = "Discount";
                                                    bookingcharge.ChargeCode = "Discount";
                                                    bookingcharge.TicketCode = "Discount";
                                                    bookingcharge.ChargeDetail = bc.ChargeDetail;
                                                    bookingcharge.CurrencyCode = bc.CurrencyCode;
                                                    bookingcharge.ForeignCurrencyCode = bc.ForeignCurrencyCode;
                                                    bookingcharge.Amount = Total_Discount;
                                                    bookingcharge.PaxFareId = Convert.ToString(PaxFareCount);
                                                    bookingcharge.CollectType = "User";
                                                    bookingcharge.FareSellKey = f.FareSellKey;
                                                    bookingcharge.FareBasisCode = f.FareBasisCode;
                                                    bookingcharge.ClassOfService = f.ClassOfService;
                                                    bookingcharge.SegmentKey = sSellKey;
                                                    bookingChargeslist.Add(bookingcharge);

                                                    // GSTOnCom carries total_stax, which is 0 when GST
                                                    // on commission is off for the user.
                                                    bookingcharge = new BookingServiceCharge();
                                                    bookingcharge.ChargeType = "GSTOnCom";
                                                    bookingcharge.PaxType = pf.PaxType;
                                                    bookingcharge.ChargeCode = "GSTOnCom";
                                                    bookingcharge.TicketCode = "GSTOnCom";
                                                    bookingcharge.ChargeDetail = bc.ChargeDetail;
                                                    bookingcharge.CurrencyCode = bc.CurrencyCode;
                                                    bookingcharge.ForeignCurrencyCode = bc.ForeignCurrencyCode;
                                                    bookingcharge.Amount = total_stax;
                                                    bookingcharge.PaxFareId = Convert.ToString(PaxFareCount);
                                                    bookingcharge.CollectType = "User";
                                                    bookingcharge.FareSellKey = f.FareSellKey;
                                                    bookingcharge.FareBasisCode = f.FareBasisCode;
                                                    bookingcharge.ClassOfService = f.ClassOfService;
                                                    bookingcharge.SegmentKey = sSellKey;
                                                    bookingChargeslist.Add(bookingcharge);


                                                    // The TDS row is written for every matched row, with
                                                    // 0 when TDS is off, so each match adds the same six
                                                    // charge types.
                                                    bookingcharge = new BookingServiceCharge();
                                                    bookingcharge.ChargeType = "TDS";
                                                    bookingcharge.PaxType = pf.PaxType;
                                                    bookingcharge.ChargeCode = "TDS";
                                                    bookingcharge.TicketCode = "TDS";
                                                    bookingcharge.ChargeDetail = bc.ChargeDetail;
                                                    bookingcharge.CurrencyCode = bc.CurrencyCode;
                                                    bookingcharge.ForeignCurrencyCode = bc.ForeignCurrencyCode;
                                                    // The TDS figure is held in stax_amount, as set by
                                                    // the TDS step above.
                                                    bookingcharge.Amount = stax_amount;
                                                    bookingcharge.PaxFareId = Convert.ToString(PaxFareCount);
                                                    bookingcharge.CollectType = "User";
                                                    bookingcharge.FareSellKey = f.FareSellKey;
                                                    bookingcharge.FareBasisCode = f.FareBasisCode;
                                                    bookingcharge.ClassOfService = f.ClassOfService;
                                                    bookingcharge.SegmentKey = sSellKey;
                                                    bookingChargeslist.Add(bookingcharge);


                                                    // ServiceCharge carries the flat service_charge
                                                    // value set in the SC_Apply step, or 0 when that
                                                    // flag is off.
                                                    bookingcharge = new BookingServiceCharge();
                                                    bookingcharge.ChargeType = "ServiceCharge";
                                                    bookingcharge.PaxType = pf.PaxType;
                                                    bookingcharge.ChargeCode = "ServiceCharge";
                                                    bookingcharge.TicketCode = "ServiceCharge";
                                                    bookingcharge.ChargeDetail = bc.ChargeDetail;
                                                    bookingcharge.CurrencyCode = bc.CurrencyCode;
                                                    bookingcharge.ForeignCurrencyCode = bc.ForeignCurrencyCode;
                                                    bookingcharge.Amount = Total_ServiceCharge;
                                                    bookingcharge.PaxFareId = Convert.ToString(PaxFareCount);
                                                    bookingcharge.CollectType = "User";
                                                    bookingcharge.FareSellKey = f.FareSellKey;
                                                    bookingcharge.FareBasisCode = f.FareBasisCode;
                                                    bookingcharge.ClassOfService = f.ClassOfService;
                                                    bookingcharge.SegmentKey = sSellKey;
                                                    bookingChargeslist.Add(bookingcharge);

                                                    // ServiceChargeGST is the last derived row. Its
                                                    // fields are set in a slightly different order, but
                                                    // it carries the same keys as the others.
                                                    bookingcharge = new BookingServiceCharge();
                                                    bookingcharge.ChargeType = "ServiceChargeGST";
                                                    bookingcharge.PaxType = pf.PaxType;
                                                    bookingcharge.ChargeCode = "ServiceChargeGST";
                                                    bookingcharge.TicketCode = "ServiceChargeGST";
                                                    bookingcharge.ChargeDetail = bc.ChargeDetail;
                                                    bookingcharge.CurrencyCode = bc.CurrencyCode;
                                                    bookingcharge.ForeignCurrencyCode = bc.ForeignCurrencyCode;
                                                    bookingcharge.Amount = ServiceCharge_stax_amount;
                                                    bookingcharge.CollectType = "User";
                                                    bookingcharge.PaxFareId = Convert.ToString(PaxFareCount);
                                                    bookingcharge.FareSellKey = f.FareSellKey;
                                                    bookingcharge.FareBasisCode = f.FareBasisCode;
                                                    bookingcharge.ClassOfService = f.ClassOfService;
                                                    bookingcharge.SegmentKey = sSellKey;
                                                    bookingChargeslist.Add(bookingcharge);

                                                    // With the figures used in the comments above and
                                                    // all flags on, a FarePrice charge of 1000 is
                                                    // followed by six rows. They are CommAmount 65,
                                                    // Discount as read, GSTOnCom 11.7, TDS 2.665,
                                                    // ServiceCharge 100 and ServiceChargeGST 18.
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            BookingServiceCharge bookingcharge = new BookingServiceCharge();
                                            // Charges other than FarePrice are stored as they
                                            // came, with the fare and segment keys added onto the
                                            // caller's object.
                                            bookingcharge = bc;
                                            bookingcharge.PaxType = pf.PaxType;
                                            bookingcharge.PaxFareId = Convert.ToString(PaxFareCount);
                                            bookingcharge.FareSellKey = f.FareSellKey;
                                            bookingcharge.FareBasisCode = f.FareBasisCode;
                                            bookingcharge.ClassOfService = f.ClassOfService;
                                            bookingcharge.SegmentKey = sSellKey;
                                            bookingChargeslist.Add(bookingcharge);
                                        }
                                    }
                                    // PaxFareCount advances only after all charges of this pax
                                    // fare are built, so every charge row above shares one
                                    // PaxFareId.
                                    PaxFareCount++;
                                }
                                // FareCount moves on only after every pax fare and charge of this
                                // fare is stamped. The fare is added after that, which keeps
                                // fareslist in FareId order.
                                FareCount++;
                                fareslist.Add(f);
                            }

                            // Segments without legs are allowed. LegCount is shared across the
                            // booking, so leg IDs keep rising from one segment to the next.
                            if (s.Legs != null)
                            {
                                foreach (Leg l in s.Legs)
                                {
                                    l.SegmentId = Convert.ToString(SegmentCount);
                                    l.LegId = Convert.ToString(LegCount);
                                    LegsList.Add(l);

                                    // A leg's FlightDesignator and LegInfo are optional. Each one
                                    // present is the leg's own object, stamped with LegId and kept
                                    // in its own list.
                                    if (l.FlightDesignator != null)
                                    {
                                        l.FlightDesignator.LegId = Convert.ToString(LegCount);
                                        FlightLegsList.Add(l.FlightDesignator);
                                    }
                                    if (l.LegInfo != null)
                                    {
                                        l.LegInfo.LegId = Convert.ToString(LegCount);
                                        legInfoList.Add(l.LegInfo);
                                    }
                                    // LegCount advances once per leg whether or not its designator
                                    // or info was present, so LegIds are consecutive with no gaps.
                                    LegCount++;
                                }
                            }

                            // The segment's own designator is linked by SegmentId. The legs'
                            // designators go to a separate list linked by LegId.
                            if (s.FlightDesignator != null)
                            {
                                s.FlightDesignator.SegmentId = Convert.ToString(SegmentCount);
                                flightDesignatorList.Add(s.FlightDesignator);
                            }
                            // The segment is added only after its pax segments, fares and legs,
                            // though its ID fields were set at the start, so segments stays in
                            // SegmentId order.
                            segments.Add(segment);
                            SegmentCount++;
                        }
                        // The journey is appended after all its segments. JourneyCount then moves
                        // on, so the next journey's segments get the next JourneyId.
                        journeys.Add(j);
                        JourneyCount++;
                    }



                     // An empty Passengers collection leaves these lists empty, and their XML
                     // parameters are still added.
                     PassenInfoList = new List<PassengerInfo>();
                     PassenTypeInfoList = new List<PassengerTypeInfo>();

                     ParentPassenInfoList = new List<PassengerInfo>();
                     ParentPassenTypeInfoList = new List<PassengerTypeInfo>();


                    PassengerList = new List<Passenger>();


                    // Passengers is walked in the order given. A null collection throws and is
                    // logged like every other failure here.
                    foreach (Passenger passenger in obj.Booking.Passengers)
                    {
                        // Passengers have their own counter that starts at 1 and follows booking
                        // order. Every info row for a passenger copies it as PassengerId.
                        passenger.LPassengerId = Convert.ToString(PassengerCount);
                        // PassengerInfo and PassengerTypeInfo are optional. When present, the
                        // passenger's own object is stamped and kept, so its row can be tied back
                        // by PassengerId.
                        if (passenger.PassengerInfo != null)
                        {
                            passenger.PassengerInfo.PassengerId = Convert.ToString(PassengerCount);
                            PassenInfoList.Add(passenger.PassengerInfo);
                        }
                        if (passenger.PassengerTypeInfo != null)
                        {
                            passenger.PassengerTypeInfo.PassengerId = Convert.ToString(PassengerCount);
                            PassenTypeInfoList.Add(passenger.PassengerTypeInfo);
                        }

                        // Nested info lists are kept apart from the single PassengerInfo and
                        // PassengerTypeInfo, and all of them are keyed by the same passenger
                        // number.
                        if(passenger.PassengerInfos!=null)
                        {
                            // Only PassengerInfos is tested. Its inner PassengerInfo list is
                            // walked directly, so a present wrapper with a null inner list throws
                            // into the catch.
                            foreach (var item in passenger.PassengerInfos.PassengerInfo)
                            {
                                item.PassengerId = Convert.ToString(PassengerCount);
                                ParentPassenInfoList.Add(item);
                            }
                        }
                        if (passenger.PassengerTypeInfos != null)
                        {
                            // PassengerTypeInfos is walked as a list itself, without the inner
                            // wrapper that PassengerInfos has.
                            foreach (var item in passenger.PassengerTypeInfos)
                            {
                                item.PassengerId = Convert.ToString(PassengerCount);
                                ParentPassenTypeInfoList.Add(item);
                            }
                        }


                        // The passenger is added after its info rows. LPassengerId carries the
                        // same number that those rows carry as PassengerId.
                        PassengerList.Add(passenger);
                        PassengerCount++;
                    }


                    // Serialize each collection to XML for the stored procedure

                    DataTable dtJourney = Utilities.ToDataTable(journeys);
                    // Each list goes through the same steps: a DataTable, written as XML into a
                    // new MemoryStream, rewound, then read into a string. xmlStreamJourney and
                    // reader are reused for every list, each time pointing at a fresh stream, so
                    // the earlier text is already held in its own string.
                    MemoryStream xmlStreamJourney = new MemoryStream();
                    // The second argument also writes any related child tables, without a schema.
                    // The stream is rewound before reading, or ReadToEnd would start at the end
                    // and return an empty string.
                    dtJourney.WriteXml(xmlStreamJourney, true);
                    xmlStreamJourney.Seek(0, SeekOrigin.Begin);
                    StreamReader reader = new StreamReader(xmlStreamJourney);
                    // The string is the complete XML text, passed later as a DbType.Xml parameter.
                    String XMLLJourney = reader.ReadToEnd();

                    // The objects in segments carry the SegmentId and JourneyId set during the
                    // walk.
                    DataTable dtSegment = Utilities.ToDataTable(segments);
                    xmlStreamJourney = new MemoryStream();
                    dtSegment.WriteXml(xmlStreamJourney, true);
                    xmlStreamJourney.Seek(0, SeekOrigin.Begin);
                    reader = new StreamReader(xmlStreamJourney);
                    String XMLSegment = reader.ReadToEnd();

                    // The pax segment objects carry the SegmentId and PaxSegmentId set during the
                    // walk.
                    DataTable dtpaxsegs = Utilities.ToDataTable(paxsegs);
                    xmlStreamJourney = new MemoryStream();
                    dtpaxsegs.WriteXml(xmlStreamJourney, true);
                    xmlStreamJourney.Seek(0, SeekOrigin.Begin);
                    reader = new StreamReader(xmlStreamJourney);
                    String XMLPaxSegment = reader.ReadToEnd();


                    // Only pax segments that had a POS contributed objects here, each carrying
                    // PaxSegmentId.
                    DataTable dtPOS = Utilities.ToDataTable(posList);
                    xmlStreamJourney = new MemoryStream();
                    dtPOS.WriteXml(xmlStreamJourney, true);
                    xmlStreamJourney.Seek(0, SeekOrigin.Begin);
                    reader = new StreamReader(xmlStreamJourney);
                    String XMLPOS = reader.ReadToEnd();

                    // Only pax segments that had a SourcePOS contributed objects here, each
                    // carrying PaxSegmentId.
                    DataTable dtsourcePOS = Utilities.ToDataTable(sourcePosList);
                    xmlStreamJourney = new MemoryStream();
                    dtsourcePOS.WriteXml(xmlStreamJourney, true);
                    xmlStreamJourney.Seek(0, SeekOrigin.Begin);
                    reader = new StreamReader(xmlStreamJourney);
                    String XMLsourcePOS = reader.ReadToEnd();


                    // Fare designators carry the FareId of their fare.
                    DataTable dtfaredesList = Utilities.ToDataTable(faredesList);
                    xmlStreamJourney = new MemoryStream();
                    dtfaredesList.WriteXml(xmlStreamJourney, true);
                    xmlStreamJourney.Seek(0, SeekOrigin.Begin);
                    reader = new StreamReader(xmlStreamJourney);
                    String XMLfaredesList = reader.ReadToEnd();

                    // Pax fares carry both FareId and PaxFareId.
                    DataTable dtpaxFareslist = Utilities.ToDataTable(paxFareslist);
                    xmlStreamJourney = new MemoryStream();
                    dtpaxFareslist.WriteXml(xmlStreamJourney, true);
                    xmlStreamJourney.Seek(0, SeekOrigin.Begin);
                    reader = new StreamReader(xmlStreamJourney);
                    String XMLpaxFareslist = reader.ReadToEnd();

                    // Received and derived charges sit together in walk order. Each carries
                    // PaxFareId, FareSellKey and SegmentKey.
                    DataTable dtBookingServiceCharge = Utilities.ToDataTable(bookingChargeslist);
                    xmlStreamJourney = new MemoryStream();
                    dtBookingServiceCharge.WriteXml(xmlStreamJourney, true);
                    xmlStreamJourney.Seek(0, SeekOrigin.Begin);
                    reader = new StreamReader(xmlStreamJourney);
                    String XMLbookingChargeslist = reader.ReadToEnd();

                    // Fares carry SegmentId and FareId.
                    DataTable dtFare = Utilities.ToDataTable(fareslist);
                    xmlStreamJourney = new MemoryStream();
                    dtFare.WriteXml(xmlStreamJourney, true);
                    xmlStreamJourney.Seek(0, SeekOrigin.Begin);
                    reader = new StreamReader(xmlStreamJourney);
                    String xmlfareslist = reader.ReadToEnd();

                    // Segment-level designators carry SegmentId.
                    DataTable dtflightDesignatorList = Utilities.ToDataTable(flightDesignatorList);
                    xmlStreamJourney = new MemoryStream();
                    dtflightDesignatorList.WriteXml(xmlStreamJourney, true);
                    xmlStreamJourney.Seek(0, SeekOrigin.Begin);
                    reader = new StreamReader(xmlStreamJourney);
                    String XMLflightDesignatorList = reader.ReadToEnd();

                    // Leg-level designators carry LegId.
                    DataTable dtFlightLegsList = Utilities.ToDataTable(FlightLegsList);
                    xmlStreamJourney = new MemoryStream();
                    dtFlightLegsList.WriteXml(xmlStreamJourney, true);
                    xmlStreamJourney.Seek(0, SeekOrigin.Begin);
                    reader = new StreamReader(xmlStreamJourney);
                    String XMLFlightLegsList = reader.ReadToEnd();

                    // Leg info objects carry LegId.
                    DataTable dtlegInfoList = Utilities.ToDataTable(legInfoList);
                    xmlStreamJourney = new MemoryStream();
                    dtlegInfoList.WriteXml(xmlStreamJourney, true);
                    xmlStreamJourney.Seek(0, SeekOrigin.Begin);
                    reader = new StreamReader(xmlStreamJourney);
                    String XMLlegInfoList = reader.ReadToEnd();

                    // Legs carry SegmentId and LegId.
                    DataTable dtlegsList = Utilities.ToDataTable(LegsList);
                    xmlStreamJourney = new MemoryStream();
                    dtlegsList.WriteXml(xmlStreamJourney, true);
                    xmlStreamJourney.Seek(0, SeekOrigin.Begin);
                    reader = new StreamReader(xmlStreamJourney);
                    String xmllegslist = reader.ReadToEnd();

                    // Passengers carry LPassengerId from the passenger counter.
                    DataTable dtPassengerList = Utilities.ToDataTable(PassengerList);
                    xmlStreamJourney = new MemoryStream();
                    dtPassengerList.WriteXml(xmlStreamJourney, true);
                    xmlStreamJourney.Seek(0, SeekOrigin.Begin);
                    reader = new StreamReader(xmlStreamJourney);
                    String xmlPassengerlist = reader.ReadToEnd();

                    // Single PassengerInfo objects carry PassengerId.
                    DataTable dtPassenInfoList = Utilities.ToDataTable(PassenInfoList);
                    xmlStreamJourney = new MemoryStream();
                    dtPassenInfoList.WriteXml(xmlStreamJourney, true);
                    xmlStreamJourney.Seek(0, SeekOrigin.Begin);
                    reader = new StreamReader(xmlStreamJourney);
                    String xmlPassenInfoList = reader.ReadToEnd();

                    // Single PassengerTypeInfo objects carry PassengerId.
                    DataTable dtPassenTypeInfoList = Utilities.ToDataTable(PassenTypeInfoList);
                    xmlStreamJourney = new MemoryStream();
                    dtPassenTypeInfoList.WriteXml(xmlStreamJourney, true);
                    xmlStreamJourney.Seek(0, SeekOrigin.Begin);
                    reader = new StreamReader(xmlStreamJourney);
                    String xmlPassenTypeInfoList = reader.ReadToEnd();


                    // Entries from the nested PassengerInfos collections carry the PassengerId of
                    // their passenger.
                    DataTable dtParentPassenInfoList = Utilities.ToDataTable(ParentPassenInfoList);
                    xmlStreamJourney = new MemoryStream();
                    dtParentPassenInfoList.WriteXml(xmlStreamJourney, true);
                    xmlStreamJourney.Seek(0, SeekOrigin.Begin);
                    reader = new StreamReader(xmlStreamJourney);
                    String xmlParentPassenInfoList= reader.ReadToEnd();

                    // Entries from the nested PassengerTypeInfos collections carry the PassengerId
                    // of their passenger.
                    DataTable dtParentPassenTypeInfoList = Utilities.ToDataTable(ParentPassenTypeInfoList);
                    xmlStreamJourney = new MemoryStream();
                    dtParentPassenTypeInfoList.WriteXml(xmlStreamJourney, true);
                    xmlStreamJourney.Seek(0, SeekOrigin.Begin);
                    reader = new StreamReader(xmlStreamJourney);
                    String xmlParentPassenTypeInfoList = reader.ReadToEnd();


                    // The procedure receives the header fields above plus one XML document per
                    // list. It runs only after every list is built, so a failure before this point
                    // means this call writes nothing to the booking tables.
                    _policyDb.AddInParameter(cmd, "@XMLLeg", DbType.Xml, xmllegslist);
                    // @XMLLegInfo and @XMLLeg share LegId as their link.
                    _policyDb.AddInParameter(cmd, "@XMLLegInfo", DbType.Xml, XMLlegInfoList);
                    _policyDb.AddInParameter(cmd, "@XMLFlightDesignator", DbType.Xml, XMLflightDesignatorList);
                    _policyDb.AddInParameter(cmd, "@XMLItineraryFare", DbType.Xml, xmlfareslist);
                    _policyDb.AddInParameter(cmd, "@XMLPaxFare", DbType.Xml, XMLpaxFareslist);
                    _policyDb.AddInParameter(cmd, "@XMLFareDesignator", DbType.Xml, XMLfaredesList);
                    _policyDb.AddInParameter(cmd, "@XMLResponseSourcePOS", DbType.Xml, XMLsourcePOS);
                    _policyDb.AddInParameter(cmd, "@XMLPOS", DbType.Xml, XMLPOS);
                    _policyDb.AddInParameter(cmd, "@XMLPaxSegment", DbType.Xml, XMLPaxSegment);
                    _policyDb.AddInParameter(cmd, "@XMLSegment", DbType.Xml, XMLSegment);
                    _policyDb.AddInParameter(cmd, "@XMLJourney", DbType.Xml, XMLLJourney);
                    // The lists built from the nested collections go to the two Multiple
                    // parameters. The single-object lists go to the two parameters that follow.
                    _policyDb.AddInParameter(cmd, "@XMLMultiplePassengerTypeInfo", DbType.Xml, xmlParentPassenTypeInfoList);
                    _policyDb.AddInParameter(cmd, "@XMLMultiplePassengerInfo", DbType.Xml, xmlParentPassenInfoList);
                    _policyDb.AddInParameter(cmd, "@XMLPassengerTypeInfo", DbType.Xml, xmlPassenTypeInfoList);
                    _policyDb.AddInParameter(cmd, "@XMLPassengerInfo", DbType.Xml, xmlPassenInfoList);
                    // This is the only XML whose contents were partly created here rather than
                    // taken from the response.
                    _policyDb.AddInParameter(cmd, "@XMLBookingServiceCharge", DbType.Xml, XMLbookingChargeslist);
                    _policyDb.AddInParameter(cmd, "@XMLPassenger", DbType.Xml, xmlPassengerlist);
                    // Leg-level designators have their own parameter, apart from the segment-level
                    // ones in @XMLFlightDesignator.
                    _policyDb.AddInParameter(cmd, "@XMLLegFlightDesignator", DbType.Xml, XMLFlightLegsList);
                    // The procedure runs once with all header and XML parameters. Its affected-row
                    // count is not read, so success shows only as a normal return and failure only
                    // in the log.
                    _policyDb.ExecuteNonQuery(cmd);
                }
                else
                {
                    // A response that carries an error is only logged, and no booking data is
                    // written.
                    InsertErrorLogs(124, "QuoteDAO.cs", "GetItineraryPrice", obj.Error, obj.EnquiryNo, "InsertItineraryPriceResponse");
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged against the enquiry number and not rethrown, including a
                // failed number conversion in the pricing rules or an error from the procedure.
                // The method returns normally either way.
                InsertErrorLogs(124, "QuoteDAO.cs", "GetItineraryPrice", ex.Message, obj.EnquiryNo, "InsertItineraryPriceResponse");
            }
        }
    }
}
