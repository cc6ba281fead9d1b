#pragma warning disable 1591

namespace Insurance.Reference.Akasa {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AkasaServicesClient : System.ServiceModel.ClientBase<IAkasaServices>, IAkasaServices {
        
        private System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate onBeginCreateSessionDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate onEndCreateSessionDelegate;
        
        private System.Threading.SendOrPostCallback onCreateSessionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate onBeginGetAvailableFlightsDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate onEndGetAvailableFlightsDelegate;
        
        private System.Threading.SendOrPostCallback onGetAvailableFlightsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate onBeginCreateSessionGetFlightsDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate onEndCreateSessionGetFlightsDelegate;
        
        private System.Threading.SendOrPostCallback onCreateSessionGetFlightsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate onBeginGetItineraryPriceDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate onEndGetItineraryPriceDelegate;
        
        private System.Threading.SendOrPostCallback onGetItineraryPriceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate onBeginGetInfantQuoteDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate onEndGetInfantQuoteDelegate;
        
        private System.Threading.SendOrPostCallback onGetInfantQuoteCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate onBeginGetMulticityAvailableFlightsDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate onEndGetMulticityAvailableFlightsDelegate;
        
        private System.Threading.SendOrPostCallback onGetMulticityAvailableFlightsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate onBeginUpdateContactDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate onEndUpdateContactDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateContactCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate onBeginUpdatePaxDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate onEndUpdatePaxDelegate;
        
        private System.Threading.SendOrPostCallback onUpdatePaxCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate onBeginPaymentRequestDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate onEndPaymentRequestDelegate;
        
        private System.Threading.SendOrPostCallback onPaymentRequestCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate onBeginBookingCommitDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate onEndBookingCommitDelegate;
        
        private System.Threading.SendOrPostCallback onBookingCommitCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate onBeginGetAvailableSRSDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate onEndGetAvailableSRSDelegate;
        
        private System.Threading.SendOrPostCallback onGetAvailableSRSCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate onBeginGetSellSSRDetailsDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate onEndGetSellSSRDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onGetSellSSRDetailsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate onBeginGetSeatMapsDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate onEndGetSeatMapsDelegate;
        
        private System.Threading.SendOrPostCallback onGetSeatMapsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate onBeginGetSellSeatsDetailsDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate onEndGetSellSeatsDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onGetSellSeatsDetailsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate onBeginGetBookingPNRDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate onEndGetBookingPNRDelegate;
        
        private System.Threading.SendOrPostCallback onGetBookingPNRCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate onBeginCancelDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate onEndCancelDelegate;
        
        private System.Threading.SendOrPostCallback onCancelCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate onBeginCancelJourneyDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate onEndCancelJourneyDelegate;
        
        private System.Threading.SendOrPostCallback onCancelJourneyCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate onBeginRefundDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate onEndRefundDelegate;
        
        private System.Threading.SendOrPostCallback onRefundCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate onBeginRefundJourneyDelegate;
        
        private System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate onEndRefundJourneyDelegate;
        
        private System.Threading.SendOrPostCallback onRefundJourneyCompletedDelegate;
        
        public AkasaServicesClient() {
        }
        
        public AkasaServicesClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AkasaServicesClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AkasaServicesClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AkasaServicesClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public event System.EventHandler<CreateSessionCompletedEventArgs> CreateSessionCompleted;
        
        public event System.EventHandler<GetAvailableFlightsCompletedEventArgs> GetAvailableFlightsCompleted;
        
        public event System.EventHandler<CreateSessionGetFlightsCompletedEventArgs> CreateSessionGetFlightsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> GetItineraryPriceCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> GetInfantQuoteCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> GetMulticityAvailableFlightsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateContactCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdatePaxCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> PaymentRequestCompleted;
        
        public event System.EventHandler<BookingCommitCompletedEventArgs> BookingCommitCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> GetAvailableSRSCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> GetSellSSRDetailsCompleted;
        
        public event System.EventHandler<GetSeatMapsCompletedEventArgs> GetSeatMapsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> GetSellSeatsDetailsCompleted;
        
        public event System.EventHandler<GetBookingPNRCompletedEventArgs> GetBookingPNRCompleted;
        
        public event System.EventHandler<CancelCompletedEventArgs> CancelCompleted;
        
        public event System.EventHandler<CancelJourneyCompletedEventArgs> CancelJourneyCompleted;
        
        public event System.EventHandler<RefundCompletedEventArgs> RefundCompleted;
        
        public event System.EventHandler<RefundJourneyCompletedEventArgs> RefundJourneyCompleted;
        
        public string CreateSession(string EnquiryNo, string UID) {
            return base.Channel.CreateSession(EnquiryNo, UID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateSession(string EnquiryNo, string UID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateSession(EnquiryNo, UID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndCreateSession(System.IAsyncResult result) {
            return base.Channel.EndCreateSession(result);
        }
        
        private System.IAsyncResult OnBeginCreateSession(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string EnquiryNo = ((string)(inValues[0]));
            string UID = ((string)(inValues[1]));
            return this.BeginCreateSession(EnquiryNo, UID, callback, asyncState);
        }
        
        private object[] OnEndCreateSession(System.IAsyncResult result) {
            string retVal = this.EndCreateSession(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCreateSessionCompleted(object state) {
            if ((this.CreateSessionCompleted != null)) {
                System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateSessionCompleted(this, new CreateSessionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CreateSessionAsync(string EnquiryNo, string UID) {
            this.CreateSessionAsync(EnquiryNo, UID, null);
        }
        
        public void CreateSessionAsync(string EnquiryNo, string UID, object userState) {
            if ((this.onBeginCreateSessionDelegate == null)) {
                this.onBeginCreateSessionDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate(this.OnBeginCreateSession);
            }
            if ((this.onEndCreateSessionDelegate == null)) {
                this.onEndCreateSessionDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate(this.OnEndCreateSession);
            }
            if ((this.onCreateSessionCompletedDelegate == null)) {
                this.onCreateSessionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateSessionCompleted);
            }
            base.InvokeAsync(this.onBeginCreateSessionDelegate, new object[] {
                        EnquiryNo,
                        UID}, this.onEndCreateSessionDelegate, this.onCreateSessionCompletedDelegate, userState);
        }
        
        public AkasaDataContract.AkasaEnquiryResponse GetAvailableFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string sessionId, string UID) {
            return base.Channel.GetAvailableFlights(allinfo, user, sessionId, UID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAvailableFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string sessionId, string UID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAvailableFlights(allinfo, user, sessionId, UID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public AkasaDataContract.AkasaEnquiryResponse EndGetAvailableFlights(System.IAsyncResult result) {
            return base.Channel.EndGetAvailableFlights(result);
        }
        
        private System.IAsyncResult OnBeginGetAvailableFlights(object[] inValues, System.AsyncCallback callback, object asyncState) {
            InsuranceDataContract.LocalAPIRequest allinfo = ((InsuranceDataContract.LocalAPIRequest)(inValues[0]));
            InsuranceDataContract.UserStatsEnquiry user = ((InsuranceDataContract.UserStatsEnquiry)(inValues[1]));
            string sessionId = ((string)(inValues[2]));
            string UID = ((string)(inValues[3]));
            return this.BeginGetAvailableFlights(allinfo, user, sessionId, UID, callback, asyncState);
        }
        
        private object[] OnEndGetAvailableFlights(System.IAsyncResult result) {
            AkasaDataContract.AkasaEnquiryResponse retVal = this.EndGetAvailableFlights(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAvailableFlightsCompleted(object state) {
            if ((this.GetAvailableFlightsCompleted != null)) {
                System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAvailableFlightsCompleted(this, new GetAvailableFlightsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAvailableFlightsAsync(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string sessionId, string UID) {
            this.GetAvailableFlightsAsync(allinfo, user, sessionId, UID, null);
        }
        
        public void GetAvailableFlightsAsync(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string sessionId, string UID, object userState) {
            if ((this.onBeginGetAvailableFlightsDelegate == null)) {
                this.onBeginGetAvailableFlightsDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate(this.OnBeginGetAvailableFlights);
            }
            if ((this.onEndGetAvailableFlightsDelegate == null)) {
                this.onEndGetAvailableFlightsDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate(this.OnEndGetAvailableFlights);
            }
            if ((this.onGetAvailableFlightsCompletedDelegate == null)) {
                this.onGetAvailableFlightsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAvailableFlightsCompleted);
            }
            base.InvokeAsync(this.onBeginGetAvailableFlightsDelegate, new object[] {
                        allinfo,
                        user,
                        sessionId,
                        UID}, this.onEndGetAvailableFlightsDelegate, this.onGetAvailableFlightsCompletedDelegate, userState);
        }
        
        public AkasaDataContract.AkasaEnquiryResponse CreateSessionGetFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID) {
            return base.Channel.CreateSessionGetFlights(allinfo, user, UID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateSessionGetFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateSessionGetFlights(allinfo, user, UID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public AkasaDataContract.AkasaEnquiryResponse EndCreateSessionGetFlights(System.IAsyncResult result) {
            return base.Channel.EndCreateSessionGetFlights(result);
        }
        
        private System.IAsyncResult OnBeginCreateSessionGetFlights(object[] inValues, System.AsyncCallback callback, object asyncState) {
            InsuranceDataContract.LocalAPIRequest allinfo = ((InsuranceDataContract.LocalAPIRequest)(inValues[0]));
            InsuranceDataContract.UserStatsEnquiry user = ((InsuranceDataContract.UserStatsEnquiry)(inValues[1]));
            string UID = ((string)(inValues[2]));
            return this.BeginCreateSessionGetFlights(allinfo, user, UID, callback, asyncState);
        }
        
        private object[] OnEndCreateSessionGetFlights(System.IAsyncResult result) {
            AkasaDataContract.AkasaEnquiryResponse retVal = this.EndCreateSessionGetFlights(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCreateSessionGetFlightsCompleted(object state) {
            if ((this.CreateSessionGetFlightsCompleted != null)) {
                System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateSessionGetFlightsCompleted(this, new CreateSessionGetFlightsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CreateSessionGetFlightsAsync(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID) {
            this.CreateSessionGetFlightsAsync(allinfo, user, UID, null);
        }
        
        public void CreateSessionGetFlightsAsync(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID, object userState) {
            if ((this.onBeginCreateSessionGetFlightsDelegate == null)) {
                this.onBeginCreateSessionGetFlightsDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate(this.OnBeginCreateSessionGetFlights);
            }
            if ((this.onEndCreateSessionGetFlightsDelegate == null)) {
                this.onEndCreateSessionGetFlightsDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate(this.OnEndCreateSessionGetFlights);
            }
            if ((this.onCreateSessionGetFlightsCompletedDelegate == null)) {
                this.onCreateSessionGetFlightsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateSessionGetFlightsCompleted);
            }
            base.InvokeAsync(this.onBeginCreateSessionGetFlightsDelegate, new object[] {
                        allinfo,
                        user,
                        UID}, this.onEndCreateSessionGetFlightsDelegate, this.onCreateSessionGetFlightsCompletedDelegate, userState);
        }
        
        public void GetItineraryPrice(InsuranceDataContract.LocalItineraryPriceRequest allinfo) {
            base.Channel.GetItineraryPrice(allinfo);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetItineraryPrice(InsuranceDataContract.LocalItineraryPriceRequest allinfo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetItineraryPrice(allinfo, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndGetItineraryPrice(System.IAsyncResult result) {
            base.Channel.EndGetItineraryPrice(result);
        }
        
        private System.IAsyncResult OnBeginGetItineraryPrice(object[] inValues, System.AsyncCallback callback, object asyncState) {
            InsuranceDataContract.LocalItineraryPriceRequest allinfo = ((InsuranceDataContract.LocalItineraryPriceRequest)(inValues[0]));
            return this.BeginGetItineraryPrice(allinfo, callback, asyncState);
        }
        
        private object[] OnEndGetItineraryPrice(System.IAsyncResult result) {
            this.EndGetItineraryPrice(result);
            return null;
        }
        
        private void OnGetItineraryPriceCompleted(object state) {
            if ((this.GetItineraryPriceCompleted != null)) {
                System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs)(state));
                this.GetItineraryPriceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetItineraryPriceAsync(InsuranceDataContract.LocalItineraryPriceRequest allinfo) {
            this.GetItineraryPriceAsync(allinfo, null);
        }
        
        public void GetItineraryPriceAsync(InsuranceDataContract.LocalItineraryPriceRequest allinfo, object userState) {
            if ((this.onBeginGetItineraryPriceDelegate == null)) {
                this.onBeginGetItineraryPriceDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate(this.OnBeginGetItineraryPrice);
            }
            if ((this.onEndGetItineraryPriceDelegate == null)) {
                this.onEndGetItineraryPriceDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate(this.OnEndGetItineraryPrice);
            }
            if ((this.onGetItineraryPriceCompletedDelegate == null)) {
                this.onGetItineraryPriceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetItineraryPriceCompleted);
            }
            base.InvokeAsync(this.onBeginGetItineraryPriceDelegate, new object[] {
                        allinfo}, this.onEndGetItineraryPriceDelegate, this.onGetItineraryPriceCompletedDelegate, userState);
        }
        
        public void GetInfantQuote(AirIndiaEx.InfantQuote enq, string UID, string sessionId, string Provider) {
            base.Channel.GetInfantQuote(enq, UID, sessionId, Provider);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetInfantQuote(AirIndiaEx.InfantQuote enq, string UID, string sessionId, string Provider, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetInfantQuote(enq, UID, sessionId, Provider, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndGetInfantQuote(System.IAsyncResult result) {
            base.Channel.EndGetInfantQuote(result);
        }
        
        private System.IAsyncResult OnBeginGetInfantQuote(object[] inValues, System.AsyncCallback callback, object asyncState) {
            AirIndiaEx.InfantQuote enq = ((AirIndiaEx.InfantQuote)(inValues[0]));
            string UID = ((string)(inValues[1]));
            string sessionId = ((string)(inValues[2]));
            string Provider = ((string)(inValues[3]));
            return this.BeginGetInfantQuote(enq, UID, sessionId, Provider, callback, asyncState);
        }
        
        private object[] OnEndGetInfantQuote(System.IAsyncResult result) {
            this.EndGetInfantQuote(result);
            return null;
        }
        
        private void OnGetInfantQuoteCompleted(object state) {
            if ((this.GetInfantQuoteCompleted != null)) {
                System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs)(state));
                this.GetInfantQuoteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetInfantQuoteAsync(AirIndiaEx.InfantQuote enq, string UID, string sessionId, string Provider) {
            this.GetInfantQuoteAsync(enq, UID, sessionId, Provider, null);
        }
        
        public void GetInfantQuoteAsync(AirIndiaEx.InfantQuote enq, string UID, string sessionId, string Provider, object userState) {
            if ((this.onBeginGetInfantQuoteDelegate == null)) {
                this.onBeginGetInfantQuoteDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate(this.OnBeginGetInfantQuote);
            }
            if ((this.onEndGetInfantQuoteDelegate == null)) {
                this.onEndGetInfantQuoteDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate(this.OnEndGetInfantQuote);
            }
            if ((this.onGetInfantQuoteCompletedDelegate == null)) {
                this.onGetInfantQuoteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetInfantQuoteCompleted);
            }
            base.InvokeAsync(this.onBeginGetInfantQuoteDelegate, new object[] {
                        enq,
                        UID,
                        sessionId,
                        Provider}, this.onEndGetInfantQuoteDelegate, this.onGetInfantQuoteCompletedDelegate, userState);
        }
        
        public void GetMulticityAvailableFlights(string EnquiryNo) {
            base.Channel.GetMulticityAvailableFlights(EnquiryNo);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMulticityAvailableFlights(string EnquiryNo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMulticityAvailableFlights(EnquiryNo, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndGetMulticityAvailableFlights(System.IAsyncResult result) {
            base.Channel.EndGetMulticityAvailableFlights(result);
        }
        
        private System.IAsyncResult OnBeginGetMulticityAvailableFlights(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string EnquiryNo = ((string)(inValues[0]));
            return this.BeginGetMulticityAvailableFlights(EnquiryNo, callback, asyncState);
        }
        
        private object[] OnEndGetMulticityAvailableFlights(System.IAsyncResult result) {
            this.EndGetMulticityAvailableFlights(result);
            return null;
        }
        
        private void OnGetMulticityAvailableFlightsCompleted(object state) {
            if ((this.GetMulticityAvailableFlightsCompleted != null)) {
                System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMulticityAvailableFlightsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetMulticityAvailableFlightsAsync(string EnquiryNo) {
            this.GetMulticityAvailableFlightsAsync(EnquiryNo, null);
        }
        
        public void GetMulticityAvailableFlightsAsync(string EnquiryNo, object userState) {
            if ((this.onBeginGetMulticityAvailableFlightsDelegate == null)) {
                this.onBeginGetMulticityAvailableFlightsDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate(this.OnBeginGetMulticityAvailableFlights);
            }
            if ((this.onEndGetMulticityAvailableFlightsDelegate == null)) {
                this.onEndGetMulticityAvailableFlightsDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate(this.OnEndGetMulticityAvailableFlights);
            }
            if ((this.onGetMulticityAvailableFlightsCompletedDelegate == null)) {
                this.onGetMulticityAvailableFlightsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMulticityAvailableFlightsCompleted);
            }
            base.InvokeAsync(this.onBeginGetMulticityAvailableFlightsDelegate, new object[] {
                        EnquiryNo}, this.onEndGetMulticityAvailableFlightsDelegate, this.onGetMulticityAvailableFlightsCompletedDelegate, userState);
        }
        
        public void UpdateContact(InsuranceDataContract.PassengerList enq, string UID, string sessionId, string Provider) {
            base.Channel.UpdateContact(enq, UID, sessionId, Provider);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateContact(InsuranceDataContract.PassengerList enq, string UID, string sessionId, string Provider, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateContact(enq, UID, sessionId, Provider, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUpdateContact(System.IAsyncResult result) {
            base.Channel.EndUpdateContact(result);
        }
        
        private System.IAsyncResult OnBeginUpdateContact(object[] inValues, System.AsyncCallback callback, object asyncState) {
            InsuranceDataContract.PassengerList enq = ((InsuranceDataContract.PassengerList)(inValues[0]));
            string UID = ((string)(inValues[1]));
            string sessionId = ((string)(inValues[2]));
            string Provider = ((string)(inValues[3]));
            return this.BeginUpdateContact(enq, UID, sessionId, Provider, callback, asyncState);
        }
        
        private object[] OnEndUpdateContact(System.IAsyncResult result) {
            this.EndUpdateContact(result);
            return null;
        }
        
        private void OnUpdateContactCompleted(object state) {
            if ((this.UpdateContactCompleted != null)) {
                System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateContactCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateContactAsync(InsuranceDataContract.PassengerList enq, string UID, string sessionId, string Provider) {
            this.UpdateContactAsync(enq, UID, sessionId, Provider, null);
        }
        
        public void UpdateContactAsync(InsuranceDataContract.PassengerList enq, string UID, string sessionId, string Provider, object userState) {
            if ((this.onBeginUpdateContactDelegate == null)) {
                this.onBeginUpdateContactDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate(this.OnBeginUpdateContact);
            }
            if ((this.onEndUpdateContactDelegate == null)) {
                this.onEndUpdateContactDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate(this.OnEndUpdateContact);
            }
            if ((this.onUpdateContactCompletedDelegate == null)) {
                this.onUpdateContactCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateContactCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateContactDelegate, new object[] {
                        enq,
                        UID,
                        sessionId,
                        Provider}, this.onEndUpdateContactDelegate, this.onUpdateContactCompletedDelegate, userState);
        }
        
        public void UpdatePax(InsuranceDataContract.PassengerInformation enq, string UID, string sessionId, string Provider, string EnquiryNo) {
            base.Channel.UpdatePax(enq, UID, sessionId, Provider, EnquiryNo);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdatePax(InsuranceDataContract.PassengerInformation enq, string UID, string sessionId, string Provider, string EnquiryNo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdatePax(enq, UID, sessionId, Provider, EnquiryNo, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUpdatePax(System.IAsyncResult result) {
            base.Channel.EndUpdatePax(result);
        }
        
        private System.IAsyncResult OnBeginUpdatePax(object[] inValues, System.AsyncCallback callback, object asyncState) {
            InsuranceDataContract.PassengerInformation enq = ((InsuranceDataContract.PassengerInformation)(inValues[0]));
            string UID = ((string)(inValues[1]));
            string sessionId = ((string)(inValues[2]));
            string Provider = ((string)(inValues[3]));
            string EnquiryNo = ((string)(inValues[4]));
            return this.BeginUpdatePax(enq, UID, sessionId, Provider, EnquiryNo, callback, asyncState);
        }
        
        private object[] OnEndUpdatePax(System.IAsyncResult result) {
            this.EndUpdatePax(result);
            return null;
        }
        
        private void OnUpdatePaxCompleted(object state) {
            if ((this.UpdatePaxCompleted != null)) {
                System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdatePaxCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdatePaxAsync(InsuranceDataContract.PassengerInformation enq, string UID, string sessionId, string Provider, string EnquiryNo) {
            this.UpdatePaxAsync(enq, UID, sessionId, Provider, EnquiryNo, null);
        }
        
        public void UpdatePaxAsync(InsuranceDataContract.PassengerInformation enq, string UID, string sessionId, string Provider, string EnquiryNo, object userState) {
            if ((this.onBeginUpdatePaxDelegate == null)) {
                this.onBeginUpdatePaxDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate(this.OnBeginUpdatePax);
            }
            if ((this.onEndUpdatePaxDelegate == null)) {
                this.onEndUpdatePaxDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate(this.OnEndUpdatePax);
            }
            if ((this.onUpdatePaxCompletedDelegate == null)) {
                this.onUpdatePaxCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdatePaxCompleted);
            }
            base.InvokeAsync(this.onBeginUpdatePaxDelegate, new object[] {
                        enq,
                        UID,
                        sessionId,
                        Provider,
                        EnquiryNo}, this.onEndUpdatePaxDelegate, this.onUpdatePaxCompletedDelegate, userState);
        }
        
        public void PaymentRequest(AirIndiaEx.AddPaymentRequest enq, string UID, string sessionId, string Provider) {
            base.Channel.PaymentRequest(enq, UID, sessionId, Provider);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPaymentRequest(AirIndiaEx.AddPaymentRequest enq, string UID, string sessionId, string Provider, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPaymentRequest(enq, UID, sessionId, Provider, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndPaymentRequest(System.IAsyncResult result) {
            base.Channel.EndPaymentRequest(result);
        }
        
        private System.IAsyncResult OnBeginPaymentRequest(object[] inValues, System.AsyncCallback callback, object asyncState) {
            AirIndiaEx.AddPaymentRequest enq = ((AirIndiaEx.AddPaymentRequest)(inValues[0]));
            string UID = ((string)(inValues[1]));
            string sessionId = ((string)(inValues[2]));
            string Provider = ((string)(inValues[3]));
            return this.BeginPaymentRequest(enq, UID, sessionId, Provider, callback, asyncState);
        }
        
        private object[] OnEndPaymentRequest(System.IAsyncResult result) {
            this.EndPaymentRequest(result);
            return null;
        }
        
        private void OnPaymentRequestCompleted(object state) {
            if ((this.PaymentRequestCompleted != null)) {
                System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs)(state));
                this.PaymentRequestCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PaymentRequestAsync(AirIndiaEx.AddPaymentRequest enq, string UID, string sessionId, string Provider) {
            this.PaymentRequestAsync(enq, UID, sessionId, Provider, null);
        }
        
        public void PaymentRequestAsync(AirIndiaEx.AddPaymentRequest enq, string UID, string sessionId, string Provider, object userState) {
            if ((this.onBeginPaymentRequestDelegate == null)) {
                this.onBeginPaymentRequestDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate(this.OnBeginPaymentRequest);
            }
            if ((this.onEndPaymentRequestDelegate == null)) {
                this.onEndPaymentRequestDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate(this.OnEndPaymentRequest);
            }
            if ((this.onPaymentRequestCompletedDelegate == null)) {
                this.onPaymentRequestCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPaymentRequestCompleted);
            }
            base.InvokeAsync(this.onBeginPaymentRequestDelegate, new object[] {
                        enq,
                        UID,
                        sessionId,
                        Provider}, this.onEndPaymentRequestDelegate, this.onPaymentRequestCompletedDelegate, userState);
        }
        
        public InsuranceDataContract.ResultClass BookingCommit(AirIndiaEx.BookingCommit enq, string UID, string sessionId, string Provider) {
            return base.Channel.BookingCommit(enq, UID, sessionId, Provider);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginBookingCommit(AirIndiaEx.BookingCommit enq, string UID, string sessionId, string Provider, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginBookingCommit(enq, UID, sessionId, Provider, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public InsuranceDataContract.ResultClass EndBookingCommit(System.IAsyncResult result) {
            return base.Channel.EndBookingCommit(result);
        }
        
        private System.IAsyncResult OnBeginBookingCommit(object[] inValues, System.AsyncCallback callback, object asyncState) {
            AirIndiaEx.BookingCommit enq = ((AirIndiaEx.BookingCommit)(inValues[0]));
            string UID = ((string)(inValues[1]));
            string sessionId = ((string)(inValues[2]));
            string Provider = ((string)(inValues[3]));
            return this.BeginBookingCommit(enq, UID, sessionId, Provider, callback, asyncState);
        }
        
        private object[] OnEndBookingCommit(System.IAsyncResult result) {
            InsuranceDataContract.ResultClass retVal = this.EndBookingCommit(result);
            return new object[] {
                    retVal};
        }
        
        private void OnBookingCommitCompleted(object state) {
            if ((this.BookingCommitCompleted != null)) {
                System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs)(state));
                this.BookingCommitCompleted(this, new BookingCommitCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void BookingCommitAsync(AirIndiaEx.BookingCommit enq, string UID, string sessionId, string Provider) {
            this.BookingCommitAsync(enq, UID, sessionId, Provider, null);
        }
        
        public void BookingCommitAsync(AirIndiaEx.BookingCommit enq, string UID, string sessionId, string Provider, object userState) {
            if ((this.onBeginBookingCommitDelegate == null)) {
                this.onBeginBookingCommitDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate(this.OnBeginBookingCommit);
            }
            if ((this.onEndBookingCommitDelegate == null)) {
                this.onEndBookingCommitDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate(this.OnEndBookingCommit);
            }
            if ((this.onBookingCommitCompletedDelegate == null)) {
                this.onBookingCommitCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBookingCommitCompleted);
            }
            base.InvokeAsync(this.onBeginBookingCommitDelegate, new object[] {
                        enq,
                        UID,
                        sessionId,
                        Provider}, this.onEndBookingCommitDelegate, this.onBookingCommitCompletedDelegate, userState);
        }
        
        public void GetAvailableSRS(AirIndiaEx.SSRAvailability enq, string UID, string sessionId, string Provider) {
            base.Channel.GetAvailableSRS(enq, UID, sessionId, Provider);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAvailableSRS(AirIndiaEx.SSRAvailability enq, string UID, string sessionId, string Provider, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAvailableSRS(enq, UID, sessionId, Provider, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndGetAvailableSRS(System.IAsyncResult result) {
            base.Channel.EndGetAvailableSRS(result);
        }
        
        private System.IAsyncResult OnBeginGetAvailableSRS(object[] inValues, System.AsyncCallback callback, object asyncState) {
            AirIndiaEx.SSRAvailability enq = ((AirIndiaEx.SSRAvailability)(inValues[0]));
            string UID = ((string)(inValues[1]));
            string sessionId = ((string)(inValues[2]));
            string Provider = ((string)(inValues[3]));
            return this.BeginGetAvailableSRS(enq, UID, sessionId, Provider, callback, asyncState);
        }
        
        private object[] OnEndGetAvailableSRS(System.IAsyncResult result) {
            this.EndGetAvailableSRS(result);
            return null;
        }
        
        private void OnGetAvailableSRSCompleted(object state) {
            if ((this.GetAvailableSRSCompleted != null)) {
                System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAvailableSRSCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAvailableSRSAsync(AirIndiaEx.SSRAvailability enq, string UID, string sessionId, string Provider) {
            this.GetAvailableSRSAsync(enq, UID, sessionId, Provider, null);
        }
        
        public void GetAvailableSRSAsync(AirIndiaEx.SSRAvailability enq, string UID, string sessionId, string Provider, object userState) {
            if ((this.onBeginGetAvailableSRSDelegate == null)) {
                this.onBeginGetAvailableSRSDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate(this.OnBeginGetAvailableSRS);
            }
            if ((this.onEndGetAvailableSRSDelegate == null)) {
                this.onEndGetAvailableSRSDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate(this.OnEndGetAvailableSRS);
            }
            if ((this.onGetAvailableSRSCompletedDelegate == null)) {
                this.onGetAvailableSRSCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAvailableSRSCompleted);
            }
            base.InvokeAsync(this.onBeginGetAvailableSRSDelegate, new object[] {
                        enq,
                        UID,
                        sessionId,
                        Provider}, this.onEndGetAvailableSRSDelegate, this.onGetAvailableSRSCompletedDelegate, userState);
        }
        
        public void GetSellSSRDetails(AirIndiaEx.SellSSR enq, string UID, string sessionId, string Provider) {
            base.Channel.GetSellSSRDetails(enq, UID, sessionId, Provider);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSellSSRDetails(AirIndiaEx.SellSSR enq, string UID, string sessionId, string Provider, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSellSSRDetails(enq, UID, sessionId, Provider, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndGetSellSSRDetails(System.IAsyncResult result) {
            base.Channel.EndGetSellSSRDetails(result);
        }
        
        private System.IAsyncResult OnBeginGetSellSSRDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            AirIndiaEx.SellSSR enq = ((AirIndiaEx.SellSSR)(inValues[0]));
            string UID = ((string)(inValues[1]));
            string sessionId = ((string)(inValues[2]));
            string Provider = ((string)(inValues[3]));
            return this.BeginGetSellSSRDetails(enq, UID, sessionId, Provider, callback, asyncState);
        }
        
        private object[] OnEndGetSellSSRDetails(System.IAsyncResult result) {
            this.EndGetSellSSRDetails(result);
            return null;
        }
        
        private void OnGetSellSSRDetailsCompleted(object state) {
            if ((this.GetSellSSRDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSellSSRDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSellSSRDetailsAsync(AirIndiaEx.SellSSR enq, string UID, string sessionId, string Provider) {
            this.GetSellSSRDetailsAsync(enq, UID, sessionId, Provider, null);
        }
        
        public void GetSellSSRDetailsAsync(AirIndiaEx.SellSSR enq, string UID, string sessionId, string Provider, object userState) {
            if ((this.onBeginGetSellSSRDetailsDelegate == null)) {
                this.onBeginGetSellSSRDetailsDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate(this.OnBeginGetSellSSRDetails);
            }
            if ((this.onEndGetSellSSRDetailsDelegate == null)) {
                this.onEndGetSellSSRDetailsDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate(this.OnEndGetSellSSRDetails);
            }
            if ((this.onGetSellSSRDetailsCompletedDelegate == null)) {
                this.onGetSellSSRDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSellSSRDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginGetSellSSRDetailsDelegate, new object[] {
                        enq,
                        UID,
                        sessionId,
                        Provider}, this.onEndGetSellSSRDetailsDelegate, this.onGetSellSSRDetailsCompletedDelegate, userState);
        }
        
        public InsuranceDataContract.SeatMapResponse GetSeatMaps(string EnquiryNo, string UID, string sessionId, string Provider) {
            return base.Channel.GetSeatMaps(EnquiryNo, UID, sessionId, Provider);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSeatMaps(string EnquiryNo, string UID, string sessionId, string Provider, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSeatMaps(EnquiryNo, UID, sessionId, Provider, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public InsuranceDataContract.SeatMapResponse EndGetSeatMaps(System.IAsyncResult result) {
            return base.Channel.EndGetSeatMaps(result);
        }
        
        private System.IAsyncResult OnBeginGetSeatMaps(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string EnquiryNo = ((string)(inValues[0]));
            string UID = ((string)(inValues[1]));
            string sessionId = ((string)(inValues[2]));
            string Provider = ((string)(inValues[3]));
            return this.BeginGetSeatMaps(EnquiryNo, UID, sessionId, Provider, callback, asyncState);
        }
        
        private object[] OnEndGetSeatMaps(System.IAsyncResult result) {
            InsuranceDataContract.SeatMapResponse retVal = this.EndGetSeatMaps(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSeatMapsCompleted(object state) {
            if ((this.GetSeatMapsCompleted != null)) {
                System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSeatMapsCompleted(this, new GetSeatMapsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSeatMapsAsync(string EnquiryNo, string UID, string sessionId, string Provider) {
            this.GetSeatMapsAsync(EnquiryNo, UID, sessionId, Provider, null);
        }
        
        public void GetSeatMapsAsync(string EnquiryNo, string UID, string sessionId, string Provider, object userState) {
            if ((this.onBeginGetSeatMapsDelegate == null)) {
                this.onBeginGetSeatMapsDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate(this.OnBeginGetSeatMaps);
            }
            if ((this.onEndGetSeatMapsDelegate == null)) {
                this.onEndGetSeatMapsDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate(this.OnEndGetSeatMaps);
            }
            if ((this.onGetSeatMapsCompletedDelegate == null)) {
                this.onGetSeatMapsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSeatMapsCompleted);
            }
            base.InvokeAsync(this.onBeginGetSeatMapsDelegate, new object[] {
                        EnquiryNo,
                        UID,
                        sessionId,
                        Provider}, this.onEndGetSeatMapsDelegate, this.onGetSeatMapsCompletedDelegate, userState);
        }
        
        public void GetSellSeatsDetails(AirIndiaEx.SellSeat enq, string UID, string sessionId, string Provider) {
            base.Channel.GetSellSeatsDetails(enq, UID, sessionId, Provider);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSellSeatsDetails(AirIndiaEx.SellSeat enq, string UID, string sessionId, string Provider, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSellSeatsDetails(enq, UID, sessionId, Provider, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndGetSellSeatsDetails(System.IAsyncResult result) {
            base.Channel.EndGetSellSeatsDetails(result);
        }
        
        private System.IAsyncResult OnBeginGetSellSeatsDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            AirIndiaEx.SellSeat enq = ((AirIndiaEx.SellSeat)(inValues[0]));
            string UID = ((string)(inValues[1]));
            string sessionId = ((string)(inValues[2]));
            string Provider = ((string)(inValues[3]));
            return this.BeginGetSellSeatsDetails(enq, UID, sessionId, Provider, callback, asyncState);
        }
        
        private object[] OnEndGetSellSeatsDetails(System.IAsyncResult result) {
            this.EndGetSellSeatsDetails(result);
            return null;
        }
        
        private void OnGetSellSeatsDetailsCompleted(object state) {
            if ((this.GetSellSeatsDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSellSeatsDetailsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSellSeatsDetailsAsync(AirIndiaEx.SellSeat enq, string UID, string sessionId, string Provider) {
            this.GetSellSeatsDetailsAsync(enq, UID, sessionId, Provider, null);
        }
        
        public void GetSellSeatsDetailsAsync(AirIndiaEx.SellSeat enq, string UID, string sessionId, string Provider, object userState) {
            if ((this.onBeginGetSellSeatsDetailsDelegate == null)) {
                this.onBeginGetSellSeatsDetailsDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate(this.OnBeginGetSellSeatsDetails);
            }
            if ((this.onEndGetSellSeatsDetailsDelegate == null)) {
                this.onEndGetSellSeatsDetailsDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate(this.OnEndGetSellSeatsDetails);
            }
            if ((this.onGetSellSeatsDetailsCompletedDelegate == null)) {
                this.onGetSellSeatsDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSellSeatsDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginGetSellSeatsDetailsDelegate, new object[] {
                        enq,
                        UID,
                        sessionId,
                        Provider}, this.onEndGetSellSeatsDetailsDelegate, this.onGetSellSeatsDetailsCompletedDelegate, userState);
        }
        
        public string GetBookingPNR(string PNR, string EnquiryNo, string UID, string sessionId, string Provider) {
            return base.Channel.GetBookingPNR(PNR, EnquiryNo, UID, sessionId, Provider);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetBookingPNR(string PNR, string EnquiryNo, string UID, string sessionId, string Provider, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetBookingPNR(PNR, EnquiryNo, UID, sessionId, Provider, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetBookingPNR(System.IAsyncResult result) {
            return base.Channel.EndGetBookingPNR(result);
        }
        
        private System.IAsyncResult OnBeginGetBookingPNR(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string PNR = ((string)(inValues[0]));
            string EnquiryNo = ((string)(inValues[1]));
            string UID = ((string)(inValues[2]));
            string sessionId = ((string)(inValues[3]));
            string Provider = ((string)(inValues[4]));
            return this.BeginGetBookingPNR(PNR, EnquiryNo, UID, sessionId, Provider, callback, asyncState);
        }
        
        private object[] OnEndGetBookingPNR(System.IAsyncResult result) {
            string retVal = this.EndGetBookingPNR(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetBookingPNRCompleted(object state) {
            if ((this.GetBookingPNRCompleted != null)) {
                System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs)(state));
                this.GetBookingPNRCompleted(this, new GetBookingPNRCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetBookingPNRAsync(string PNR, string EnquiryNo, string UID, string sessionId, string Provider) {
            this.GetBookingPNRAsync(PNR, EnquiryNo, UID, sessionId, Provider, null);
        }
        
        public void GetBookingPNRAsync(string PNR, string EnquiryNo, string UID, string sessionId, string Provider, object userState) {
            if ((this.onBeginGetBookingPNRDelegate == null)) {
                this.onBeginGetBookingPNRDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate(this.OnBeginGetBookingPNR);
            }
            if ((this.onEndGetBookingPNRDelegate == null)) {
                this.onEndGetBookingPNRDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate(this.OnEndGetBookingPNR);
            }
            if ((this.onGetBookingPNRCompletedDelegate == null)) {
                this.onGetBookingPNRCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetBookingPNRCompleted);
            }
            base.InvokeAsync(this.onBeginGetBookingPNRDelegate, new object[] {
                        PNR,
                        EnquiryNo,
                        UID,
                        sessionId,
                        Provider}, this.onEndGetBookingPNRDelegate, this.onGetBookingPNRCompletedDelegate, userState);
        }
        
        public string Cancel(string PNR, string EnquiryNo, string UID, string Provider) {
            return base.Channel.Cancel(PNR, EnquiryNo, UID, Provider);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCancel(string PNR, string EnquiryNo, string UID, string Provider, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCancel(PNR, EnquiryNo, UID, Provider, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndCancel(System.IAsyncResult result) {
            return base.Channel.EndCancel(result);
        }
        
        private System.IAsyncResult OnBeginCancel(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string PNR = ((string)(inValues[0]));
            string EnquiryNo = ((string)(inValues[1]));
            string UID = ((string)(inValues[2]));
            string Provider = ((string)(inValues[3]));
            return this.BeginCancel(PNR, EnquiryNo, UID, Provider, callback, asyncState);
        }
        
        private object[] OnEndCancel(System.IAsyncResult result) {
            string retVal = this.EndCancel(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCancelCompleted(object state) {
            if ((this.CancelCompleted != null)) {
                System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs)(state));
                this.CancelCompleted(this, new CancelCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CancelAsync(string PNR, string EnquiryNo, string UID, string Provider) {
            this.CancelAsync(PNR, EnquiryNo, UID, Provider, null);
        }
        
        public void CancelAsync(string PNR, string EnquiryNo, string UID, string Provider, object userState) {
            if ((this.onBeginCancelDelegate == null)) {
                this.onBeginCancelDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate(this.OnBeginCancel);
            }
            if ((this.onEndCancelDelegate == null)) {
                this.onEndCancelDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate(this.OnEndCancel);
            }
            if ((this.onCancelCompletedDelegate == null)) {
                this.onCancelCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCancelCompleted);
            }
            base.InvokeAsync(this.onBeginCancelDelegate, new object[] {
                        PNR,
                        EnquiryNo,
                        UID,
                        Provider}, this.onEndCancelDelegate, this.onCancelCompletedDelegate, userState);
        }
        
        public string CancelJourney(string PNR, string EnquiryNo, string UID, string Provider, string JKey, string[] PaxIds) {
            return base.Channel.CancelJourney(PNR, EnquiryNo, UID, Provider, JKey, PaxIds);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCancelJourney(string PNR, string EnquiryNo, string UID, string Provider, string JKey, string[] PaxIds, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCancelJourney(PNR, EnquiryNo, UID, Provider, JKey, PaxIds, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndCancelJourney(System.IAsyncResult result) {
            return base.Channel.EndCancelJourney(result);
        }
        
        private System.IAsyncResult OnBeginCancelJourney(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string PNR = ((string)(inValues[0]));
            string EnquiryNo = ((string)(inValues[1]));
            string UID = ((string)(inValues[2]));
            string Provider = ((string)(inValues[3]));
            string JKey = ((string)(inValues[4]));
            string[] PaxIds = ((string[])(inValues[5]));
            return this.BeginCancelJourney(PNR, EnquiryNo, UID, Provider, JKey, PaxIds, callback, asyncState);
        }
        
        private object[] OnEndCancelJourney(System.IAsyncResult result) {
            string retVal = this.EndCancelJourney(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCancelJourneyCompleted(object state) {
            if ((this.CancelJourneyCompleted != null)) {
                System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs)(state));
                this.CancelJourneyCompleted(this, new CancelJourneyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CancelJourneyAsync(string PNR, string EnquiryNo, string UID, string Provider, string JKey, string[] PaxIds) {
            this.CancelJourneyAsync(PNR, EnquiryNo, UID, Provider, JKey, PaxIds, null);
        }
        
        public void CancelJourneyAsync(string PNR, string EnquiryNo, string UID, string Provider, string JKey, string[] PaxIds, object userState) {
            if ((this.onBeginCancelJourneyDelegate == null)) {
                this.onBeginCancelJourneyDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate(this.OnBeginCancelJourney);
            }
            if ((this.onEndCancelJourneyDelegate == null)) {
                this.onEndCancelJourneyDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate(this.OnEndCancelJourney);
            }
            if ((this.onCancelJourneyCompletedDelegate == null)) {
                this.onCancelJourneyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCancelJourneyCompleted);
            }
            base.InvokeAsync(this.onBeginCancelJourneyDelegate, new object[] {
                        PNR,
                        EnquiryNo,
                        UID,
                        Provider,
                        JKey,
                        PaxIds}, this.onEndCancelJourneyDelegate, this.onCancelJourneyCompletedDelegate, userState);
        }
        
        public AirIndiaEx.UIRefundResponse Refund(string PNR, string EnquiryNo, string UID, string Provider) {
            return base.Channel.Refund(PNR, EnquiryNo, UID, Provider);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRefund(string PNR, string EnquiryNo, string UID, string Provider, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRefund(PNR, EnquiryNo, UID, Provider, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public AirIndiaEx.UIRefundResponse EndRefund(System.IAsyncResult result) {
            return base.Channel.EndRefund(result);
        }
        
        private System.IAsyncResult OnBeginRefund(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string PNR = ((string)(inValues[0]));
            string EnquiryNo = ((string)(inValues[1]));
            string UID = ((string)(inValues[2]));
            string Provider = ((string)(inValues[3]));
            return this.BeginRefund(PNR, EnquiryNo, UID, Provider, callback, asyncState);
        }
        
        private object[] OnEndRefund(System.IAsyncResult result) {
            AirIndiaEx.UIRefundResponse retVal = this.EndRefund(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRefundCompleted(object state) {
            if ((this.RefundCompleted != null)) {
                System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs)(state));
                this.RefundCompleted(this, new RefundCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RefundAsync(string PNR, string EnquiryNo, string UID, string Provider) {
            this.RefundAsync(PNR, EnquiryNo, UID, Provider, null);
        }
        
        public void RefundAsync(string PNR, string EnquiryNo, string UID, string Provider, object userState) {
            if ((this.onBeginRefundDelegate == null)) {
                this.onBeginRefundDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate(this.OnBeginRefund);
            }
            if ((this.onEndRefundDelegate == null)) {
                this.onEndRefundDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate(this.OnEndRefund);
            }
            if ((this.onRefundCompletedDelegate == null)) {
                this.onRefundCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRefundCompleted);
            }
            base.InvokeAsync(this.onBeginRefundDelegate, new object[] {
                        PNR,
                        EnquiryNo,
                        UID,
                        Provider}, this.onEndRefundDelegate, this.onRefundCompletedDelegate, userState);
        }
        
        public AirIndiaEx.UIRefundResponse RefundJourney(string PNR, string EnquiryNo, string UID, string Provider, string JKey, string[] PaxIds) {
            return base.Channel.RefundJourney(PNR, EnquiryNo, UID, Provider, JKey, PaxIds);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRefundJourney(string PNR, string EnquiryNo, string UID, string Provider, string JKey, string[] PaxIds, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRefundJourney(PNR, EnquiryNo, UID, Provider, JKey, PaxIds, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public AirIndiaEx.UIRefundResponse EndRefundJourney(System.IAsyncResult result) {
            return base.Channel.EndRefundJourney(result);
        }
        
        private System.IAsyncResult OnBeginRefundJourney(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string PNR = ((string)(inValues[0]));
            string EnquiryNo = ((string)(inValues[1]));
            string UID = ((string)(inValues[2]));
            string Provider = ((string)(inValues[3]));
            string JKey = ((string)(inValues[4]));
            string[] PaxIds = ((string[])(inValues[5]));
            return this.BeginRefundJourney(PNR, EnquiryNo, UID, Provider, JKey, PaxIds, callback, asyncState);
        }
        
        private object[] OnEndRefundJourney(System.IAsyncResult result) {
            AirIndiaEx.UIRefundResponse retVal = this.EndRefundJourney(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRefundJourneyCompleted(object state) {
            if ((this.RefundJourneyCompleted != null)) {
                System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAkasaServices>.InvokeAsyncCompletedEventArgs)(state));
                this.RefundJourneyCompleted(this, new RefundJourneyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RefundJourneyAsync(string PNR, string EnquiryNo, string UID, string Provider, string JKey, string[] PaxIds) {
            this.RefundJourneyAsync(PNR, EnquiryNo, UID, Provider, JKey, PaxIds, null);
        }
        
        public void RefundJourneyAsync(string PNR, string EnquiryNo, string UID, string Provider, string JKey, string[] PaxIds, object userState) {
            if ((this.onBeginRefundJourneyDelegate == null)) {
                this.onBeginRefundJourneyDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.BeginOperationDelegate(this.OnBeginRefundJourney);
            }
            if ((this.onEndRefundJourneyDelegate == null)) {
                this.onEndRefundJourneyDelegate = new System.ServiceModel.ClientBase<IAkasaServices>.EndOperationDelegate(this.OnEndRefundJourney);
            }
            if ((this.onRefundJourneyCompletedDelegate == null)) {
                this.onRefundJourneyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRefundJourneyCompleted);
            }
            base.InvokeAsync(this.onBeginRefundJourneyDelegate, new object[] {
                        PNR,
                        EnquiryNo,
                        UID,
                        Provider,
                        JKey,
                        PaxIds}, this.onEndRefundJourneyDelegate, this.onRefundJourneyCompletedDelegate, userState);
        }
    }
}

#pragma warning restore 1591
