namespace Insurance.Reference.Akasa {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Reference.Akasa.IAkasaServices")]
    public interface IAkasaServices {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAkasaServices/CreateSession", ReplyAction="http://tempuri.org/IAkasaServices/CreateSessionResponse")]
        string CreateSession(string EnquiryNo, string UID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAkasaServices/CreateSession", ReplyAction="http://tempuri.org/IAkasaServices/CreateSessionResponse")]
        System.IAsyncResult BeginCreateSession(string EnquiryNo, string UID, System.AsyncCallback callback, object asyncState);
        
        string EndCreateSession(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAkasaServices/GetAvailableFlights", ReplyAction="http://tempuri.org/IAkasaServices/GetAvailableFlightsResponse")]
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
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PassengerList))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PassengerInformation[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PassengerInformation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxAddress))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxPhone))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.InfantClass))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SSRClass[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SSRClass))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SSRCodeClass[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SSRCodeClass))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.ResultClass))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SeatMapResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Decks[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Decks))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Rownum[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Rownum))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Colnum[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Colnum))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SeatClass[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SeatClass))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.Result))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.Trip[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.Trip))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.JourneysAvailableByMarket))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.AkasaFlight[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.AkasaFlight))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.Designator))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.Fare[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.Fare))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.Detail[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.Detail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.PassengerFare[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.PassengerFare))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.Segment[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.Segment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.Identifier))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.Leg[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.Leg))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.LegInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.Error[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.Error))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.InfantQuote))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.Key[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.Key))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.Passengers))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.PaxType[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.PaxType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.Ssr[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.Ssr))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.Designator))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.Item[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.Market))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.Identifier))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.AddPaymentRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.PaymentFields))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.BookingCommit))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.SSRAvailability))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.Trip[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.Trip))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.SellSSR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.SSRKey[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.SSRKey))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.SellSeat))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.UIRefundResponse))]
        AkasaDataContract.AkasaEnquiryResponse GetAvailableFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string sessionId, string UID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAkasaServices/GetAvailableFlights", ReplyAction="http://tempuri.org/IAkasaServices/GetAvailableFlightsResponse")]
        System.IAsyncResult BeginGetAvailableFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string sessionId, string UID, System.AsyncCallback callback, object asyncState);
        
        AkasaDataContract.AkasaEnquiryResponse EndGetAvailableFlights(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAkasaServices/CreateSessionGetFlights", ReplyAction="http://tempuri.org/IAkasaServices/CreateSessionGetFlightsResponse")]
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
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PassengerList))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PassengerInformation[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PassengerInformation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxAddress))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.PaxPhone))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.InfantClass))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SSRClass[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SSRClass))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SSRCodeClass[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SSRCodeClass))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.ResultClass))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SeatMapResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Decks[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Decks))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Rownum[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Rownum))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Colnum[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.Colnum))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SeatClass[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.SeatClass))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(string[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.Result[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.Result))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.Trip[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.Trip))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.JourneysAvailableByMarket))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.AkasaFlight[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.AkasaFlight))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.Designator))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.Fare[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.Fare))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.Detail[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.Detail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.PassengerFare[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.PassengerFare))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.Segment[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.Segment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.Identifier))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.Leg[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.Leg))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.LegInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.Error[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AkasaDataContract.Error))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.InfantQuote))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.Key[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.Key))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.Passengers))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.PaxType[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.PaxType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.Ssr[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.Ssr))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.Designator))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.Item[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.Item))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.Market))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.Identifier))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.AddPaymentRequest))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.PaymentFields))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.BookingCommit))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.SSRAvailability))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.Trip[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.Trip))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.SellSSR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.SSRKey[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.SSRKey))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.SellSeat))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AirIndiaEx.UIRefundResponse))]
        AkasaDataContract.AkasaEnquiryResponse CreateSessionGetFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAkasaServices/CreateSessionGetFlights", ReplyAction="http://tempuri.org/IAkasaServices/CreateSessionGetFlightsResponse")]
        System.IAsyncResult BeginCreateSessionGetFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID, System.AsyncCallback callback, object asyncState);
        
        AkasaDataContract.AkasaEnquiryResponse EndCreateSessionGetFlights(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAkasaServices/GetItineraryPrice", ReplyAction="http://tempuri.org/IAkasaServices/GetItineraryPriceResponse")]
        void GetItineraryPrice(InsuranceDataContract.LocalItineraryPriceRequest allinfo);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAkasaServices/GetItineraryPrice", ReplyAction="http://tempuri.org/IAkasaServices/GetItineraryPriceResponse")]
        System.IAsyncResult BeginGetItineraryPrice(InsuranceDataContract.LocalItineraryPriceRequest allinfo, System.AsyncCallback callback, object asyncState);
        
        void EndGetItineraryPrice(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAkasaServices/GetInfantQuote", ReplyAction="http://tempuri.org/IAkasaServices/GetInfantQuoteResponse")]
        void GetInfantQuote(AirIndiaEx.InfantQuote enq, string UID, string sessionId, string Provider);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAkasaServices/GetInfantQuote", ReplyAction="http://tempuri.org/IAkasaServices/GetInfantQuoteResponse")]
        System.IAsyncResult BeginGetInfantQuote(AirIndiaEx.InfantQuote enq, string UID, string sessionId, string Provider, System.AsyncCallback callback, object asyncState);
        
        void EndGetInfantQuote(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAkasaServices/GetMulticityAvailableFlights", ReplyAction="http://tempuri.org/IAkasaServices/GetMulticityAvailableFlightsResponse")]
        void GetMulticityAvailableFlights(string EnquiryNo);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAkasaServices/GetMulticityAvailableFlights", ReplyAction="http://tempuri.org/IAkasaServices/GetMulticityAvailableFlightsResponse")]
        System.IAsyncResult BeginGetMulticityAvailableFlights(string EnquiryNo, System.AsyncCallback callback, object asyncState);
        
        void EndGetMulticityAvailableFlights(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAkasaServices/UpdateContact", ReplyAction="http://tempuri.org/IAkasaServices/UpdateContactResponse")]
        void UpdateContact(InsuranceDataContract.PassengerList enq, string UID, string sessionId, string Provider);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAkasaServices/UpdateContact", ReplyAction="http://tempuri.org/IAkasaServices/UpdateContactResponse")]
        System.IAsyncResult BeginUpdateContact(InsuranceDataContract.PassengerList enq, string UID, string sessionId, string Provider, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateContact(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAkasaServices/UpdatePax", ReplyAction="http://tempuri.org/IAkasaServices/UpdatePaxResponse")]
        void UpdatePax(InsuranceDataContract.PassengerInformation enq, string UID, string sessionId, string Provider, string EnquiryNo);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAkasaServices/UpdatePax", ReplyAction="http://tempuri.org/IAkasaServices/UpdatePaxResponse")]
        System.IAsyncResult BeginUpdatePax(InsuranceDataContract.PassengerInformation enq, string UID, string sessionId, string Provider, string EnquiryNo, System.AsyncCallback callback, object asyncState);
        
        void EndUpdatePax(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAkasaServices/PaymentRequest", ReplyAction="http://tempuri.org/IAkasaServices/PaymentRequestResponse")]
        void PaymentRequest(AirIndiaEx.AddPaymentRequest enq, string UID, string sessionId, string Provider);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAkasaServices/PaymentRequest", ReplyAction="http://tempuri.org/IAkasaServices/PaymentRequestResponse")]
        System.IAsyncResult BeginPaymentRequest(AirIndiaEx.AddPaymentRequest enq, string UID, string sessionId, string Provider, System.AsyncCallback callback, object asyncState);
        
        void EndPaymentRequest(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAkasaServices/BookingCommit", ReplyAction="http://tempuri.org/IAkasaServices/BookingCommitResponse")]
        InsuranceDataContract.ResultClass BookingCommit(AirIndiaEx.BookingCommit enq, string UID, string sessionId, string Provider);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAkasaServices/BookingCommit", ReplyAction="http://tempuri.org/IAkasaServices/BookingCommitResponse")]
        System.IAsyncResult BeginBookingCommit(AirIndiaEx.BookingCommit enq, string UID, string sessionId, string Provider, System.AsyncCallback callback, object asyncState);
        
        InsuranceDataContract.ResultClass EndBookingCommit(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAkasaServices/GetAvailableSRS", ReplyAction="http://tempuri.org/IAkasaServices/GetAvailableSRSResponse")]
        void GetAvailableSRS(AirIndiaEx.SSRAvailability enq, string UID, string sessionId, string Provider);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAkasaServices/GetAvailableSRS", ReplyAction="http://tempuri.org/IAkasaServices/GetAvailableSRSResponse")]
        System.IAsyncResult BeginGetAvailableSRS(AirIndiaEx.SSRAvailability enq, string UID, string sessionId, string Provider, System.AsyncCallback callback, object asyncState);
        
        void EndGetAvailableSRS(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAkasaServices/GetSellSSRDetails", ReplyAction="http://tempuri.org/IAkasaServices/GetSellSSRDetailsResponse")]
        void GetSellSSRDetails(AirIndiaEx.SellSSR enq, string UID, string sessionId, string Provider);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAkasaServices/GetSellSSRDetails", ReplyAction="http://tempuri.org/IAkasaServices/GetSellSSRDetailsResponse")]
        System.IAsyncResult BeginGetSellSSRDetails(AirIndiaEx.SellSSR enq, string UID, string sessionId, string Provider, System.AsyncCallback callback, object asyncState);
        
        void EndGetSellSSRDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAkasaServices/GetSeatMaps", ReplyAction="http://tempuri.org/IAkasaServices/GetSeatMapsResponse")]
        InsuranceDataContract.SeatMapResponse GetSeatMaps(string EnquiryNo, string UID, string sessionId, string Provider);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAkasaServices/GetSeatMaps", ReplyAction="http://tempuri.org/IAkasaServices/GetSeatMapsResponse")]
        System.IAsyncResult BeginGetSeatMaps(string EnquiryNo, string UID, string sessionId, string Provider, System.AsyncCallback callback, object asyncState);
        
        InsuranceDataContract.SeatMapResponse EndGetSeatMaps(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAkasaServices/GetSellSeatsDetails", ReplyAction="http://tempuri.org/IAkasaServices/GetSellSeatsDetailsResponse")]
        void GetSellSeatsDetails(AirIndiaEx.SellSeat enq, string UID, string sessionId, string Provider);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAkasaServices/GetSellSeatsDetails", ReplyAction="http://tempuri.org/IAkasaServices/GetSellSeatsDetailsResponse")]
        System.IAsyncResult BeginGetSellSeatsDetails(AirIndiaEx.SellSeat enq, string UID, string sessionId, string Provider, System.AsyncCallback callback, object asyncState);
        
        void EndGetSellSeatsDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAkasaServices/GetBookingPNR", ReplyAction="http://tempuri.org/IAkasaServices/GetBookingPNRResponse")]
        string GetBookingPNR(string PNR, string EnquiryNo, string UID, string sessionId, string Provider);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAkasaServices/GetBookingPNR", ReplyAction="http://tempuri.org/IAkasaServices/GetBookingPNRResponse")]
        System.IAsyncResult BeginGetBookingPNR(string PNR, string EnquiryNo, string UID, string sessionId, string Provider, System.AsyncCallback callback, object asyncState);
        
        string EndGetBookingPNR(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAkasaServices/Cancel", ReplyAction="http://tempuri.org/IAkasaServices/CancelResponse")]
        string Cancel(string PNR, string EnquiryNo, string UID, string Provider);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAkasaServices/Cancel", ReplyAction="http://tempuri.org/IAkasaServices/CancelResponse")]
        System.IAsyncResult BeginCancel(string PNR, string EnquiryNo, string UID, string Provider, System.AsyncCallback callback, object asyncState);
        
        string EndCancel(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAkasaServices/CancelJourney", ReplyAction="http://tempuri.org/IAkasaServices/CancelJourneyResponse")]
        string CancelJourney(string PNR, string EnquiryNo, string UID, string Provider, string JKey, string[] PaxIds);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAkasaServices/CancelJourney", ReplyAction="http://tempuri.org/IAkasaServices/CancelJourneyResponse")]
        System.IAsyncResult BeginCancelJourney(string PNR, string EnquiryNo, string UID, string Provider, string JKey, string[] PaxIds, System.AsyncCallback callback, object asyncState);
        
        string EndCancelJourney(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAkasaServices/Refund", ReplyAction="http://tempuri.org/IAkasaServices/RefundResponse")]
        AirIndiaEx.UIRefundResponse Refund(string PNR, string EnquiryNo, string UID, string Provider);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAkasaServices/Refund", ReplyAction="http://tempuri.org/IAkasaServices/RefundResponse")]
        System.IAsyncResult BeginRefund(string PNR, string EnquiryNo, string UID, string Provider, System.AsyncCallback callback, object asyncState);
        
        AirIndiaEx.UIRefundResponse EndRefund(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAkasaServices/RefundJourney", ReplyAction="http://tempuri.org/IAkasaServices/RefundJourneyResponse")]
        AirIndiaEx.UIRefundResponse RefundJourney(string PNR, string EnquiryNo, string UID, string Provider, string JKey, string[] PaxIds);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAkasaServices/RefundJourney", ReplyAction="http://tempuri.org/IAkasaServices/RefundJourneyResponse")]
        System.IAsyncResult BeginRefundJourney(string PNR, string EnquiryNo, string UID, string Provider, string JKey, string[] PaxIds, System.AsyncCallback callback, object asyncState);
        
        AirIndiaEx.UIRefundResponse EndRefundJourney(System.IAsyncResult result);
    }
}
