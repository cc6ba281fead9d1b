namespace InsuranceDataContract.UniversalService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.travelport.com/schema/rail_v52_0")]
    public enum typeTransportMode {
        
        /// <remarks/>
        Bicycle,
        
        /// <remarks/>
        Boat,
        
        /// <remarks/>
        Bus,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Cable Car")]
        CableCar,
        
        /// <remarks/>
        Car,
        
        /// <remarks/>
        Carriage,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Courtesy car")]
        Courtesycar,
        
        /// <remarks/>
        Helicopter,
        
        /// <remarks/>
        Limousine,
        
        /// <remarks/>
        Metro,
        
        /// <remarks/>
        Monorail,
        
        /// <remarks/>
        Motorbike,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Pack Animal")]
        PackAnimal,
        
        /// <remarks/>
        Plane,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Rental Car")]
        RentalCar,
        
        /// <remarks/>
        Rickshaw,
        
        /// <remarks/>
        Shuttle,
        
        /// <remarks/>
        Subway,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Sedan Chair")]
        SedanChair,
        
        /// <remarks/>
        Taxi,
        
        /// <remarks/>
        Train,
        
        /// <remarks/>
        Trolley,
        
        /// <remarks/>
        Tube,
        
        /// <remarks/>
        Walk,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Water Taxi")]
        WaterTaxi,
        
        /// <remarks/>
        Other,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Car/Rush hour")]
        CarRushhour,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Taxi/Rush hour")]
        TaxiRushhour,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("No Transportation")]
        NoTransportation,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Express Train")]
        ExpressTrain,
        
        /// <remarks/>
        Public,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Ship/Ferry")]
        ShipFerry,
        
        /// <remarks/>
        Underground,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Tram/light rail")]
        Tramlightrail,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Shared Taxi")]
        SharedTaxi,
    }
}
