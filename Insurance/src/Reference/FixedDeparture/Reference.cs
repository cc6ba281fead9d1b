namespace Insurance.Reference.FixedDeparture {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Reference.FixedDeparture.IFixedDepartureService")]
    public interface IFixedDepartureService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFixedDepartureService/CreateSession", ReplyAction="http://tempuri.org/IFixedDepartureService/CreateSessionResponse")]
        string CreateSession(string id, string UID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IFixedDepartureService/CreateSession", ReplyAction="http://tempuri.org/IFixedDepartureService/CreateSessionResponse")]
        System.IAsyncResult BeginCreateSession(string id, string UID, System.AsyncCallback callback, object asyncState);
        
        string EndCreateSession(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFixedDepartureService/GetAvailableFlights", ReplyAction="http://tempuri.org/IFixedDepartureService/GetAvailableFlightsResponse")]
        void GetAvailableFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IFixedDepartureService/GetAvailableFlights", ReplyAction="http://tempuri.org/IFixedDepartureService/GetAvailableFlightsResponse")]
        System.IAsyncResult BeginGetAvailableFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID, System.AsyncCallback callback, object asyncState);
        
        void EndGetAvailableFlights(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFixedDepartureService/BookingCommit", ReplyAction="http://tempuri.org/IFixedDepartureService/BookingCommitResponse")]
        string BookingCommit(string EnquiryNo, string sessionId, string UID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IFixedDepartureService/BookingCommit", ReplyAction="http://tempuri.org/IFixedDepartureService/BookingCommitResponse")]
        System.IAsyncResult BeginBookingCommit(string EnquiryNo, string sessionId, string UID, System.AsyncCallback callback, object asyncState);
        
        string EndBookingCommit(System.IAsyncResult result);
    }
}

namespace Insurance.Reference.Mystifly {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Reference.Mystifly.IMystiflyServices")]
    public interface IMystiflyServices {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMystiflyServices/CreateSession", ReplyAction="http://tempuri.org/IMystiflyServices/CreateSessionResponse")]
        string CreateSession(string EnquiryNo, string UID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMystiflyServices/CreateSession", ReplyAction="http://tempuri.org/IMystiflyServices/CreateSessionResponse")]
        System.IAsyncResult BeginCreateSession(string EnquiryNo, string UID, System.AsyncCallback callback, object asyncState);
        
        string EndCreateSession(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMystiflyServices/GetOnwardAvailableFlights", ReplyAction="http://tempuri.org/IMystiflyServices/GetOnwardAvailableFlightsResponse")]
        void GetOnwardAvailableFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID, string sessionId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMystiflyServices/GetOnwardAvailableFlights", ReplyAction="http://tempuri.org/IMystiflyServices/GetOnwardAvailableFlightsResponse")]
        System.IAsyncResult BeginGetOnwardAvailableFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID, string sessionId, System.AsyncCallback callback, object asyncState);
        
        void EndGetOnwardAvailableFlights(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMystiflyServices/GetReturnAvailableFlights", ReplyAction="http://tempuri.org/IMystiflyServices/GetReturnAvailableFlightsResponse")]
        void GetReturnAvailableFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID, string sessionId);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMystiflyServices/GetReturnAvailableFlights", ReplyAction="http://tempuri.org/IMystiflyServices/GetReturnAvailableFlightsResponse")]
        System.IAsyncResult BeginGetReturnAvailableFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID, string sessionId, System.AsyncCallback callback, object asyncState);
        
        void EndGetReturnAvailableFlights(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMystiflyServices/GetItineraryPrice", ReplyAction="http://tempuri.org/IMystiflyServices/GetItineraryPriceResponse")]
        void GetItineraryPrice(MystiflyDataContract.MystiflyItineraryPriceRequest allinfo);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMystiflyServices/GetItineraryPrice", ReplyAction="http://tempuri.org/IMystiflyServices/GetItineraryPriceResponse")]
        System.IAsyncResult BeginGetItineraryPrice(MystiflyDataContract.MystiflyItineraryPriceRequest allinfo, System.AsyncCallback callback, object asyncState);
        
        void EndGetItineraryPrice(System.IAsyncResult result);
    }
}
