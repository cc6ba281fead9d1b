#pragma warning disable 1591

namespace InsuranceDataContract.AirService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class TCRRefundBundle : object, System.ComponentModel.INotifyPropertyChanged {
        
        private AirRefundInfo airRefundInfoField;
        
        private WaiverCode waiverCodeField;
        
        private typeBaseAirSegment[] airSegmentField;
        
        private typeFeeInfo[] feeInfoField;
        
        private typeTaxInfo[] taxInfoField;
        
        private HostToken[] hostTokenField;
        
        private string tCRNumberField;
        
        private TCRRefundBundleRefundType refundTypeField;
        
        private string refundAccessCodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AirRefundInfo AirRefundInfo {
            get {
                return this.airRefundInfoField;
            }
            set {
                this.airRefundInfoField = value;
                this.RaisePropertyChanged("AirRefundInfo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public WaiverCode WaiverCode {
            get {
                return this.waiverCodeField;
            }
            set {
                this.waiverCodeField = value;
                this.RaisePropertyChanged("WaiverCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AirSegment", Order=2)]
        public typeBaseAirSegment[] AirSegment {
            get {
                return this.airSegmentField;
            }
            set {
                this.airSegmentField = value;
                this.RaisePropertyChanged("AirSegment");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FeeInfo", Order=3)]
        public typeFeeInfo[] FeeInfo {
            get {
                return this.feeInfoField;
            }
            set {
                this.feeInfoField = value;
                this.RaisePropertyChanged("FeeInfo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TaxInfo", Order=4)]
        public typeTaxInfo[] TaxInfo {
            get {
                return this.taxInfoField;
            }
            set {
                this.taxInfoField = value;
                this.RaisePropertyChanged("TaxInfo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("HostToken", Namespace="http://www.travelport.com/schema/common_v52_0", Order=5)]
        public HostToken[] HostToken {
            get {
                return this.hostTokenField;
            }
            set {
                this.hostTokenField = value;
                this.RaisePropertyChanged("HostToken");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TCRNumber {
            get {
                return this.tCRNumberField;
            }
            set {
                this.tCRNumberField = value;
                this.RaisePropertyChanged("TCRNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TCRRefundBundleRefundType RefundType {
            get {
                return this.refundTypeField;
            }
            set {
                this.refundTypeField = value;
                this.RaisePropertyChanged("RefundType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string RefundAccessCode {
            get {
                return this.refundAccessCodeField;
            }
            set {
                this.refundAccessCodeField = value;
                this.RaisePropertyChanged("RefundAccessCode");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

#pragma warning restore 1591
