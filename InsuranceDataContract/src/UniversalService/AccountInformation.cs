/*
 * Holds account details exchanged as XML: an optional structured address, any number of phone
 * numbers and an account name. XmlSerializer writes Address first and then each phone number,
 * following Order. AccountName becomes an attribute on the enclosing element. Every setter stores
 * the value and then raises PropertyChanged, so any listener sees each assignment.
 */
namespace InsuranceDataContract.UniversalService {
    
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/common_v52_0")]
    public partial class AccountInformation : object, global::System.ComponentModel.INotifyPropertyChanged {
        
        private typeStructuredAddress addressField;
        
        /// <summary>
        /// Written without a wrapper: each array item becomes its own PhoneNumber element, and a
        /// null array writes none.
        /// </summary>
        private PhoneNumber[] phoneNumberField;
        
        private string accountNameField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public typeStructuredAddress Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
                // Raised after the store on every set, even when the new value equals the old one.
                this.RaisePropertyChanged("Address");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("PhoneNumber", Order=1)]
        public PhoneNumber[] PhoneNumber {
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
        public string AccountName {
            get {
                return this.accountNameField;
            }
            set {
                this.accountNameField = value;
                this.RaisePropertyChanged("AccountName");
            }
        }
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the delegate first means a handler removed on another thread between the
            // null check and the call can't cause a null invocation.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
