namespace InsuranceDataContract.UniversalService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.travelport.com/schema/universal_v52_0")]
    public enum typeSavedTripRecordStatus {
        
        /// <remarks/>
        All,
        
        /// <remarks/>
        Past,
        
        /// <remarks/>
        Current,
    }
}
