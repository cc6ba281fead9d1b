namespace InsuranceDataContract.UtilService {
    using System.Threading.Tasks;
    using System.ServiceModel;
    using InsuranceDataContract.UniversalService;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.travelport.com/service/util_v52_0", ConfigurationName="UtilService.BrandedFareAdminPortType")]
    public interface BrandedFareAdminPortType {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/BrandedFareService", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(InsuranceDataContract.UniversalService.ErrorInfo), Action="http://localhost:8080/kestrel/BrandedFareService", Name="ErrorInfo", Namespace="http://www.travelport.com/schema/common_v52_0")]
        [System.ServiceModel.XmlSerializerFormat(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeErrorInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseRsp))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typePaymentCard))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRemark))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRemarkWithTravelerRef))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SeatAssignment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseCoreReq))]
        serviceResponse1 service(serviceRequest1 request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/BrandedFareService", ReplyAction="*")]
        System.Threading.Tasks.Task<serviceResponse1> serviceAsync(serviceRequest1 request);
    }
}
