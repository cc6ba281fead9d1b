/*
 * Extends the shared error-info type with the locator code and version of the record the error
 * concerns. Both are written as child elements, in that order, after the inherited content.
 */
namespace InsuranceDataContract.UniversalService {
    
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/universal_v52_0")]
    public partial class UniversalRecordErrorInfo : typeErrorInfo {
        
        private string locatorCodeField;
        
        private string versionField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string LocatorCode {
            get {
                return this.locatorCodeField;
            }
            set {
                this.locatorCodeField = value;
                this.RaisePropertyChanged("LocatorCode");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=1)]
        public string Version {
            // DataType="integer" maps to xs:integer while the value stays a string, so values
            // beyond any .NET integer range can still be held without overflow; no arithmetic is
            // done here.
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
                this.RaisePropertyChanged("Version");
            }
        }
    }
}
