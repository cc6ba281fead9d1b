/*
 * Pairs an air segment with the error message reported for it. Both are written as child elements
 * in the air schema namespace, the segment first and then the message. The class does no checking:
 * either value may be null, and XmlSerializer then leaves that element out. Setters notify
 * listeners through PropertyChanged after each store.
 */
namespace InsuranceDataContract.UniversalService {
    
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class AirSegmentError : object, global::System.ComponentModel.INotifyPropertyChanged {
        
        private typeBaseAirSegment airSegmentField;
        
        private string errorMessageField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public typeBaseAirSegment AirSegment {
            get {
                return this.airSegmentField;
            }
            set {
                this.airSegmentField = value;
                // Notification fires after the field is updated, so a handler that reads
                // AirSegment already sees the new segment.
                this.RaisePropertyChanged("AirSegment");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
                this.RaisePropertyChanged("ErrorMessage");
            }
        }
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // The local copy guards against the handler list becoming null between the test and
            // the call.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
