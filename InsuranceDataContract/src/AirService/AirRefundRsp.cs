#pragma warning disable 1591

namespace InsuranceDataContract.AirService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class AirRefundRsp : BaseRsp {
        
        private ETR[] eTRField;
        
        private TCR[] tCRField;
        
        private typeTicketFailureInfo[] refundFailureInfoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ETR", Order=0)]
        public ETR[] ETR {
            get {
                return this.eTRField;
            }
            set {
                this.eTRField = value;
                this.RaisePropertyChanged("ETR");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TCR", Order=1)]
        public TCR[] TCR {
            get {
                return this.tCRField;
            }
            set {
                this.tCRField = value;
                this.RaisePropertyChanged("TCR");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RefundFailureInfo", Order=2)]
        public typeTicketFailureInfo[] RefundFailureInfo {
            get {
                return this.refundFailureInfoField;
            }
            set {
                this.refundFailureInfoField = value;
                this.RaisePropertyChanged("RefundFailureInfo");
            }
        }
    }
}

#pragma warning restore 1591
