#pragma warning disable 1591

namespace InsuranceDataContract.AirService {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class serviceRequest12 {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.travelport.com/schema/air_v52_0", Order=0)]
        public AirRefundReq AirRefundReq;
        
        /// <remarks/>
        public serviceRequest12() {
        }
        
        /// <remarks/>
        public serviceRequest12(AirRefundReq AirRefundReq) {
            this.AirRefundReq = AirRefundReq;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class serviceResponse12 {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.travelport.com/schema/air_v52_0", Order=0)]
        public AirRefundRsp AirRefundRsp;
        
        /// <remarks/>
        public serviceResponse12() {
        }
        
        /// <remarks/>
        public serviceResponse12(AirRefundRsp AirRefundRsp) {
            this.AirRefundRsp = AirRefundRsp;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AirRefundTicketPortTypeClient : System.ServiceModel.ClientBase<AirRefundTicketPortType>, AirRefundTicketPortType {
        
        /// <remarks/>
        public AirRefundTicketPortTypeClient() {
        }

        /// <remarks/>
        public AirRefundTicketPortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        /// <remarks/>
        public AirRefundTicketPortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        /// <remarks/>
        public AirRefundTicketPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        /// <remarks/>
        public AirRefundTicketPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        serviceResponse12 AirRefundTicketPortType.service(serviceRequest12 request) {
            return base.Channel.service(request);
        }
        
        /// <remarks/>
        public AirRefundRsp service(AirRefundReq AirRefundReq) {
            serviceRequest12 inValue = new serviceRequest12();
            inValue.AirRefundReq = AirRefundReq;
            serviceResponse12 retVal = ((AirRefundTicketPortType)(this)).service(inValue);
            return retVal.AirRefundRsp;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<serviceResponse12> AirRefundTicketPortType.serviceAsync(serviceRequest12 request) {
            return base.Channel.serviceAsync(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<serviceResponse12> serviceAsync(AirRefundReq AirRefundReq) {
            serviceRequest12 inValue = new serviceRequest12();
            inValue.AirRefundReq = AirRefundReq;
            return ((AirRefundTicketPortType)(this)).serviceAsync(inValue);
        }
    }
}

#pragma warning restore 1591
