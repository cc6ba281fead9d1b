namespace InsuranceDataContract.UniversalService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/vehicle_v52_0")]
    public class VehicleDateLocation : object, System.ComponentModel.INotifyPropertyChanged {
        
        private VehicleDateLocationVendorLocation[] vendorLocationField;
        
        private string pickupDateTimeField;
        
        private string pickupLocationField;
        
        private string returnDateTimeField;
        
        private string returnLocationField;
        
        private typeVehicleLocation pickupLocationTypeField;
        
        private bool pickupLocationTypeFieldSpecified;
        
        private typeVehicleLocation returnLocationTypeField;
        
        private bool returnLocationTypeFieldSpecified;
        
        private string pickupLocationNumberField;
        
        private string returnLocationNumberField;
        
        private string keyField;
        
        [System.Xml.Serialization.XmlElementAttribute("VendorLocation", Order=0)]
        public VehicleDateLocationVendorLocation[] VendorLocation {
            get {
                return this.vendorLocationField;
            }
            set {
                this.vendorLocationField = value;
                this.RaisePropertyChanged("VendorLocation");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PickupDateTime {
            get {
                return this.pickupDateTimeField;
            }
            set {
                this.pickupDateTimeField = value;
                this.RaisePropertyChanged("PickupDateTime");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PickupLocation {
            get {
                return this.pickupLocationField;
            }
            set {
                this.pickupLocationField = value;
                this.RaisePropertyChanged("PickupLocation");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ReturnDateTime {
            get {
                return this.returnDateTimeField;
            }
            set {
                this.returnDateTimeField = value;
                this.RaisePropertyChanged("ReturnDateTime");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ReturnLocation {
            get {
                return this.returnLocationField;
            }
            set {
                this.returnLocationField = value;
                this.RaisePropertyChanged("ReturnLocation");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public typeVehicleLocation PickupLocationType {
            get {
                return this.pickupLocationTypeField;
            }
            set {
                this.pickupLocationTypeField = value;
                this.RaisePropertyChanged("PickupLocationType");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PickupLocationTypeSpecified {
            get {
                return this.pickupLocationTypeFieldSpecified;
            }
            set {
                this.pickupLocationTypeFieldSpecified = value;
                this.RaisePropertyChanged("PickupLocationTypeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public typeVehicleLocation ReturnLocationType {
            get {
                return this.returnLocationTypeField;
            }
            set {
                this.returnLocationTypeField = value;
                this.RaisePropertyChanged("ReturnLocationType");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReturnLocationTypeSpecified {
            get {
                return this.returnLocationTypeFieldSpecified;
            }
            set {
                this.returnLocationTypeFieldSpecified = value;
                this.RaisePropertyChanged("ReturnLocationTypeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PickupLocationNumber {
            get {
                return this.pickupLocationNumberField;
            }
            set {
                this.pickupLocationNumberField = value;
                this.RaisePropertyChanged("PickupLocationNumber");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ReturnLocationNumber {
            get {
                return this.returnLocationNumberField;
            }
            set {
                this.returnLocationNumberField = value;
                this.RaisePropertyChanged("ReturnLocationNumber");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
                this.RaisePropertyChanged("Key");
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
