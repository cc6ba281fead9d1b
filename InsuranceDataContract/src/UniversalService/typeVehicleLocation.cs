namespace InsuranceDataContract.UniversalService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")]
    public enum typeVehicleLocation {
        
        /// <remarks/>
        Terminal,
        
        /// <remarks/>
        ShuttleOnAirport,
        
        /// <remarks/>
        ShuttleOffAirport,
        
        /// <remarks/>
        RailwayStation,
        
        /// <remarks/>
        Hotel,
        
        /// <remarks/>
        CarDealer,
        
        /// <remarks/>
        CityCenterDowntown,
        
        /// <remarks/>
        EastOfCityCenter,
        
        /// <remarks/>
        SouthOfCityCenter,
        
        /// <remarks/>
        WestOfCityCenter,
        
        /// <remarks/>
        NorthOfCityCenter,
        
        /// <remarks/>
        PortOrFerry,
        
        /// <remarks/>
        NearResort,
        
        /// <remarks/>
        Airport,
        
        /// <remarks/>
        Unknown,
    }
}
