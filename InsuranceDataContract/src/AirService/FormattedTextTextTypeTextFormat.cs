namespace InsuranceDataContract.AirService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/common_v52_0")]
    public enum FormattedTextTextTypeTextFormat {
        
        /// <remarks/>
        PlainText,
        
        /// <remarks/>
        HTML,
    }
}
