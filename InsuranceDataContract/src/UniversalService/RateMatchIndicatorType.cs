namespace InsuranceDataContract.UniversalService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/hotel_v52_0")]
    public enum RateMatchIndicatorType {
        
        /// <remarks/>
        RateCategory,
        
        /// <remarks/>
        RoomCount,
        
        /// <remarks/>
        AdultCount,
        
        /// <remarks/>
        ChildCount,
        
        /// <remarks/>
        AdultRollaway,
        
        /// <remarks/>
        ChildRollaway,
        
        /// <remarks/>
        Crib,
    }
}
