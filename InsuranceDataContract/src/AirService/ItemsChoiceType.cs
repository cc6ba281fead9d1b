namespace InsuranceDataContract.AirService {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0", IncludeInSchema=false)]
    public enum ItemsChoiceType {
        
        /// <remarks/>
        TCRNumber,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.travelport.com/schema/common_v52_0:Name")]
        Name,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.travelport.com/schema/common_v52_0:TicketNumber")]
        TicketNumber,
    }
}
