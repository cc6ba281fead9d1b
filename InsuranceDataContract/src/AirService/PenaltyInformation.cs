namespace InsuranceDataContract.AirService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/air_v52_0")]
    public class PenaltyInformation : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string carrierField;
        
        private string fareBasisField;
        
        private string fareComponentField;
        
        private string priceableUnitField;
        
        private string boardPointField;
        
        private string offPointField;
        
        private string minimumChangeFeeField;
        
        private string maximumChangeFeeField;
        
        private string filedCurrencyField;
        
        private decimal conversionRateField;
        
        private bool conversionRateFieldSpecified;
        
        private bool refundableField;
        
        private bool refundableFieldSpecified;
        
        private string changeFeeApplicationCodeField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Carrier {
            get {
                return this.carrierField;
            }
            set {
                this.carrierField = value;
                this.RaisePropertyChanged("Carrier");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FareBasis {
            get {
                return this.fareBasisField;
            }
            set {
                this.fareBasisField = value;
                this.RaisePropertyChanged("FareBasis");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string FareComponent {
            get {
                return this.fareComponentField;
            }
            set {
                this.fareComponentField = value;
                this.RaisePropertyChanged("FareComponent");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string PriceableUnit {
            get {
                return this.priceableUnitField;
            }
            set {
                this.priceableUnitField = value;
                this.RaisePropertyChanged("PriceableUnit");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BoardPoint {
            get {
                return this.boardPointField;
            }
            set {
                this.boardPointField = value;
                this.RaisePropertyChanged("BoardPoint");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OffPoint {
            get {
                return this.offPointField;
            }
            set {
                this.offPointField = value;
                this.RaisePropertyChanged("OffPoint");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MinimumChangeFee {
            get {
                return this.minimumChangeFeeField;
            }
            set {
                this.minimumChangeFeeField = value;
                this.RaisePropertyChanged("MinimumChangeFee");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MaximumChangeFee {
            get {
                return this.maximumChangeFeeField;
            }
            set {
                this.maximumChangeFeeField = value;
                this.RaisePropertyChanged("MaximumChangeFee");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FiledCurrency {
            get {
                return this.filedCurrencyField;
            }
            set {
                this.filedCurrencyField = value;
                this.RaisePropertyChanged("FiledCurrency");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal ConversionRate {
            get {
                return this.conversionRateField;
            }
            set {
                this.conversionRateField = value;
                this.RaisePropertyChanged("ConversionRate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConversionRateSpecified {
            get {
                return this.conversionRateFieldSpecified;
            }
            set {
                this.conversionRateFieldSpecified = value;
                this.RaisePropertyChanged("ConversionRateSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Refundable {
            get {
                return this.refundableField;
            }
            set {
                this.refundableField = value;
                this.RaisePropertyChanged("Refundable");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RefundableSpecified {
            get {
                return this.refundableFieldSpecified;
            }
            set {
                this.refundableFieldSpecified = value;
                this.RaisePropertyChanged("RefundableSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ChangeFeeApplicationCode {
            get {
                return this.changeFeeApplicationCodeField;
            }
            set {
                this.changeFeeApplicationCodeField = value;
                this.RaisePropertyChanged("ChangeFeeApplicationCode");
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
                this.RaisePropertyChanged("Value");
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
