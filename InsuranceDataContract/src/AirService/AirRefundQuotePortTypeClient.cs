#pragma warning disable 1591

namespace InsuranceDataContract.AirService {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class serviceRequest11 {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.travelport.com/schema/air_v52_0", Order=0)]
        public AirRefundQuoteReq AirRefundQuoteReq;
        
        /// <remarks/>
        public serviceRequest11() {
        }
        
        /// <remarks/>
        public serviceRequest11(AirRefundQuoteReq AirRefundQuoteReq) {
            this.AirRefundQuoteReq = AirRefundQuoteReq;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class serviceResponse11 {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.travelport.com/schema/air_v52_0", Order=0)]
        public AirRefundQuoteRsp AirRefundQuoteRsp;
        
        /// <remarks/>
        public serviceResponse11() {
        }
        
        /// <remarks/>
        public serviceResponse11(AirRefundQuoteRsp AirRefundQuoteRsp) {
            this.AirRefundQuoteRsp = AirRefundQuoteRsp;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AirRefundQuotePortTypeClient : System.ServiceModel.ClientBase<AirRefundQuotePortType>, AirRefundQuotePortType {
        
        /// <remarks/>
        public AirRefundQuotePortTypeClient() {
        }

        /// <remarks/>
        public AirRefundQuotePortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        /// <remarks/>
        public AirRefundQuotePortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        /// <remarks/>
        public AirRefundQuotePortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        /// <remarks/>
        public AirRefundQuotePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        serviceResponse11 AirRefundQuotePortType.service(serviceRequest11 request) {
            return base.Channel.service(request);
        }
        
        /// <remarks/>
        public AirRefundQuoteRsp service(AirRefundQuoteReq AirRefundQuoteReq) {
            serviceRequest11 inValue = new serviceRequest11();
            inValue.AirRefundQuoteReq = AirRefundQuoteReq;
            serviceResponse11 retVal = ((AirRefundQuotePortType)(this)).service(inValue);
            return retVal.AirRefundQuoteRsp;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<serviceResponse11> AirRefundQuotePortType.serviceAsync(serviceRequest11 request) {
            return base.Channel.serviceAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<serviceResponse11> serviceAsync(AirRefundQuoteReq AirRefundQuoteReq) {
            serviceRequest11 inValue = new serviceRequest11();
            inValue.AirRefundQuoteReq = AirRefundQuoteReq;
            return ((AirRefundQuotePortType)(this)).serviceAsync(inValue);
        }
    }
}

#pragma warning restore 1591
