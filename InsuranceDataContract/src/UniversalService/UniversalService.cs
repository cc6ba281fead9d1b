using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;

namespace InsuranceDataContract.UniversalService
{

    [GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.travelport.com/schema/common_v52_0")]
    public class AirExchangeInfo : INotifyPropertyChanged
    {
        private AirExchangeInfoTotalPenaltyTaxInfo totalPenaltyTaxInfoField;

        private typeTax[] paidTaxField;

        private AirExchangeInfoTicketFeeInfo[] ticketFeeInfoField;

        private string[] reasonField;

        private typeFeeInfo[] feeInfoField;

        private typeTaxInfo[] taxInfoField;

        private string exchangeAmountField;

        private string baseFareField;

        private string equivalentBaseFareField;

        private string taxesField;

        private string changeFeeField;

        private string forfeitAmountField;

        private bool refundableField;

        private bool refundableFieldSpecified;

        private bool exchangeableField;

        private bool exchangeableFieldSpecified;

        private bool firstClassUpgradeField;

        private bool firstClassUpgradeFieldSpecified;

        private string ticketByDateField;

        private string pricingTagField;

        private string equivalentChangeFeeField;

        private string equivalentExchangeAmountField;

        private string addCollectionField;

        private string residualValueField;

        private string totalResidualValueField;

        private string originalFlightValueField;

        private string flownSegmentValueField;

        private bool bulkTicketAdvisoryField;

        private bool bulkTicketAdvisoryFieldSpecified;

        private typeFarePull farePullField;

        private bool farePullFieldSpecified;

        private string passengerTypeCodeField;

        private string passengerCountField;

        private typeFormOfRefund formOfRefundField;

        private bool formOfRefundFieldSpecified;

        private string refundField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public AirExchangeInfoTotalPenaltyTaxInfo TotalPenaltyTaxInfo
        {
            get
            {
                return this.totalPenaltyTaxInfoField;
            }
            set
            {
                this.totalPenaltyTaxInfoField = value;
                this.RaisePropertyChanged("TotalPenaltyTaxInfo");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PaidTax", Order = 1)]
        public typeTax[] PaidTax
        {
            get
            {
                return this.paidTaxField;
            }
            set
            {
                this.paidTaxField = value;
                this.RaisePropertyChanged("PaidTax");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("TicketFeeInfo", Order = 2)]
        public AirExchangeInfoTicketFeeInfo[] TicketFeeInfo
        {
            get
            {
                return this.ticketFeeInfoField;
            }
            set
            {
                this.ticketFeeInfoField = value;
                this.RaisePropertyChanged("TicketFeeInfo");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Reason", Order = 3)]
        public string[] Reason
        {
            get
            {
                return this.reasonField;
            }
            set
            {
                this.reasonField = value;
                this.RaisePropertyChanged("Reason");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("FeeInfo", Order = 4)]
        public typeFeeInfo[] FeeInfo
        {
            get
            {
                return this.feeInfoField;
            }
            set
            {
                this.feeInfoField = value;
                this.RaisePropertyChanged("FeeInfo");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("TaxInfo", Order = 5)]
        public typeTaxInfo[] TaxInfo
        {
            get
            {
                return this.taxInfoField;
            }
            set
            {
                this.taxInfoField = value;
                this.RaisePropertyChanged("TaxInfo");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ExchangeAmount
        {
            get
            {
                return this.exchangeAmountField;
            }
            set
            {
                this.exchangeAmountField = value;
                this.RaisePropertyChanged("ExchangeAmount");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BaseFare
        {
            get
            {
                return this.baseFareField;
            }
            set
            {
                this.baseFareField = value;
                this.RaisePropertyChanged("BaseFare");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EquivalentBaseFare
        {
            get
            {
                return this.equivalentBaseFareField;
            }
            set
            {
                this.equivalentBaseFareField = value;
                this.RaisePropertyChanged("EquivalentBaseFare");
            }
        }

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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ChangeFee
        {
            get
            {
                return this.changeFeeField;
            }
            set
            {
                this.changeFeeField = value;
                this.RaisePropertyChanged("ChangeFee");
            }
        }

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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RefundableSpecified
        {
            get
            {
                return this.refundableFieldSpecified;
            }
            set
            {
                this.refundableFieldSpecified = value;
                this.RaisePropertyChanged("RefundableSpecified");
            }
        }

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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExchangeableSpecified
        {
            get
            {
                return this.exchangeableFieldSpecified;
            }
            set
            {
                this.exchangeableFieldSpecified = value;
                this.RaisePropertyChanged("ExchangeableSpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool FirstClassUpgrade
        {
            get
            {
                return this.firstClassUpgradeField;
            }
            set
            {
                this.firstClassUpgradeField = value;
                this.RaisePropertyChanged("FirstClassUpgrade");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FirstClassUpgradeSpecified
        {
            get
            {
                return this.firstClassUpgradeFieldSpecified;
            }
            set
            {
                this.firstClassUpgradeFieldSpecified = value;
                this.RaisePropertyChanged("FirstClassUpgradeSpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TicketByDate
        {
            get
            {
                return this.ticketByDateField;
            }
            set
            {
                this.ticketByDateField = value;
                this.RaisePropertyChanged("TicketByDate");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PricingTag
        {
            get
            {
                return this.pricingTagField;
            }
            set
            {
                this.pricingTagField = value;
                this.RaisePropertyChanged("PricingTag");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EquivalentChangeFee
        {
            get
            {
                return this.equivalentChangeFeeField;
            }
            set
            {
                this.equivalentChangeFeeField = value;
                this.RaisePropertyChanged("EquivalentChangeFee");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EquivalentExchangeAmount
        {
            get
            {
                return this.equivalentExchangeAmountField;
            }
            set
            {
                this.equivalentExchangeAmountField = value;
                this.RaisePropertyChanged("EquivalentExchangeAmount");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AddCollection
        {
            get
            {
                return this.addCollectionField;
            }
            set
            {
                this.addCollectionField = value;
                this.RaisePropertyChanged("AddCollection");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ResidualValue
        {
            get
            {
                return this.residualValueField;
            }
            set
            {
                this.residualValueField = value;
                this.RaisePropertyChanged("ResidualValue");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TotalResidualValue
        {
            get
            {
                return this.totalResidualValueField;
            }
            set
            {
                this.totalResidualValueField = value;
                this.RaisePropertyChanged("TotalResidualValue");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OriginalFlightValue
        {
            get
            {
                return this.originalFlightValueField;
            }
            set
            {
                this.originalFlightValueField = value;
                this.RaisePropertyChanged("OriginalFlightValue");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FlownSegmentValue
        {
            get
            {
                return this.flownSegmentValueField;
            }
            set
            {
                this.flownSegmentValueField = value;
                this.RaisePropertyChanged("FlownSegmentValue");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool BulkTicketAdvisory
        {
            get
            {
                return this.bulkTicketAdvisoryField;
            }
            set
            {
                this.bulkTicketAdvisoryField = value;
                this.RaisePropertyChanged("BulkTicketAdvisory");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BulkTicketAdvisorySpecified
        {
            get
            {
                return this.bulkTicketAdvisoryFieldSpecified;
            }
            set
            {
                this.bulkTicketAdvisoryFieldSpecified = value;
                this.RaisePropertyChanged("BulkTicketAdvisorySpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public typeFarePull FarePull
        {
            get
            {
                return this.farePullField;
            }
            set
            {
                this.farePullField = value;
                this.RaisePropertyChanged("FarePull");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FarePullSpecified
        {
            get
            {
                return this.farePullFieldSpecified;
            }
            set
            {
                this.farePullFieldSpecified = value;
                this.RaisePropertyChanged("FarePullSpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PassengerTypeCode
        {
            get
            {
                return this.passengerTypeCodeField;
            }
            set
            {
                this.passengerTypeCodeField = value;
                this.RaisePropertyChanged("PassengerTypeCode");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "integer")]
        public string PassengerCount
        {
            get
            {
                return this.passengerCountField;
            }
            set
            {
                this.passengerCountField = value;
                this.RaisePropertyChanged("PassengerCount");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public typeFormOfRefund FormOfRefund
        {
            get
            {
                return this.formOfRefundField;
            }
            set
            {
                this.formOfRefundField = value;
                this.RaisePropertyChanged("FormOfRefund");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FormOfRefundSpecified
        {
            get
            {
                return this.formOfRefundFieldSpecified;
            }
            set
            {
                this.formOfRefundFieldSpecified = value;
                this.RaisePropertyChanged("FormOfRefundSpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Refund
        {
            get
            {
                return this.refundField;
            }
            set
            {
                this.refundField = value;
                this.RaisePropertyChanged("Refund");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.travelport.com/schema/common_v52_0")]
    public class AirExchangeInfoTotalPenaltyTaxInfo : INotifyPropertyChanged
    {
        private typeTax[] penaltyTaxInfoField;

        private string totalPenaltyTaxField;

        [System.Xml.Serialization.XmlElementAttribute("PenaltyTaxInfo", Order = 0)]
        public typeTax[] PenaltyTaxInfo
        {
            get
            {
                return this.penaltyTaxInfoField;
            }
            set
            {
                this.penaltyTaxInfoField = value;
                this.RaisePropertyChanged("PenaltyTaxInfo");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TotalPenaltyTax
        {
            get
            {
                return this.totalPenaltyTaxField;
            }
            set
            {
                this.totalPenaltyTaxField = value;
                this.RaisePropertyChanged("TotalPenaltyTax");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.travelport.com/schema/common_v52_0")]
    public class AirExchangeInfoTicketFeeInfo : INotifyPropertyChanged
    {
        private string baseField;

        private string taxField;

        private string totalField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Base
        {
            get
            {
                return this.baseField;
            }
            set
            {
                this.baseField = value;
                this.RaisePropertyChanged("Base");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Tax
        {
            get
            {
                return this.taxField;
            }
            set
            {
                this.taxField = value;
                this.RaisePropertyChanged("Tax");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Total
        {
            get
            {
                return this.totalField;
            }
            set
            {
                this.totalField = value;
                this.RaisePropertyChanged("Total");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }


    [GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.travelport.com/schema/common_v52_0")]
    public class Penalty : INotifyPropertyChanged
    {
        private bool cancelRefundField;

        private bool cancelRefundFieldSpecified;

        private bool nonRefundableField;

        private bool nonRefundableFieldSpecified;

        private bool nonExchangeableField;

        private bool nonExchangeableFieldSpecified;

        private bool cancelationPenaltyField;

        private bool cancelationPenaltyFieldSpecified;

        private bool reissuePenaltyField;

        private bool reissuePenaltyFieldSpecified;

        private bool nonReissuePenaltyField;

        private bool nonReissuePenaltyFieldSpecified;

        private bool ticketRefundPenaltyField;

        private bool ticketRefundPenaltyFieldSpecified;

        private bool chargeApplicableField;

        private bool chargeApplicableFieldSpecified;

        private bool chargePortionField;

        private bool chargePortionFieldSpecified;

        private string penaltyAmountField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool CancelRefund
        {
            get
            {
                return this.cancelRefundField;
            }
            set
            {
                this.cancelRefundField = value;
                this.RaisePropertyChanged("CancelRefund");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CancelRefundSpecified
        {
            get
            {
                return this.cancelRefundFieldSpecified;
            }
            set
            {
                this.cancelRefundFieldSpecified = value;
                this.RaisePropertyChanged("CancelRefundSpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool NonRefundable
        {
            get
            {
                return this.nonRefundableField;
            }
            set
            {
                this.nonRefundableField = value;
                this.RaisePropertyChanged("NonRefundable");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NonRefundableSpecified
        {
            get
            {
                return this.nonRefundableFieldSpecified;
            }
            set
            {
                this.nonRefundableFieldSpecified = value;
                this.RaisePropertyChanged("NonRefundableSpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool NonExchangeable
        {
            get
            {
                return this.nonExchangeableField;
            }
            set
            {
                this.nonExchangeableField = value;
                this.RaisePropertyChanged("NonExchangeable");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NonExchangeableSpecified
        {
            get
            {
                return this.nonExchangeableFieldSpecified;
            }
            set
            {
                this.nonExchangeableFieldSpecified = value;
                this.RaisePropertyChanged("NonExchangeableSpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool CancelationPenalty
        {
            get
            {
                return this.cancelationPenaltyField;
            }
            set
            {
                this.cancelationPenaltyField = value;
                this.RaisePropertyChanged("CancelationPenalty");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CancelationPenaltySpecified
        {
            get
            {
                return this.cancelationPenaltyFieldSpecified;
            }
            set
            {
                this.cancelationPenaltyFieldSpecified = value;
                this.RaisePropertyChanged("CancelationPenaltySpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ReissuePenalty
        {
            get
            {
                return this.reissuePenaltyField;
            }
            set
            {
                this.reissuePenaltyField = value;
                this.RaisePropertyChanged("ReissuePenalty");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReissuePenaltySpecified
        {
            get
            {
                return this.reissuePenaltyFieldSpecified;
            }
            set
            {
                this.reissuePenaltyFieldSpecified = value;
                this.RaisePropertyChanged("ReissuePenaltySpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool NonReissuePenalty
        {
            get
            {
                return this.nonReissuePenaltyField;
            }
            set
            {
                this.nonReissuePenaltyField = value;
                this.RaisePropertyChanged("NonReissuePenalty");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NonReissuePenaltySpecified
        {
            get
            {
                return this.nonReissuePenaltyFieldSpecified;
            }
            set
            {
                this.nonReissuePenaltyFieldSpecified = value;
                this.RaisePropertyChanged("NonReissuePenaltySpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool TicketRefundPenalty
        {
            get
            {
                return this.ticketRefundPenaltyField;
            }
            set
            {
                this.ticketRefundPenaltyField = value;
                this.RaisePropertyChanged("TicketRefundPenalty");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TicketRefundPenaltySpecified
        {
            get
            {
                return this.ticketRefundPenaltyFieldSpecified;
            }
            set
            {
                this.ticketRefundPenaltyFieldSpecified = value;
                this.RaisePropertyChanged("TicketRefundPenaltySpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ChargeApplicable
        {
            get
            {
                return this.chargeApplicableField;
            }
            set
            {
                this.chargeApplicableField = value;
                this.RaisePropertyChanged("ChargeApplicable");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChargeApplicableSpecified
        {
            get
            {
                return this.chargeApplicableFieldSpecified;
            }
            set
            {
                this.chargeApplicableFieldSpecified = value;
                this.RaisePropertyChanged("ChargeApplicableSpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ChargePortion
        {
            get
            {
                return this.chargePortionField;
            }
            set
            {
                this.chargePortionField = value;
                this.RaisePropertyChanged("ChargePortion");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChargePortionSpecified
        {
            get
            {
                return this.chargePortionFieldSpecified;
            }
            set
            {
                this.chargePortionFieldSpecified = value;
                this.RaisePropertyChanged("ChargePortionSpecified");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PenaltyAmount
        {
            get
            {
                return this.penaltyAmountField;
            }
            set
            {
                this.penaltyAmountField = value;
                this.RaisePropertyChanged("PenaltyAmount");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.travelport.com/schema/air_v52_0")]
    public class AirExchangeBundle : INotifyPropertyChanged
    {
        private AirExchangeInfo airExchangeInfoField;

        private AirPricingInfoRef[] airPricingInfoRefField;

        private typeTaxInfo[] taxInfoField;

        private Penalty[] penaltyField;

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.travelport.com/schema/common_v52_0", Order = 0)]
        public AirExchangeInfo AirExchangeInfo
        {
            get
            {
                return this.airExchangeInfoField;
            }
            set
            {
                this.airExchangeInfoField = value;
                this.RaisePropertyChanged("AirExchangeInfo");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("AirPricingInfoRef", Order = 1)]
        public AirPricingInfoRef[] AirPricingInfoRef
        {
            get
            {
                return this.airPricingInfoRefField;
            }
            set
            {
                this.airPricingInfoRefField = value;
                this.RaisePropertyChanged("AirPricingInfoRef");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("TaxInfo", Order = 2)]
        public typeTaxInfo[] TaxInfo
        {
            get
            {
                return this.taxInfoField;
            }
            set
            {
                this.taxInfoField = value;
                this.RaisePropertyChanged("TaxInfo");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Penalty", Namespace = "http://www.travelport.com/schema/common_v52_0", Order = 3)]
        public Penalty[] Penalty
        {
            get
            {
                return this.penaltyField;
            }
            set
            {
                this.penaltyField = value;
                this.RaisePropertyChanged("Penalty");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.travelport.com/schema/air_v52_0")]
    public class AirPricingInfoRef : INotifyPropertyChanged
    {
        private string keyField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Key
        {
            get
            {
                return this.keyField;
            }
            set
            {
                this.keyField = value;
                this.RaisePropertyChanged("Key");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.travelport.com/schema/air_v52_0")]
    public class typeAirReservationWithFOP : typeBaseAirReservation
    {

        private FormOfPayment[] formOfPaymentField;

        [System.Xml.Serialization.XmlElementAttribute("FormOfPayment", Namespace = "http://www.travelport.com/schema/common_v52_0", Order = 0)]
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
    }
}
