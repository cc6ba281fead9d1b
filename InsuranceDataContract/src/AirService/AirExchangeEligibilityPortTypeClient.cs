namespace InsuranceDataContract.AirService
{
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AirExchangeEligibilityPortTypeClient : System.ServiceModel.ClientBase<AirExchangeEligibilityPortType>, AirExchangeEligibilityPortType
    {
        
        public AirExchangeEligibilityPortTypeClient()
        {
        }
        
        public AirExchangeEligibilityPortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public AirExchangeEligibilityPortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public AirExchangeEligibilityPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public AirExchangeEligibilityPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        serviceResponse26 AirExchangeEligibilityPortType.service(serviceRequest26 request)
        {
            return base.Channel.service(request);
        }
        
        public AirExchangeEligibilityRsp service(AirExchangeEligibilityReq AirExchangeEligibilityReq)
        {
            serviceRequest26 inValue = new serviceRequest26();
            inValue.AirExchangeEligibilityReq = AirExchangeEligibilityReq;
            serviceResponse26 retVal = ((AirExchangeEligibilityPortType)(this)).service(inValue);
            return retVal.AirExchangeEligibilityRsp;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<serviceResponse26> AirExchangeEligibilityPortType.serviceAsync(serviceRequest26 request)
        {
            return base.Channel.serviceAsync(request);
        }
        
        public System.Threading.Tasks.Task<serviceResponse26> serviceAsync(AirExchangeEligibilityReq AirExchangeEligibilityReq)
        {
            serviceRequest26 inValue = new serviceRequest26();
            inValue.AirExchangeEligibilityReq = AirExchangeEligibilityReq;
            return ((AirExchangeEligibilityPortType)(this)).serviceAsync(inValue);
        }
    }
}
