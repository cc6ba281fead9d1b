namespace InsuranceDataContract.UniversalService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/rail_v52_0")]
    public enum RailSolutionChangedInfoReasonCode {
        
        /// <remarks/>
        Price,
        
        /// <remarks/>
        Schedule,
        
        /// <remarks/>
        Both,
    }
}
