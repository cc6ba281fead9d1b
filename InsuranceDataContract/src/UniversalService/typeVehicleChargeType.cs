namespace InsuranceDataContract.UniversalService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/vehicle_v52_0")]
    public enum typeVehicleChargeType {
        
        /// <remarks/>
        NoCharge,
        
        /// <remarks/>
        Percent,
        
        /// <remarks/>
        Rental,
        
        /// <remarks/>
        PerContract,
        
        /// <remarks/>
        PerHour,
        
        /// <remarks/>
        PerDay,
        
        /// <remarks/>
        PerWeek,
        
        /// <remarks/>
        PerMonth,
    }
}
