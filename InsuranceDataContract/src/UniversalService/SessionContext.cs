/*
 * Wraps session data as a mixed list of SessProp and SessTok elements in the session-context
 * namespace. XmlSerializer maps each item's runtime type to an element name: a
 * SessionContextSessProp item is written as SessProp and a SessionContextSessTok item as SessTok.
 * Reading does the reverse and keeps document order.
 */
namespace InsuranceDataContract.UniversalService {
    
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/soa/common/security/SessionContext_v1")]
    public partial class SessionContext : object, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Typed as object so both kinds fit in one array. An item of any other type can't be
        /// serialized.
        /// </summary>
        private object[] itemsField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("SessProp", typeof(SessionContextSessProp), Order=0)]
        [global::System.Xml.Serialization.XmlElementAttribute("SessTok", typeof(SessionContextSessTok), Order=0)]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
                // Both element kinds share Order=0 because together they form a single choice
                // sequence.
                this.RaisePropertyChanged("Items");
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
