namespace InsuranceDataContract.UniversalService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.travelport.com/schema/universal_v52_0", IncludeInSchema=false)]
    public enum ItemsChoiceType1 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.travelport.com/schema/common_v52_0:BookingSource")]
        BookingSource,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.travelport.com/schema/common_v52_0:CorporateDiscountID")]
        CorporateDiscountID,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.travelport.com/schema/common_v52_0:Guarantee")]
        Guarantee,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.travelport.com/schema/common_v52_0:LoyaltyCard")]
        LoyaltyCard,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.travelport.com/schema/common_v52_0:ReservationName")]
        ReservationName,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.travelport.com/schema/common_v52_0:ThirdPartyInformation")]
        ThirdPartyInformation,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.travelport.com/schema/common_v52_0:TravelComplianceData")]
        TravelComplianceData,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.travelport.com/schema/hotel_v52_0:AssociatedRemark")]
        AssociatedRemark,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.travelport.com/schema/hotel_v52_0:BookingConfirmation")]
        BookingConfirmation,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.travelport.com/schema/hotel_v52_0:GuestInformation")]
        GuestInformation,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.travelport.com/schema/hotel_v52_0:HotelBedding")]
        HotelBedding,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.travelport.com/schema/hotel_v52_0:HotelCommission")]
        HotelCommission,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.travelport.com/schema/hotel_v52_0:HotelRateInfo")]
        HotelRateInfo,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.travelport.com/schema/hotel_v52_0:HotelSpecialRequest")]
        HotelSpecialRequest,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.travelport.com/schema/hotel_v52_0:HotelStay")]
        HotelStay,
    }
}
