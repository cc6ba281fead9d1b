#pragma warning disable 1591

namespace InsuranceDataContract.AirService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class AirRefundReq : BaseReq {
        
        private AirRefundBundle[] airRefundBundleField;
        
        private TCRRefundBundle[] tCRRefundBundleField;
        
        private AirRefundModifiers airRefundModifiersField;
        
        private Commission[] commissionField;
        
        private FormOfPayment formOfPaymentField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AirRefundBundle", Order=0)]
        public AirRefundBundle[] AirRefundBundle {
            get {
                return this.airRefundBundleField;
            }
            set {
                this.airRefundBundleField = value;
                this.RaisePropertyChanged("AirRefundBundle");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TCRRefundBundle", Order=1)]
        public TCRRefundBundle[] TCRRefundBundle {
            get {
                return this.tCRRefundBundleField;
            }
            set {
                this.tCRRefundBundleField = value;
                this.RaisePropertyChanged("TCRRefundBundle");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public AirRefundModifiers AirRefundModifiers {
            get {
                return this.airRefundModifiersField;
            }
            set {
                this.airRefundModifiersField = value;
                this.RaisePropertyChanged("AirRefundModifiers");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Commission", Namespace="http://www.travelport.com/schema/common_v52_0", Order=3)]
        public Commission[] Commission {
            get {
                return this.commissionField;
            }
            set {
                this.commissionField = value;
                this.RaisePropertyChanged("Commission");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.travelport.com/schema/common_v52_0", Order=4)]
        public FormOfPayment FormOfPayment {
            get {
                return this.formOfPaymentField;
            }
            set {
                this.formOfPaymentField = value;
                this.RaisePropertyChanged("FormOfPayment");
            }
        }
    }
}

#pragma warning restore 1591
