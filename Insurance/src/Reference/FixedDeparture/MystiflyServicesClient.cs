namespace Insurance.Reference.Mystifly {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class MystiflyServicesClient : System.ServiceModel.ClientBase<Reference.Mystifly.IMystiflyServices>, Reference.Mystifly.IMystiflyServices {
        
        public MystiflyServicesClient() {
        }
        
        public MystiflyServicesClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public MystiflyServicesClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MystiflyServicesClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MystiflyServicesClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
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
        
        public void GetOnwardAvailableFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID, string sessionId) {
            base.Channel.GetOnwardAvailableFlights(allinfo, user, UID, sessionId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOnwardAvailableFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID, string sessionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOnwardAvailableFlights(allinfo, user, UID, sessionId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndGetOnwardAvailableFlights(System.IAsyncResult result) {
            base.Channel.EndGetOnwardAvailableFlights(result);
        }
        
        public void GetReturnAvailableFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID, string sessionId) {
            base.Channel.GetReturnAvailableFlights(allinfo, user, UID, sessionId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetReturnAvailableFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID, string sessionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetReturnAvailableFlights(allinfo, user, UID, sessionId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndGetReturnAvailableFlights(System.IAsyncResult result) {
            base.Channel.EndGetReturnAvailableFlights(result);
        }
        
        public void GetItineraryPrice(MystiflyDataContract.MystiflyItineraryPriceRequest allinfo) {
            base.Channel.GetItineraryPrice(allinfo);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetItineraryPrice(MystiflyDataContract.MystiflyItineraryPriceRequest allinfo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetItineraryPrice(allinfo, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndGetItineraryPrice(System.IAsyncResult result) {
            base.Channel.EndGetItineraryPrice(result);
        }
    }
}
