#pragma warning disable 1591

namespace InsuranceDataContract.SystemService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.travelport.com/service/system_v32_0", ConfigurationName="SystemService.SystemPingPortType")]
    public interface SystemPingPortType {
        
        // CODEGEN: Generating message contract since the operation has multiple return values.
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/SystemService", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeErrorInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseRsp))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typePaymentCard))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRemark))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRemarkWithTravelerRef))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SeatAssignment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseCoreReq))]
        [System.ServiceModel.FaultContractAttribute(typeof(ErrorInfo), Action="http://localhost:8080/kestrel/SystemService", Name="ErrorInfo", Namespace="http://www.travelport.com/schema/common_v32_0")]
        serviceResponse service(serviceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/SystemService", ReplyAction="*")]
        System.Threading.Tasks.Task<serviceResponse> serviceAsync(serviceRequest request);
    }
}

#pragma warning restore 1591
