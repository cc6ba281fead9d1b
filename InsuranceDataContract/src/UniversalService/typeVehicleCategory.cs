namespace InsuranceDataContract.UniversalService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")]
    public enum typeVehicleCategory {
        
        /// <remarks/>
        Car,
        
        /// <remarks/>
        Van,
        
        /// <remarks/>
        SUV,
        
        /// <remarks/>
        Convertible,
        
        /// <remarks/>
        Truck,
        
        /// <remarks/>
        StationWagon,
        
        /// <remarks/>
        Pickup,
        
        /// <remarks/>
        AllTerrain,
        
        /// <remarks/>
        Recreational,
        
        /// <remarks/>
        Sport,
        
        /// <remarks/>
        Special,
        
        /// <remarks/>
        ExtendedCabPickup,
        
        /// <remarks/>
        RegularCabPickup,
        
        /// <remarks/>
        SpecialOffer,
        
        /// <remarks/>
        Coupe,
        
        /// <remarks/>
        Monospace,
        
        /// <remarks/>
        Roadster,
        
        /// <remarks/>
        Crossover,
        
        /// <remarks/>
        Motorcycle,
        
        /// <remarks/>
        Limo,
        
        /// <remarks/>
        Motorhome,
        
        /// <remarks/>
        TwoWheelVehicle,
        
        /// <remarks/>
        CommercialVanOrTruck,
    }
}
