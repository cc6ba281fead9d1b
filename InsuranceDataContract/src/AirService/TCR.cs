#pragma warning disable 1591

namespace InsuranceDataContract.AirService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class TCR : object, System.ComponentModel.INotifyPropertyChanged {
        
        private FormOfPayment[] formOfPaymentField;
        
        private Payment[] paymentField;
        
        private BookingTraveler[] bookingTravelerField;
        
        private PassengerTicketNumber[] passengerTicketNumberField;
        
        private AirPricingInfo[] airPricingInfoField;
        
        private AgentAction[] agencyInfoField;
        
        private AirReservationLocatorCode airReservationLocatorCodeField;
        
        private SupplierLocator[] supplierLocatorField;
        
        private RefundRemark[] refundRemarkField;
        
        private string tCRNumberField;
        
        private typeTCRStatus statusField;
        
        private string modifiedDateField;
        
        private string confirmedDateField;
        
        private string basePriceField;
        
        private string taxesField;
        
        private string feesField;
        
        private bool refundableField;
        
        private bool exchangeableField;
        
        private bool voidableField;
        
        private bool modifiableField;
        
        private string providerCodeField;
        
        private string providerLocatorCodeField;
        
        private string supplierCodeField;
        
        private string refundAccessCodeField;
        
        private string refundAmountField;
        
        private string refundFeeField;
        
        private string forfeitAmountField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FormOfPayment", Namespace="http://www.travelport.com/schema/common_v52_0", Order=0)]
        public FormOfPayment[] FormOfPayment
        {
          get
          {
            return this.formOfPaymentField;
          }
          set
          {
            this.formOfPaymentField = value;
            this.RaisePropertyChanged("FormOfPayment");
          }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Payment", Namespace = "http://www.travelport.com/schema/common_v52_0", Order = 1)]
        public Payment[] Payment
        {
          get
          {
            return this.paymentField;
          }
          set
          {
            this.paymentField = value;
            this.RaisePropertyChanged("Payment");
          }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BookingTraveler", Namespace = "http://www.travelport.com/schema/common_v52_0", Order = 2)]
        public BookingTraveler[] BookingTraveler
        {
          get
          {
            return this.bookingTravelerField;
          }
          set
          {
            this.bookingTravelerField = value;
            this.RaisePropertyChanged("BookingTraveler");
          }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PassengerTicketNumber", Order=3)]
        public PassengerTicketNumber[] PassengerTicketNumber
        {
          get
          {
            return this.passengerTicketNumberField;
          }
          set
          {
            this.passengerTicketNumberField = value;
            this.RaisePropertyChanged("PassengerTicketNumber");
          }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AirPricingInfo", Order=4)]
        public AirPricingInfo[] AirPricingInfo
        {
          get
          {
            return this.airPricingInfoField;
          }
          set
          {
            this.airPricingInfoField = value;
            this.RaisePropertyChanged("AirPricingInfo");
          }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.travelport.com/schema/common_v52_0", Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("AgentAction", IsNullable=false)]
        public AgentAction[] AgencyInfo
        {
          get
          {
            return this.agencyInfoField;
          }
          set
          {
            this.agencyInfoField = value;
            this.RaisePropertyChanged("AgencyInfo");
          }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public AirReservationLocatorCode AirReservationLocatorCode
        {
          get
          {
            return this.airReservationLocatorCodeField;
          }
          set
          {
            this.airReservationLocatorCodeField = value;
            this.RaisePropertyChanged("AirReservationLocatorCode");
          }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SupplierLocator", Namespace="http://www.travelport.com/schema/common_v52_0", Order=7)]
        public SupplierLocator[] SupplierLocator
        {
          get
          {
            return this.supplierLocatorField;
          }
          set
          {
            this.supplierLocatorField = value;
            this.RaisePropertyChanged("SupplierLocator");
          }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RefundRemark", Namespace="http://www.travelport.com/schema/common_v52_0", Order=8)]
        public RefundRemark[] RefundRemark
        {
          get
          {
            return this.refundRemarkField;
          }
          set
          {
            this.refundRemarkField = value;
            this.RaisePropertyChanged("RefundRemark");
          }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TCRNumber
        {
          get
          {
            return this.tCRNumberField;
          }
          set
          {
            this.tCRNumberField = value;
            this.RaisePropertyChanged("TCRNumber");
          }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public typeTCRStatus Status
        {
          get
          {
            return this.statusField;
          }
          set
          {
            this.statusField = value;
            this.RaisePropertyChanged("Status");
          }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ModifiedDate
        {
          get
          {
            return this.modifiedDateField;
          }
          set
          {
            this.modifiedDateField = value;
            this.RaisePropertyChanged("ModifiedDate");
          }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ConfirmedDate
        {
          get
          {
            return this.confirmedDateField;
          }
          set
          {
            this.confirmedDateField = value;
            this.RaisePropertyChanged("ConfirmedDate");
          }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BasePrice
        {
          get
          {
            return this.basePriceField;
          }
          set
          {
            this.basePriceField = value;
            this.RaisePropertyChanged("BasePrice");
          }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Taxes
        {
          get
          {
            return this.taxesField;
          }
          set
          {
            this.taxesField = value;
            this.RaisePropertyChanged("Taxes");
          }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Fees
        {
          get
          {
            return this.feesField;
          }
          set
          {
            this.feesField = value;
            this.RaisePropertyChanged("Fees");
          }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Refundable
        {
          get
          {
            return this.refundableField;
          }
          set
          {
            this.refundableField = value;
            this.RaisePropertyChanged("Refundable");
          }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Exchangeable
        {
          get
          {
            return this.exchangeableField;
          }
          set
          {
            this.exchangeableField = value;
            this.RaisePropertyChanged("Exchangeable");
          }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Voidable
        {
          get
          {
            return this.voidableField;
          }
          set
          {
            this.voidableField = value;
            this.RaisePropertyChanged("Voidable");
          }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Modifiable
        {
          get
          {
            return this.modifiableField;
          }
          set
          {
            this.modifiableField = value;
            this.RaisePropertyChanged("Modifiable");
          }
        }

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProviderLocatorCode
        {
          get
          {
            return this.providerLocatorCodeField;
          }
          set
          {
            this.providerLocatorCodeField = value;
            this.RaisePropertyChanged("ProviderLocatorCode");
          }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SupplierCode
        {
          get
          {
            return this.supplierCodeField;
          }
          set
          {
            this.supplierCodeField = value;
            this.RaisePropertyChanged("SupplierCode");
          }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string RefundAccessCode
        {
          get
          {
            return this.refundAccessCodeField;
          }
          set
          {
            this.refundAccessCodeField = value;
            this.RaisePropertyChanged("RefundAccessCode");
          }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RefundAmount
        {
          get
          {
            return this.refundAmountField;
          }
          set
          {
            this.refundAmountField = value;
            this.RaisePropertyChanged("RefundAmount");
          }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RefundFee
        {
          get
          {
            return this.refundFeeField;
          }
          set
          {
            this.refundFeeField = value;
            this.RaisePropertyChanged("RefundFee");
          }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ForfeitAmount
        {
          get
          {
            return this.forfeitAmountField;
          }
          set
          {
            this.forfeitAmountField = value;
            this.RaisePropertyChanged("ForfeitAmount");
          }
        }

        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName)
        {
          System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
          if ((propertyChanged != null))
          {
            propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
          }
        }
    }
}

#pragma warning restore 1591
