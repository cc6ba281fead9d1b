/*
 * Represents one SessProp item of a SessionContext: a pair of string attributes, nm and val, on an
 * otherwise empty element. The property names match the attribute names exactly, and setters raise
 * PropertyChanged with those same lowercase names. A null value leaves the matching attribute out.
 */
namespace InsuranceDataContract.UniversalService {
    using System.Xml.Serialization;

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/soa/common/security/SessionContext_v1")]
    public partial class SessionContextSessProp : object, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// The serialized attribute name comes from the property name, so renaming nm would change
        /// the XML the class reads and writes.
        /// </summary>
        private string nmField;
        
        private string valField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string nm {
            get {
                return this.nmField;
            }
            set {
                this.nmField = value;
                this.RaisePropertyChanged("nm");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string val {
            get {
                return this.valField;
            }
            set {
                this.valField = value;
                // Notifications use the exact property name, lowercase included, so listeners must
                // match on "val".
                this.RaisePropertyChanged("val");
            }
        }
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
