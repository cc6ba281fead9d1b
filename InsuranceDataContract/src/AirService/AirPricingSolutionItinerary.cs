namespace InsuranceDataContract.AirService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/air_v52_0")]
    public enum AirPricingSolutionItinerary {
        
        New,
        
        Original,
    }
}
