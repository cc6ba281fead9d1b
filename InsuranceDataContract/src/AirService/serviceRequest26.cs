namespace InsuranceDataContract.AirService
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class serviceRequest26
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.travelport.com/schema/air_v52_0", Order=0)]
        public AirExchangeEligibilityReq AirExchangeEligibilityReq;
        
        public serviceRequest26()
        {
        }
        
        public serviceRequest26(AirExchangeEligibilityReq AirExchangeEligibilityReq)
        {
            this.AirExchangeEligibilityReq = AirExchangeEligibilityReq;
        }
    }
}
