#pragma warning disable 1591

namespace InsuranceDataContract.UniversalService {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/common_v52_0")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    public enum ActionStatusType {
        
        /// <remarks/>
        TAW,
        
        /// <remarks/>
        TTL,
        
        /// <remarks/>
        TLCXL,
        
        /// <remarks/>
        ACTIVE,
        
        /// <remarks/>
        CXL,
        
        /// <remarks/>
        TAU,
        
        /// <remarks/>
        TRH,
    }
}

#pragma warning restore 1591
