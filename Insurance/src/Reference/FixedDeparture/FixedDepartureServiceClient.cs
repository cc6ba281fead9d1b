namespace Insurance.Reference.FixedDeparture {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class FixedDepartureServiceClient : System.ServiceModel.ClientBase<Reference.FixedDeparture.IFixedDepartureService>, Reference.FixedDeparture.IFixedDepartureService {
        
        public FixedDepartureServiceClient() {
        }
        
        public FixedDepartureServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public FixedDepartureServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public FixedDepartureServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public FixedDepartureServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string CreateSession(string id, string UID) {
            return base.Channel.CreateSession(id, UID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateSession(string id, string UID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateSession(id, UID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndCreateSession(System.IAsyncResult result) {
            return base.Channel.EndCreateSession(result);
        }
        
        public void GetAvailableFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID) {
            base.Channel.GetAvailableFlights(allinfo, user, UID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAvailableFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAvailableFlights(allinfo, user, UID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndGetAvailableFlights(System.IAsyncResult result) {
            base.Channel.EndGetAvailableFlights(result);
        }
        
        public string BookingCommit(string EnquiryNo, string sessionId, string UID) {
            return base.Channel.BookingCommit(EnquiryNo, sessionId, UID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginBookingCommit(string EnquiryNo, string sessionId, string UID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginBookingCommit(EnquiryNo, sessionId, UID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndBookingCommit(System.IAsyncResult result) {
            return base.Channel.EndBookingCommit(result);
        }
    }
}
