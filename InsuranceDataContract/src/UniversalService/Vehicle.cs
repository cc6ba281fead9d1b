namespace InsuranceDataContract.UniversalService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/vehicle_v52_0")]
    public class Vehicle : object, System.ComponentModel.INotifyPropertyChanged {
        
        private typePolicyCodesList policyCodesListField;
        
        private VehicleRate vehicleRateField;
        
        private string vendorCodeField;
        
        private bool airConditioningField;
        
        private typeVehicleTransmission transmissionTypeField;
        
        private typeVehicleClass vehicleClassField;
        
        private typeVehicleCategory categoryField;
        
        private string descriptionField;
        
        private typeDoorCount doorCountField;
        
        private bool doorCountFieldSpecified;
        
        private string locationField;
        
        private string counterLocationCodeField;
        
        private string vendorLocationKeyField;
        
        private string vendorNameField;
        
        private string alternateVendorField;
        
        private typeFuel fuelTypeField;
        
        private bool fuelTypeFieldSpecified;
        
        private string acrissVehicleCodeField;
        
        private string keyField;
        
        private bool returnAtPickupField;
        
        private bool returnAtPickupFieldSpecified;
        
        private bool inPolicyField;
        
        private bool inPolicyFieldSpecified;
        
        private int policyCodeField;
        
        private bool policyCodeFieldSpecified;
        
        private bool preferredOptionField;
        
        private bool preferredOptionFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public typePolicyCodesList PolicyCodesList {
            get {
                return this.policyCodesListField;
            }
            set {
                this.policyCodesListField = value;
                this.RaisePropertyChanged("PolicyCodesList");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VehicleRate VehicleRate {
            get {
                return this.vehicleRateField;
            }
            set {
                this.vehicleRateField = value;
                this.RaisePropertyChanged("VehicleRate");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string VendorCode {
            get {
                return this.vendorCodeField;
            }
            set {
                this.vendorCodeField = value;
                this.RaisePropertyChanged("VendorCode");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AirConditioning {
            get {
                return this.airConditioningField;
            }
            set {
                this.airConditioningField = value;
                this.RaisePropertyChanged("AirConditioning");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public typeVehicleTransmission TransmissionType {
            get {
                return this.transmissionTypeField;
            }
            set {
                this.transmissionTypeField = value;
                this.RaisePropertyChanged("TransmissionType");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public typeVehicleClass VehicleClass {
            get {
                return this.vehicleClassField;
            }
            set {
                this.vehicleClassField = value;
                this.RaisePropertyChanged("VehicleClass");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public typeVehicleCategory Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
                this.RaisePropertyChanged("Category");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public typeDoorCount DoorCount {
            get {
                return this.doorCountField;
            }
            set {
                this.doorCountField = value;
                this.RaisePropertyChanged("DoorCount");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DoorCountSpecified {
            get {
                return this.doorCountFieldSpecified;
            }
            set {
                this.doorCountFieldSpecified = value;
                this.RaisePropertyChanged("DoorCountSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
                this.RaisePropertyChanged("Location");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CounterLocationCode {
            get {
                return this.counterLocationCodeField;
            }
            set {
                this.counterLocationCodeField = value;
                this.RaisePropertyChanged("CounterLocationCode");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string VendorLocationKey {
            get {
                return this.vendorLocationKeyField;
            }
            set {
                this.vendorLocationKeyField = value;
                this.RaisePropertyChanged("VendorLocationKey");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string VendorName {
            get {
                return this.vendorNameField;
            }
            set {
                this.vendorNameField = value;
                this.RaisePropertyChanged("VendorName");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AlternateVendor {
            get {
                return this.alternateVendorField;
            }
            set {
                this.alternateVendorField = value;
                this.RaisePropertyChanged("AlternateVendor");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public typeFuel FuelType {
            get {
                return this.fuelTypeField;
            }
            set {
                this.fuelTypeField = value;
                this.RaisePropertyChanged("FuelType");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FuelTypeSpecified {
            get {
                return this.fuelTypeFieldSpecified;
            }
            set {
                this.fuelTypeFieldSpecified = value;
                this.RaisePropertyChanged("FuelTypeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AcrissVehicleCode {
            get {
                return this.acrissVehicleCodeField;
            }
            set {
                this.acrissVehicleCodeField = value;
                this.RaisePropertyChanged("AcrissVehicleCode");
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ReturnAtPickup {
            get {
                return this.returnAtPickupField;
            }
            set {
                this.returnAtPickupField = value;
                this.RaisePropertyChanged("ReturnAtPickup");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReturnAtPickupSpecified {
            get {
                return this.returnAtPickupFieldSpecified;
            }
            set {
                this.returnAtPickupFieldSpecified = value;
                this.RaisePropertyChanged("ReturnAtPickupSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool InPolicy {
            get {
                return this.inPolicyField;
            }
            set {
                this.inPolicyField = value;
                this.RaisePropertyChanged("InPolicy");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InPolicySpecified {
            get {
                return this.inPolicyFieldSpecified;
            }
            set {
                this.inPolicyFieldSpecified = value;
                this.RaisePropertyChanged("InPolicySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int PolicyCode {
            get {
                return this.policyCodeField;
            }
            set {
                this.policyCodeField = value;
                this.RaisePropertyChanged("PolicyCode");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PolicyCodeSpecified {
            get {
                return this.policyCodeFieldSpecified;
            }
            set {
                this.policyCodeFieldSpecified = value;
                this.RaisePropertyChanged("PolicyCodeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool PreferredOption {
            get {
                return this.preferredOptionField;
            }
            set {
                this.preferredOptionField = value;
                this.RaisePropertyChanged("PreferredOption");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreferredOptionSpecified {
            get {
                return this.preferredOptionFieldSpecified;
            }
            set {
                this.preferredOptionFieldSpecified = value;
                this.RaisePropertyChanged("PreferredOptionSpecified");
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
