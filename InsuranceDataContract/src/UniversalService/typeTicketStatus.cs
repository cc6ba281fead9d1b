namespace InsuranceDataContract.UniversalService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")]
    public enum typeTicketStatus {
        
        /// <remarks/>
        U,
        
        /// <remarks/>
        T,
        
        /// <remarks/>
        V,
        
        /// <remarks/>
        R,
        
        /// <remarks/>
        X,
        
        /// <remarks/>
        Z,
        
        /// <remarks/>
        N,
        
        /// <remarks/>
        S,
    }
}
