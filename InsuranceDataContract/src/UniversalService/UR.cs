namespace InsuranceDataContract.UniversalService {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/air_v52_0")]
    public class PricingDetails : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string[] advisoryMessageField;
        
        private string[] endorsementTextField;
        
        private string waiverTextField;
        
        private bool lowFarePricingField;
        
        private bool lowFareFoundField;
        
        private bool penaltyAppliesField;
        
        private bool discountAppliesField;
        
        private typeItineraryCode itineraryTypeField;
        
        private bool itineraryTypeFieldSpecified;
        
        private string validatingVendorCodeField;
        
        private System.DateTime forTicketingOnDateField;
        
        private bool forTicketingOnDateFieldSpecified;
        
        private System.DateTime lastDateToTicketField;
        
        private bool lastDateToTicketFieldSpecified;
        
        private typeFormOfRefund formOfRefundField;
        
        private bool formOfRefundFieldSpecified;
        
        private string accountCodeField;
        
        private decimal bankersSellingRateField;
        
        private bool bankersSellingRateFieldSpecified;
        
        private typePricingType pricingTypeField;
        
        private bool pricingTypeFieldSpecified;
        
        private decimal conversionRateField;
        
        private bool conversionRateFieldSpecified;
        
        private decimal rateOfExchangeField;
        
        private bool rateOfExchangeFieldSpecified;
        
        private string originalTicketCurrencyField;
        
        public PricingDetails() {
            this.lowFarePricingField = false;
            this.lowFareFoundField = false;
            this.penaltyAppliesField = false;
            this.discountAppliesField = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AdvisoryMessage", Order=0)]
        public string[] AdvisoryMessage {
            get {
                return this.advisoryMessageField;
            }
            set {
                this.advisoryMessageField = value;
                this.RaisePropertyChanged("AdvisoryMessage");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EndorsementText", Order=1)]
        public string[] EndorsementText {
            get {
                return this.endorsementTextField;
            }
            set {
                this.endorsementTextField = value;
                this.RaisePropertyChanged("EndorsementText");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string WaiverText {
            get {
                return this.waiverTextField;
            }
            set {
                this.waiverTextField = value;
                this.RaisePropertyChanged("WaiverText");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool LowFarePricing {
            get {
                return this.lowFarePricingField;
            }
            set {
                this.lowFarePricingField = value;
                this.RaisePropertyChanged("LowFarePricing");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool LowFareFound {
            get {
                return this.lowFareFoundField;
            }
            set {
                this.lowFareFoundField = value;
                this.RaisePropertyChanged("LowFareFound");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool PenaltyApplies {
            get {
                return this.penaltyAppliesField;
            }
            set {
                this.penaltyAppliesField = value;
                this.RaisePropertyChanged("PenaltyApplies");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool DiscountApplies {
            get {
                return this.discountAppliesField;
            }
            set {
                this.discountAppliesField = value;
                this.RaisePropertyChanged("DiscountApplies");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public typeItineraryCode ItineraryType {
            get {
                return this.itineraryTypeField;
            }
            set {
                this.itineraryTypeField = value;
                this.RaisePropertyChanged("ItineraryType");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ItineraryTypeSpecified {
            get {
                return this.itineraryTypeFieldSpecified;
            }
            set {
                this.itineraryTypeFieldSpecified = value;
                this.RaisePropertyChanged("ItineraryTypeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ValidatingVendorCode {
            get {
                return this.validatingVendorCodeField;
            }
            set {
                this.validatingVendorCodeField = value;
                this.RaisePropertyChanged("ValidatingVendorCode");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime ForTicketingOnDate {
            get {
                return this.forTicketingOnDateField;
            }
            set {
                this.forTicketingOnDateField = value;
                this.RaisePropertyChanged("ForTicketingOnDate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ForTicketingOnDateSpecified {
            get {
                return this.forTicketingOnDateFieldSpecified;
            }
            set {
                this.forTicketingOnDateFieldSpecified = value;
                this.RaisePropertyChanged("ForTicketingOnDateSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime LastDateToTicket {
            get {
                return this.lastDateToTicketField;
            }
            set {
                this.lastDateToTicketField = value;
                this.RaisePropertyChanged("LastDateToTicket");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastDateToTicketSpecified {
            get {
                return this.lastDateToTicketFieldSpecified;
            }
            set {
                this.lastDateToTicketFieldSpecified = value;
                this.RaisePropertyChanged("LastDateToTicketSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public typeFormOfRefund FormOfRefund {
            get {
                return this.formOfRefundField;
            }
            set {
                this.formOfRefundField = value;
                this.RaisePropertyChanged("FormOfRefund");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FormOfRefundSpecified {
            get {
                return this.formOfRefundFieldSpecified;
            }
            set {
                this.formOfRefundFieldSpecified = value;
                this.RaisePropertyChanged("FormOfRefundSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AccountCode {
            get {
                return this.accountCodeField;
            }
            set {
                this.accountCodeField = value;
                this.RaisePropertyChanged("AccountCode");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal BankersSellingRate {
            get {
                return this.bankersSellingRateField;
            }
            set {
                this.bankersSellingRateField = value;
                this.RaisePropertyChanged("BankersSellingRate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BankersSellingRateSpecified {
            get {
                return this.bankersSellingRateFieldSpecified;
            }
            set {
                this.bankersSellingRateFieldSpecified = value;
                this.RaisePropertyChanged("BankersSellingRateSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public typePricingType PricingType {
            get {
                return this.pricingTypeField;
            }
            set {
                this.pricingTypeField = value;
                this.RaisePropertyChanged("PricingType");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PricingTypeSpecified {
            get {
                return this.pricingTypeFieldSpecified;
            }
            set {
                this.pricingTypeFieldSpecified = value;
                this.RaisePropertyChanged("PricingTypeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal ConversionRate {
            get {
                return this.conversionRateField;
            }
            set {
                this.conversionRateField = value;
                this.RaisePropertyChanged("ConversionRate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConversionRateSpecified {
            get {
                return this.conversionRateFieldSpecified;
            }
            set {
                this.conversionRateFieldSpecified = value;
                this.RaisePropertyChanged("ConversionRateSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal RateOfExchange {
            get {
                return this.rateOfExchangeField;
            }
            set {
                this.rateOfExchangeField = value;
                this.RaisePropertyChanged("RateOfExchange");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RateOfExchangeSpecified {
            get {
                return this.rateOfExchangeFieldSpecified;
            }
            set {
                this.rateOfExchangeFieldSpecified = value;
                this.RaisePropertyChanged("RateOfExchangeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OriginalTicketCurrency {
            get {
                return this.originalTicketCurrencyField;
            }
            set {
                this.originalTicketCurrencyField = value;
                this.RaisePropertyChanged("OriginalTicketCurrency");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/air_v52_0")]
    public class SpecificSeatAssignment : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string bookingTravelerRefField;
        
        private string segmentRefField;
        
        private string flightDetailRefField;
        
        private string seatIdField;
        
        private string railCoachNumberField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BookingTravelerRef {
            get {
                return this.bookingTravelerRefField;
            }
            set {
                this.bookingTravelerRefField = value;
                this.RaisePropertyChanged("BookingTravelerRef");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SegmentRef {
            get {
                return this.segmentRefField;
            }
            set {
                this.segmentRefField = value;
                this.RaisePropertyChanged("SegmentRef");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FlightDetailRef {
            get {
                return this.flightDetailRefField;
            }
            set {
                this.flightDetailRefField = value;
                this.RaisePropertyChanged("FlightDetailRef");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SeatId {
            get {
                return this.seatIdField;
            }
            set {
                this.seatIdField = value;
                this.RaisePropertyChanged("SeatId");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RailCoachNumber {
            get {
                return this.railCoachNumberField;
            }
            set {
                this.railCoachNumberField = value;
                this.RaisePropertyChanged("RailCoachNumber");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/universal_v52_0")]
    public class AirDelete : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string reservationLocatorCodeField;
        
        private typeElement elementField;
        
        private string keyField;
        
        private string bookingTravelerRefField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ReservationLocatorCode {
            get {
                return this.reservationLocatorCodeField;
            }
            set {
                this.reservationLocatorCodeField = value;
                this.RaisePropertyChanged("ReservationLocatorCode");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public typeElement Element {
            get {
                return this.elementField;
            }
            set {
                this.elementField = value;
                this.RaisePropertyChanged("Element");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
                this.RaisePropertyChanged("Key");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BookingTravelerRef {
            get {
                return this.bookingTravelerRefField;
            }
            set {
                this.bookingTravelerRefField = value;
                this.RaisePropertyChanged("BookingTravelerRef");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/universal_v52_0")]
    public class AirUpdate : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object[] itemsField;
        
        private string reservationLocatorCodeField;
        
        private string bookingTravelerRefField;
        
        private bool restrictWaitlistField;
        
        public AirUpdate() {
            this.restrictWaitlistField = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AirPricingAdjustment", typeof(AirPricingAdjustment), Namespace="http://www.travelport.com/schema/air_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("AirPricingPayment", typeof(AirPricingPayment), Namespace="http://www.travelport.com/schema/air_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("AirPricingTicketingModifiers", typeof(AirPricingTicketingModifiers), Namespace="http://www.travelport.com/schema/air_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("AirSegment", typeof(typeBaseAirSegment), Namespace="http://www.travelport.com/schema/air_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("AssociatedRemark", typeof(AssociatedRemark), Namespace="http://www.travelport.com/schema/air_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("AutoSeatAssignment", typeof(AutoSeatAssignment), Namespace="http://www.travelport.com/schema/air_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("OptionalServicesInfo", typeof(OptionalServicesInfo), Namespace="http://www.travelport.com/schema/air_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("PocketItineraryRemark", typeof(PocketItineraryRemark), Namespace="http://www.travelport.com/schema/air_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("SpecificSeatAssignment", typeof(SpecificSeatAssignment), Namespace="http://www.travelport.com/schema/air_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("AccountingRemark", typeof(AccountingRemark), Namespace="http://www.travelport.com/schema/common_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("CreditCardAuth", typeof(CreditCardAuth), Namespace="http://www.travelport.com/schema/common_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("DeliveryInfo", typeof(DeliveryInfo), Namespace="http://www.travelport.com/schema/common_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("GeneralRemark", typeof(GeneralRemark), Namespace="http://www.travelport.com/schema/common_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("LoyaltyCard", typeof(LoyaltyCard), Namespace="http://www.travelport.com/schema/common_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("SSR", typeof(SSR), Namespace="http://www.travelport.com/schema/common_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("ThirdPartyInformation", typeof(ThirdPartyInformation), Namespace="http://www.travelport.com/schema/common_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("TravelComplianceData", typeof(TravelComplianceData), Namespace="http://www.travelport.com/schema/common_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("AirSegmentSpecialUpdate", typeof(AirSegmentSpecialUpdate), Order=0)]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
                this.RaisePropertyChanged("Items");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ReservationLocatorCode {
            get {
                return this.reservationLocatorCodeField;
            }
            set {
                this.reservationLocatorCodeField = value;
                this.RaisePropertyChanged("ReservationLocatorCode");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BookingTravelerRef {
            get {
                return this.bookingTravelerRefField;
            }
            set {
                this.bookingTravelerRefField = value;
                this.RaisePropertyChanged("BookingTravelerRef");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool RestrictWaitlist {
            get {
                return this.restrictWaitlistField;
            }
            set {
                this.restrictWaitlistField = value;
                this.RaisePropertyChanged("RestrictWaitlist");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/air_v52_0")]
    public class AirPricingAdjustment : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Adjustment adjustmentField;
        
        private string keyField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Adjustment Adjustment {
            get {
                return this.adjustmentField;
            }
            set {
                this.adjustmentField = value;
                this.RaisePropertyChanged("Adjustment");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
                this.RaisePropertyChanged("Key");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/universal_v52_0")]
    public class AirSegmentSpecialUpdate : object, System.ComponentModel.INotifyPropertyChanged {
        
        private typeBaseAirSegment itemField;
        
        private AirSegmentSpecialUpdateAction actionField;
        
        [System.Xml.Serialization.XmlElementAttribute("AirSegment", Namespace="http://www.travelport.com/schema/air_v52_0", Order=0)]
        public typeBaseAirSegment Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public AirSegmentSpecialUpdateAction Action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
                this.RaisePropertyChanged("Action");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/universal_v52_0")]
    public class HotelAdd : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object[] itemsField;
        
        private ItemsChoiceType[] itemsElementNameField;
        
        private string reservationLocatorCodeField;
        
        private string bookingTravelerRefField;
        
        [System.Xml.Serialization.XmlElementAttribute("BookingSource", typeof(BookingSource), Namespace="http://www.travelport.com/schema/common_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("CorporateDiscountID", typeof(CorporateDiscountID), Namespace="http://www.travelport.com/schema/common_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Guarantee", typeof(Guarantee), Namespace="http://www.travelport.com/schema/common_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("LoyaltyCard", typeof(LoyaltyCard), Namespace="http://www.travelport.com/schema/common_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("ReservationName", typeof(ReservationName), Namespace="http://www.travelport.com/schema/common_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("ThirdPartyInformation", typeof(ThirdPartyInformation), Namespace="http://www.travelport.com/schema/common_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("TravelComplianceData", typeof(TravelComplianceData), Namespace="http://www.travelport.com/schema/common_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("AssociatedRemark", typeof(AssociatedRemark1), Namespace="http://www.travelport.com/schema/hotel_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("BookingConfirmation", typeof(string), Namespace="http://www.travelport.com/schema/hotel_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("GuestInformation", typeof(GuestInformation), Namespace="http://www.travelport.com/schema/hotel_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("HotelBedding", typeof(HotelBedding), Namespace="http://www.travelport.com/schema/hotel_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("HotelSpecialRequest", typeof(string), Namespace="http://www.travelport.com/schema/hotel_v52_0", Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
                this.RaisePropertyChanged("Items");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName", Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
                this.RaisePropertyChanged("ItemsElementName");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ReservationLocatorCode {
            get {
                return this.reservationLocatorCodeField;
            }
            set {
                this.reservationLocatorCodeField = value;
                this.RaisePropertyChanged("ReservationLocatorCode");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BookingTravelerRef {
            get {
                return this.bookingTravelerRefField;
            }
            set {
                this.bookingTravelerRefField = value;
                this.RaisePropertyChanged("BookingTravelerRef");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/universal_v52_0")]
    public class HotelDelete : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string reservationLocatorCodeField;
        
        private typeElement elementField;
        
        private string keyField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ReservationLocatorCode {
            get {
                return this.reservationLocatorCodeField;
            }
            set {
                this.reservationLocatorCodeField = value;
                this.RaisePropertyChanged("ReservationLocatorCode");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public typeElement Element {
            get {
                return this.elementField;
            }
            set {
                this.elementField = value;
                this.RaisePropertyChanged("Element");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
                this.RaisePropertyChanged("Key");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/universal_v52_0")]
    public class HotelUpdate : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object[] itemsField;
        
        private ItemsChoiceType1[] itemsElementNameField;
        
        private string reservationLocatorCodeField;
        
        private string bookingTravelerRefField;
        
        [System.Xml.Serialization.XmlElementAttribute("BookingSource", typeof(BookingSource), Namespace="http://www.travelport.com/schema/common_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("CorporateDiscountID", typeof(CorporateDiscountID), Namespace="http://www.travelport.com/schema/common_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Guarantee", typeof(Guarantee), Namespace="http://www.travelport.com/schema/common_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("LoyaltyCard", typeof(LoyaltyCard), Namespace="http://www.travelport.com/schema/common_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("ReservationName", typeof(ReservationName), Namespace="http://www.travelport.com/schema/common_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("ThirdPartyInformation", typeof(ThirdPartyInformation), Namespace="http://www.travelport.com/schema/common_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("TravelComplianceData", typeof(TravelComplianceData), Namespace="http://www.travelport.com/schema/common_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("AssociatedRemark", typeof(AssociatedRemark1), Namespace="http://www.travelport.com/schema/hotel_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("BookingConfirmation", typeof(string), Namespace="http://www.travelport.com/schema/hotel_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("GuestInformation", typeof(GuestInformation), Namespace="http://www.travelport.com/schema/hotel_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("HotelBedding", typeof(HotelBedding), Namespace="http://www.travelport.com/schema/hotel_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("HotelCommission", typeof(string), Namespace="http://www.travelport.com/schema/hotel_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("HotelRateInfo", typeof(HotelRateInfo), Namespace="http://www.travelport.com/schema/hotel_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("HotelSpecialRequest", typeof(string), Namespace="http://www.travelport.com/schema/hotel_v52_0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("HotelStay", typeof(HotelStay), Namespace="http://www.travelport.com/schema/hotel_v52_0", Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
                this.RaisePropertyChanged("Items");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName", Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType1[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
                this.RaisePropertyChanged("ItemsElementName");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ReservationLocatorCode {
            get {
                return this.reservationLocatorCodeField;
            }
            set {
                this.reservationLocatorCodeField = value;
                this.RaisePropertyChanged("ReservationLocatorCode");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BookingTravelerRef {
            get {
                return this.bookingTravelerRefField;
            }
            set {
                this.bookingTravelerRefField = value;
                this.RaisePropertyChanged("BookingTravelerRef");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
