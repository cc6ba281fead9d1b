namespace InsuranceDataContract.AirService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public enum EMDBooking {
        
        /// <remarks/>
        SSR,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Auxillary Segment")]
        AuxillarySegment,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Available for Display/Pricing")]
        AvailableforDisplayPricing,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Contact Carrier for Booking")]
        ContactCarrierforBooking,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("No Booking Required")]
        NoBookingRequired,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Apply booking per service")]
        Applybookingperservice,
    }
}
