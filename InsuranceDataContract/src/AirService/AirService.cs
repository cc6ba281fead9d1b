using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.ServiceModel;

namespace InsuranceDataContract.AirService
{
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.travelport.com/schema/air_v52_0")]
    [GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [Serializable()]
    public class IncludeAddlBookingCodeInfo : object, INotifyPropertyChanged
    {

        private typeCarrierCode typeField;

        private string secondaryCarrierField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public typeCarrierCode Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
                this.RaisePropertyChanged("Type");
            }
        }

        [XmlAttribute()]
        public string SecondaryCarrier
        {
            get
            {
                return this.secondaryCarrierField;
            }
            set
            {
                this.secondaryCarrierField = value;
                this.RaisePropertyChanged("SecondaryCarrier");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.travelport.com/schema/air_v52_0")]
    [GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [Serializable()]
    public class FareBasis : object, INotifyPropertyChanged
    {
        private string codeField;

        private string segmentRefField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
                this.RaisePropertyChanged("Code");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SegmentRef
        {
            get
            {
                return this.segmentRefField;
            }
            set
            {
                this.segmentRefField = value;
                this.RaisePropertyChanged("SegmentRef");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.travelport.com/schema/air_v52_0")]
    [GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [Serializable()]
    public class AirFareDisplayModifiers : object, INotifyPropertyChanged
    {

        private typeFareTripType[] tripTypeField;

        private CabinClass cabinClassField;

        private PenaltyFareInformation penaltyFareInformationField;

        private typeFareSearchOption[] fareSearchOptionField;

        private string maxResponsesField;

        private System.DateTime departureDateField;

        private bool departureDateFieldSpecified;

        private System.DateTime ticketingDateField;

        private bool ticketingDateFieldSpecified;

        private System.DateTime returnDateField;

        private bool returnDateFieldSpecified;

        private bool baseFareOnlyField;

        private bool unrestrictedFaresOnlyField;

        private typeFaresIndicator faresIndicatorField;

        private bool faresIndicatorFieldSpecified;

        private string currencyTypeField;

        private bool includeTaxesField;

        private bool includeTaxesFieldSpecified;

        private bool includeEstimatedTaxesField;

        private bool includeEstimatedTaxesFieldSpecified;

        private bool includeSurchargesField;

        private bool includeSurchargesFieldSpecified;

        private typeATPCOGlobalIndicator globalIndicatorField;

        private bool globalIndicatorFieldSpecified;

        private bool prohibitMinStayFaresField;

        private bool prohibitMaxStayFaresField;

        private bool prohibitAdvancePurchaseFaresField;

        private bool prohibitNonRefundableFaresField;

        private bool validatedFaresOnlyField;

        private bool validatedFaresOnlyFieldSpecified;

        private bool prohibitTravelRestrictedFaresField;

        private string filedCurrencyField;

        public AirFareDisplayModifiers()
        {
            this.maxResponsesField = "200";
            this.baseFareOnlyField = false;
            this.unrestrictedFaresOnlyField = false;
            this.prohibitMinStayFaresField = false;
            this.prohibitMaxStayFaresField = false;
            this.prohibitAdvancePurchaseFaresField = false;
            this.prohibitNonRefundableFaresField = false;
            this.prohibitTravelRestrictedFaresField = true;
        }

        [System.Xml.Serialization.XmlElementAttribute("TripType", Order = 0)]
        public typeFareTripType[] TripType
        {
            get
            {
                return this.tripTypeField;
            }
            set
            {
                this.tripTypeField = value;
                this.RaisePropertyChanged("TripType");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.travelport.com/schema/common_v52_0", Order = 1)]
        public CabinClass CabinClass
        {
            get
            {
                return this.cabinClassField;
            }
            set
            {
                this.cabinClassField = value;
                this.RaisePropertyChanged("CabinClass");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public PenaltyFareInformation PenaltyFareInformation
        {
            get
            {
                return this.penaltyFareInformationField;
            }
            set
            {
                this.penaltyFareInformationField = value;
                this.RaisePropertyChanged("PenaltyFareInformation");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("FareSearchOption", Order = 3)]
        public typeFareSearchOption[] FareSearchOption
        {
            get
            {
                return this.fareSearchOptionField;
            }
            set
            {
                this.fareSearchOptionField = value;
                this.RaisePropertyChanged("FareSearchOption");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "integer")]
        [System.ComponentModel.DefaultValueAttribute("200")]
        public string MaxResponses
        {
            get
            {
                return this.maxResponsesField;
            }
            set
            {
                this.maxResponsesField = value;
                this.RaisePropertyChanged("MaxResponses");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "date")]
        public System.DateTime DepartureDate
        {
            get
            {
                return this.departureDateField;
            }
            set
            {
                this.departureDateField = value;
                this.RaisePropertyChanged("DepartureDate");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DepartureDateSpecified
        {
            get
            {
                return this.departureDateFieldSpecified;
            }
            set
            {
                this.departureDateFieldSpecified = value;
                this.RaisePropertyChanged("DepartureDateSpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "date")]
        public System.DateTime TicketingDate
        {
            get
            {
                return this.ticketingDateField;
            }
            set
            {
                this.ticketingDateField = value;
                this.RaisePropertyChanged("TicketingDate");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TicketingDateSpecified
        {
            get
            {
                return this.ticketingDateFieldSpecified;
            }
            set
            {
                this.ticketingDateFieldSpecified = value;
                this.RaisePropertyChanged("TicketingDateSpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "date")]
        public System.DateTime ReturnDate
        {
            get
            {
                return this.returnDateField;
            }
            set
            {
                this.returnDateField = value;
                this.RaisePropertyChanged("ReturnDate");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReturnDateSpecified
        {
            get
            {
                return this.returnDateFieldSpecified;
            }
            set
            {
                this.returnDateFieldSpecified = value;
                this.RaisePropertyChanged("ReturnDateSpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool BaseFareOnly
        {
            get
            {
                return this.baseFareOnlyField;
            }
            set
            {
                this.baseFareOnlyField = value;
                this.RaisePropertyChanged("BaseFareOnly");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool UnrestrictedFaresOnly
        {
            get
            {
                return this.unrestrictedFaresOnlyField;
            }
            set
            {
                this.unrestrictedFaresOnlyField = value;
                this.RaisePropertyChanged("UnrestrictedFaresOnly");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public typeFaresIndicator FaresIndicator
        {
            get
            {
                return this.faresIndicatorField;
            }
            set
            {
                this.faresIndicatorField = value;
                this.RaisePropertyChanged("FaresIndicator");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FaresIndicatorSpecified
        {
            get
            {
                return this.faresIndicatorFieldSpecified;
            }
            set
            {
                this.faresIndicatorFieldSpecified = value;
                this.RaisePropertyChanged("FaresIndicatorSpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CurrencyType
        {
            get
            {
                return this.currencyTypeField;
            }
            set
            {
                this.currencyTypeField = value;
                this.RaisePropertyChanged("CurrencyType");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IncludeTaxes
        {
            get
            {
                return this.includeTaxesField;
            }
            set
            {
                this.includeTaxesField = value;
                this.RaisePropertyChanged("IncludeTaxes");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IncludeTaxesSpecified
        {
            get
            {
                return this.includeTaxesFieldSpecified;
            }
            set
            {
                this.includeTaxesFieldSpecified = value;
                this.RaisePropertyChanged("IncludeTaxesSpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IncludeEstimatedTaxes
        {
            get
            {
                return this.includeEstimatedTaxesField;
            }
            set
            {
                this.includeEstimatedTaxesField = value;
                this.RaisePropertyChanged("IncludeEstimatedTaxes");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IncludeEstimatedTaxesSpecified
        {
            get
            {
                return this.includeEstimatedTaxesFieldSpecified;
            }
            set
            {
                this.includeEstimatedTaxesFieldSpecified = value;
                this.RaisePropertyChanged("IncludeEstimatedTaxesSpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IncludeSurcharges
        {
            get
            {
                return this.includeSurchargesField;
            }
            set
            {
                this.includeSurchargesField = value;
                this.RaisePropertyChanged("IncludeSurcharges");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IncludeSurchargesSpecified
        {
            get
            {
                return this.includeSurchargesFieldSpecified;
            }
            set
            {
                this.includeSurchargesFieldSpecified = value;
                this.RaisePropertyChanged("IncludeSurchargesSpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public typeATPCOGlobalIndicator GlobalIndicator
        {
            get
            {
                return this.globalIndicatorField;
            }
            set
            {
                this.globalIndicatorField = value;
                this.RaisePropertyChanged("GlobalIndicator");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GlobalIndicatorSpecified
        {
            get
            {
                return this.globalIndicatorFieldSpecified;
            }
            set
            {
                this.globalIndicatorFieldSpecified = value;
                this.RaisePropertyChanged("GlobalIndicatorSpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool ProhibitMinStayFares
        {
            get
            {
                return this.prohibitMinStayFaresField;
            }
            set
            {
                this.prohibitMinStayFaresField = value;
                this.RaisePropertyChanged("ProhibitMinStayFares");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool ProhibitMaxStayFares
        {
            get
            {
                return this.prohibitMaxStayFaresField;
            }
            set
            {
                this.prohibitMaxStayFaresField = value;
                this.RaisePropertyChanged("ProhibitMaxStayFares");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool ProhibitAdvancePurchaseFares
        {
            get
            {
                return this.prohibitAdvancePurchaseFaresField;
            }
            set
            {
                this.prohibitAdvancePurchaseFaresField = value;
                this.RaisePropertyChanged("ProhibitAdvancePurchaseFares");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool ProhibitNonRefundableFares
        {
            get
            {
                return this.prohibitNonRefundableFaresField;
            }
            set
            {
                this.prohibitNonRefundableFaresField = value;
                this.RaisePropertyChanged("ProhibitNonRefundableFares");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ValidatedFaresOnly
        {
            get
            {
                return this.validatedFaresOnlyField;
            }
            set
            {
                this.validatedFaresOnlyField = value;
                this.RaisePropertyChanged("ValidatedFaresOnly");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValidatedFaresOnlySpecified
        {
            get
            {
                return this.validatedFaresOnlyFieldSpecified;
            }
            set
            {
                this.validatedFaresOnlyFieldSpecified = value;
                this.RaisePropertyChanged("ValidatedFaresOnlySpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool ProhibitTravelRestrictedFares
        {
            get
            {
                return this.prohibitTravelRestrictedFaresField;
            }
            set
            {
                this.prohibitTravelRestrictedFaresField = value;
                this.RaisePropertyChanged("ProhibitTravelRestrictedFares");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FiledCurrency
        {
            get
            {
                return this.filedCurrencyField;
            }
            set
            {
                this.filedCurrencyField = value;
                this.RaisePropertyChanged("FiledCurrency");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }


    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.travelport.com/schema/air_v52_0")]
    [GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [Serializable()]
    public class AirFareDisplayRuleKey : object, INotifyPropertyChanged
    {

        private string providerCodeField;

        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProviderCode
        {
            get
            {
                return this.providerCodeField;
            }
            set
            {
                this.providerCodeField = value;
                this.RaisePropertyChanged("ProviderCode");
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
                this.RaisePropertyChanged("Value");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }


    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.travelport.com/schema/air_v52_0")]
    [GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [Serializable()]
    public class AirFareDisplayRsp : BaseRsp
    {
        private FareDisplay[] fareDisplayField;

        [System.Xml.Serialization.XmlElementAttribute("FareDisplay", Order = 0)]
        public FareDisplay[] FareDisplay
        {
            get
            {
                return this.fareDisplayField;
            }
            set
            {
                this.fareDisplayField = value;
                this.RaisePropertyChanged("FareDisplay");
            }
        }
    }

    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.travelport.com/schema/air_v52_0")]
    [GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [Serializable()]
    public class FareDisplay : object, INotifyPropertyChanged
    {
        private FareDisplayRule fareDisplayRuleField;

        private FarePricing[] farePricingField;

        private FareRestriction[] fareRestrictionField;

        private string fareRoutingInformationField;

        private string fareMileageInformationField;

        private AirFareDisplayRuleKey airFareDisplayRuleKeyField;

        private BookingCode[] bookingCodeField;

        private AccountCode[] accountCodeField;

        private AddlBookingCodeInformation addlBookingCodeInformationField;

        private string[] fareRuleFailureInfoField;

        private PriceChangeType[] priceChangeField;

        private string carrierField;

        private string fareBasisField;

        private string amountField;

        private typeFareTripType tripTypeField;

        private bool tripTypeFieldSpecified;

        private string fareTypeCodeField;

        private bool specialFareField;

        private bool specialFareFieldSpecified;

        private bool instantPurchaseField;

        private bool instantPurchaseFieldSpecified;

        private bool eligibilityRestrictedField;

        private bool eligibilityRestrictedFieldSpecified;

        private bool flightRestrictedField;

        private bool flightRestrictedFieldSpecified;

        private bool stopoversRestrictedField;

        private bool stopoversRestrictedFieldSpecified;

        private bool transfersRestrictedField;

        private bool transfersRestrictedFieldSpecified;

        private bool blackoutsExistField;

        private bool blackoutsExistFieldSpecified;

        private bool accompaniedTravelField;

        private bool accompaniedTravelFieldSpecified;

        private typeMileOrRouteBasedFare mileOrRouteBasedFareField;

        private bool mileOrRouteBasedFareFieldSpecified;

        private typeATPCOGlobalIndicator globalIndicatorField;

        private bool globalIndicatorFieldSpecified;

        private string originField;

        private string destinationField;

        private string fareTicketingCodeField;

        private string fareTicketingDesignatorField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public FareDisplayRule FareDisplayRule
        {
            get
            {
                return this.fareDisplayRuleField;
            }
            set
            {
                this.fareDisplayRuleField = value;
                this.RaisePropertyChanged("FareDisplayRule");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("FarePricing", Order = 1)]
        public FarePricing[] FarePricing
        {
            get
            {
                return this.farePricingField;
            }
            set
            {
                this.farePricingField = value;
                this.RaisePropertyChanged("FarePricing");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("FareRestriction", Order = 2)]
        public FareRestriction[] FareRestriction
        {
            get
            {
                return this.fareRestrictionField;
            }
            set
            {
                this.fareRestrictionField = value;
                this.RaisePropertyChanged("FareRestriction");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string FareRoutingInformation
        {
            get
            {
                return this.fareRoutingInformationField;
            }
            set
            {
                this.fareRoutingInformationField = value;
                this.RaisePropertyChanged("FareRoutingInformation");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string FareMileageInformation
        {
            get
            {
                return this.fareMileageInformationField;
            }
            set
            {
                this.fareMileageInformationField = value;
                this.RaisePropertyChanged("FareMileageInformation");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public AirFareDisplayRuleKey AirFareDisplayRuleKey
        {
            get
            {
                return this.airFareDisplayRuleKeyField;
            }
            set
            {
                this.airFareDisplayRuleKeyField = value;
                this.RaisePropertyChanged("AirFareDisplayRuleKey");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("BookingCode", Order = 6)]
        public BookingCode[] BookingCode
        {
            get
            {
                return this.bookingCodeField;
            }
            set
            {
                this.bookingCodeField = value;
                this.RaisePropertyChanged("BookingCode");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("AccountCode", Namespace = "http://www.travelport.com/schema/common_v52_0", Order = 7)]
        public AccountCode[] AccountCode
        {
            get
            {
                return this.accountCodeField;
            }
            set
            {
                this.accountCodeField = value;
                this.RaisePropertyChanged("AccountCode");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        public AddlBookingCodeInformation AddlBookingCodeInformation
        {
            get
            {
                return this.addlBookingCodeInformationField;
            }
            set
            {
                this.addlBookingCodeInformationField = value;
                this.RaisePropertyChanged("AddlBookingCodeInformation");
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 9)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Reason", IsNullable = false)]
        public string[] FareRuleFailureInfo
        {
            get
            {
                return this.fareRuleFailureInfoField;
            }
            set
            {
                this.fareRuleFailureInfoField = value;
                this.RaisePropertyChanged("FareRuleFailureInfo");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PriceChange", Order = 10)]
        public PriceChangeType[] PriceChange
        {
            get
            {
                return this.priceChangeField;
            }
            set
            {
                this.priceChangeField = value;
                this.RaisePropertyChanged("PriceChange");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Carrier
        {
            get
            {
                return this.carrierField;
            }
            set
            {
                this.carrierField = value;
                this.RaisePropertyChanged("Carrier");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FareBasis
        {
            get
            {
                return this.fareBasisField;
            }
            set
            {
                this.fareBasisField = value;
                this.RaisePropertyChanged("FareBasis");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Amount
        {
            get
            {
                return this.amountField;
            }
            set
            {
                this.amountField = value;
                this.RaisePropertyChanged("Amount");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public typeFareTripType TripType
        {
            get
            {
                return this.tripTypeField;
            }
            set
            {
                this.tripTypeField = value;
                this.RaisePropertyChanged("TripType");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TripTypeSpecified
        {
            get
            {
                return this.tripTypeFieldSpecified;
            }
            set
            {
                this.tripTypeFieldSpecified = value;
                this.RaisePropertyChanged("TripTypeSpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FareTypeCode
        {
            get
            {
                return this.fareTypeCodeField;
            }
            set
            {
                this.fareTypeCodeField = value;
                this.RaisePropertyChanged("FareTypeCode");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool SpecialFare
        {
            get
            {
                return this.specialFareField;
            }
            set
            {
                this.specialFareField = value;
                this.RaisePropertyChanged("SpecialFare");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpecialFareSpecified
        {
            get
            {
                return this.specialFareFieldSpecified;
            }
            set
            {
                this.specialFareFieldSpecified = value;
                this.RaisePropertyChanged("SpecialFareSpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool InstantPurchase
        {
            get
            {
                return this.instantPurchaseField;
            }
            set
            {
                this.instantPurchaseField = value;
                this.RaisePropertyChanged("InstantPurchase");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InstantPurchaseSpecified
        {
            get
            {
                return this.instantPurchaseFieldSpecified;
            }
            set
            {
                this.instantPurchaseFieldSpecified = value;
                this.RaisePropertyChanged("InstantPurchaseSpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool EligibilityRestricted
        {
            get
            {
                return this.eligibilityRestrictedField;
            }
            set
            {
                this.eligibilityRestrictedField = value;
                this.RaisePropertyChanged("EligibilityRestricted");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EligibilityRestrictedSpecified
        {
            get
            {
                return this.eligibilityRestrictedFieldSpecified;
            }
            set
            {
                this.eligibilityRestrictedFieldSpecified = value;
                this.RaisePropertyChanged("EligibilityRestrictedSpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool FlightRestricted
        {
            get
            {
                return this.flightRestrictedField;
            }
            set
            {
                this.flightRestrictedField = value;
                this.RaisePropertyChanged("FlightRestricted");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FlightRestrictedSpecified
        {
            get
            {
                return this.flightRestrictedFieldSpecified;
            }
            set
            {
                this.flightRestrictedFieldSpecified = value;
                this.RaisePropertyChanged("FlightRestrictedSpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool StopoversRestricted
        {
            get
            {
                return this.stopoversRestrictedField;
            }
            set
            {
                this.stopoversRestrictedField = value;
                this.RaisePropertyChanged("StopoversRestricted");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StopoversRestrictedSpecified
        {
            get
            {
                return this.stopoversRestrictedFieldSpecified;
            }
            set
            {
                this.stopoversRestrictedFieldSpecified = value;
                this.RaisePropertyChanged("StopoversRestrictedSpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool TransfersRestricted
        {
            get
            {
                return this.transfersRestrictedField;
            }
            set
            {
                this.transfersRestrictedField = value;
                this.RaisePropertyChanged("TransfersRestricted");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TransfersRestrictedSpecified
        {
            get
            {
                return this.transfersRestrictedFieldSpecified;
            }
            set
            {
                this.transfersRestrictedFieldSpecified = value;
                this.RaisePropertyChanged("TransfersRestrictedSpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool BlackoutsExist
        {
            get
            {
                return this.blackoutsExistField;
            }
            set
            {
                this.blackoutsExistField = value;
                this.RaisePropertyChanged("BlackoutsExist");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BlackoutsExistSpecified
        {
            get
            {
                return this.blackoutsExistFieldSpecified;
            }
            set
            {
                this.blackoutsExistFieldSpecified = value;
                this.RaisePropertyChanged("BlackoutsExistSpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AccompaniedTravel
        {
            get
            {
                return this.accompaniedTravelField;
            }
            set
            {
                this.accompaniedTravelField = value;
                this.RaisePropertyChanged("AccompaniedTravel");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AccompaniedTravelSpecified
        {
            get
            {
                return this.accompaniedTravelFieldSpecified;
            }
            set
            {
                this.accompaniedTravelFieldSpecified = value;
                this.RaisePropertyChanged("AccompaniedTravelSpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public typeMileOrRouteBasedFare MileOrRouteBasedFare
        {
            get
            {
                return this.mileOrRouteBasedFareField;
            }
            set
            {
                this.mileOrRouteBasedFareField = value;
                this.RaisePropertyChanged("MileOrRouteBasedFare");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MileOrRouteBasedFareSpecified
        {
            get
            {
                return this.mileOrRouteBasedFareFieldSpecified;
            }
            set
            {
                this.mileOrRouteBasedFareFieldSpecified = value;
                this.RaisePropertyChanged("MileOrRouteBasedFareSpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public typeATPCOGlobalIndicator GlobalIndicator
        {
            get
            {
                return this.globalIndicatorField;
            }
            set
            {
                this.globalIndicatorField = value;
                this.RaisePropertyChanged("GlobalIndicator");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GlobalIndicatorSpecified
        {
            get
            {
                return this.globalIndicatorFieldSpecified;
            }
            set
            {
                this.globalIndicatorFieldSpecified = value;
                this.RaisePropertyChanged("GlobalIndicatorSpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Origin
        {
            get
            {
                return this.originField;
            }
            set
            {
                this.originField = value;
                this.RaisePropertyChanged("Origin");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Destination
        {
            get
            {
                return this.destinationField;
            }
            set
            {
                this.destinationField = value;
                this.RaisePropertyChanged("Destination");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FareTicketingCode
        {
            get
            {
                return this.fareTicketingCodeField;
            }
            set
            {
                this.fareTicketingCodeField = value;
                this.RaisePropertyChanged("FareTicketingCode");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FareTicketingDesignator
        {
            get
            {
                return this.fareTicketingDesignatorField;
            }
            set
            {
                this.fareTicketingDesignatorField = value;
                this.RaisePropertyChanged("FareTicketingDesignator");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
