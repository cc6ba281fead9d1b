namespace InsuranceDataContract.AirService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.travelport.com/service/air_v52_0", ConfigurationName="AirService.AirUpsellSearchPortType")]
    public interface AirUpsellSearchPortType {
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/AirService", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ErrorInfo), Action="http://localhost:8080/kestrel/AirService", Name="ErrorInfo", Namespace="http://www.travelport.com/schema/common_v52_0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownType(typeof(typeErrorInfo))]
        [System.ServiceModel.ServiceKnownType(typeof(typeRailPricingSolution))]
        [System.ServiceModel.ServiceKnownType(typeof(BaseRsp))]
        [System.ServiceModel.ServiceKnownType(typeof(typeRemark))]
        [System.ServiceModel.ServiceKnownType(typeof(typeRemarkWithTravelerRef))]
        [System.ServiceModel.ServiceKnownType(typeof(SeatAssignment))]
        [System.ServiceModel.ServiceKnownType(typeof(Location))]
        [System.ServiceModel.ServiceKnownType(typeof(typePaymentCard))]
        [System.ServiceModel.ServiceKnownType(typeof(Segment))]
        [System.ServiceModel.ServiceKnownType(typeof(BaseCoreReq))]
        [System.ServiceModel.ServiceKnownType(typeof(FareRuleCategory[]))]
        [System.ServiceModel.ServiceKnownType(typeof(AccountCode[]))]
        [System.ServiceModel.ServiceKnownType(typeof(ContractCode[]))]
        [System.ServiceModel.ServiceKnownType(typeof(PromoCode[]))]
        [System.ServiceModel.ServiceKnownType(typeof(BookingCode[]))]
        [System.ServiceModel.ServiceKnownType(typeof(Alliance[]))]
        [System.ServiceModel.ServiceKnownType(typeof(Provider[]))]
        [System.ServiceModel.ServiceKnownType(typeof(Carrier[]))]
        [System.ServiceModel.ServiceKnownType(typeof(PointOfSale[]))]
        AirService.serviceResponse20 service(AirService.serviceRequest20 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/AirService", ReplyAction="*")]
        System.Threading.Tasks.Task<AirService.serviceResponse20> serviceAsync(AirService.serviceRequest20 request);
    }
}
