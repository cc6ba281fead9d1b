#pragma warning disable 1591

namespace InsuranceDataContract.UniversalService {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/air_v52_0")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    public enum EMDRefundReissueIndicator {
        
        /// <remarks/>
        Refundable,
        
        /// <remarks/>
        NonRefundable,
        
        /// <remarks/>
        Reuse,
    }
}

#pragma warning restore 1591
