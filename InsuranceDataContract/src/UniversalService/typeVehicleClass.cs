namespace InsuranceDataContract.UniversalService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")]
    public enum typeVehicleClass {
        
        /// <remarks/>
        Mini,
        
        /// <remarks/>
        Economy,
        
        /// <remarks/>
        Compact,
        
        /// <remarks/>
        Intermediate,
        
        /// <remarks/>
        Standard,
        
        /// <remarks/>
        Fullsize,
        
        /// <remarks/>
        Luxury,
        
        /// <remarks/>
        Premium,
        
        /// <remarks/>
        Special,
        
        /// <remarks/>
        MiniElite,
        
        /// <remarks/>
        EconomyElite,
        
        /// <remarks/>
        CompactElite,
        
        /// <remarks/>
        IntermediateElite,
        
        /// <remarks/>
        StandardElite,
        
        /// <remarks/>
        FullsizeElite,
        
        /// <remarks/>
        PremiumElite,
        
        /// <remarks/>
        LuxuryElite,
        
        /// <remarks/>
        Oversize,
        
        /// <remarks/>
        Subcompact,
        
        /// <remarks/>
        Minivan,
        
        /// <remarks/>
        TwelvePassengerVan,
        
        /// <remarks/>
        MovingVan,
        
        /// <remarks/>
        FifteenPassengerVan,
        
        /// <remarks/>
        CargoVan,
        
        /// <remarks/>
        TwelveFootTruck,
        
        /// <remarks/>
        TwentyFootTruck,
        
        /// <remarks/>
        TwentyfourFootTruck,
        
        /// <remarks/>
        TwentysixFootTruck,
        
        /// <remarks/>
        Moped,
        
        /// <remarks/>
        Stretch,
        
        /// <remarks/>
        Regular,
        
        /// <remarks/>
        Unique,
        
        /// <remarks/>
        Exotic,
        
        /// <remarks/>
        SmallOrMediumTruck,
        
        /// <remarks/>
        LargeTruck,
        
        /// <remarks/>
        SmallSUV,
        
        /// <remarks/>
        MediumSUV,
        
        /// <remarks/>
        LargeSUV,
        
        /// <remarks/>
        ExoticSUV,
        
        /// <remarks/>
        FourWheelDrive,
    }
}
