/*
 * Extends the shared error-info type for modify failures with two lists. Command errors are
 * written first as UniversalModifyCommandError elements, then segment errors as AirSegmentError
 * elements. Both arrays are written with no wrapper, and a null array writes nothing.
 */
namespace InsuranceDataContract.UniversalService {
    
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/universal_v52_0")]
    public partial class UniversalModifyErrorInfo : typeErrorInfo {
        
        private UniversalModifyCommandError[] universalModifyCommandErrorField;
        
        private AirSegmentError[] airSegmentErrorField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("UniversalModifyCommandError", Order=0)]
        public UniversalModifyCommandError[] UniversalModifyCommandError {
            get {
                return this.universalModifyCommandErrorField;
            }
            set {
                this.universalModifyCommandErrorField = value;
                this.RaisePropertyChanged("UniversalModifyCommandError");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("AirSegmentError", Namespace="http://www.travelport.com/schema/air_v52_0", Order=1)]
        public AirSegmentError[] AirSegmentError {
            // The element attribute places AirSegmentError in the air schema namespace, matching
            // that type's own declaration, even though this type sits in the universal one.
            get {
                return this.airSegmentErrorField;
            }
            set {
                this.airSegmentErrorField = value;
                // Uses the RaisePropertyChanged inherited from the base type.
                this.RaisePropertyChanged("AirSegmentError");
            }
        }
    }
}
