namespace InsuranceDataContract.UniversalService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0", IncludeInSchema=false)]
    public enum ItemChoiceType6 {
        
        /// <remarks/>
        Address,
        
        /// <remarks/>
        Age,
        
        /// <remarks/>
        AppliedProfile,
        
        /// <remarks/>
        CustomizedNameData,
        
        /// <remarks/>
        DeliveryInfo,
        
        /// <remarks/>
        Email,
        
        /// <remarks/>
        EmergencyInfo,
        
        /// <remarks/>
        PhoneNumber,
        
        /// <remarks/>
        TravelInfo,
    }
}
