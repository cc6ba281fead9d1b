namespace Insurance.Reference.Spicejet {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class InsurerServicesClient : System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>, Reference.Spicejet.IInsurerServices {
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate onBeginGetSpiceJetFlightsDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate onEndGetSpiceJetFlightsDelegate;
        
        private System.Threading.SendOrPostCallback onGetSpiceJetFlightsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate onBeginGetIndigoFlightsDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate onEndGetIndigoFlightsDelegate;
        
        private System.Threading.SendOrPostCallback onGetIndigoFlightsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate onBeginCreateSessionGetIndigoFlightsDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate onEndCreateSessionGetIndigoFlightsDelegate;
        
        private System.Threading.SendOrPostCallback onCreateSessionGetIndigoFlightsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate onBeginCreateSessionGetSpicejetFlightsDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate onEndCreateSessionGetSpicejetFlightsDelegate;
        
        private System.Threading.SendOrPostCallback onCreateSessionGetSpicejetFlightsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate onBeginGetMulticityAvailableFlightsDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate onEndGetMulticityAvailableFlightsDelegate;
        
        private System.Threading.SendOrPostCallback onGetMulticityAvailableFlightsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate onBeginCreateSessionDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate onEndCreateSessionDelegate;
        
        private System.Threading.SendOrPostCallback onCreateSessionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate onBeginGetItineraryPriceDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate onEndGetItineraryPriceDelegate;
        
        private System.Threading.SendOrPostCallback onGetItineraryPriceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate onBeginGetItineraryPriceGSTDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate onEndGetItineraryPriceGSTDelegate;
        
        private System.Threading.SendOrPostCallback onGetItineraryPriceGSTCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate onBeginGetSellRequestDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate onEndGetSellRequestDelegate;
        
        private System.Threading.SendOrPostCallback onGetSellRequestCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate onBeginUpdatePassengersDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate onEndUpdatePassengersDelegate;
        
        private System.Threading.SendOrPostCallback onUpdatePassengersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate onBeginAddPaymentToBookingRequestDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate onEndAddPaymentToBookingRequestDelegate;
        
        private System.Threading.SendOrPostCallback onAddPaymentToBookingRequestCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate onBeginBookingCommitRequestDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate onEndBookingCommitRequestDelegate;
        
        private System.Threading.SendOrPostCallback onBookingCommitRequestCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate onBeginSellRequestSSRDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate onEndSellRequestSSRDelegate;
        
        private System.Threading.SendOrPostCallback onSellRequestSSRCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate onBeginGetBookingDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate onEndGetBookingDelegate;
        
        private System.Threading.SendOrPostCallback onGetBookingCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate onBeginCancelBookingDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate onEndCancelBookingDelegate;
        
        private System.Threading.SendOrPostCallback onCancelBookingCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate onBeginCancelAllDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate onEndCancelAllDelegate;
        
        private System.Threading.SendOrPostCallback onCancelAllCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate onBeginSeatAvailabilityDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate onEndSeatAvailabilityDelegate;
        
        private System.Threading.SendOrPostCallback onSeatAvailabilityCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate onBeginGetSeatsDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate onEndGetSeatsDelegate;
        
        private System.Threading.SendOrPostCallback onGetSeatsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate onBeginAssignSeatsDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate onEndAssignSeatsDelegate;
        
        private System.Threading.SendOrPostCallback onAssignSeatsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate onBeginSSRAvailabilityDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate onEndSSRAvailabilityDelegate;
        
        private System.Threading.SendOrPostCallback onSSRAvailabilityCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate onBeginHoldBookingDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate onEndHoldBookingDelegate;
        
        private System.Threading.SendOrPostCallback onHoldBookingCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate onBeginUpdateContactsDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate onEndUpdateContactsDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateContactsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate onBeginCreateIndigoSessionDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate onEndCreateIndigoSessionDelegate;
        
        private System.Threading.SendOrPostCallback onCreateIndigoSessionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate onBeginTestingDelegate;
        
        private System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate onEndTestingDelegate;
        
        private System.Threading.SendOrPostCallback onTestingCompletedDelegate;

        public InsurerServicesClient() {
        }

        public InsurerServicesClient(string endpointConfigurationName) : base(endpointConfigurationName) {
        }

        public InsurerServicesClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress) {
        }

        public InsurerServicesClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress) {
        }

        public InsurerServicesClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> GetSpiceJetFlightsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> GetIndigoFlightsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CreateSessionGetIndigoFlightsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CreateSessionGetSpicejetFlightsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> GetMulticityAvailableFlightsCompleted;
        
        public event System.EventHandler<Reference.Spicejet.CreateSessionCompletedEventArgs> CreateSessionCompleted;
        
        public event System.EventHandler<Reference.Spicejet.GetItineraryPriceCompletedEventArgs> GetItineraryPriceCompleted;
        
        public event System.EventHandler<Reference.Spicejet.GetItineraryPriceGSTCompletedEventArgs> GetItineraryPriceGSTCompleted;
        
        public event System.EventHandler<Reference.Spicejet.GetSellRequestCompletedEventArgs> GetSellRequestCompleted;
        
        public event System.EventHandler<Reference.Spicejet.UpdatePassengersCompletedEventArgs> UpdatePassengersCompleted;
        
        public event System.EventHandler<Reference.Spicejet.AddPaymentToBookingRequestCompletedEventArgs> AddPaymentToBookingRequestCompleted;
        
        public event System.EventHandler<Reference.Spicejet.BookingCommitRequestCompletedEventArgs> BookingCommitRequestCompleted;
        
        public event System.EventHandler<Reference.Spicejet.SellRequestSSRCompletedEventArgs> SellRequestSSRCompleted;
        
        public event System.EventHandler<Reference.Spicejet.GetBookingCompletedEventArgs> GetBookingCompleted;
        
        public event System.EventHandler<Reference.Spicejet.CancelBookingCompletedEventArgs> CancelBookingCompleted;
        
        public event System.EventHandler<Reference.Spicejet.CancelAllCompletedEventArgs> CancelAllCompleted;
        
        public event System.EventHandler<Reference.Spicejet.SeatAvailabilityCompletedEventArgs> SeatAvailabilityCompleted;
        
        public event System.EventHandler<Reference.Spicejet.GetSeatsCompletedEventArgs> GetSeatsCompleted;
        
        public event System.EventHandler<Reference.Spicejet.AssignSeatsCompletedEventArgs> AssignSeatsCompleted;
        
        public event System.EventHandler<Reference.Spicejet.SSRAvailabilityCompletedEventArgs> SSRAvailabilityCompleted;
        
        public event System.EventHandler<Reference.Spicejet.HoldBookingCompletedEventArgs> HoldBookingCompleted;
        
        public event System.EventHandler<Reference.Spicejet.UpdateContactsCompletedEventArgs> UpdateContactsCompleted;
        
        public event System.EventHandler<Reference.Spicejet.CreateIndigoSessionCompletedEventArgs> CreateIndigoSessionCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> TestingCompleted;
        
        public void GetSpiceJetFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string sessionId, string UID) {
            base.Channel.GetSpiceJetFlights(allinfo, user, sessionId, UID);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSpiceJetFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string sessionId, string UID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSpiceJetFlights(allinfo, user, sessionId, UID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndGetSpiceJetFlights(System.IAsyncResult result) {
            base.Channel.EndGetSpiceJetFlights(result);
        }
        
        private System.IAsyncResult OnBeginGetSpiceJetFlights(object[] inValues, System.AsyncCallback callback, object asyncState) {
            InsuranceDataContract.LocalAPIRequest allinfo = ((InsuranceDataContract.LocalAPIRequest)(inValues[0]));
            InsuranceDataContract.UserStatsEnquiry user = ((InsuranceDataContract.UserStatsEnquiry)(inValues[1]));
            string sessionId = ((string)(inValues[2]));
            string UID = ((string)(inValues[3]));
            return this.BeginGetSpiceJetFlights(allinfo, user, sessionId, UID, callback, asyncState);
        }
        
        private object[] OnEndGetSpiceJetFlights(System.IAsyncResult result) {
            this.EndGetSpiceJetFlights(result);
            return null;
        }
        
        private void OnGetSpiceJetFlightsCompleted(object state) {
            if ((this.GetSpiceJetFlightsCompleted != null)) {
                System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSpiceJetFlightsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSpiceJetFlightsAsync(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string sessionId, string UID) {
            this.GetSpiceJetFlightsAsync(allinfo, user, sessionId, UID, null);
        }
        
        public void GetSpiceJetFlightsAsync(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string sessionId, string UID, object userState) {
            if ((this.onBeginGetSpiceJetFlightsDelegate == null)) {
                this.onBeginGetSpiceJetFlightsDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate(this.OnBeginGetSpiceJetFlights);
            }
            if ((this.onEndGetSpiceJetFlightsDelegate == null)) {
                this.onEndGetSpiceJetFlightsDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate(this.OnEndGetSpiceJetFlights);
            }
            if ((this.onGetSpiceJetFlightsCompletedDelegate == null)) {
                this.onGetSpiceJetFlightsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSpiceJetFlightsCompleted);
            }
            base.InvokeAsync(this.onBeginGetSpiceJetFlightsDelegate, new object[] {
                        allinfo,
                        user,
                        sessionId,
                        UID}, this.onEndGetSpiceJetFlightsDelegate, this.onGetSpiceJetFlightsCompletedDelegate, userState);
        }
        
        public void GetIndigoFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string sessionId, string UID) {
            base.Channel.GetIndigoFlights(allinfo, user, sessionId, UID);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetIndigoFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string sessionId, string UID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetIndigoFlights(allinfo, user, sessionId, UID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndGetIndigoFlights(System.IAsyncResult result) {
            base.Channel.EndGetIndigoFlights(result);
        }
        
        private System.IAsyncResult OnBeginGetIndigoFlights(object[] inValues, System.AsyncCallback callback, object asyncState) {
            InsuranceDataContract.LocalAPIRequest allinfo = ((InsuranceDataContract.LocalAPIRequest)(inValues[0]));
            InsuranceDataContract.UserStatsEnquiry user = ((InsuranceDataContract.UserStatsEnquiry)(inValues[1]));
            string sessionId = ((string)(inValues[2]));
            string UID = ((string)(inValues[3]));
            return this.BeginGetIndigoFlights(allinfo, user, sessionId, UID, callback, asyncState);
        }
        
        private object[] OnEndGetIndigoFlights(System.IAsyncResult result) {
            this.EndGetIndigoFlights(result);
            return null;
        }
        
        private void OnGetIndigoFlightsCompleted(object state) {
            if ((this.GetIndigoFlightsCompleted != null)) {
                System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs)(state));
                this.GetIndigoFlightsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetIndigoFlightsAsync(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string sessionId, string UID) {
            this.GetIndigoFlightsAsync(allinfo, user, sessionId, UID, null);
        }
        
        public void GetIndigoFlightsAsync(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string sessionId, string UID, object userState) {
            if ((this.onBeginGetIndigoFlightsDelegate == null)) {
                this.onBeginGetIndigoFlightsDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate(this.OnBeginGetIndigoFlights);
            }
            if ((this.onEndGetIndigoFlightsDelegate == null)) {
                this.onEndGetIndigoFlightsDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate(this.OnEndGetIndigoFlights);
            }
            if ((this.onGetIndigoFlightsCompletedDelegate == null)) {
                this.onGetIndigoFlightsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetIndigoFlightsCompleted);
            }
            base.InvokeAsync(this.onBeginGetIndigoFlightsDelegate, new object[] {
                        allinfo,
                        user,
                        sessionId,
                        UID}, this.onEndGetIndigoFlightsDelegate, this.onGetIndigoFlightsCompletedDelegate, userState);
        }
        
        public void CreateSessionGetIndigoFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID) {
            base.Channel.CreateSessionGetIndigoFlights(allinfo, user, UID);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateSessionGetIndigoFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateSessionGetIndigoFlights(allinfo, user, UID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndCreateSessionGetIndigoFlights(System.IAsyncResult result) {
            base.Channel.EndCreateSessionGetIndigoFlights(result);
        }
        
        private System.IAsyncResult OnBeginCreateSessionGetIndigoFlights(object[] inValues, System.AsyncCallback callback, object asyncState) {
            InsuranceDataContract.LocalAPIRequest allinfo = ((InsuranceDataContract.LocalAPIRequest)(inValues[0]));
            InsuranceDataContract.UserStatsEnquiry user = ((InsuranceDataContract.UserStatsEnquiry)(inValues[1]));
            string UID = ((string)(inValues[2]));
            return this.BeginCreateSessionGetIndigoFlights(allinfo, user, UID, callback, asyncState);
        }
        
        private object[] OnEndCreateSessionGetIndigoFlights(System.IAsyncResult result) {
            this.EndCreateSessionGetIndigoFlights(result);
            return null;
        }
        
        private void OnCreateSessionGetIndigoFlightsCompleted(object state) {
            if ((this.CreateSessionGetIndigoFlightsCompleted != null)) {
                System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateSessionGetIndigoFlightsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CreateSessionGetIndigoFlightsAsync(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID) {
            this.CreateSessionGetIndigoFlightsAsync(allinfo, user, UID, null);
        }
        
        public void CreateSessionGetIndigoFlightsAsync(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID, object userState) {
            if ((this.onBeginCreateSessionGetIndigoFlightsDelegate == null)) {
                this.onBeginCreateSessionGetIndigoFlightsDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate(this.OnBeginCreateSessionGetIndigoFlights);
            }
            if ((this.onEndCreateSessionGetIndigoFlightsDelegate == null)) {
                this.onEndCreateSessionGetIndigoFlightsDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate(this.OnEndCreateSessionGetIndigoFlights);
            }
            if ((this.onCreateSessionGetIndigoFlightsCompletedDelegate == null)) {
                this.onCreateSessionGetIndigoFlightsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateSessionGetIndigoFlightsCompleted);
            }
            base.InvokeAsync(this.onBeginCreateSessionGetIndigoFlightsDelegate, new object[] {
                        allinfo,
                        user,
                        UID}, this.onEndCreateSessionGetIndigoFlightsDelegate, this.onCreateSessionGetIndigoFlightsCompletedDelegate, userState);
        }
        
        public void CreateSessionGetSpicejetFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID) {
            base.Channel.CreateSessionGetSpicejetFlights(allinfo, user, UID);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateSessionGetSpicejetFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateSessionGetSpicejetFlights(allinfo, user, UID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndCreateSessionGetSpicejetFlights(System.IAsyncResult result) {
            base.Channel.EndCreateSessionGetSpicejetFlights(result);
        }
        
        private System.IAsyncResult OnBeginCreateSessionGetSpicejetFlights(object[] inValues, System.AsyncCallback callback, object asyncState) {
            InsuranceDataContract.LocalAPIRequest allinfo = ((InsuranceDataContract.LocalAPIRequest)(inValues[0]));
            InsuranceDataContract.UserStatsEnquiry user = ((InsuranceDataContract.UserStatsEnquiry)(inValues[1]));
            string UID = ((string)(inValues[2]));
            return this.BeginCreateSessionGetSpicejetFlights(allinfo, user, UID, callback, asyncState);
        }
        
        private object[] OnEndCreateSessionGetSpicejetFlights(System.IAsyncResult result) {
            this.EndCreateSessionGetSpicejetFlights(result);
            return null;
        }
        
        private void OnCreateSessionGetSpicejetFlightsCompleted(object state) {
            if ((this.CreateSessionGetSpicejetFlightsCompleted != null)) {
                System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateSessionGetSpicejetFlightsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CreateSessionGetSpicejetFlightsAsync(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID) {
            this.CreateSessionGetSpicejetFlightsAsync(allinfo, user, UID, null);
        }
        
        public void CreateSessionGetSpicejetFlightsAsync(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID, object userState) {
            if ((this.onBeginCreateSessionGetSpicejetFlightsDelegate == null)) {
                this.onBeginCreateSessionGetSpicejetFlightsDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate(this.OnBeginCreateSessionGetSpicejetFlights);
            }
            if ((this.onEndCreateSessionGetSpicejetFlightsDelegate == null)) {
                this.onEndCreateSessionGetSpicejetFlightsDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate(this.OnEndCreateSessionGetSpicejetFlights);
            }
            if ((this.onCreateSessionGetSpicejetFlightsCompletedDelegate == null)) {
                this.onCreateSessionGetSpicejetFlightsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateSessionGetSpicejetFlightsCompleted);
            }
            base.InvokeAsync(this.onBeginCreateSessionGetSpicejetFlightsDelegate, new object[] {
                        allinfo,
                        user,
                        UID}, this.onEndCreateSessionGetSpicejetFlightsDelegate, this.onCreateSessionGetSpicejetFlightsCompletedDelegate, userState);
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
                System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMulticityAvailableFlightsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetMulticityAvailableFlightsAsync(string EnquiryNo) {
            this.GetMulticityAvailableFlightsAsync(EnquiryNo, null);
        }
        
        public void GetMulticityAvailableFlightsAsync(string EnquiryNo, object userState) {
            if ((this.onBeginGetMulticityAvailableFlightsDelegate == null)) {
                this.onBeginGetMulticityAvailableFlightsDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate(this.OnBeginGetMulticityAvailableFlights);
            }
            if ((this.onEndGetMulticityAvailableFlightsDelegate == null)) {
                this.onEndGetMulticityAvailableFlightsDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate(this.OnEndGetMulticityAvailableFlights);
            }
            if ((this.onGetMulticityAvailableFlightsCompletedDelegate == null)) {
                this.onGetMulticityAvailableFlightsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMulticityAvailableFlightsCompleted);
            }
            base.InvokeAsync(this.onBeginGetMulticityAvailableFlightsDelegate, new object[] {
                        EnquiryNo}, this.onEndGetMulticityAvailableFlightsDelegate, this.onGetMulticityAvailableFlightsCompletedDelegate, userState);
        }
        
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
                System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateSessionCompleted(this, new Reference.Spicejet.CreateSessionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CreateSessionAsync(string EnquiryNo, string UID) {
            this.CreateSessionAsync(EnquiryNo, UID, null);
        }
        
        public void CreateSessionAsync(string EnquiryNo, string UID, object userState) {
            if ((this.onBeginCreateSessionDelegate == null)) {
                this.onBeginCreateSessionDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate(this.OnBeginCreateSession);
            }
            if ((this.onEndCreateSessionDelegate == null)) {
                this.onEndCreateSessionDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate(this.OnEndCreateSession);
            }
            if ((this.onCreateSessionCompletedDelegate == null)) {
                this.onCreateSessionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateSessionCompleted);
            }
            base.InvokeAsync(this.onBeginCreateSessionDelegate, new object[] {
                        EnquiryNo,
                        UID}, this.onEndCreateSessionDelegate, this.onCreateSessionCompletedDelegate, userState);
        }
        
        public InsuranceDataContract.PriceResponse GetItineraryPrice(InsuranceDataContract.LocalItineraryPriceRequest allinfo, string type, string dummy) {
            return base.Channel.GetItineraryPrice(allinfo, type, dummy);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetItineraryPrice(InsuranceDataContract.LocalItineraryPriceRequest allinfo, string type, string dummy, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetItineraryPrice(allinfo, type, dummy, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public InsuranceDataContract.PriceResponse EndGetItineraryPrice(System.IAsyncResult result) {
            return base.Channel.EndGetItineraryPrice(result);
        }
        
        private System.IAsyncResult OnBeginGetItineraryPrice(object[] inValues, System.AsyncCallback callback, object asyncState) {
            InsuranceDataContract.LocalItineraryPriceRequest allinfo = ((InsuranceDataContract.LocalItineraryPriceRequest)(inValues[0]));
            string type = ((string)(inValues[1]));
            string dummy = ((string)(inValues[2]));
            return this.BeginGetItineraryPrice(allinfo, type, dummy, callback, asyncState);
        }
        
        private object[] OnEndGetItineraryPrice(System.IAsyncResult result) {
            InsuranceDataContract.PriceResponse retVal = this.EndGetItineraryPrice(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetItineraryPriceCompleted(object state) {
            if ((this.GetItineraryPriceCompleted != null)) {
                System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs)(state));
                this.GetItineraryPriceCompleted(this, new Reference.Spicejet.GetItineraryPriceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetItineraryPriceAsync(InsuranceDataContract.LocalItineraryPriceRequest allinfo, string type, string dummy) {
            this.GetItineraryPriceAsync(allinfo, type, dummy, null);
        }
        
        public void GetItineraryPriceAsync(InsuranceDataContract.LocalItineraryPriceRequest allinfo, string type, string dummy, object userState) {
            if ((this.onBeginGetItineraryPriceDelegate == null)) {
                this.onBeginGetItineraryPriceDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate(this.OnBeginGetItineraryPrice);
            }
            if ((this.onEndGetItineraryPriceDelegate == null)) {
                this.onEndGetItineraryPriceDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate(this.OnEndGetItineraryPrice);
            }
            if ((this.onGetItineraryPriceCompletedDelegate == null)) {
                this.onGetItineraryPriceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetItineraryPriceCompleted);
            }
            base.InvokeAsync(this.onBeginGetItineraryPriceDelegate, new object[] {
                        allinfo,
                        type,
                        dummy}, this.onEndGetItineraryPriceDelegate, this.onGetItineraryPriceCompletedDelegate, userState);
        }
        
        public InsuranceDataContract.PriceResponse GetItineraryPriceGST(InsuranceDataContract.LocalItineraryPriceRequest allinfo, string type) {
            return base.Channel.GetItineraryPriceGST(allinfo, type);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetItineraryPriceGST(InsuranceDataContract.LocalItineraryPriceRequest allinfo, string type, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetItineraryPriceGST(allinfo, type, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public InsuranceDataContract.PriceResponse EndGetItineraryPriceGST(System.IAsyncResult result) {
            return base.Channel.EndGetItineraryPriceGST(result);
        }
        
        private System.IAsyncResult OnBeginGetItineraryPriceGST(object[] inValues, System.AsyncCallback callback, object asyncState) {
            InsuranceDataContract.LocalItineraryPriceRequest allinfo = ((InsuranceDataContract.LocalItineraryPriceRequest)(inValues[0]));
            string type = ((string)(inValues[1]));
            return this.BeginGetItineraryPriceGST(allinfo, type, callback, asyncState);
        }
        
        private object[] OnEndGetItineraryPriceGST(System.IAsyncResult result) {
            InsuranceDataContract.PriceResponse retVal = this.EndGetItineraryPriceGST(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetItineraryPriceGSTCompleted(object state) {
            if ((this.GetItineraryPriceGSTCompleted != null)) {
                System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs)(state));
                this.GetItineraryPriceGSTCompleted(this, new Reference.Spicejet.GetItineraryPriceGSTCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetItineraryPriceGSTAsync(InsuranceDataContract.LocalItineraryPriceRequest allinfo, string type) {
            this.GetItineraryPriceGSTAsync(allinfo, type, null);
        }
        
        public void GetItineraryPriceGSTAsync(InsuranceDataContract.LocalItineraryPriceRequest allinfo, string type, object userState) {
            if ((this.onBeginGetItineraryPriceGSTDelegate == null)) {
                this.onBeginGetItineraryPriceGSTDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate(this.OnBeginGetItineraryPriceGST);
            }
            if ((this.onEndGetItineraryPriceGSTDelegate == null)) {
                this.onEndGetItineraryPriceGSTDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate(this.OnEndGetItineraryPriceGST);
            }
            if ((this.onGetItineraryPriceGSTCompletedDelegate == null)) {
                this.onGetItineraryPriceGSTCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetItineraryPriceGSTCompleted);
            }
            base.InvokeAsync(this.onBeginGetItineraryPriceGSTDelegate, new object[] {
                        allinfo,
                        type}, this.onEndGetItineraryPriceGSTDelegate, this.onGetItineraryPriceGSTCompletedDelegate, userState);
        }
        
        public InsuranceDataContract.SellResponse GetSellRequest(InsuranceDataContract.LocalItineraryPriceRequest allinfo, string type) {
            return base.Channel.GetSellRequest(allinfo, type);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSellRequest(InsuranceDataContract.LocalItineraryPriceRequest allinfo, string type, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSellRequest(allinfo, type, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public InsuranceDataContract.SellResponse EndGetSellRequest(System.IAsyncResult result) {
            return base.Channel.EndGetSellRequest(result);
        }
        
        private System.IAsyncResult OnBeginGetSellRequest(object[] inValues, System.AsyncCallback callback, object asyncState) {
            InsuranceDataContract.LocalItineraryPriceRequest allinfo = ((InsuranceDataContract.LocalItineraryPriceRequest)(inValues[0]));
            string type = ((string)(inValues[1]));
            return this.BeginGetSellRequest(allinfo, type, callback, asyncState);
        }
        
        private object[] OnEndGetSellRequest(System.IAsyncResult result) {
            InsuranceDataContract.SellResponse retVal = this.EndGetSellRequest(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSellRequestCompleted(object state) {
            if ((this.GetSellRequestCompleted != null)) {
                System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSellRequestCompleted(this, new Reference.Spicejet.GetSellRequestCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSellRequestAsync(InsuranceDataContract.LocalItineraryPriceRequest allinfo, string type) {
            this.GetSellRequestAsync(allinfo, type, null);
        }
        
        public void GetSellRequestAsync(InsuranceDataContract.LocalItineraryPriceRequest allinfo, string type, object userState) {
            if ((this.onBeginGetSellRequestDelegate == null)) {
                this.onBeginGetSellRequestDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate(this.OnBeginGetSellRequest);
            }
            if ((this.onEndGetSellRequestDelegate == null)) {
                this.onEndGetSellRequestDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate(this.OnEndGetSellRequest);
            }
            if ((this.onGetSellRequestCompletedDelegate == null)) {
                this.onGetSellRequestCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSellRequestCompleted);
            }
            base.InvokeAsync(this.onBeginGetSellRequestDelegate, new object[] {
                        allinfo,
                        type}, this.onEndGetSellRequestDelegate, this.onGetSellRequestCompletedDelegate, userState);
        }
        
        public InsuranceDataContract.UpdatePassengerResponse UpdatePassengers(InsuranceDataContract.LocalUpdatePassengerClass allinfo, string type, string UID) {
            return base.Channel.UpdatePassengers(allinfo, type, UID);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdatePassengers(InsuranceDataContract.LocalUpdatePassengerClass allinfo, string type, string UID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdatePassengers(allinfo, type, UID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public InsuranceDataContract.UpdatePassengerResponse EndUpdatePassengers(System.IAsyncResult result) {
            return base.Channel.EndUpdatePassengers(result);
        }
        
        private System.IAsyncResult OnBeginUpdatePassengers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            InsuranceDataContract.LocalUpdatePassengerClass allinfo = ((InsuranceDataContract.LocalUpdatePassengerClass)(inValues[0]));
            string type = ((string)(inValues[1]));
            string UID = ((string)(inValues[2]));
            return this.BeginUpdatePassengers(allinfo, type, UID, callback, asyncState);
        }
        
        private object[] OnEndUpdatePassengers(System.IAsyncResult result) {
            InsuranceDataContract.UpdatePassengerResponse retVal = this.EndUpdatePassengers(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdatePassengersCompleted(object state) {
            if ((this.UpdatePassengersCompleted != null)) {
                System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdatePassengersCompleted(this, new Reference.Spicejet.UpdatePassengersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdatePassengersAsync(InsuranceDataContract.LocalUpdatePassengerClass allinfo, string type, string UID) {
            this.UpdatePassengersAsync(allinfo, type, UID, null);
        }
        
        public void UpdatePassengersAsync(InsuranceDataContract.LocalUpdatePassengerClass allinfo, string type, string UID, object userState) {
            if ((this.onBeginUpdatePassengersDelegate == null)) {
                this.onBeginUpdatePassengersDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate(this.OnBeginUpdatePassengers);
            }
            if ((this.onEndUpdatePassengersDelegate == null)) {
                this.onEndUpdatePassengersDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate(this.OnEndUpdatePassengers);
            }
            if ((this.onUpdatePassengersCompletedDelegate == null)) {
                this.onUpdatePassengersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdatePassengersCompleted);
            }
            base.InvokeAsync(this.onBeginUpdatePassengersDelegate, new object[] {
                        allinfo,
                        type,
                        UID}, this.onEndUpdatePassengersDelegate, this.onUpdatePassengersCompletedDelegate, userState);
        }
        
        public InsuranceDataContract.AddPaymentToBookingResponse AddPaymentToBookingRequest(InsuranceDataContract.LocalPaymentRequest allinfo, string type, string UID) {
            return base.Channel.AddPaymentToBookingRequest(allinfo, type, UID);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddPaymentToBookingRequest(InsuranceDataContract.LocalPaymentRequest allinfo, string type, string UID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddPaymentToBookingRequest(allinfo, type, UID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public InsuranceDataContract.AddPaymentToBookingResponse EndAddPaymentToBookingRequest(System.IAsyncResult result) {
            return base.Channel.EndAddPaymentToBookingRequest(result);
        }
        
        private System.IAsyncResult OnBeginAddPaymentToBookingRequest(object[] inValues, System.AsyncCallback callback, object asyncState) {
            InsuranceDataContract.LocalPaymentRequest allinfo = ((InsuranceDataContract.LocalPaymentRequest)(inValues[0]));
            string type = ((string)(inValues[1]));
            string UID = ((string)(inValues[2]));
            return this.BeginAddPaymentToBookingRequest(allinfo, type, UID, callback, asyncState);
        }
        
        private object[] OnEndAddPaymentToBookingRequest(System.IAsyncResult result) {
            InsuranceDataContract.AddPaymentToBookingResponse retVal = this.EndAddPaymentToBookingRequest(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAddPaymentToBookingRequestCompleted(object state) {
            if ((this.AddPaymentToBookingRequestCompleted != null)) {
                System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs)(state));
                this.AddPaymentToBookingRequestCompleted(this, new Reference.Spicejet.AddPaymentToBookingRequestCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddPaymentToBookingRequestAsync(InsuranceDataContract.LocalPaymentRequest allinfo, string type, string UID) {
            this.AddPaymentToBookingRequestAsync(allinfo, type, UID, null);
        }
        
        public void AddPaymentToBookingRequestAsync(InsuranceDataContract.LocalPaymentRequest allinfo, string type, string UID, object userState) {
            if ((this.onBeginAddPaymentToBookingRequestDelegate == null)) {
                this.onBeginAddPaymentToBookingRequestDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate(this.OnBeginAddPaymentToBookingRequest);
            }
            if ((this.onEndAddPaymentToBookingRequestDelegate == null)) {
                this.onEndAddPaymentToBookingRequestDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate(this.OnEndAddPaymentToBookingRequest);
            }
            if ((this.onAddPaymentToBookingRequestCompletedDelegate == null)) {
                this.onAddPaymentToBookingRequestCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddPaymentToBookingRequestCompleted);
            }
            base.InvokeAsync(this.onBeginAddPaymentToBookingRequestDelegate, new object[] {
                        allinfo,
                        type,
                        UID}, this.onEndAddPaymentToBookingRequestDelegate, this.onAddPaymentToBookingRequestCompletedDelegate, userState);
        }
        
        public InsuranceDataContract.BookingCommitResponse BookingCommitRequest(InsuranceDataContract.LocalBookingCommitRequest allinfo, string type, string UID) {
            return base.Channel.BookingCommitRequest(allinfo, type, UID);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginBookingCommitRequest(InsuranceDataContract.LocalBookingCommitRequest allinfo, string type, string UID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginBookingCommitRequest(allinfo, type, UID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public InsuranceDataContract.BookingCommitResponse EndBookingCommitRequest(System.IAsyncResult result) {
            return base.Channel.EndBookingCommitRequest(result);
        }
        
        private System.IAsyncResult OnBeginBookingCommitRequest(object[] inValues, System.AsyncCallback callback, object asyncState) {
            InsuranceDataContract.LocalBookingCommitRequest allinfo = ((InsuranceDataContract.LocalBookingCommitRequest)(inValues[0]));
            string type = ((string)(inValues[1]));
            string UID = ((string)(inValues[2]));
            return this.BeginBookingCommitRequest(allinfo, type, UID, callback, asyncState);
        }
        
        private object[] OnEndBookingCommitRequest(System.IAsyncResult result) {
            InsuranceDataContract.BookingCommitResponse retVal = this.EndBookingCommitRequest(result);
            return new object[] {
                    retVal};
        }
        
        private void OnBookingCommitRequestCompleted(object state) {
            if ((this.BookingCommitRequestCompleted != null)) {
                System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs)(state));
                this.BookingCommitRequestCompleted(this, new Reference.Spicejet.BookingCommitRequestCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void BookingCommitRequestAsync(InsuranceDataContract.LocalBookingCommitRequest allinfo, string type, string UID) {
            this.BookingCommitRequestAsync(allinfo, type, UID, null);
        }
        
        public void BookingCommitRequestAsync(InsuranceDataContract.LocalBookingCommitRequest allinfo, string type, string UID, object userState) {
            if ((this.onBeginBookingCommitRequestDelegate == null)) {
                this.onBeginBookingCommitRequestDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate(this.OnBeginBookingCommitRequest);
            }
            if ((this.onEndBookingCommitRequestDelegate == null)) {
                this.onEndBookingCommitRequestDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate(this.OnEndBookingCommitRequest);
            }
            if ((this.onBookingCommitRequestCompletedDelegate == null)) {
                this.onBookingCommitRequestCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBookingCommitRequestCompleted);
            }
            base.InvokeAsync(this.onBeginBookingCommitRequestDelegate, new object[] {
                        allinfo,
                        type,
                        UID}, this.onEndBookingCommitRequestDelegate, this.onBookingCommitRequestCompletedDelegate, userState);
        }
        
        public InsuranceDataContract.SellResponse SellRequestSSR(InsuranceDataContract.LocalSellSSRRequest allinfo, string type, string UID) {
            return base.Channel.SellRequestSSR(allinfo, type, UID);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSellRequestSSR(InsuranceDataContract.LocalSellSSRRequest allinfo, string type, string UID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSellRequestSSR(allinfo, type, UID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public InsuranceDataContract.SellResponse EndSellRequestSSR(System.IAsyncResult result) {
            return base.Channel.EndSellRequestSSR(result);
        }
        
        private System.IAsyncResult OnBeginSellRequestSSR(object[] inValues, System.AsyncCallback callback, object asyncState) {
            InsuranceDataContract.LocalSellSSRRequest allinfo = ((InsuranceDataContract.LocalSellSSRRequest)(inValues[0]));
            string type = ((string)(inValues[1]));
            string UID = ((string)(inValues[2]));
            return this.BeginSellRequestSSR(allinfo, type, UID, callback, asyncState);
        }
        
        private object[] OnEndSellRequestSSR(System.IAsyncResult result) {
            InsuranceDataContract.SellResponse retVal = this.EndSellRequestSSR(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSellRequestSSRCompleted(object state) {
            if ((this.SellRequestSSRCompleted != null)) {
                System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs)(state));
                this.SellRequestSSRCompleted(this, new Reference.Spicejet.SellRequestSSRCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SellRequestSSRAsync(InsuranceDataContract.LocalSellSSRRequest allinfo, string type, string UID) {
            this.SellRequestSSRAsync(allinfo, type, UID, null);
        }
        
        public void SellRequestSSRAsync(InsuranceDataContract.LocalSellSSRRequest allinfo, string type, string UID, object userState) {
            if ((this.onBeginSellRequestSSRDelegate == null)) {
                this.onBeginSellRequestSSRDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate(this.OnBeginSellRequestSSR);
            }
            if ((this.onEndSellRequestSSRDelegate == null)) {
                this.onEndSellRequestSSRDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate(this.OnEndSellRequestSSR);
            }
            if ((this.onSellRequestSSRCompletedDelegate == null)) {
                this.onSellRequestSSRCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSellRequestSSRCompleted);
            }
            base.InvokeAsync(this.onBeginSellRequestSSRDelegate, new object[] {
                        allinfo,
                        type,
                        UID}, this.onEndSellRequestSSRDelegate, this.onSellRequestSSRCompletedDelegate, userState);
        }
        
        public GetBooking.Booking GetBooking(string EnquiryNo, string BookingId, string SessionId, string type, string UID) {
            return base.Channel.GetBooking(EnquiryNo, BookingId, SessionId, type, UID);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetBooking(string EnquiryNo, string BookingId, string SessionId, string type, string UID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetBooking(EnquiryNo, BookingId, SessionId, type, UID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public GetBooking.Booking EndGetBooking(System.IAsyncResult result) {
            return base.Channel.EndGetBooking(result);
        }
        
        private System.IAsyncResult OnBeginGetBooking(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string EnquiryNo = ((string)(inValues[0]));
            string BookingId = ((string)(inValues[1]));
            string SessionId = ((string)(inValues[2]));
            string type = ((string)(inValues[3]));
            string UID = ((string)(inValues[4]));
            return this.BeginGetBooking(EnquiryNo, BookingId, SessionId, type, UID, callback, asyncState);
        }
        
        private object[] OnEndGetBooking(System.IAsyncResult result) {
            GetBooking.Booking retVal = this.EndGetBooking(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetBookingCompleted(object state) {
            if ((this.GetBookingCompleted != null)) {
                System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs)(state));
                this.GetBookingCompleted(this, new Reference.Spicejet.GetBookingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetBookingAsync(string EnquiryNo, string BookingId, string SessionId, string type, string UID) {
            this.GetBookingAsync(EnquiryNo, BookingId, SessionId, type, UID, null);
        }
        
        public void GetBookingAsync(string EnquiryNo, string BookingId, string SessionId, string type, string UID, object userState) {
            if ((this.onBeginGetBookingDelegate == null)) {
                this.onBeginGetBookingDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate(this.OnBeginGetBooking);
            }
            if ((this.onEndGetBookingDelegate == null)) {
                this.onEndGetBookingDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate(this.OnEndGetBooking);
            }
            if ((this.onGetBookingCompletedDelegate == null)) {
                this.onGetBookingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetBookingCompleted);
            }
            base.InvokeAsync(this.onBeginGetBookingDelegate, new object[] {
                        EnquiryNo,
                        BookingId,
                        SessionId,
                        type,
                        UID}, this.onEndGetBookingDelegate, this.onGetBookingCompletedDelegate, userState);
        }
        
        public AirIndiaEx.UIRefundResponse CancelBooking(InsuranceDataContract.LocalCancelRequest enq, string SessionId, string UID) {
            return base.Channel.CancelBooking(enq, SessionId, UID);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCancelBooking(InsuranceDataContract.LocalCancelRequest enq, string SessionId, string UID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCancelBooking(enq, SessionId, UID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public AirIndiaEx.UIRefundResponse EndCancelBooking(System.IAsyncResult result) {
            return base.Channel.EndCancelBooking(result);
        }
        
        private System.IAsyncResult OnBeginCancelBooking(object[] inValues, System.AsyncCallback callback, object asyncState) {
            InsuranceDataContract.LocalCancelRequest enq = ((InsuranceDataContract.LocalCancelRequest)(inValues[0]));
            string SessionId = ((string)(inValues[1]));
            string UID = ((string)(inValues[2]));
            return this.BeginCancelBooking(enq, SessionId, UID, callback, asyncState);
        }
        
        private object[] OnEndCancelBooking(System.IAsyncResult result) {
            AirIndiaEx.UIRefundResponse retVal = this.EndCancelBooking(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCancelBookingCompleted(object state) {
            if ((this.CancelBookingCompleted != null)) {
                System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs)(state));
                this.CancelBookingCompleted(this, new Reference.Spicejet.CancelBookingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CancelBookingAsync(InsuranceDataContract.LocalCancelRequest enq, string SessionId, string UID) {
            this.CancelBookingAsync(enq, SessionId, UID, null);
        }
        
        public void CancelBookingAsync(InsuranceDataContract.LocalCancelRequest enq, string SessionId, string UID, object userState) {
            if ((this.onBeginCancelBookingDelegate == null)) {
                this.onBeginCancelBookingDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate(this.OnBeginCancelBooking);
            }
            if ((this.onEndCancelBookingDelegate == null)) {
                this.onEndCancelBookingDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate(this.OnEndCancelBooking);
            }
            if ((this.onCancelBookingCompletedDelegate == null)) {
                this.onCancelBookingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCancelBookingCompleted);
            }
            base.InvokeAsync(this.onBeginCancelBookingDelegate, new object[] {
                        enq,
                        SessionId,
                        UID}, this.onEndCancelBookingDelegate, this.onCancelBookingCompletedDelegate, userState);
        }
        
        public AirIndiaEx.UIRefundResponse CancelAll(string EnquiryNo, string SessionId, string ServiceCode, string UID) {
            return base.Channel.CancelAll(EnquiryNo, SessionId, ServiceCode, UID);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCancelAll(string EnquiryNo, string SessionId, string ServiceCode, string UID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCancelAll(EnquiryNo, SessionId, ServiceCode, UID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public AirIndiaEx.UIRefundResponse EndCancelAll(System.IAsyncResult result) {
            return base.Channel.EndCancelAll(result);
        }
        
        private System.IAsyncResult OnBeginCancelAll(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string EnquiryNo = ((string)(inValues[0]));
            string SessionId = ((string)(inValues[1]));
            string ServiceCode = ((string)(inValues[2]));
            string UID = ((string)(inValues[3]));
            return this.BeginCancelAll(EnquiryNo, SessionId, ServiceCode, UID, callback, asyncState);
        }
        
        private object[] OnEndCancelAll(System.IAsyncResult result) {
            AirIndiaEx.UIRefundResponse retVal = this.EndCancelAll(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCancelAllCompleted(object state) {
            if ((this.CancelAllCompleted != null)) {
                System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs)(state));
                this.CancelAllCompleted(this, new Reference.Spicejet.CancelAllCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CancelAllAsync(string EnquiryNo, string SessionId, string ServiceCode, string UID) {
            this.CancelAllAsync(EnquiryNo, SessionId, ServiceCode, UID, null);
        }
        
        public void CancelAllAsync(string EnquiryNo, string SessionId, string ServiceCode, string UID, object userState) {
            if ((this.onBeginCancelAllDelegate == null)) {
                this.onBeginCancelAllDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate(this.OnBeginCancelAll);
            }
            if ((this.onEndCancelAllDelegate == null)) {
                this.onEndCancelAllDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate(this.OnEndCancelAll);
            }
            if ((this.onCancelAllCompletedDelegate == null)) {
                this.onCancelAllCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCancelAllCompleted);
            }
            base.InvokeAsync(this.onBeginCancelAllDelegate, new object[] {
                        EnquiryNo,
                        SessionId,
                        ServiceCode,
                        UID}, this.onEndCancelAllDelegate, this.onCancelAllCompletedDelegate, userState);
        }
        
        public InsuranceDataContract.SeatAvailabilityResponse SeatAvailability(InsuranceDataContract.GetSeatAvailabilityRequest enq, string type, string UID) {
            return base.Channel.SeatAvailability(enq, type, UID);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSeatAvailability(InsuranceDataContract.GetSeatAvailabilityRequest enq, string type, string UID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSeatAvailability(enq, type, UID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public InsuranceDataContract.SeatAvailabilityResponse EndSeatAvailability(System.IAsyncResult result) {
            return base.Channel.EndSeatAvailability(result);
        }
        
        private System.IAsyncResult OnBeginSeatAvailability(object[] inValues, System.AsyncCallback callback, object asyncState) {
            InsuranceDataContract.GetSeatAvailabilityRequest enq = ((InsuranceDataContract.GetSeatAvailabilityRequest)(inValues[0]));
            string type = ((string)(inValues[1]));
            string UID = ((string)(inValues[2]));
            return this.BeginSeatAvailability(enq, type, UID, callback, asyncState);
        }
        
        private object[] OnEndSeatAvailability(System.IAsyncResult result) {
            InsuranceDataContract.SeatAvailabilityResponse retVal = this.EndSeatAvailability(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSeatAvailabilityCompleted(object state) {
            if ((this.SeatAvailabilityCompleted != null)) {
                System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs)(state));
                this.SeatAvailabilityCompleted(this, new Reference.Spicejet.SeatAvailabilityCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SeatAvailabilityAsync(InsuranceDataContract.GetSeatAvailabilityRequest enq, string type, string UID) {
            this.SeatAvailabilityAsync(enq, type, UID, null);
        }
        
        public void SeatAvailabilityAsync(InsuranceDataContract.GetSeatAvailabilityRequest enq, string type, string UID, object userState) {
            if ((this.onBeginSeatAvailabilityDelegate == null)) {
                this.onBeginSeatAvailabilityDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate(this.OnBeginSeatAvailability);
            }
            if ((this.onEndSeatAvailabilityDelegate == null)) {
                this.onEndSeatAvailabilityDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate(this.OnEndSeatAvailability);
            }
            if ((this.onSeatAvailabilityCompletedDelegate == null)) {
                this.onSeatAvailabilityCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSeatAvailabilityCompleted);
            }
            base.InvokeAsync(this.onBeginSeatAvailabilityDelegate, new object[] {
                        enq,
                        type,
                        UID}, this.onEndSeatAvailabilityDelegate, this.onSeatAvailabilityCompletedDelegate, userState);
        }
        
        public InsuranceDataContract.SeatAvailabilityResponse GetSeats(InsuranceDataContract.GetSeatAvailabilityRequest[] enq, string type, string UID) {
            return base.Channel.GetSeats(enq, type, UID);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSeats(InsuranceDataContract.GetSeatAvailabilityRequest[] enq, string type, string UID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSeats(enq, type, UID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public InsuranceDataContract.SeatAvailabilityResponse EndGetSeats(System.IAsyncResult result) {
            return base.Channel.EndGetSeats(result);
        }
        
        private System.IAsyncResult OnBeginGetSeats(object[] inValues, System.AsyncCallback callback, object asyncState) {
            InsuranceDataContract.GetSeatAvailabilityRequest[] enq = ((InsuranceDataContract.GetSeatAvailabilityRequest[])(inValues[0]));
            string type = ((string)(inValues[1]));
            string UID = ((string)(inValues[2]));
            return this.BeginGetSeats(enq, type, UID, callback, asyncState);
        }
        
        private object[] OnEndGetSeats(System.IAsyncResult result) {
            InsuranceDataContract.SeatAvailabilityResponse retVal = this.EndGetSeats(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSeatsCompleted(object state) {
            if ((this.GetSeatsCompleted != null)) {
                System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSeatsCompleted(this, new Reference.Spicejet.GetSeatsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSeatsAsync(InsuranceDataContract.GetSeatAvailabilityRequest[] enq, string type, string UID) {
            this.GetSeatsAsync(enq, type, UID, null);
        }
        
        public void GetSeatsAsync(InsuranceDataContract.GetSeatAvailabilityRequest[] enq, string type, string UID, object userState) {
            if ((this.onBeginGetSeatsDelegate == null)) {
                this.onBeginGetSeatsDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate(this.OnBeginGetSeats);
            }
            if ((this.onEndGetSeatsDelegate == null)) {
                this.onEndGetSeatsDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate(this.OnEndGetSeats);
            }
            if ((this.onGetSeatsCompletedDelegate == null)) {
                this.onGetSeatsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSeatsCompleted);
            }
            base.InvokeAsync(this.onBeginGetSeatsDelegate, new object[] {
                        enq,
                        type,
                        UID}, this.onEndGetSeatsDelegate, this.onGetSeatsCompletedDelegate, userState);
        }
        
        public InsuranceDataContract.AssignSeatsResponse AssignSeats(InsuranceDataContract.AssignSeatsRequest enq, string type, string UID) {
            return base.Channel.AssignSeats(enq, type, UID);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAssignSeats(InsuranceDataContract.AssignSeatsRequest enq, string type, string UID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAssignSeats(enq, type, UID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public InsuranceDataContract.AssignSeatsResponse EndAssignSeats(System.IAsyncResult result) {
            return base.Channel.EndAssignSeats(result);
        }
        
        private System.IAsyncResult OnBeginAssignSeats(object[] inValues, System.AsyncCallback callback, object asyncState) {
            InsuranceDataContract.AssignSeatsRequest enq = ((InsuranceDataContract.AssignSeatsRequest)(inValues[0]));
            string type = ((string)(inValues[1]));
            string UID = ((string)(inValues[2]));
            return this.BeginAssignSeats(enq, type, UID, callback, asyncState);
        }
        
        private object[] OnEndAssignSeats(System.IAsyncResult result) {
            InsuranceDataContract.AssignSeatsResponse retVal = this.EndAssignSeats(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAssignSeatsCompleted(object state) {
            if ((this.AssignSeatsCompleted != null)) {
                System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs)(state));
                this.AssignSeatsCompleted(this, new Reference.Spicejet.AssignSeatsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AssignSeatsAsync(InsuranceDataContract.AssignSeatsRequest enq, string type, string UID) {
            this.AssignSeatsAsync(enq, type, UID, null);
        }
        
        public void AssignSeatsAsync(InsuranceDataContract.AssignSeatsRequest enq, string type, string UID, object userState) {
            if ((this.onBeginAssignSeatsDelegate == null)) {
                this.onBeginAssignSeatsDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate(this.OnBeginAssignSeats);
            }
            if ((this.onEndAssignSeatsDelegate == null)) {
                this.onEndAssignSeatsDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate(this.OnEndAssignSeats);
            }
            if ((this.onAssignSeatsCompletedDelegate == null)) {
                this.onAssignSeatsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAssignSeatsCompleted);
            }
            base.InvokeAsync(this.onBeginAssignSeatsDelegate, new object[] {
                        enq,
                        type,
                        UID}, this.onEndAssignSeatsDelegate, this.onAssignSeatsCompletedDelegate, userState);
        }
        
        public InsuranceDataContract.SSRAvailabilityForBookingResponse SSRAvailability(InsuranceDataContract.GetSSRAvailabilityForBookingRequest enq, string type, string UID) {
            return base.Channel.SSRAvailability(enq, type, UID);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSSRAvailability(InsuranceDataContract.GetSSRAvailabilityForBookingRequest enq, string type, string UID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSSRAvailability(enq, type, UID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public InsuranceDataContract.SSRAvailabilityForBookingResponse EndSSRAvailability(System.IAsyncResult result) {
            return base.Channel.EndSSRAvailability(result);
        }
        
        private System.IAsyncResult OnBeginSSRAvailability(object[] inValues, System.AsyncCallback callback, object asyncState) {
            InsuranceDataContract.GetSSRAvailabilityForBookingRequest enq = ((InsuranceDataContract.GetSSRAvailabilityForBookingRequest)(inValues[0]));
            string type = ((string)(inValues[1]));
            string UID = ((string)(inValues[2]));
            return this.BeginSSRAvailability(enq, type, UID, callback, asyncState);
        }
        
        private object[] OnEndSSRAvailability(System.IAsyncResult result) {
            InsuranceDataContract.SSRAvailabilityForBookingResponse retVal = this.EndSSRAvailability(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSSRAvailabilityCompleted(object state) {
            if ((this.SSRAvailabilityCompleted != null)) {
                System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs)(state));
                this.SSRAvailabilityCompleted(this, new Reference.Spicejet.SSRAvailabilityCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SSRAvailabilityAsync(InsuranceDataContract.GetSSRAvailabilityForBookingRequest enq, string type, string UID) {
            this.SSRAvailabilityAsync(enq, type, UID, null);
        }
        
        public void SSRAvailabilityAsync(InsuranceDataContract.GetSSRAvailabilityForBookingRequest enq, string type, string UID, object userState) {
            if ((this.onBeginSSRAvailabilityDelegate == null)) {
                this.onBeginSSRAvailabilityDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate(this.OnBeginSSRAvailability);
            }
            if ((this.onEndSSRAvailabilityDelegate == null)) {
                this.onEndSSRAvailabilityDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate(this.OnEndSSRAvailability);
            }
            if ((this.onSSRAvailabilityCompletedDelegate == null)) {
                this.onSSRAvailabilityCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSSRAvailabilityCompleted);
            }
            base.InvokeAsync(this.onBeginSSRAvailabilityDelegate, new object[] {
                        enq,
                        type,
                        UID}, this.onEndSSRAvailabilityDelegate, this.onSSRAvailabilityCompletedDelegate, userState);
        }
        
        public InsuranceDataContract.CancelResponse HoldBooking(InsuranceDataContract.LocalCancelRequest enq, string SessionId, string UID) {
            return base.Channel.HoldBooking(enq, SessionId, UID);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginHoldBooking(InsuranceDataContract.LocalCancelRequest enq, string SessionId, string UID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHoldBooking(enq, SessionId, UID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public InsuranceDataContract.CancelResponse EndHoldBooking(System.IAsyncResult result) {
            return base.Channel.EndHoldBooking(result);
        }
        
        private System.IAsyncResult OnBeginHoldBooking(object[] inValues, System.AsyncCallback callback, object asyncState) {
            InsuranceDataContract.LocalCancelRequest enq = ((InsuranceDataContract.LocalCancelRequest)(inValues[0]));
            string SessionId = ((string)(inValues[1]));
            string UID = ((string)(inValues[2]));
            return this.BeginHoldBooking(enq, SessionId, UID, callback, asyncState);
        }
        
        private object[] OnEndHoldBooking(System.IAsyncResult result) {
            InsuranceDataContract.CancelResponse retVal = this.EndHoldBooking(result);
            return new object[] {
                    retVal};
        }
        
        private void OnHoldBookingCompleted(object state) {
            if ((this.HoldBookingCompleted != null)) {
                System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs)(state));
                this.HoldBookingCompleted(this, new Reference.Spicejet.HoldBookingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void HoldBookingAsync(InsuranceDataContract.LocalCancelRequest enq, string SessionId, string UID) {
            this.HoldBookingAsync(enq, SessionId, UID, null);
        }
        
        public void HoldBookingAsync(InsuranceDataContract.LocalCancelRequest enq, string SessionId, string UID, object userState) {
            if ((this.onBeginHoldBookingDelegate == null)) {
                this.onBeginHoldBookingDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate(this.OnBeginHoldBooking);
            }
            if ((this.onEndHoldBookingDelegate == null)) {
                this.onEndHoldBookingDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate(this.OnEndHoldBooking);
            }
            if ((this.onHoldBookingCompletedDelegate == null)) {
                this.onHoldBookingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnHoldBookingCompleted);
            }
            base.InvokeAsync(this.onBeginHoldBookingDelegate, new object[] {
                        enq,
                        SessionId,
                        UID}, this.onEndHoldBookingDelegate, this.onHoldBookingCompletedDelegate, userState);
        }
        
        public InsuranceDataContract.UpdateContactsResponse UpdateContacts(InsuranceDataContract.AddContcats enq, string SessionId, string UID) {
            return base.Channel.UpdateContacts(enq, SessionId, UID);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateContacts(InsuranceDataContract.AddContcats enq, string SessionId, string UID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateContacts(enq, SessionId, UID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public InsuranceDataContract.UpdateContactsResponse EndUpdateContacts(System.IAsyncResult result) {
            return base.Channel.EndUpdateContacts(result);
        }
        
        private System.IAsyncResult OnBeginUpdateContacts(object[] inValues, System.AsyncCallback callback, object asyncState) {
            InsuranceDataContract.AddContcats enq = ((InsuranceDataContract.AddContcats)(inValues[0]));
            string SessionId = ((string)(inValues[1]));
            string UID = ((string)(inValues[2]));
            return this.BeginUpdateContacts(enq, SessionId, UID, callback, asyncState);
        }
        
        private object[] OnEndUpdateContacts(System.IAsyncResult result) {
            InsuranceDataContract.UpdateContactsResponse retVal = this.EndUpdateContacts(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateContactsCompleted(object state) {
            if ((this.UpdateContactsCompleted != null)) {
                System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateContactsCompleted(this, new Reference.Spicejet.UpdateContactsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateContactsAsync(InsuranceDataContract.AddContcats enq, string SessionId, string UID) {
            this.UpdateContactsAsync(enq, SessionId, UID, null);
        }
        
        public void UpdateContactsAsync(InsuranceDataContract.AddContcats enq, string SessionId, string UID, object userState) {
            if ((this.onBeginUpdateContactsDelegate == null)) {
                this.onBeginUpdateContactsDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate(this.OnBeginUpdateContacts);
            }
            if ((this.onEndUpdateContactsDelegate == null)) {
                this.onEndUpdateContactsDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate(this.OnEndUpdateContacts);
            }
            if ((this.onUpdateContactsCompletedDelegate == null)) {
                this.onUpdateContactsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateContactsCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateContactsDelegate, new object[] {
                        enq,
                        SessionId,
                        UID}, this.onEndUpdateContactsDelegate, this.onUpdateContactsCompletedDelegate, userState);
        }
        
        public string CreateIndigoSession(string EnquiryNo, string UID) {
            return base.Channel.CreateIndigoSession(EnquiryNo, UID);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateIndigoSession(string EnquiryNo, string UID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateIndigoSession(EnquiryNo, UID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndCreateIndigoSession(System.IAsyncResult result) {
            return base.Channel.EndCreateIndigoSession(result);
        }
        
        private System.IAsyncResult OnBeginCreateIndigoSession(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string EnquiryNo = ((string)(inValues[0]));
            string UID = ((string)(inValues[1]));
            return this.BeginCreateIndigoSession(EnquiryNo, UID, callback, asyncState);
        }
        
        private object[] OnEndCreateIndigoSession(System.IAsyncResult result) {
            string retVal = this.EndCreateIndigoSession(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCreateIndigoSessionCompleted(object state) {
            if ((this.CreateIndigoSessionCompleted != null)) {
                System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateIndigoSessionCompleted(this, new Reference.Spicejet.CreateIndigoSessionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CreateIndigoSessionAsync(string EnquiryNo, string UID) {
            this.CreateIndigoSessionAsync(EnquiryNo, UID, null);
        }
        
        public void CreateIndigoSessionAsync(string EnquiryNo, string UID, object userState) {
            if ((this.onBeginCreateIndigoSessionDelegate == null)) {
                this.onBeginCreateIndigoSessionDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate(this.OnBeginCreateIndigoSession);
            }
            if ((this.onEndCreateIndigoSessionDelegate == null)) {
                this.onEndCreateIndigoSessionDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate(this.OnEndCreateIndigoSession);
            }
            if ((this.onCreateIndigoSessionCompletedDelegate == null)) {
                this.onCreateIndigoSessionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateIndigoSessionCompleted);
            }
            base.InvokeAsync(this.onBeginCreateIndigoSessionDelegate, new object[] {
                        EnquiryNo,
                        UID}, this.onEndCreateIndigoSessionDelegate, this.onCreateIndigoSessionCompletedDelegate, userState);
        }
        
        public void Testing(string xml) {
            base.Channel.Testing(xml);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginTesting(string xml, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTesting(xml, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndTesting(System.IAsyncResult result) {
            base.Channel.EndTesting(result);
        }
        
        private System.IAsyncResult OnBeginTesting(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string xml = ((string)(inValues[0]));
            return this.BeginTesting(xml, callback, asyncState);
        }
        
        private object[] OnEndTesting(System.IAsyncResult result) {
            this.EndTesting(result);
            return null;
        }
        
        private void OnTestingCompleted(object state) {
            if ((this.TestingCompleted != null)) {
                System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.InvokeAsyncCompletedEventArgs)(state));
                this.TestingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void TestingAsync(string xml) {
            this.TestingAsync(xml, null);
        }
        
        public void TestingAsync(string xml, object userState) {
            if ((this.onBeginTestingDelegate == null)) {
                this.onBeginTestingDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.BeginOperationDelegate(this.OnBeginTesting);
            }
            if ((this.onEndTestingDelegate == null)) {
                this.onEndTestingDelegate = new System.ServiceModel.ClientBase<Reference.Spicejet.IInsurerServices>.EndOperationDelegate(this.OnEndTesting);
            }
            if ((this.onTestingCompletedDelegate == null)) {
                this.onTestingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTestingCompleted);
            }
            base.InvokeAsync(this.onBeginTestingDelegate, new object[] {
                        xml}, this.onEndTestingDelegate, this.onTestingCompletedDelegate, userState);
        }
    }
}
