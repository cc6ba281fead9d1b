namespace InsuranceDataContract.UniversalService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.travelport.com/schema/vehicle_v52_0")]
    public enum typeVehicleTypes {
        
        /// <remarks/>
        AnyVehicle,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Any2-3DoorVehicle")]
        Any23DoorVehicle,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Any2-3DoorPassengerCar")]
        Any23DoorPassengerCar,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Any2-4DoorVehicle")]
        Any24DoorVehicle,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Any2-4DoorPassengerCar")]
        Any24DoorPassengerCar,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Any4-5DoorVehicle")]
        Any45DoorVehicle,
        
        /// <remarks/>
        Any4DoorPassengerCar,
        
        /// <remarks/>
        AnyElite,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("AnyCoupe-Roadster")]
        AnyCoupeRoadster,
        
        /// <remarks/>
        AnySpecial,
        
        /// <remarks/>
        AnyPickUp,
        
        /// <remarks/>
        AnyWagon,
        
        /// <remarks/>
        AnyRecreationalVehicle,
        
        /// <remarks/>
        AnySUV,
        
        /// <remarks/>
        AnyPassengerVan,
        
        /// <remarks/>
        Any6PassengerVanOrSUV,
        
        /// <remarks/>
        Any7PassengerVanOrSUV,
        
        /// <remarks/>
        Any8PassengerVanOrSUV,
        
        /// <remarks/>
        Any4OrAllWheelDrive,
        
        /// <remarks/>
        AnyAllTerrainVehicle,
        
        /// <remarks/>
        AnyCommercialTruck,
        
        /// <remarks/>
        AnyLimousine,
        
        /// <remarks/>
        AnySport,
        
        /// <remarks/>
        AnyConvertible,
        
        /// <remarks/>
        AnySpecialOfferVehicle,
        
        /// <remarks/>
        AnyMonospace,
        
        /// <remarks/>
        AnyMotorHome,
        
        /// <remarks/>
        Any2WheelVehicle,
        
        /// <remarks/>
        AnyCrossover,
        
        /// <remarks/>
        AllManualTransmissionVehicles,
        
        /// <remarks/>
        AllAutomaticTransmissionVehicles,
        
        /// <remarks/>
        AllGasolineVehicles,
        
        /// <remarks/>
        AllPetrolVehicles,
        
        /// <remarks/>
        AllDieselVehicles,
        
        /// <remarks/>
        AnyGreenVehicle,
        
        /// <remarks/>
        AllHybridVehicles,
        
        /// <remarks/>
        AllElectricVehicles,
        
        /// <remarks/>
        AllHydrogenVehicles,
        
        /// <remarks/>
        AllMultiFuelVehicles,
        
        /// <remarks/>
        AllLPGVehicles,
        
        /// <remarks/>
        AllEthanolVehicles,
    }
}
