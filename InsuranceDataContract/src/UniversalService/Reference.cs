namespace InsuranceDataContract.UniversalService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")]
    public enum URTicketStatus {
        
        Ticketed,
        
        Unticketed,
        
        [System.Xml.Serialization.XmlEnumAttribute("Partially Ticketed")]
        PartiallyTicketed,
        
        [System.Xml.Serialization.XmlEnumAttribute("Not Applicable")]
        NotApplicable,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/universal_v52_0")]
    public enum SavedTripActivityType {
        
        LowFareSearch,
        
        AirPrice,
        
        VehicleSearchAvailability,
        
        VehicleBook,
        
        HotelDetailsSearch,
        
        HotelRulesSearch,
        
        HotelSearch,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/universal_v52_0")]
    public enum UniversalUpdateStatus {
        
        Archived,
        
        Retained,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.travelport.com/service/universal_v52_0", ConfigurationName="UniversalService.UniversalRecordCancelServicePortType")]
    public interface UniversalRecordCancelServicePortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/UniversalRecordService", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(InsuranceDataContract.UniversalService.ErrorInfo), Action="http://localhost:8080/kestrel/UniversalRecordService", Name="ErrorInfo", Namespace="http://www.travelport.com/schema/common_v52_0")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeErrorInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRailPricingSolution))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typePaymentInformation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeVendorLocation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.Location))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.Segment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BaseReservation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BaseRsp))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typePaymentCard))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRemark))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRemarkWithTravelerRef))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.SeatAssignment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BaseCoreReq))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.FareRuleCategory[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.AccountCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.ContractCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.PromoCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BookingCode[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InsuranceDataContract.UniversalService.serviceResponse5 service(InsuranceDataContract.UniversalService.serviceRequest5 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/UniversalRecordService", ReplyAction="*")]
        System.Threading.Tasks.Task<InsuranceDataContract.UniversalService.serviceResponse5> serviceAsync(InsuranceDataContract.UniversalService.serviceRequest5 request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.travelport.com/service/universal_v52_0", ConfigurationName="UniversalService.UniversalRecordHistorySearchPortType")]
    public interface UniversalRecordHistorySearchPortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/UniversalRecordHistorySearchService", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(InsuranceDataContract.UniversalService.ErrorInfo), Action="http://localhost:8080/kestrel/UniversalRecordHistorySearchService", Name="ErrorInfo", Namespace="http://www.travelport.com/schema/common_v52_0")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeErrorInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRailPricingSolution))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typePaymentInformation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeVendorLocation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.Location))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.Segment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BaseReservation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BaseRsp))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typePaymentCard))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRemark))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRemarkWithTravelerRef))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.SeatAssignment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BaseCoreReq))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.FareRuleCategory[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.AccountCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.ContractCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.PromoCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BookingCode[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InsuranceDataContract.UniversalService.serviceResponse6 service(InsuranceDataContract.UniversalService.serviceRequest6 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/UniversalRecordHistorySearchService", ReplyAction="*")]
        System.Threading.Tasks.Task<InsuranceDataContract.UniversalService.serviceResponse6> serviceAsync(InsuranceDataContract.UniversalService.serviceRequest6 request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.travelport.com/service/universal_v52_0", ConfigurationName="UniversalService.UniversalRecordImportServicePortType")]
    public interface UniversalRecordImportServicePortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/UniversalRecordService", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(InsuranceDataContract.UniversalService.ErrorInfo), Action="http://localhost:8080/kestrel/UniversalRecordService", Name="ErrorInfo", Namespace="http://www.travelport.com/schema/common_v52_0")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeErrorInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRailPricingSolution))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typePaymentInformation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeVendorLocation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.Location))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.Segment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BaseReservation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BaseRsp))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typePaymentCard))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRemark))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRemarkWithTravelerRef))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.SeatAssignment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BaseCoreReq))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.FareRuleCategory[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.AccountCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.ContractCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.PromoCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BookingCode[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InsuranceDataContract.UniversalService.serviceResponse3 service(InsuranceDataContract.UniversalService.serviceRequest3 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/UniversalRecordService", ReplyAction="*")]
        System.Threading.Tasks.Task<InsuranceDataContract.UniversalService.serviceResponse3> serviceAsync(InsuranceDataContract.UniversalService.serviceRequest3 request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.travelport.com/service/universal_v52_0", ConfigurationName="UniversalService.UniversalRecordModifyServicePortType")]
    public interface UniversalRecordModifyServicePortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/UniversalRecordService", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(InsuranceDataContract.UniversalService.ErrorInfo), Action="http://localhost:8080/kestrel/UniversalRecordService", Name="ErrorInfo", Namespace="http://www.travelport.com/schema/common_v52_0")]
        [System.ServiceModel.FaultContractAttribute(typeof(InsuranceDataContract.UniversalService.AvailabilityErrorInfo), Action="http://localhost:8080/kestrel/UniversalRecordService", Name="AvailabilityErrorInfo", Namespace="http://www.travelport.com/schema/air_v52_0")]
        [System.ServiceModel.FaultContractAttribute(typeof(InsuranceDataContract.UniversalService.UniversalModifyErrorInfo), Action="http://localhost:8080/kestrel/UniversalRecordService", Name="UniversalModifyErrorInfo", Namespace="http://www.travelport.com/schema/universal_v52_0")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeErrorInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRailPricingSolution))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typePaymentInformation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeVendorLocation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.Location))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.Segment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BaseReservation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BaseRsp))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typePaymentCard))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRemark))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRemarkWithTravelerRef))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.SeatAssignment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BaseCoreReq))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.FareRuleCategory[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.AccountCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.ContractCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.PromoCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BookingCode[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InsuranceDataContract.UniversalService.serviceResponse4 service(InsuranceDataContract.UniversalService.serviceRequest4 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/UniversalRecordService", ReplyAction="*")]
        System.Threading.Tasks.Task<InsuranceDataContract.UniversalService.serviceResponse4> serviceAsync(InsuranceDataContract.UniversalService.serviceRequest4 request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.travelport.com/service/universal_v52_0", ConfigurationName="UniversalService.UniversalRecordRetrieveServicePortType")]
    public interface UniversalRecordRetrieveServicePortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/UniversalRecordService", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(InsuranceDataContract.UniversalService.ErrorInfo), Action="http://localhost:8080/kestrel/UniversalRecordService", Name="ErrorInfo", Namespace="http://www.travelport.com/schema/common_v52_0")]
        [System.ServiceModel.FaultContractAttribute(typeof(InsuranceDataContract.UniversalService.UniversalRecordErrorInfo), Action="http://localhost:8080/kestrel/UniversalRecordService", Name="UniversalRecordErrorInfo", Namespace="http://www.travelport.com/schema/universal_v52_0")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeErrorInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRailPricingSolution))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typePaymentInformation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeVendorLocation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.Location))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.Segment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BaseReservation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BaseRsp))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typePaymentCard))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRemark))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRemarkWithTravelerRef))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.SeatAssignment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BaseCoreReq))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.FareRuleCategory[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.AccountCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.ContractCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.PromoCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BookingCode[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InsuranceDataContract.UniversalService.serviceResponse service(InsuranceDataContract.UniversalService.serviceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/UniversalRecordService", ReplyAction="*")]
        System.Threading.Tasks.Task<InsuranceDataContract.UniversalService.serviceResponse> serviceAsync(InsuranceDataContract.UniversalService.serviceRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.travelport.com/service/universal_v52_0", ConfigurationName="UniversalService.UniversalRecordSearchServicePortType")]
    public interface UniversalRecordSearchServicePortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/UniversalRecordService", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(InsuranceDataContract.UniversalService.ErrorInfo), Action="http://localhost:8080/kestrel/UniversalRecordService", Name="ErrorInfo", Namespace="http://www.travelport.com/schema/common_v52_0")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeErrorInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRailPricingSolution))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typePaymentInformation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeVendorLocation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.Location))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.Segment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BaseReservation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BaseRsp))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typePaymentCard))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRemark))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRemarkWithTravelerRef))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.SeatAssignment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BaseCoreReq))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.FareRuleCategory[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.AccountCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.ContractCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.PromoCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BookingCode[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InsuranceDataContract.UniversalService.serviceResponse1 service(InsuranceDataContract.UniversalService.serviceRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/UniversalRecordService", ReplyAction="*")]
        System.Threading.Tasks.Task<InsuranceDataContract.UniversalService.serviceResponse1> serviceAsync(InsuranceDataContract.UniversalService.serviceRequest1 request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.travelport.com/service/universal_v52_0", ConfigurationName="UniversalService.SavedTripSearchServicePortType")]
    public interface SavedTripSearchServicePortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/SavedTripSearchService", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(InsuranceDataContract.UniversalService.ErrorInfo), Action="http://localhost:8080/kestrel/SavedTripSearchService", Name="ErrorInfo", Namespace="http://www.travelport.com/schema/common_v52_0")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeErrorInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRailPricingSolution))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typePaymentInformation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeVendorLocation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.Location))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.Segment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BaseReservation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BaseRsp))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typePaymentCard))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRemark))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRemarkWithTravelerRef))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.SeatAssignment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BaseCoreReq))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.FareRuleCategory[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.AccountCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.ContractCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.PromoCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BookingCode[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InsuranceDataContract.UniversalService.serviceResponse13 service(InsuranceDataContract.UniversalService.serviceRequest13 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/SavedTripSearchService", ReplyAction="*")]
        System.Threading.Tasks.Task<InsuranceDataContract.UniversalService.serviceResponse13> serviceAsync(InsuranceDataContract.UniversalService.serviceRequest13 request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.travelport.com/service/universal_v52_0", ConfigurationName="UniversalService.SavedTripRetrieveServicePortType")]
    public interface SavedTripRetrieveServicePortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/SavedTripRetrieveService", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(InsuranceDataContract.UniversalService.ErrorInfo), Action="http://localhost:8080/kestrel/SavedTripRetrieveService", Name="ErrorInfo", Namespace="http://www.travelport.com/schema/common_v52_0")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeErrorInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRailPricingSolution))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typePaymentInformation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeVendorLocation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.Location))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.Segment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BaseReservation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BaseRsp))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typePaymentCard))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRemark))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRemarkWithTravelerRef))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.SeatAssignment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BaseCoreReq))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.FareRuleCategory[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.AccountCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.ContractCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.PromoCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BookingCode[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InsuranceDataContract.UniversalService.serviceResponse11 service(InsuranceDataContract.UniversalService.serviceRequest11 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/SavedTripRetrieveService", ReplyAction="*")]
        System.Threading.Tasks.Task<InsuranceDataContract.UniversalService.serviceResponse11> serviceAsync(InsuranceDataContract.UniversalService.serviceRequest11 request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.travelport.com/service/universal_v52_0", ConfigurationName="UniversalService.SavedTripDeleteServicePortType")]
    public interface SavedTripDeleteServicePortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/SavedTripDeleteService", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(InsuranceDataContract.UniversalService.ErrorInfo), Action="http://localhost:8080/kestrel/SavedTripDeleteService", Name="ErrorInfo", Namespace="http://www.travelport.com/schema/common_v52_0")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeErrorInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRailPricingSolution))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typePaymentInformation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeVendorLocation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.Location))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.Segment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BaseReservation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BaseRsp))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typePaymentCard))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRemark))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRemarkWithTravelerRef))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.SeatAssignment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BaseCoreReq))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.FareRuleCategory[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.AccountCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.ContractCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.PromoCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BookingCode[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InsuranceDataContract.UniversalService.serviceResponse12 service(InsuranceDataContract.UniversalService.serviceRequest12 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/SavedTripDeleteService", ReplyAction="*")]
        System.Threading.Tasks.Task<InsuranceDataContract.UniversalService.serviceResponse12> serviceAsync(InsuranceDataContract.UniversalService.serviceRequest12 request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.travelport.com/service/universal_v52_0", ConfigurationName="UniversalService.SavedTripCreateServicePortType")]
    public interface SavedTripCreateServicePortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/SavedTripCreateService", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(InsuranceDataContract.UniversalService.ErrorInfo), Action="http://localhost:8080/kestrel/SavedTripCreateService", Name="ErrorInfo", Namespace="http://www.travelport.com/schema/common_v52_0")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeErrorInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRailPricingSolution))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typePaymentInformation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeVendorLocation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.Location))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.Segment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BaseReservation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BaseRsp))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typePaymentCard))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRemark))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRemarkWithTravelerRef))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.SeatAssignment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BaseCoreReq))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.FareRuleCategory[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.AccountCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.ContractCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.PromoCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BookingCode[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InsuranceDataContract.UniversalService.serviceResponse9 service(InsuranceDataContract.UniversalService.serviceRequest9 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/SavedTripCreateService", ReplyAction="*")]
        System.Threading.Tasks.Task<InsuranceDataContract.UniversalService.serviceResponse9> serviceAsync(InsuranceDataContract.UniversalService.serviceRequest9 request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.travelport.com/service/universal_v52_0", ConfigurationName="UniversalService.SavedTripModifyServicePortType")]
    public interface SavedTripModifyServicePortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/SavedTripModifyService", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(InsuranceDataContract.UniversalService.ErrorInfo), Action="http://localhost:8080/kestrel/SavedTripModifyService", Name="ErrorInfo", Namespace="http://www.travelport.com/schema/common_v52_0")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeErrorInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRailPricingSolution))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typePaymentInformation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeVendorLocation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.Location))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.Segment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BaseReservation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BaseRsp))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typePaymentCard))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRemark))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRemarkWithTravelerRef))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.SeatAssignment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BaseCoreReq))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.FareRuleCategory[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.AccountCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.ContractCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.PromoCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.UniversalService.BookingCode[]))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        InsuranceDataContract.UniversalService.serviceResponse10 service(InsuranceDataContract.UniversalService.serviceRequest10 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/SavedTripModifyService", ReplyAction="*")]
        System.Threading.Tasks.Task<InsuranceDataContract.UniversalService.serviceResponse10> serviceAsync(InsuranceDataContract.UniversalService.serviceRequest10 request);
    }
}
