#pragma warning disable 1591

namespace InsuranceDataContract.UniversalService {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/hotel_v52_0")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    public enum GuaranteeInfoGuaranteeType {
        
        /// <remarks/>
        Deposit,
        
        /// <remarks/>
        Guarantee,
        
        /// <remarks/>
        Prepayment,
    }
}

#pragma warning restore 1591
