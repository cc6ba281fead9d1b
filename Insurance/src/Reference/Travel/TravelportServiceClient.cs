namespace Insurance.Reference.Travel {
    using System;
    using System.ServiceModel;
    using System.Collections.Generic;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class TravelportServiceClient : System.ServiceModel.ClientBase<ITravelportService>, ITravelportService {
        
        private BeginOperationDelegate onBeginGetAirportsDelegate;
        
        private EndOperationDelegate onEndGetAirportsDelegate;
        
        private System.Threading.SendOrPostCallback onGetAirportsCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAirportsByCityDelegate;
        
        private EndOperationDelegate onEndGetAirportsByCityDelegate;
        
        private System.Threading.SendOrPostCallback onGetAirportsByCityCompletedDelegate;
        
        private BeginOperationDelegate onBeginAvailabilityDelegate;
        
        private EndOperationDelegate onEndAvailabilityDelegate;
        
        private System.Threading.SendOrPostCallback onAvailabilityCompletedDelegate;
        
        private BeginOperationDelegate onBeginLowFareShopDelegate;
        
        private EndOperationDelegate onEndLowFareShopDelegate;
        
        private System.Threading.SendOrPostCallback onLowFareShopCompletedDelegate;
        
        private BeginOperationDelegate onBeginAirPriceDelegate;
        
        private EndOperationDelegate onEndAirPriceDelegate;
        
        private System.Threading.SendOrPostCallback onAirPriceCompletedDelegate;
        
        private BeginOperationDelegate onBeginAirBookDelegate;
        
        private EndOperationDelegate onEndAirBookDelegate;
        
        private System.Threading.SendOrPostCallback onAirBookCompletedDelegate;
        
        private BeginOperationDelegate onBeginLowFareShopMulticityDelegate;
        
        private EndOperationDelegate onEndLowFareShopMulticityDelegate;
        
        private System.Threading.SendOrPostCallback onLowFareShopMulticityCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetBookingDelegate;
        
        private EndOperationDelegate onEndGetBookingDelegate;
        
        private System.Threading.SendOrPostCallback onGetBookingCompletedDelegate;
        
        private BeginOperationDelegate onBeginSeatMapDelegate;
        
        private EndOperationDelegate onEndSeatMapDelegate;
        
        private System.Threading.SendOrPostCallback onSeatMapCompletedDelegate;
        
        private BeginOperationDelegate onBeginSSRAvailabilityDelegate;
        
        private EndOperationDelegate onEndSSRAvailabilityDelegate;
        
        private System.Threading.SendOrPostCallback onSSRAvailabilityCompletedDelegate;
        
        private BeginOperationDelegate onBeginAirCreateBookingDelegate;
        
        private EndOperationDelegate onEndAirCreateBookingDelegate;
        
        private System.Threading.SendOrPostCallback onAirCreateBookingCompletedDelegate;
        
        public TravelportServiceClient() {
        }
        
        public TravelportServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public TravelportServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TravelportServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TravelportServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<GetAirportsCompletedEventArgs> GetAirportsCompleted;
        
        public event System.EventHandler<GetAirportsByCityCompletedEventArgs> GetAirportsByCityCompleted;
        
        public event System.EventHandler<AvailabilityCompletedEventArgs> AvailabilityCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LowFareShopCompleted;
        
        public event System.EventHandler<AirPriceCompletedEventArgs> AirPriceCompleted;
        
        public event System.EventHandler<AirBookCompletedEventArgs> AirBookCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LowFareShopMulticityCompleted;
        
        public event System.EventHandler<GetBookingCompletedEventArgs> GetBookingCompleted;
        
        public event System.EventHandler<SeatMapCompletedEventArgs> SeatMapCompleted;
        
        public event System.EventHandler<SSRAvailabilityCompletedEventArgs> SSRAvailabilityCompleted;
        
        public event System.EventHandler<AirCreateBookingCompletedEventArgs> AirCreateBookingCompleted;
        
        public System.Collections.Generic.Dictionary<string, string> GetAirports() {
            return base.Channel.GetAirports();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAirports(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAirports(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.Dictionary<string, string> EndGetAirports(System.IAsyncResult result) {
            return base.Channel.EndGetAirports(result);
        }
        
        private System.IAsyncResult OnBeginGetAirports(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAirports(callback, asyncState);
        }
        
        private object[] OnEndGetAirports(System.IAsyncResult result) {
            System.Collections.Generic.Dictionary<string, string> retVal = this.EndGetAirports(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAirportsCompleted(object state) {
            if ((this.GetAirportsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetAirportsCompleted(this, new GetAirportsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAirportsAsync() {
            this.GetAirportsAsync(null);
        }
        
        public void GetAirportsAsync(object userState) {
            if ((this.onBeginGetAirportsDelegate == null)) {
                this.onBeginGetAirportsDelegate = new BeginOperationDelegate(this.OnBeginGetAirports);
            }
            if ((this.onEndGetAirportsDelegate == null)) {
                this.onEndGetAirportsDelegate = new EndOperationDelegate(this.OnEndGetAirports);
            }
            if ((this.onGetAirportsCompletedDelegate == null)) {
                this.onGetAirportsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAirportsCompleted);
            }
            base.InvokeAsync(this.onBeginGetAirportsDelegate, null, this.onEndGetAirportsDelegate, this.onGetAirportsCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.Dictionary<string, string> GetAirportsByCity(string City) {
            return base.Channel.GetAirportsByCity(City);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAirportsByCity(string City, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAirportsByCity(City, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.Dictionary<string, string> EndGetAirportsByCity(System.IAsyncResult result) {
            return base.Channel.EndGetAirportsByCity(result);
        }
        
        private System.IAsyncResult OnBeginGetAirportsByCity(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string City = ((string)(inValues[0]));
            return this.BeginGetAirportsByCity(City, callback, asyncState);
        }
        
        private object[] OnEndGetAirportsByCity(System.IAsyncResult result) {
            System.Collections.Generic.Dictionary<string, string> retVal = this.EndGetAirportsByCity(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAirportsByCityCompleted(object state) {
            if ((this.GetAirportsByCityCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetAirportsByCityCompleted(this, new GetAirportsByCityCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAirportsByCityAsync(string City) {
            this.GetAirportsByCityAsync(City, null);
        }
        
        public void GetAirportsByCityAsync(string City, object userState) {
            if ((this.onBeginGetAirportsByCityDelegate == null)) {
                this.onBeginGetAirportsByCityDelegate = new BeginOperationDelegate(this.OnBeginGetAirportsByCity);
            }
            if ((this.onEndGetAirportsByCityDelegate == null)) {
                this.onEndGetAirportsByCityDelegate = new EndOperationDelegate(this.OnEndGetAirportsByCity);
            }
            if ((this.onGetAirportsByCityCompletedDelegate == null)) {
                this.onGetAirportsByCityCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAirportsByCityCompleted);
            }
            base.InvokeAsync(this.onBeginGetAirportsByCityDelegate, new object[] {
                        City}, this.onEndGetAirportsByCityDelegate, this.onGetAirportsByCityCompletedDelegate, userState);
        }
        
        public InsuranceDataContract.AirService.AvailabilitySearchRsp Availability(InsuranceDataContract.LocalAPIRequest enq) {
            return base.Channel.Availability(enq);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAvailability(InsuranceDataContract.LocalAPIRequest enq, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAvailability(enq, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public InsuranceDataContract.AirService.AvailabilitySearchRsp EndAvailability(System.IAsyncResult result) {
            return base.Channel.EndAvailability(result);
        }
        
        private System.IAsyncResult OnBeginAvailability(object[] inValues, System.AsyncCallback callback, object asyncState) {
            InsuranceDataContract.LocalAPIRequest enq = ((InsuranceDataContract.LocalAPIRequest)(inValues[0]));
            return this.BeginAvailability(enq, callback, asyncState);
        }
        
        private object[] OnEndAvailability(System.IAsyncResult result) {
            InsuranceDataContract.AirService.AvailabilitySearchRsp retVal = this.EndAvailability(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAvailabilityCompleted(object state) {
            if ((this.AvailabilityCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.AvailabilityCompleted(this, new AvailabilityCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AvailabilityAsync(InsuranceDataContract.LocalAPIRequest enq) {
            this.AvailabilityAsync(enq, null);
        }
        
        public void AvailabilityAsync(InsuranceDataContract.LocalAPIRequest enq, object userState) {
            if ((this.onBeginAvailabilityDelegate == null)) {
                this.onBeginAvailabilityDelegate = new BeginOperationDelegate(this.OnBeginAvailability);
            }
            if ((this.onEndAvailabilityDelegate == null)) {
                this.onEndAvailabilityDelegate = new EndOperationDelegate(this.OnEndAvailability);
            }
            if ((this.onAvailabilityCompletedDelegate == null)) {
                this.onAvailabilityCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAvailabilityCompleted);
            }
            base.InvokeAsync(this.onBeginAvailabilityDelegate, new object[] {
                        enq}, this.onEndAvailabilityDelegate, this.onAvailabilityCompletedDelegate, userState);
        }
        
        public void LowFareShop(InsuranceDataContract.LocalAPIRequest enq, string UID, bool solutionResult) {
            base.Channel.LowFareShop(enq, UID, solutionResult);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLowFareShop(InsuranceDataContract.LocalAPIRequest enq, string UID, bool solutionResult, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLowFareShop(enq, UID, solutionResult, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndLowFareShop(System.IAsyncResult result) {
            base.Channel.EndLowFareShop(result);
        }
        
        private System.IAsyncResult OnBeginLowFareShop(object[] inValues, System.AsyncCallback callback, object asyncState) {
            InsuranceDataContract.LocalAPIRequest enq = ((InsuranceDataContract.LocalAPIRequest)(inValues[0]));
            string UID = ((string)(inValues[1]));
            bool solutionResult = ((bool)(inValues[2]));
            return this.BeginLowFareShop(enq, UID, solutionResult, callback, asyncState);
        }
        
        private object[] OnEndLowFareShop(System.IAsyncResult result) {
            this.EndLowFareShop(result);
            return null;
        }
        
        private void OnLowFareShopCompleted(object state) {
            if ((this.LowFareShopCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LowFareShopCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LowFareShopAsync(InsuranceDataContract.LocalAPIRequest enq, string UID, bool solutionResult) {
            this.LowFareShopAsync(enq, UID, solutionResult, null);
        }
        
        public void LowFareShopAsync(InsuranceDataContract.LocalAPIRequest enq, string UID, bool solutionResult, object userState) {
            if ((this.onBeginLowFareShopDelegate == null)) {
                this.onBeginLowFareShopDelegate = new BeginOperationDelegate(this.OnBeginLowFareShop);
            }
            if ((this.onEndLowFareShopDelegate == null)) {
                this.onEndLowFareShopDelegate = new EndOperationDelegate(this.OnEndLowFareShop);
            }
            if ((this.onLowFareShopCompletedDelegate == null)) {
                this.onLowFareShopCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLowFareShopCompleted);
            }
            base.InvokeAsync(this.onBeginLowFareShopDelegate, new object[] {
                        enq,
                        UID,
                        solutionResult}, this.onEndLowFareShopDelegate, this.onLowFareShopCompletedDelegate, userState);
        }
        
        public InsuranceDataContract.PriceResponse AirPrice(InsuranceDataContract.GetPrice enq) {
            return base.Channel.AirPrice(enq);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAirPrice(InsuranceDataContract.GetPrice enq, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAirPrice(enq, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public InsuranceDataContract.PriceResponse EndAirPrice(System.IAsyncResult result) {
            return base.Channel.EndAirPrice(result);
        }
        
        private System.IAsyncResult OnBeginAirPrice(object[] inValues, System.AsyncCallback callback, object asyncState) {
            InsuranceDataContract.GetPrice enq = ((InsuranceDataContract.GetPrice)(inValues[0]));
            return this.BeginAirPrice(enq, callback, asyncState);
        }
        
        private object[] OnEndAirPrice(System.IAsyncResult result) {
            InsuranceDataContract.PriceResponse retVal = this.EndAirPrice(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAirPriceCompleted(object state) {
            if ((this.AirPriceCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.AirPriceCompleted(this, new AirPriceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AirPriceAsync(InsuranceDataContract.GetPrice enq) {
            this.AirPriceAsync(enq, null);
        }
        
        public void AirPriceAsync(InsuranceDataContract.GetPrice enq, object userState) {
            if ((this.onBeginAirPriceDelegate == null)) {
                this.onBeginAirPriceDelegate = new BeginOperationDelegate(this.OnBeginAirPrice);
            }
            if ((this.onEndAirPriceDelegate == null)) {
                this.onEndAirPriceDelegate = new EndOperationDelegate(this.OnEndAirPrice);
            }
            if ((this.onAirPriceCompletedDelegate == null)) {
                this.onAirPriceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAirPriceCompleted);
            }
            base.InvokeAsync(this.onBeginAirPriceDelegate, new object[] {
                        enq}, this.onEndAirPriceDelegate, this.onAirPriceCompletedDelegate, userState);
        }
        
        public string AirBook(InsuranceDataContract.GetPrice enq) {
            return base.Channel.AirBook(enq);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAirBook(InsuranceDataContract.GetPrice enq, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAirBook(enq, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndAirBook(System.IAsyncResult result) {
            return base.Channel.EndAirBook(result);
        }
        
        private System.IAsyncResult OnBeginAirBook(object[] inValues, System.AsyncCallback callback, object asyncState) {
            InsuranceDataContract.GetPrice enq = ((InsuranceDataContract.GetPrice)(inValues[0]));
            return this.BeginAirBook(enq, callback, asyncState);
        }
        
        private object[] OnEndAirBook(System.IAsyncResult result) {
            string retVal = this.EndAirBook(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAirBookCompleted(object state) {
            if ((this.AirBookCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.AirBookCompleted(this, new AirBookCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AirBookAsync(InsuranceDataContract.GetPrice enq) {
            this.AirBookAsync(enq, null);
        }
        
        public void AirBookAsync(InsuranceDataContract.GetPrice enq, object userState) {
            if ((this.onBeginAirBookDelegate == null)) {
                this.onBeginAirBookDelegate = new BeginOperationDelegate(this.OnBeginAirBook);
            }
            if ((this.onEndAirBookDelegate == null)) {
                this.onEndAirBookDelegate = new EndOperationDelegate(this.OnEndAirBook);
            }
            if ((this.onAirBookCompletedDelegate == null)) {
                this.onAirBookCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAirBookCompleted);
            }
            base.InvokeAsync(this.onBeginAirBookDelegate, new object[] {
                        enq}, this.onEndAirBookDelegate, this.onAirBookCompletedDelegate, userState);
        }
        
        public void LowFareShopMulticity(string EnquiryNo, bool solutionResult) {
            base.Channel.LowFareShopMulticity(EnquiryNo, solutionResult);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLowFareShopMulticity(string EnquiryNo, bool solutionResult, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLowFareShopMulticity(EnquiryNo, solutionResult, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndLowFareShopMulticity(System.IAsyncResult result) {
            base.Channel.EndLowFareShopMulticity(result);
        }
        
        private System.IAsyncResult OnBeginLowFareShopMulticity(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string EnquiryNo = ((string)(inValues[0]));
            bool solutionResult = ((bool)(inValues[1]));
            return this.BeginLowFareShopMulticity(EnquiryNo, solutionResult, callback, asyncState);
        }
        
        private object[] OnEndLowFareShopMulticity(System.IAsyncResult result) {
            this.EndLowFareShopMulticity(result);
            return null;
        }
        
        private void OnLowFareShopMulticityCompleted(object state) {
            if ((this.LowFareShopMulticityCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LowFareShopMulticityCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LowFareShopMulticityAsync(string EnquiryNo, bool solutionResult) {
            this.LowFareShopMulticityAsync(EnquiryNo, solutionResult, null);
        }
        
        public void LowFareShopMulticityAsync(string EnquiryNo, bool solutionResult, object userState) {
            if ((this.onBeginLowFareShopMulticityDelegate == null)) {
                this.onBeginLowFareShopMulticityDelegate = new BeginOperationDelegate(this.OnBeginLowFareShopMulticity);
            }
            if ((this.onEndLowFareShopMulticityDelegate == null)) {
                this.onEndLowFareShopMulticityDelegate = new EndOperationDelegate(this.OnEndLowFareShopMulticity);
            }
            if ((this.onLowFareShopMulticityCompletedDelegate == null)) {
                this.onLowFareShopMulticityCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLowFareShopMulticityCompleted);
            }
            base.InvokeAsync(this.onBeginLowFareShopMulticityDelegate, new object[] {
                        EnquiryNo,
                        solutionResult}, this.onEndLowFareShopMulticityDelegate, this.onLowFareShopMulticityCompletedDelegate, userState);
        }
        
        public InsuranceDataContract.UniversalService.UniversalRecordRetrieveRsp GetBooking(GetBooking.GetBookingRequest obj) {
            return base.Channel.GetBooking(obj);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetBooking(GetBooking.GetBookingRequest obj, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetBooking(obj, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public InsuranceDataContract.UniversalService.UniversalRecordRetrieveRsp EndGetBooking(System.IAsyncResult result) {
            return base.Channel.EndGetBooking(result);
        }
        
        private System.IAsyncResult OnBeginGetBooking(object[] inValues, System.AsyncCallback callback, object asyncState) {
            GetBooking.GetBookingRequest obj = ((GetBooking.GetBookingRequest)(inValues[0]));
            return this.BeginGetBooking(obj, callback, asyncState);
        }
        
        private object[] OnEndGetBooking(System.IAsyncResult result) {
            InsuranceDataContract.UniversalService.UniversalRecordRetrieveRsp retVal = this.EndGetBooking(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetBookingCompleted(object state) {
            if ((this.GetBookingCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetBookingCompleted(this, new GetBookingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetBookingAsync(GetBooking.GetBookingRequest obj) {
            this.GetBookingAsync(obj, null);
        }
        
        public void GetBookingAsync(GetBooking.GetBookingRequest obj, object userState) {
            if ((this.onBeginGetBookingDelegate == null)) {
                this.onBeginGetBookingDelegate = new BeginOperationDelegate(this.OnBeginGetBooking);
            }
            if ((this.onEndGetBookingDelegate == null)) {
                this.onEndGetBookingDelegate = new EndOperationDelegate(this.OnEndGetBooking);
            }
            if ((this.onGetBookingCompletedDelegate == null)) {
                this.onGetBookingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetBookingCompleted);
            }
            base.InvokeAsync(this.onBeginGetBookingDelegate, new object[] {
                        obj}, this.onEndGetBookingDelegate, this.onGetBookingCompletedDelegate, userState);
        }
        
        public InsuranceDataContract.AirService.SeatMapRsp SeatMap(InsuranceDataContract.GalileoSeat enq, string EnquiryNo) {
            return base.Channel.SeatMap(enq, EnquiryNo);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSeatMap(InsuranceDataContract.GalileoSeat enq, string EnquiryNo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSeatMap(enq, EnquiryNo, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public InsuranceDataContract.AirService.SeatMapRsp EndSeatMap(System.IAsyncResult result) {
            return base.Channel.EndSeatMap(result);
        }
        
        private System.IAsyncResult OnBeginSeatMap(object[] inValues, System.AsyncCallback callback, object asyncState) {
            InsuranceDataContract.GalileoSeat enq = ((InsuranceDataContract.GalileoSeat)(inValues[0]));
            string EnquiryNo = ((string)(inValues[1]));
            return this.BeginSeatMap(enq, EnquiryNo, callback, asyncState);
        }
        
        private object[] OnEndSeatMap(System.IAsyncResult result) {
            InsuranceDataContract.AirService.SeatMapRsp retVal = this.EndSeatMap(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSeatMapCompleted(object state) {
            if ((this.SeatMapCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SeatMapCompleted(this, new SeatMapCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SeatMapAsync(InsuranceDataContract.GalileoSeat enq, string EnquiryNo) {
            this.SeatMapAsync(enq, EnquiryNo, null);
        }
        
        public void SeatMapAsync(InsuranceDataContract.GalileoSeat enq, string EnquiryNo, object userState) {
            if ((this.onBeginSeatMapDelegate == null)) {
                this.onBeginSeatMapDelegate = new BeginOperationDelegate(this.OnBeginSeatMap);
            }
            if ((this.onEndSeatMapDelegate == null)) {
                this.onEndSeatMapDelegate = new EndOperationDelegate(this.OnEndSeatMap);
            }
            if ((this.onSeatMapCompletedDelegate == null)) {
                this.onSeatMapCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSeatMapCompleted);
            }
            base.InvokeAsync(this.onBeginSeatMapDelegate, new object[] {
                        enq,
                        EnquiryNo}, this.onEndSeatMapDelegate, this.onSeatMapCompletedDelegate, userState);
        }
        
        public InsuranceDataContract.AirService.AirMerchandisingOfferAvailabilityRsp SSRAvailability(InsuranceDataContract.GalileoSSR enq, string EnquiryNo) {
            return base.Channel.SSRAvailability(enq, EnquiryNo);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSSRAvailability(InsuranceDataContract.GalileoSSR enq, string EnquiryNo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSSRAvailability(enq, EnquiryNo, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public InsuranceDataContract.AirService.AirMerchandisingOfferAvailabilityRsp EndSSRAvailability(System.IAsyncResult result) {
            return base.Channel.EndSSRAvailability(result);
        }
        
        private System.IAsyncResult OnBeginSSRAvailability(object[] inValues, System.AsyncCallback callback, object asyncState) {
            InsuranceDataContract.GalileoSSR enq = ((InsuranceDataContract.GalileoSSR)(inValues[0]));
            string EnquiryNo = ((string)(inValues[1]));
            return this.BeginSSRAvailability(enq, EnquiryNo, callback, asyncState);
        }
        
        private object[] OnEndSSRAvailability(System.IAsyncResult result) {
            InsuranceDataContract.AirService.AirMerchandisingOfferAvailabilityRsp retVal = this.EndSSRAvailability(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSSRAvailabilityCompleted(object state) {
            if ((this.SSRAvailabilityCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SSRAvailabilityCompleted(this, new SSRAvailabilityCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SSRAvailabilityAsync(InsuranceDataContract.GalileoSSR enq, string EnquiryNo) {
            this.SSRAvailabilityAsync(enq, EnquiryNo, null);
        }
        
        public void SSRAvailabilityAsync(InsuranceDataContract.GalileoSSR enq, string EnquiryNo, object userState) {
            if ((this.onBeginSSRAvailabilityDelegate == null)) {
                this.onBeginSSRAvailabilityDelegate = new BeginOperationDelegate(this.OnBeginSSRAvailability);
            }
            if ((this.onEndSSRAvailabilityDelegate == null)) {
                this.onEndSSRAvailabilityDelegate = new EndOperationDelegate(this.OnEndSSRAvailability);
            }
            if ((this.onSSRAvailabilityCompletedDelegate == null)) {
                this.onSSRAvailabilityCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSSRAvailabilityCompleted);
            }
            base.InvokeAsync(this.onBeginSSRAvailabilityDelegate, new object[] {
                        enq,
                        EnquiryNo}, this.onEndSSRAvailabilityDelegate, this.onSSRAvailabilityCompletedDelegate, userState);
        }
        
        public string AirCreateBooking(string EnquiryNo) {
            return base.Channel.AirCreateBooking(EnquiryNo);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAirCreateBooking(string EnquiryNo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAirCreateBooking(EnquiryNo, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndAirCreateBooking(System.IAsyncResult result) {
            return base.Channel.EndAirCreateBooking(result);
        }
        
        private System.IAsyncResult OnBeginAirCreateBooking(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string EnquiryNo = ((string)(inValues[0]));
            return this.BeginAirCreateBooking(EnquiryNo, callback, asyncState);
        }
        
        private object[] OnEndAirCreateBooking(System.IAsyncResult result) {
            string retVal = this.EndAirCreateBooking(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAirCreateBookingCompleted(object state) {
            if ((this.AirCreateBookingCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.AirCreateBookingCompleted(this, new AirCreateBookingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AirCreateBookingAsync(string EnquiryNo) {
            this.AirCreateBookingAsync(EnquiryNo, null);
        }
        
        public void AirCreateBookingAsync(string EnquiryNo, object userState) {
            if ((this.onBeginAirCreateBookingDelegate == null)) {
                this.onBeginAirCreateBookingDelegate = new BeginOperationDelegate(this.OnBeginAirCreateBooking);
            }
            if ((this.onEndAirCreateBookingDelegate == null)) {
                this.onEndAirCreateBookingDelegate = new EndOperationDelegate(this.OnEndAirCreateBooking);
            }
            if ((this.onAirCreateBookingCompletedDelegate == null)) {
                this.onAirCreateBookingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAirCreateBookingCompleted);
            }
            base.InvokeAsync(this.onBeginAirCreateBookingDelegate, new object[] {
                        EnquiryNo}, this.onEndAirCreateBookingDelegate, this.onAirCreateBookingCompletedDelegate, userState);
        }
    }
}
