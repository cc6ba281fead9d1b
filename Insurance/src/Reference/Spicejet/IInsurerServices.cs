namespace Insurance.Reference.Spicejet {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Reference.Spicejet.IInsurerServices")]
    public interface IInsurerServices {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInsurerServices/GetSpiceJetFlights", ReplyAction="http://tempuri.org/IInsurerServices/GetSpiceJetFlightsResponse")]
        void GetSpiceJetFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string sessionId, string UID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInsurerServices/GetSpiceJetFlights", ReplyAction="http://tempuri.org/IInsurerServices/GetSpiceJetFlightsResponse")]
        System.IAsyncResult BeginGetSpiceJetFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string sessionId, string UID, System.AsyncCallback callback, object asyncState);
        
        void EndGetSpiceJetFlights(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInsurerServices/GetIndigoFlights", ReplyAction="http://tempuri.org/IInsurerServices/GetIndigoFlightsResponse")]
        void GetIndigoFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string sessionId, string UID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInsurerServices/GetIndigoFlights", ReplyAction="http://tempuri.org/IInsurerServices/GetIndigoFlightsResponse")]
        System.IAsyncResult BeginGetIndigoFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string sessionId, string UID, System.AsyncCallback callback, object asyncState);
        
        void EndGetIndigoFlights(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInsurerServices/CreateSessionGetIndigoFlights", ReplyAction="http://tempuri.org/IInsurerServices/CreateSessionGetIndigoFlightsResponse")]
        void CreateSessionGetIndigoFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInsurerServices/CreateSessionGetIndigoFlights", ReplyAction="http://tempuri.org/IInsurerServices/CreateSessionGetIndigoFlightsResponse")]
        System.IAsyncResult BeginCreateSessionGetIndigoFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID, System.AsyncCallback callback, object asyncState);
        
        void EndCreateSessionGetIndigoFlights(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInsurerServices/CreateSessionGetSpicejetFlights", ReplyAction="http://tempuri.org/IInsurerServices/CreateSessionGetSpicejetFlightsResponse")]
        void CreateSessionGetSpicejetFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInsurerServices/CreateSessionGetSpicejetFlights", ReplyAction="http://tempuri.org/IInsurerServices/CreateSessionGetSpicejetFlightsResponse")]
        System.IAsyncResult BeginCreateSessionGetSpicejetFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID, System.AsyncCallback callback, object asyncState);
        
        void EndCreateSessionGetSpicejetFlights(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInsurerServices/GetMulticityAvailableFlights", ReplyAction="http://tempuri.org/IInsurerServices/GetMulticityAvailableFlightsResponse")]
        void GetMulticityAvailableFlights(string EnquiryNo);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInsurerServices/GetMulticityAvailableFlights", ReplyAction="http://tempuri.org/IInsurerServices/GetMulticityAvailableFlightsResponse")]
        System.IAsyncResult BeginGetMulticityAvailableFlights(string EnquiryNo, System.AsyncCallback callback, object asyncState);
        
        void EndGetMulticityAvailableFlights(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInsurerServices/CreateSession", ReplyAction="http://tempuri.org/IInsurerServices/CreateSessionResponse")]
        string CreateSession(string EnquiryNo, string UID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInsurerServices/CreateSession", ReplyAction="http://tempuri.org/IInsurerServices/CreateSessionResponse")]
        System.IAsyncResult BeginCreateSession(string EnquiryNo, string UID, System.AsyncCallback callback, object asyncState);
        
        string EndCreateSession(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInsurerServices/GetItineraryPrice", ReplyAction="http://tempuri.org/IInsurerServices/GetItineraryPriceResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.LocalAPIRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UserStatsEnquiry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AllowedUserStats[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AllowedUserStats))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.CorpPromocode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.CorpPromocode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.ProductClass[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.ProductClass))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Promocode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Promocode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UserDetails[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UserDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.LocalItineraryPriceRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxPriceType[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxPriceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.ItineraryPriceSellKey[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.ItineraryPriceSellKey))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.FareRuleReqData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PriceEnquiryDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PriceFlightDetail[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PriceFlightDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PriceFareDetail[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PriceFareDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SellResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingUpdateResponseData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Error))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.OtherServiceInformation[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.OtherServiceInformation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Success))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PNRAmount))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Warning))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.LocalUpdatePassengerClass))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PassengerInformation[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PassengerInformation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxAddress))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxPhone))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.InfantClass))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SSRClass[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SSRClass))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SSRCodeClass[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SSRCodeClass))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UpdatePassengerResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.LocalPaymentRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AddPaymentToBookingResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingPaymentResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.ValidationPayment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Payment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.DCC))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PointOfSale))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SourcePointOfSale))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.ThreeDSecure))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaymentValidationError[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaymentValidationError))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.LocalBookingCommitRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Name[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Name))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingCommitResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.LocalSellSSRRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Flight[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Flight))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.LocalCancelRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.JourneyClass[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.JourneyClass))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.FlightClass[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.FlightClass))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.GetSeatAvailabilityRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SeatAvailabilityRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.EquipmentDeviation[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.EquipmentDeviation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxSeatPreference[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxSeatPreference))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SeatAvailabilityFilter))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SeatAvailabilityResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.EquipmentInfo[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.EquipmentInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Compartments))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.CompartmentInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PropertyBits))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.EquipmentProperty[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.EquipmentProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Propertystrings))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SeatInfo[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SeatInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SSRPermissionBits))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SSRPermissions))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PropertyBitsInUse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PropertystringsInUse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SSRBitsInUse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SeatAvailabilityLeg[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SeatAvailabilityLeg))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.FlightDesignator))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PropertyTypeCodesLookup))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SeatGroupPassengerFee[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SeatGroupPassengerFee))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PassengerFee))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingServiceCharge[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingServiceCharge))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.GetSeatAvailabilityRequest[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AssignSeatsRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SellSeatRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SegmentSeatRequest[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SegmentSeatRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AssignSeatsResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AssignedSeatInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AssignedSeatJourney[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AssignedSeatJourney))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AssignSeatSegment[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AssignSeatSegment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxSeat[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxSeat))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxSeatInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.KeyValuePairOfstringstring[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.KeyValuePairOfstringstring))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.GetSSRAvailabilityForBookingRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SSRAvailabilityForBookingRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.OptimizationInputParameter[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.OptimizationInputParameter))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.LegKey[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.LegKey))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SSRAvailabilityForBookingResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SSRSegment[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SSRSegment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AvailablePaxSSR[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AvailablePaxSSR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxSSRPrice[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxSSRPrice))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxFee))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SSRLeg[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SSRLeg))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.CancelResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AddContcats))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingContact[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingContact))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingName[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingName))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UpdateContactsResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(long[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(short[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Nullable<short>[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.Booking))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingComment[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingComment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PointOfSale))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingContact[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingContact))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingName[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingName))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingHold))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingSum))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.Journey[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.Journey))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.Segment[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.Segment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Fare[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Fare))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.FareDesignator))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxFare[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxFare))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingServiceCharge[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingServiceCharge))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.FlightDesignator))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Leg[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Leg))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.LegInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.OperationsInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxBag[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxBag))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxSSR[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxSSR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxSeatPreference[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxSeatPreference))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.PaxSeat[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.PaxSeat))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxSeatInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.KeyValuePairOfstringstring[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.KeyValuePairOfstringstring))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxSegment[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxSegment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BoardingPassDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.POS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SourcePOS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.Passenger[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.Passenger))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.Infant))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.PassengerAddress[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.PassengerAddress))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.PassengerBag[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.PassengerBag))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PassengerFee[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PassengerFee))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.PassengerInfant[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.PassengerInfant))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PassengerInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PassengerInfo[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PassengerProgram))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PassengerProgram[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.PassengerTravelDocument[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.PassengerTravelDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.Booking[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PassengerTypeInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PassengerTypeInfo[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Payment[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Payment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.DCC))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SourcePointOfSale))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.ThreeDSecure))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.ReceivedByClass))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.RecordLocator[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.RecordLocator))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SourceBookingPOS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.TypeOfSale))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.FareType[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.FareType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.UIRefundResponse))]
        InsuranceDataContract.PriceResponse GetItineraryPrice(InsuranceDataContract.LocalItineraryPriceRequest allinfo, string type, string dummy);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInsurerServices/GetItineraryPrice", ReplyAction="http://tempuri.org/IInsurerServices/GetItineraryPriceResponse")]
        System.IAsyncResult BeginGetItineraryPrice(InsuranceDataContract.LocalItineraryPriceRequest allinfo, string type, string dummy, System.AsyncCallback callback, object asyncState);
        
        InsuranceDataContract.PriceResponse EndGetItineraryPrice(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInsurerServices/GetItineraryPriceGST", ReplyAction="http://tempuri.org/IInsurerServices/GetItineraryPriceGSTResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.LocalAPIRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UserStatsEnquiry))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AllowedUserStats[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AllowedUserStats))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.CorpPromocode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.CorpPromocode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.ProductClass[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.ProductClass))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Promocode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Promocode))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UserDetails[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UserDetails))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.LocalItineraryPriceRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxPriceType[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxPriceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.ItineraryPriceSellKey[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.ItineraryPriceSellKey))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.FareRuleReqData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PriceEnquiryDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PriceFlightDetail[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PriceFlightDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PriceFareDetail[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PriceFareDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SellResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingUpdateResponseData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Error))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.OtherServiceInformation[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.OtherServiceInformation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Success))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PNRAmount))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Warning))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.LocalUpdatePassengerClass))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PassengerInformation[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PassengerInformation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxAddress))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxPhone))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.InfantClass))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SSRClass[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SSRClass))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SSRCodeClass[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SSRCodeClass))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UpdatePassengerResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.LocalPaymentRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AddPaymentToBookingResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingPaymentResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.ValidationPayment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Payment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.DCC))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PointOfSale))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SourcePointOfSale))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.ThreeDSecure))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaymentValidationError[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaymentValidationError))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.LocalBookingCommitRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Name[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Name))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingCommitResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.LocalSellSSRRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Flight[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Flight))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.LocalCancelRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.JourneyClass[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.JourneyClass))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.FlightClass[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.FlightClass))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.GetSeatAvailabilityRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SeatAvailabilityRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.EquipmentDeviation[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.EquipmentDeviation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxSeatPreference[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxSeatPreference))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SeatAvailabilityFilter))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SeatAvailabilityResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.EquipmentInfo[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.EquipmentInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Compartments))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.CompartmentInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PropertyBits))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.EquipmentProperty[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.EquipmentProperty))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Propertystrings))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SeatInfo[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SeatInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SSRPermissionBits))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SSRPermissions))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PropertyBitsInUse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PropertystringsInUse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SSRBitsInUse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SeatAvailabilityLeg[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SeatAvailabilityLeg))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.FlightDesignator))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PropertyTypeCodesLookup))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SeatGroupPassengerFee[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SeatGroupPassengerFee))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PassengerFee))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingServiceCharge[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingServiceCharge))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.GetSeatAvailabilityRequest[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AssignSeatsRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SellSeatRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SegmentSeatRequest[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SegmentSeatRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AssignSeatsResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AssignedSeatInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AssignedSeatJourney[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AssignedSeatJourney))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AssignSeatSegment[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AssignSeatSegment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxSeat[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxSeat))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxSeatInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.KeyValuePairOfstringstring[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.KeyValuePairOfstringstring))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.GetSSRAvailabilityForBookingRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SSRAvailabilityForBookingRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.OptimizationInputParameter[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.OptimizationInputParameter))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.LegKey[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.LegKey))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SSRAvailabilityForBookingResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SSRSegment[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SSRSegment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AvailablePaxSSR[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AvailablePaxSSR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxSSRPrice[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxSSRPrice))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxFee))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SSRLeg[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SSRLeg))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.CancelResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AddContcats))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingContact[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingContact))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingName[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingName))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UpdateContactsResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(long[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(short[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Nullable<short>[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.Booking))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingComment[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingComment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PointOfSale))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingContact[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingContact))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingName[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingName))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingHold))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingSum))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.Journey[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.Journey))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.Segment[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.Segment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Fare[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Fare))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.FareDesignator))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxFare[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxFare))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingServiceCharge[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BookingServiceCharge))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.FlightDesignator))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Leg[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Leg))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.LegInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.OperationsInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxBag[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxBag))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxSSR[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxSSR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxSeatPreference[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxSeatPreference))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.PaxSeat[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.PaxSeat))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxSeatInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.KeyValuePairOfstringstring[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.KeyValuePairOfstringstring))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxSegment[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxSegment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.BoardingPassDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.POS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SourcePOS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.Passenger[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.Passenger))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.Infant))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.PassengerAddress[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.PassengerAddress))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.PassengerBag[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.PassengerBag))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PassengerFee[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PassengerFee))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.PassengerInfant[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.PassengerInfant))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PassengerInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PassengerInfo[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PassengerProgram))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PassengerProgram[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.PassengerTravelDocument[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.PassengerTravelDocument))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.Booking[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PassengerTypeInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PassengerTypeInfo[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Payment[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Payment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.DCC))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SourcePointOfSale))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.ThreeDSecure))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.ReceivedByClass))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.RecordLocator[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.RecordLocator))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SourceBookingPOS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.TypeOfSale))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.FareType[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GetBooking.FareType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.UIRefundResponse))]
        InsuranceDataContract.PriceResponse GetItineraryPriceGST(InsuranceDataContract.LocalItineraryPriceRequest allinfo, string type);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInsurerServices/GetItineraryPriceGST", ReplyAction="http://tempuri.org/IInsurerServices/GetItineraryPriceGSTResponse")]
        System.IAsyncResult BeginGetItineraryPriceGST(InsuranceDataContract.LocalItineraryPriceRequest allinfo, string type, System.AsyncCallback callback, object asyncState);
        
        InsuranceDataContract.PriceResponse EndGetItineraryPriceGST(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInsurerServices/GetSellRequest", ReplyAction="http://tempuri.org/IInsurerServices/GetSellRequestResponse")]
        InsuranceDataContract.SellResponse GetSellRequest(InsuranceDataContract.LocalItineraryPriceRequest allinfo, string type);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInsurerServices/GetSellRequest", ReplyAction="http://tempuri.org/IInsurerServices/GetSellRequestResponse")]
        System.IAsyncResult BeginGetSellRequest(InsuranceDataContract.LocalItineraryPriceRequest allinfo, string type, System.AsyncCallback callback, object asyncState);
        
        InsuranceDataContract.SellResponse EndGetSellRequest(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInsurerServices/UpdatePassengers", ReplyAction="http://tempuri.org/IInsurerServices/UpdatePassengersResponse")]
        InsuranceDataContract.UpdatePassengerResponse UpdatePassengers(InsuranceDataContract.LocalUpdatePassengerClass allinfo, string type, string UID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInsurerServices/UpdatePassengers", ReplyAction="http://tempuri.org/IInsurerServices/UpdatePassengersResponse")]
        System.IAsyncResult BeginUpdatePassengers(InsuranceDataContract.LocalUpdatePassengerClass allinfo, string type, string UID, System.AsyncCallback callback, object asyncState);
        
        InsuranceDataContract.UpdatePassengerResponse EndUpdatePassengers(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInsurerServices/AddPaymentToBookingRequest", ReplyAction="http://tempuri.org/IInsurerServices/AddPaymentToBookingRequestResponse")]
        InsuranceDataContract.AddPaymentToBookingResponse AddPaymentToBookingRequest(InsuranceDataContract.LocalPaymentRequest allinfo, string type, string UID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInsurerServices/AddPaymentToBookingRequest", ReplyAction="http://tempuri.org/IInsurerServices/AddPaymentToBookingRequestResponse")]
        System.IAsyncResult BeginAddPaymentToBookingRequest(InsuranceDataContract.LocalPaymentRequest allinfo, string type, string UID, System.AsyncCallback callback, object asyncState);
        
        InsuranceDataContract.AddPaymentToBookingResponse EndAddPaymentToBookingRequest(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInsurerServices/BookingCommitRequest", ReplyAction="http://tempuri.org/IInsurerServices/BookingCommitRequestResponse")]
        InsuranceDataContract.BookingCommitResponse BookingCommitRequest(InsuranceDataContract.LocalBookingCommitRequest allinfo, string type, string UID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInsurerServices/BookingCommitRequest", ReplyAction="http://tempuri.org/IInsurerServices/BookingCommitRequestResponse")]
        System.IAsyncResult BeginBookingCommitRequest(InsuranceDataContract.LocalBookingCommitRequest allinfo, string type, string UID, System.AsyncCallback callback, object asyncState);
        
        InsuranceDataContract.BookingCommitResponse EndBookingCommitRequest(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInsurerServices/SellRequestSSR", ReplyAction="http://tempuri.org/IInsurerServices/SellRequestSSRResponse")]
        InsuranceDataContract.SellResponse SellRequestSSR(InsuranceDataContract.LocalSellSSRRequest allinfo, string type, string UID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInsurerServices/SellRequestSSR", ReplyAction="http://tempuri.org/IInsurerServices/SellRequestSSRResponse")]
        System.IAsyncResult BeginSellRequestSSR(InsuranceDataContract.LocalSellSSRRequest allinfo, string type, string UID, System.AsyncCallback callback, object asyncState);
        
        InsuranceDataContract.SellResponse EndSellRequestSSR(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInsurerServices/GetBooking", ReplyAction="http://tempuri.org/IInsurerServices/GetBookingResponse")]
        GetBooking.Booking GetBooking(string EnquiryNo, string BookingId, string SessionId, string type, string UID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInsurerServices/GetBooking", ReplyAction="http://tempuri.org/IInsurerServices/GetBookingResponse")]
        System.IAsyncResult BeginGetBooking(string EnquiryNo, string BookingId, string SessionId, string type, string UID, System.AsyncCallback callback, object asyncState);
        
        GetBooking.Booking EndGetBooking(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInsurerServices/CancelBooking", ReplyAction="http://tempuri.org/IInsurerServices/CancelBookingResponse")]
        AirIndiaEx.UIRefundResponse CancelBooking(InsuranceDataContract.LocalCancelRequest enq, string SessionId, string UID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInsurerServices/CancelBooking", ReplyAction="http://tempuri.org/IInsurerServices/CancelBookingResponse")]
        System.IAsyncResult BeginCancelBooking(InsuranceDataContract.LocalCancelRequest enq, string SessionId, string UID, System.AsyncCallback callback, object asyncState);
        
        AirIndiaEx.UIRefundResponse EndCancelBooking(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInsurerServices/CancelAll", ReplyAction="http://tempuri.org/IInsurerServices/CancelAllResponse")]
        AirIndiaEx.UIRefundResponse CancelAll(string EnquiryNo, string SessionId, string ServiceCode, string UID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInsurerServices/CancelAll", ReplyAction="http://tempuri.org/IInsurerServices/CancelAllResponse")]
        System.IAsyncResult BeginCancelAll(string EnquiryNo, string SessionId, string ServiceCode, string UID, System.AsyncCallback callback, object asyncState);
        
        AirIndiaEx.UIRefundResponse EndCancelAll(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInsurerServices/SeatAvailability", ReplyAction="http://tempuri.org/IInsurerServices/SeatAvailabilityResponse")]
        InsuranceDataContract.SeatAvailabilityResponse SeatAvailability(InsuranceDataContract.GetSeatAvailabilityRequest enq, string type, string UID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInsurerServices/SeatAvailability", ReplyAction="http://tempuri.org/IInsurerServices/SeatAvailabilityResponse")]
        System.IAsyncResult BeginSeatAvailability(InsuranceDataContract.GetSeatAvailabilityRequest enq, string type, string UID, System.AsyncCallback callback, object asyncState);
        
        InsuranceDataContract.SeatAvailabilityResponse EndSeatAvailability(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInsurerServices/GetSeats", ReplyAction="http://tempuri.org/IInsurerServices/GetSeatsResponse")]
        InsuranceDataContract.SeatAvailabilityResponse GetSeats(InsuranceDataContract.GetSeatAvailabilityRequest[] enq, string type, string UID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInsurerServices/GetSeats", ReplyAction="http://tempuri.org/IInsurerServices/GetSeatsResponse")]
        System.IAsyncResult BeginGetSeats(InsuranceDataContract.GetSeatAvailabilityRequest[] enq, string type, string UID, System.AsyncCallback callback, object asyncState);
        
        InsuranceDataContract.SeatAvailabilityResponse EndGetSeats(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInsurerServices/AssignSeats", ReplyAction="http://tempuri.org/IInsurerServices/AssignSeatsResponse")]
        InsuranceDataContract.AssignSeatsResponse AssignSeats(InsuranceDataContract.AssignSeatsRequest enq, string type, string UID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInsurerServices/AssignSeats", ReplyAction="http://tempuri.org/IInsurerServices/AssignSeatsResponse")]
        System.IAsyncResult BeginAssignSeats(InsuranceDataContract.AssignSeatsRequest enq, string type, string UID, System.AsyncCallback callback, object asyncState);
        
        InsuranceDataContract.AssignSeatsResponse EndAssignSeats(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInsurerServices/SSRAvailability", ReplyAction="http://tempuri.org/IInsurerServices/SSRAvailabilityResponse")]
        InsuranceDataContract.SSRAvailabilityForBookingResponse SSRAvailability(InsuranceDataContract.GetSSRAvailabilityForBookingRequest enq, string type, string UID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInsurerServices/SSRAvailability", ReplyAction="http://tempuri.org/IInsurerServices/SSRAvailabilityResponse")]
        System.IAsyncResult BeginSSRAvailability(InsuranceDataContract.GetSSRAvailabilityForBookingRequest enq, string type, string UID, System.AsyncCallback callback, object asyncState);
        
        InsuranceDataContract.SSRAvailabilityForBookingResponse EndSSRAvailability(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInsurerServices/HoldBooking", ReplyAction="http://tempuri.org/IInsurerServices/HoldBookingResponse")]
        InsuranceDataContract.CancelResponse HoldBooking(InsuranceDataContract.LocalCancelRequest enq, string SessionId, string UID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInsurerServices/HoldBooking", ReplyAction="http://tempuri.org/IInsurerServices/HoldBookingResponse")]
        System.IAsyncResult BeginHoldBooking(InsuranceDataContract.LocalCancelRequest enq, string SessionId, string UID, System.AsyncCallback callback, object asyncState);
        
        InsuranceDataContract.CancelResponse EndHoldBooking(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInsurerServices/UpdateContacts", ReplyAction="http://tempuri.org/IInsurerServices/UpdateContactsResponse")]
        InsuranceDataContract.UpdateContactsResponse UpdateContacts(InsuranceDataContract.AddContcats enq, string SessionId, string UID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInsurerServices/UpdateContacts", ReplyAction="http://tempuri.org/IInsurerServices/UpdateContactsResponse")]
        System.IAsyncResult BeginUpdateContacts(InsuranceDataContract.AddContcats enq, string SessionId, string UID, System.AsyncCallback callback, object asyncState);
        
        InsuranceDataContract.UpdateContactsResponse EndUpdateContacts(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInsurerServices/CreateIndigoSession", ReplyAction="http://tempuri.org/IInsurerServices/CreateIndigoSessionResponse")]
        string CreateIndigoSession(string EnquiryNo, string UID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInsurerServices/CreateIndigoSession", ReplyAction="http://tempuri.org/IInsurerServices/CreateIndigoSessionResponse")]
        System.IAsyncResult BeginCreateIndigoSession(string EnquiryNo, string UID, System.AsyncCallback callback, object asyncState);
        
        string EndCreateIndigoSession(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInsurerServices/Testing", ReplyAction="http://tempuri.org/IInsurerServices/TestingResponse")]
        void Testing(string xml);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IInsurerServices/Testing", ReplyAction="http://tempuri.org/IInsurerServices/TestingResponse")]
        System.IAsyncResult BeginTesting(string xml, System.AsyncCallback callback, object asyncState);
        
        void EndTesting(System.IAsyncResult result);
    }
}
