/*
 * Extends the shared error-info type with a list of per-segment errors for availability failures.
 * Each error is written as its own AirSegmentError element, after the members of the base type.
 */
namespace InsuranceDataContract.UniversalService {
    
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class AvailabilityErrorInfo : typeErrorInfo {
        
        private AirSegmentError[] airSegmentErrorField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("AirSegmentError", Order=0)]
        public AirSegmentError[] AirSegmentError {
            get {
                return this.airSegmentErrorField;
            }
            set {
                this.airSegmentErrorField = value;
                // Has no event plumbing of its own; it relies on the RaisePropertyChanged it
                // inherits from the base type.
                this.RaisePropertyChanged("AirSegmentError");
            }
        }
    }
}
