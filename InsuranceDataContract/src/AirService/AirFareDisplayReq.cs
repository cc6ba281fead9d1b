#pragma warning disable 1591

namespace InsuranceDataContract.AirService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class AirFareDisplayReq : BaseReq {
        
        private FareType[] fareTypeField;
        
        private typePassengerType[] passengerTypeField;
        
        private BookingCode[] bookingCodeField;
        
        private IncludeAddlBookingCodeInfo includeAddlBookingCodeInfoField;
        
        private FareBasis fareBasisField;
        
        private Carrier[] carrierField;
        
        private AccountCode[] accountCodeField;
        
        private ContractCode contractCodeField;
        
        private AirFareDisplayModifiers airFareDisplayModifiersField;
        
        private PointOfSale[] pointOfSaleField;
        
        private AirFareDisplayRuleKey airFareDisplayRuleKeyField;
        
        private string originField;
        
        private string destinationField;
        
        private string providerCodeField;
        
        private typeMileOrRouteBasedFare includeMileRouteInformationField;
        
        private bool includeMileRouteInformationFieldSpecified;
        
        private bool unSaleableFaresOnlyField;
        
        private bool unSaleableFaresOnlyFieldSpecified;
        
        private string channelIdField;

        private string nSCCField;
        
        private bool returnMMField;

        public AirFareDisplayReq()
        {
            this.returnMMField = false;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FareType", Order=0)]
        public FareType[] FareType {
            get {
                return this.fareTypeField;
            }
            set {
                this.fareTypeField = value;
                this.RaisePropertyChanged("FareType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PassengerType", Order=1)]
        public typePassengerType[] PassengerType {
            get {
                return this.passengerTypeField;
            }
            set {
                this.passengerTypeField = value;
                this.RaisePropertyChanged("PassengerType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BookingCode", Order=2)]
        public BookingCode[] BookingCode {
            get {
                return this.bookingCodeField;
            }
            set {
                this.bookingCodeField = value;
                this.RaisePropertyChanged("BookingCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public IncludeAddlBookingCodeInfo IncludeAddlBookingCodeInfo {
            get {
                return this.includeAddlBookingCodeInfoField;
            }
            set {
                this.includeAddlBookingCodeInfoField = value;
                this.RaisePropertyChanged("IncludeAddlBookingCodeInfo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public FareBasis FareBasis {
            get {
                return this.fareBasisField;
            }
            set {
                this.fareBasisField = value;
                this.RaisePropertyChanged("FareBasis");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Carrier", Namespace="http://www.travelport.com/schema/common_v52_0", Order=5)]
        public Carrier[] Carrier {
            get {
                return this.carrierField;
            }
            set {
                this.carrierField = value;
                this.RaisePropertyChanged("Carrier");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AccountCode", Namespace="http://www.travelport.com/schema/common_v52_0", Order=6)]
        public AccountCode[] AccountCode {
            get {
                return this.accountCodeField;
            }
            set {
                this.accountCodeField = value;
                this.RaisePropertyChanged("AccountCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public ContractCode ContractCode {
            get {
                return this.contractCodeField;
            }
            set {
                this.contractCodeField = value;
                this.RaisePropertyChanged("ContractCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public AirFareDisplayModifiers AirFareDisplayModifiers {
            get {
                return this.airFareDisplayModifiersField;
            }
            set {
                this.airFareDisplayModifiersField = value;
                this.RaisePropertyChanged("AirFareDisplayModifiers");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PointOfSale", Namespace="http://www.travelport.com/schema/common_v52_0", Order=9)]
        public PointOfSale[] PointOfSale {
            get {
                return this.pointOfSaleField;
            }
            set {
                this.pointOfSaleField = value;
                this.RaisePropertyChanged("PointOfSale");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public AirFareDisplayRuleKey AirFareDisplayRuleKey {
            get {
                return this.airFareDisplayRuleKeyField;
            }
            set {
                this.airFareDisplayRuleKeyField = value;
                this.RaisePropertyChanged("AirFareDisplayRuleKey");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public typeMileOrRouteBasedFare IncludeMileRouteInformation {
            get {
                return this.includeMileRouteInformationField;
            }
            set {
                this.includeMileRouteInformationField = value;
                this.RaisePropertyChanged("IncludeMileRouteInformation");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IncludeMileRouteInformationSpecified {
            get {
                return this.includeMileRouteInformationFieldSpecified;
            }
            set {
                this.includeMileRouteInformationFieldSpecified = value;
                this.RaisePropertyChanged("IncludeMileRouteInformationSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool UnSaleableFaresOnly {
            get {
                return this.unSaleableFaresOnlyField;
            }
            set {
                this.unSaleableFaresOnlyField = value;
                this.RaisePropertyChanged("UnSaleableFaresOnly");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnSaleableFaresOnlySpecified {
            get {
                return this.unSaleableFaresOnlyFieldSpecified;
            }
            set {
                this.unSaleableFaresOnlyFieldSpecified = value;
                this.RaisePropertyChanged("UnSaleableFaresOnlySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ChannelId
        {
            get {
                return this.channelIdField;
            }
            set {
                this.channelIdField = value;
                this.RaisePropertyChanged("ChannelId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NSCC {
            get {
                return this.nSCCField;
            }
            set {
                this.nSCCField = value;
                this.RaisePropertyChanged("NSCC");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool ReturnMM {
            get {
                return this.returnMMField;
            }
            set {
                this.returnMMField = value;
                this.RaisePropertyChanged("ReturnMM");
            }
        }
    }
}

#pragma warning restore 1591
