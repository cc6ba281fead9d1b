#pragma warning disable 1591

namespace InsuranceDataContract.UniversalService {
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    public enum EMDDisplayCategory {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("With Itinerary Pricing")]
        WithItineraryPricing,
        
        /// <remarks/>
        Store,
        
        /// <remarks/>
        SpecialService,
    }
}

#pragma warning restore 1591
