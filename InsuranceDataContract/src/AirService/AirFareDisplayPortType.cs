namespace InsuranceDataContract.AirService
{
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.travelport.com/service/air_v52_0", ConfigurationName="AirService.AirFareDisplayPortType")]
    public interface AirFareDisplayPortType
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/AirService", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(ErrorInfo), Action="http://localhost:8080/kestrel/AirService", Name="ErrorInfo", Namespace="http://www.travelport.com/schema/common_v52_0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeErrorInfo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRailPricingSolution))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseRsp))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRemark))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typeRemarkWithTravelerRef))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SeatAssignment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Location))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(typePaymentCard))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Segment))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BaseCoreReq))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(FareRuleCategory[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AccountCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ContractCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PromoCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BookingCode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Alliance[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Provider[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Carrier[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PointOfSale[]))]
        serviceResponse13 service(serviceRequest13 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost:8080/kestrel/AirService", ReplyAction="*")]
        System.Threading.Tasks.Task<serviceResponse13> serviceAsync(serviceRequest13 request);
    }
}
