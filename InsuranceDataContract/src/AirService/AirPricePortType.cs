namespace InsuranceDataContract.AirService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.travelport.com/service/air_v52_0", ConfigurationName="AirService.AirPricePortType")]
    public interface AirPricePortType {
        
        // CODEGEN: Generating message contract since the operation Service is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/AirService", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ErrorInfo), Action="http://localhost:8080/kestrel/AirService", Name="ErrorInfo", Namespace="http://www.travelport.com/schema/common_v52_0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AirService.typeErrorInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AirService.typeRailPricingSolution))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AirService.BaseRsp))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AirService.typeRemark))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AirService.typeRemarkWithTravelerRef))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AirService.SeatAssignment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AirService.Location))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AirService.typePaymentCard))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AirService.Segment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AirService.BaseCoreReq))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AirService.FareRuleCategory[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AirService.AccountCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AirService.ContractCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AirService.PromoCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AirService.BookingCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AirService.Alliance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AirService.Provider[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AirService.Carrier[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InsuranceDataContract.AirService.PointOfSale[]))]
        InsuranceDataContract.AirService.serviceResponse4 service(InsuranceDataContract.AirService.serviceRequest4 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/AirService", ReplyAction="*")]
        System.Threading.Tasks.Task<InsuranceDataContract.AirService.serviceResponse4> serviceAsync(InsuranceDataContract.AirService.serviceRequest4 request);
    }
}
