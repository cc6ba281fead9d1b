namespace InsuranceDataContract.UniversalService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.travelport.com/schema/vehicle_v52_0", IncludeInSchema=false)]
    public enum ItemChoiceType3 {
        
        /// <remarks/>
        Amount,
        
        /// <remarks/>
        Percentage,
    }
}
