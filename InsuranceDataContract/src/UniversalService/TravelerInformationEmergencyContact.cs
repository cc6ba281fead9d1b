/*
 * Holds one emergency contact for a traveler: a single PhoneNumber child element, plus name and
 * relationship as string attributes. Unlike the phone arrays in AccountInformation and
 * AgencyInformation, the phone number here is a single object. TravelerInformation refers to this
 * type through its EmergencyContact property. Null values omit the matching element or attribute,
 * and each setter raises PropertyChanged after storing.
 */
namespace InsuranceDataContract.UniversalService {
    
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/common_v52_0")]
    public partial class TravelerInformationEmergencyContact : object, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// A single object, so at most one PhoneNumber element is written for the contact.
        /// </summary>
        private PhoneNumber phoneNumberField;
        
        private string nameField;
        
        /// <summary>
        /// Free text; no set of allowed values is enforced here.
        /// </summary>
        private string relationshipField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PhoneNumber PhoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
                this.RaisePropertyChanged("PhoneNumber");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Relationship {
            get {
                return this.relationshipField;
            }
            set {
                this.relationshipField = value;
                this.RaisePropertyChanged("Relationship");
            }
        }
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // The local snapshot of the handler list avoids a null call if the last subscriber
            // detaches concurrently.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
