/*
 * Describes one failed modify command. The element's text content is the error value, and its
 * UniversalModifyCmdKey attribute names the command the error belongs to. Value uses XmlText, so
 * it is written as the element's body rather than as a child element. Setters raise
 * PropertyChanged after each store.
 */
namespace InsuranceDataContract.UniversalService {
    
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/universal_v52_0")]
    public partial class UniversalModifyCommandError : object, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Ties this error to a specific modify command by key; a null value leaves the attribute
        /// out.
        /// </summary>
        private string universalModifyCmdKeyField;
        
        private string valueField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string UniversalModifyCmdKey {
            get {
                return this.universalModifyCmdKeyField;
            }
            set {
                this.universalModifyCmdKeyField = value;
                this.RaisePropertyChanged("UniversalModifyCmdKey");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
                // Because Value is XmlText, a null value produces an empty element that still
                // carries the key attribute.
                this.RaisePropertyChanged("Value");
            }
        }
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the delegate first guards the call against concurrent unsubscription.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
