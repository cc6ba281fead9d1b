namespace InsuranceDataContract.UniversalService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/air_v52_0")]
    public class AirPricingInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private FareInfo[] fareInfoField;
        
        private FareStatus fareStatusField;
        
        private FareInfoRef[] fareInfoRefField;
        
        private BookingInfo[] bookingInfoField;
        
        private typeTaxInfo[] taxInfoField;
        
        private string fareCalcField;
        
        private PassengerType[] passengerTypeField;
        
        private BookingTravelerRef[] bookingTravelerRefField;
        
        private WaiverCode waiverCodeField;
        
        private PaymentRef[] paymentRefField;
        
        private typeFarePenalty[] changePenaltyField;
        
        private typeFarePenalty[] cancelPenaltyField;
        
        private typeFarePenalty[] noShowPenaltyField;
        
        private typeRestrictionData[] mostRestrictivePenaltiesField;
        
        private typeFeeInfo[] feeInfoField;
        
        private Adjustment[] adjustmentField;
        
        private Yield[] yieldField;
        
        private AirPricingModifiers airPricingModifiersField;
        
        private TicketingModifiersRef[] ticketingModifiersRefField;
        
        private AirSegmentPricingModifiers[] airSegmentPricingModifiersField;
        
        private FlightOption[] flightOptionsListField;
        
        private BaggageAllowances baggageAllowancesField;
        
        private FareRulesFilter fareRulesFilterField;
        
        private int[] policyCodesListField;
        
        private PriceChangeType[] priceChangeField;
        
        private ActionDetails actionDetailsField;
        
        private Commission[] commissionField;
        
        private string originField;
        
        private string destinationField;
        
        private string keyField;
        
        private string commandKeyField;
        
        private string totalPriceField;
        
        private string basePriceField;
        
        private string approximateTotalPriceField;
        
        private string approximateBasePriceField;
        
        private string equivalentBasePriceField;
        
        private string taxesField;
        
        private string feesField;
        
        private string servicesField;
        
        private string approximateTaxesField;
        
        private string approximateFeesField;
        
        private string providerCodeField;
        
        private string supplierCodeField;
        
        private string amountTypeField;
        
        private bool includesVATField;
        
        private bool includesVATFieldSpecified;
        
        private string exchangeAmountField;
        
        private string forfeitAmountField;
        
        private bool refundableField;
        
        private bool refundableFieldSpecified;
        
        private bool exchangeableField;
        
        private bool exchangeableFieldSpecified;
        
        private string latestTicketingTimeField;
        
        private typePricingMethod pricingMethodField;
        
        private string checksumField;
        
        private typeEticketability eTicketabilityField;
        
        private bool eTicketabilityFieldSpecified;
        
        private string platingCarrierField;
        
        private string providerReservationInfoRefField;
        
        private int airPricingInfoGroupField;
        
        private bool airPricingInfoGroupFieldSpecified;
        
        private string totalNetPriceField;
        
        private bool ticketedField;
        
        private bool ticketedFieldSpecified;
        
        private string pricingTypeField;
        
        private string trueLastDateToTicketField;
        
        private typeElementStatus elStatField;
        
        private bool elStatFieldSpecified;
        
        private bool keyOverrideField;
        
        private bool keyOverrideFieldSpecified;
        
        private bool inPolicyField;
        
        private bool inPolicyFieldSpecified;
        
        private bool preferredOptionField;
        
        private bool preferredOptionFieldSpecified;
        
        private string fareCalculationIndField;
        
        private bool cat35IndicatorField;
        
        private bool cat35IndicatorFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("FareInfo", Order=0)]
        public FareInfo[] FareInfo {
            get {
                return this.fareInfoField;
            }
            set {
                this.fareInfoField = value;
                this.RaisePropertyChanged("FareInfo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public FareStatus FareStatus {
            get {
                return this.fareStatusField;
            }
            set {
                this.fareStatusField = value;
                this.RaisePropertyChanged("FareStatus");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FareInfoRef", Order=2)]
        public FareInfoRef[] FareInfoRef {
            get {
                return this.fareInfoRefField;
            }
            set {
                this.fareInfoRefField = value;
                this.RaisePropertyChanged("FareInfoRef");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BookingInfo", Order=3)]
        public BookingInfo[] BookingInfo {
            get {
                return this.bookingInfoField;
            }
            set {
                this.bookingInfoField = value;
                this.RaisePropertyChanged("BookingInfo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TaxInfo", Order=4)]
        public typeTaxInfo[] TaxInfo {
            get {
                return this.taxInfoField;
            }
            set {
                this.taxInfoField = value;
                this.RaisePropertyChanged("TaxInfo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string FareCalc {
            get {
                return this.fareCalcField;
            }
            set {
                this.fareCalcField = value;
                this.RaisePropertyChanged("FareCalc");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PassengerType", Order=6)]
        public PassengerType[] PassengerType {
            get {
                return this.passengerTypeField;
            }
            set {
                this.passengerTypeField = value;
                this.RaisePropertyChanged("PassengerType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BookingTravelerRef", Namespace="http://www.travelport.com/schema/common_v52_0", Order=7)]
        public BookingTravelerRef[] BookingTravelerRef {
            get {
                return this.bookingTravelerRefField;
            }
            set {
                this.bookingTravelerRefField = value;
                this.RaisePropertyChanged("BookingTravelerRef");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public WaiverCode WaiverCode {
            get {
                return this.waiverCodeField;
            }
            set {
                this.waiverCodeField = value;
                this.RaisePropertyChanged("WaiverCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PaymentRef", Order=9)]
        public PaymentRef[] PaymentRef {
            get {
                return this.paymentRefField;
            }
            set {
                this.paymentRefField = value;
                this.RaisePropertyChanged("PaymentRef");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ChangePenalty", Order=10)]
        public typeFarePenalty[] ChangePenalty {
            get {
                return this.changePenaltyField;
            }
            set {
                this.changePenaltyField = value;
                this.RaisePropertyChanged("ChangePenalty");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CancelPenalty", Order=11)]
        public typeFarePenalty[] CancelPenalty {
            get {
                return this.cancelPenaltyField;
            }
            set {
                this.cancelPenaltyField = value;
                this.RaisePropertyChanged("CancelPenalty");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NoShowPenalty", Order=12)]
        public typeFarePenalty[] NoShowPenalty {
            get {
                return this.noShowPenaltyField;
            }
            set {
                this.noShowPenaltyField = value;
                this.RaisePropertyChanged("NoShowPenalty");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=13)]
        [System.Xml.Serialization.XmlArrayItemAttribute("RestrictionType", IsNullable=false)]
        public typeRestrictionData[] MostRestrictivePenalties {
            get {
                return this.mostRestrictivePenaltiesField;
            }
            set {
                this.mostRestrictivePenaltiesField = value;
                this.RaisePropertyChanged("MostRestrictivePenalties");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FeeInfo", Order=14)]
        public typeFeeInfo[] FeeInfo {
            get {
                return this.feeInfoField;
            }
            set {
                this.feeInfoField = value;
                this.RaisePropertyChanged("FeeInfo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Adjustment", Order=15)]
        public Adjustment[] Adjustment {
            get {
                return this.adjustmentField;
            }
            set {
                this.adjustmentField = value;
                this.RaisePropertyChanged("Adjustment");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Yield", Order=16)]
        public Yield[] Yield {
            get {
                return this.yieldField;
            }
            set {
                this.yieldField = value;
                this.RaisePropertyChanged("Yield");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public AirPricingModifiers AirPricingModifiers {
            get {
                return this.airPricingModifiersField;
            }
            set {
                this.airPricingModifiersField = value;
                this.RaisePropertyChanged("AirPricingModifiers");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TicketingModifiersRef", Order=18)]
        public TicketingModifiersRef[] TicketingModifiersRef {
            get {
                return this.ticketingModifiersRefField;
            }
            set {
                this.ticketingModifiersRefField = value;
                this.RaisePropertyChanged("TicketingModifiersRef");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AirSegmentPricingModifiers", Order=19)]
        public AirSegmentPricingModifiers[] AirSegmentPricingModifiers {
            get {
                return this.airSegmentPricingModifiersField;
            }
            set {
                this.airSegmentPricingModifiersField = value;
                this.RaisePropertyChanged("AirSegmentPricingModifiers");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=20)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FlightOption", IsNullable=false)]
        public FlightOption[] FlightOptionsList {
            get {
                return this.flightOptionsListField;
            }
            set {
                this.flightOptionsListField = value;
                this.RaisePropertyChanged("FlightOptionsList");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public BaggageAllowances BaggageAllowances {
            get {
                return this.baggageAllowancesField;
            }
            set {
                this.baggageAllowancesField = value;
                this.RaisePropertyChanged("BaggageAllowances");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public FareRulesFilter FareRulesFilter {
            get {
                return this.fareRulesFilterField;
            }
            set {
                this.fareRulesFilterField = value;
                this.RaisePropertyChanged("FareRulesFilter");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=23)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PolicyCode", IsNullable=false)]
        public int[] PolicyCodesList {
            get {
                return this.policyCodesListField;
            }
            set {
                this.policyCodesListField = value;
                this.RaisePropertyChanged("PolicyCodesList");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PriceChange", Order=24)]
        public PriceChangeType[] PriceChange {
            get {
                return this.priceChangeField;
            }
            set {
                this.priceChangeField = value;
                this.RaisePropertyChanged("PriceChange");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public ActionDetails ActionDetails {
            get {
                return this.actionDetailsField;
            }
            set {
                this.actionDetailsField = value;
                this.RaisePropertyChanged("ActionDetails");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Commission", Namespace="http://www.travelport.com/schema/common_v52_0", Order=26)]
        public Commission[] Commission {
            get {
                return this.commissionField;
            }
            set {
                this.commissionField = value;
                this.RaisePropertyChanged("Commission");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Origin {
            get {
                return this.originField;
            }
            set {
                this.originField = value;
                this.RaisePropertyChanged("Origin");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Destination {
            get {
                return this.destinationField;
            }
            set {
                this.destinationField = value;
                this.RaisePropertyChanged("Destination");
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
        public string CommandKey {
            get {
                return this.commandKeyField;
            }
            set {
                this.commandKeyField = value;
                this.RaisePropertyChanged("CommandKey");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TotalPrice {
            get {
                return this.totalPriceField;
            }
            set {
                this.totalPriceField = value;
                this.RaisePropertyChanged("TotalPrice");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BasePrice {
            get {
                return this.basePriceField;
            }
            set {
                this.basePriceField = value;
                this.RaisePropertyChanged("BasePrice");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ApproximateTotalPrice {
            get {
                return this.approximateTotalPriceField;
            }
            set {
                this.approximateTotalPriceField = value;
                this.RaisePropertyChanged("ApproximateTotalPrice");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ApproximateBasePrice {
            get {
                return this.approximateBasePriceField;
            }
            set {
                this.approximateBasePriceField = value;
                this.RaisePropertyChanged("ApproximateBasePrice");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EquivalentBasePrice {
            get {
                return this.equivalentBasePriceField;
            }
            set {
                this.equivalentBasePriceField = value;
                this.RaisePropertyChanged("EquivalentBasePrice");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Taxes {
            get {
                return this.taxesField;
            }
            set {
                this.taxesField = value;
                this.RaisePropertyChanged("Taxes");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Fees {
            get {
                return this.feesField;
            }
            set {
                this.feesField = value;
                this.RaisePropertyChanged("Fees");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Services {
            get {
                return this.servicesField;
            }
            set {
                this.servicesField = value;
                this.RaisePropertyChanged("Services");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ApproximateTaxes {
            get {
                return this.approximateTaxesField;
            }
            set {
                this.approximateTaxesField = value;
                this.RaisePropertyChanged("ApproximateTaxes");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ApproximateFees {
            get {
                return this.approximateFeesField;
            }
            set {
                this.approximateFeesField = value;
                this.RaisePropertyChanged("ApproximateFees");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProviderCode {
            get {
                return this.providerCodeField;
            }
            set {
                this.providerCodeField = value;
                this.RaisePropertyChanged("ProviderCode");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SupplierCode {
            get {
                return this.supplierCodeField;
            }
            set {
                this.supplierCodeField = value;
                this.RaisePropertyChanged("SupplierCode");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AmountType {
            get {
                return this.amountTypeField;
            }
            set {
                this.amountTypeField = value;
                this.RaisePropertyChanged("AmountType");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IncludesVAT {
            get {
                return this.includesVATField;
            }
            set {
                this.includesVATField = value;
                this.RaisePropertyChanged("IncludesVAT");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IncludesVATSpecified {
            get {
                return this.includesVATFieldSpecified;
            }
            set {
                this.includesVATFieldSpecified = value;
                this.RaisePropertyChanged("IncludesVATSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ExchangeAmount {
            get {
                return this.exchangeAmountField;
            }
            set {
                this.exchangeAmountField = value;
                this.RaisePropertyChanged("ExchangeAmount");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ForfeitAmount {
            get {
                return this.forfeitAmountField;
            }
            set {
                this.forfeitAmountField = value;
                this.RaisePropertyChanged("ForfeitAmount");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Refundable {
            get {
                return this.refundableField;
            }
            set {
                this.refundableField = value;
                this.RaisePropertyChanged("Refundable");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RefundableSpecified {
            get {
                return this.refundableFieldSpecified;
            }
            set {
                this.refundableFieldSpecified = value;
                this.RaisePropertyChanged("RefundableSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Exchangeable {
            get {
                return this.exchangeableField;
            }
            set {
                this.exchangeableField = value;
                this.RaisePropertyChanged("Exchangeable");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExchangeableSpecified {
            get {
                return this.exchangeableFieldSpecified;
            }
            set {
                this.exchangeableFieldSpecified = value;
                this.RaisePropertyChanged("ExchangeableSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LatestTicketingTime {
            get {
                return this.latestTicketingTimeField;
            }
            set {
                this.latestTicketingTimeField = value;
                this.RaisePropertyChanged("LatestTicketingTime");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public typePricingMethod PricingMethod {
            get {
                return this.pricingMethodField;
            }
            set {
                this.pricingMethodField = value;
                this.RaisePropertyChanged("PricingMethod");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Checksum {
            get {
                return this.checksumField;
            }
            set {
                this.checksumField = value;
                this.RaisePropertyChanged("Checksum");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public typeEticketability ETicketability {
            get {
                return this.eTicketabilityField;
            }
            set {
                this.eTicketabilityField = value;
                this.RaisePropertyChanged("ETicketability");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ETicketabilitySpecified {
            get {
                return this.eTicketabilityFieldSpecified;
            }
            set {
                this.eTicketabilityFieldSpecified = value;
                this.RaisePropertyChanged("ETicketabilitySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PlatingCarrier {
            get {
                return this.platingCarrierField;
            }
            set {
                this.platingCarrierField = value;
                this.RaisePropertyChanged("PlatingCarrier");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProviderReservationInfoRef {
            get {
                return this.providerReservationInfoRefField;
            }
            set {
                this.providerReservationInfoRefField = value;
                this.RaisePropertyChanged("ProviderReservationInfoRef");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int AirPricingInfoGroup {
            get {
                return this.airPricingInfoGroupField;
            }
            set {
                this.airPricingInfoGroupField = value;
                this.RaisePropertyChanged("AirPricingInfoGroup");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AirPricingInfoGroupSpecified {
            get {
                return this.airPricingInfoGroupFieldSpecified;
            }
            set {
                this.airPricingInfoGroupFieldSpecified = value;
                this.RaisePropertyChanged("AirPricingInfoGroupSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TotalNetPrice {
            get {
                return this.totalNetPriceField;
            }
            set {
                this.totalNetPriceField = value;
                this.RaisePropertyChanged("TotalNetPrice");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Ticketed {
            get {
                return this.ticketedField;
            }
            set {
                this.ticketedField = value;
                this.RaisePropertyChanged("Ticketed");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TicketedSpecified {
            get {
                return this.ticketedFieldSpecified;
            }
            set {
                this.ticketedFieldSpecified = value;
                this.RaisePropertyChanged("TicketedSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PricingType {
            get {
                return this.pricingTypeField;
            }
            set {
                this.pricingTypeField = value;
                this.RaisePropertyChanged("PricingType");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TrueLastDateToTicket {
            get {
                return this.trueLastDateToTicketField;
            }
            set {
                this.trueLastDateToTicketField = value;
                this.RaisePropertyChanged("TrueLastDateToTicket");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public typeElementStatus ElStat {
            get {
                return this.elStatField;
            }
            set {
                this.elStatField = value;
                this.RaisePropertyChanged("ElStat");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ElStatSpecified {
            get {
                return this.elStatFieldSpecified;
            }
            set {
                this.elStatFieldSpecified = value;
                this.RaisePropertyChanged("ElStatSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool KeyOverride {
            get {
                return this.keyOverrideField;
            }
            set {
                this.keyOverrideField = value;
                this.RaisePropertyChanged("KeyOverride");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KeyOverrideSpecified {
            get {
                return this.keyOverrideFieldSpecified;
            }
            set {
                this.keyOverrideFieldSpecified = value;
                this.RaisePropertyChanged("KeyOverrideSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool InPolicy {
            get {
                return this.inPolicyField;
            }
            set {
                this.inPolicyField = value;
                this.RaisePropertyChanged("InPolicy");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InPolicySpecified {
            get {
                return this.inPolicyFieldSpecified;
            }
            set {
                this.inPolicyFieldSpecified = value;
                this.RaisePropertyChanged("InPolicySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool PreferredOption {
            get {
                return this.preferredOptionField;
            }
            set {
                this.preferredOptionField = value;
                this.RaisePropertyChanged("PreferredOption");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PreferredOptionSpecified {
            get {
                return this.preferredOptionFieldSpecified;
            }
            set {
                this.preferredOptionFieldSpecified = value;
                this.RaisePropertyChanged("PreferredOptionSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FareCalculationInd {
            get {
                return this.fareCalculationIndField;
            }
            set {
                this.fareCalculationIndField = value;
                this.RaisePropertyChanged("FareCalculationInd");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Cat35Indicator {
            get {
                return this.cat35IndicatorField;
            }
            set {
                this.cat35IndicatorField = value;
                this.RaisePropertyChanged("Cat35Indicator");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Cat35IndicatorSpecified {
            get {
                return this.cat35IndicatorFieldSpecified;
            }
            set {
                this.cat35IndicatorFieldSpecified = value;
                this.RaisePropertyChanged("Cat35IndicatorSpecified");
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
