namespace InsuranceDataContract.UtilService {
    using System.Threading.Tasks;
    using System.ServiceModel;
    using InsuranceDataContract.UniversalService;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.travelport.com/service/util_v52_0", ConfigurationName="UtilService.FindEmployeesOnFlightServicePortType")]
    public interface FindEmployeesOnFlightServicePortType {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/FindEmployeesOnFlightService", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(InsuranceDataContract.UniversalService.ErrorInfo), Action="http://localhost:8080/kestrel/FindEmployeesOnFlightService", Name="ErrorInfo", Namespace="http://www.travelport.com/schema/common_v52_0")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeErrorInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseRsp))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typePaymentCard))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRemark))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRemarkWithTravelerRef))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SeatAssignment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseCoreReq))]
        serviceResponse17 service(serviceRequest17 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/FindEmployeesOnFlightService", ReplyAction="*")]
        System.Threading.Tasks.Task<serviceResponse17> serviceAsync(serviceRequest17 request);
    }
}
