namespace InsuranceDataContract.UniversalService {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.travelport.com/service/universal_v52_0", ConfigurationName="UniversalService.RailCreateReservationPortType")]
    public interface RailCreateReservationPortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/RailService", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ErrorInfo), Action="http://localhost:8080/kestrel/RailService", Name="ErrorInfo", Namespace="http://www.travelport.com/schema/common_v52_0")]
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
        serviceResponse18 service(serviceRequest18 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/RailService", ReplyAction="*")]
        System.Threading.Tasks.Task<serviceResponse18> serviceAsync(serviceRequest18 request);
    }
}
