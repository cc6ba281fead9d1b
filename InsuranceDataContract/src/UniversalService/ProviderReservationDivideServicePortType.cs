namespace InsuranceDataContract.UniversalService {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.travelport.com/service/universal_v52_0", ConfigurationName="UniversalService.ProviderReservationDivideServicePortType")]
    public interface ProviderReservationDivideServicePortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/UniversalRecordService", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ErrorInfo), Action="http://localhost:8080/kestrel/UniversalRecordService", Name="ErrorInfo", Namespace="http://www.travelport.com/schema/common_v52_0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeErrorInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRailPricingSolution))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typePaymentInformation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeVendorLocation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Location))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Segment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseReservation))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseRsp))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typePaymentCard))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRemark))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRemarkWithTravelerRef))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SeatAssignment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseCoreReq))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(FareRuleCategory[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AccountCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ContractCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PromoCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BookingCode[]))]
        serviceResponse8 service(serviceRequest8 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/UniversalRecordService", ReplyAction="*")]
        System.Threading.Tasks.Task<serviceResponse8> serviceAsync(serviceRequest8 request);
    }
}
