namespace InsuranceDataContract.AirService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/air_v52_0")]
    public class ExchangePenaltyInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private PenaltyInformation[] penaltyInformationField;
        
        private string pTCField;
        
        private string minimumChangeFeeField;
        
        private string maximumChangeFeeField;
        
        [System.Xml.Serialization.XmlElementAttribute("PenaltyInformation", Order=0)]
        public PenaltyInformation[] PenaltyInformation {
            get {
                return this.penaltyInformationField;
            }
            set {
                this.penaltyInformationField = value;
                this.RaisePropertyChanged("PenaltyInformation");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PTC {
            get {
                return this.pTCField;
            }
            set {
                this.pTCField = value;
                this.RaisePropertyChanged("PTC");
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
