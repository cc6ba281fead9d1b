namespace InsuranceDataContract.AirService
{
    using System;
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.travelport.com/schema/air_v52_0")]
    public class FareRulesFilter : object, System.ComponentModel.INotifyPropertyChanged
    {

        private FareRulesFilterRefundability refundabilityField;

        private System.DateTime latestTicketingTimeField;

        private bool latestTicketingTimeFieldSpecified;

        private PenFeeType[] cHGField;

        private MINType mINField;

        private MAXType mAXField;

        private ADVType aDVField;

        private OTHType oTHField;

        /// <remarks/>
        [XmlElement(Order = 0)]
        public FareRulesFilterRefundability Refundability
        {
            get
            {
                return this.refundabilityField;
            }
            set
            {
                this.refundabilityField = value;
                this.RaisePropertyChanged("Refundability");
            }
        }

        /// <remarks/>
        [XmlElement(Order = 1)]
        public System.DateTime LatestTicketingTime
        {
            get
            {
                return this.latestTicketingTimeField;
            }
            set
            {
                this.latestTicketingTimeField = value;
                this.RaisePropertyChanged("LatestTicketingTime");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool LatestTicketingTimeSpecified
        {
            get
            {
                return this.latestTicketingTimeFieldSpecified;
            }
            set
            {
                this.latestTicketingTimeFieldSpecified = value;
                this.RaisePropertyChanged("LatestTicketingTimeSpecified");
            }
        }

        /// <remarks/>
        [XmlArray(Order = 2)]
        [XmlArrayItem("PenFee", IsNullable = false)]
        public PenFeeType[] CHG
        {
            get
            {
                return this.cHGField;
            }
            set
            {
                this.cHGField = value;
                this.RaisePropertyChanged("CHG");
            }
        }

        /// <remarks/>
        [XmlElement(Order = 3)]
        public MINType MIN
        {
            get
            {
                return this.mINField;
            }
            set
            {
                this.mINField = value;
                this.RaisePropertyChanged("MIN");
            }
        }

        /// <remarks/>
        [XmlElement(Order = 4)]
        public MAXType MAX
        {
            get
            {
                return this.mAXField;
            }
            set
            {
                this.mAXField = value;
                this.RaisePropertyChanged("MAX");
            }
        }

        /// <remarks/>
        [XmlElement(Order = 5)]
        public ADVType ADV
        {
            get
            {
                return this.aDVField;
            }
            set
            {
                this.aDVField = value;
                this.RaisePropertyChanged("ADV");
            }
        }

        /// <remarks/>
        [XmlElement(Order = 6)]
        public OTHType OTH
        {
            get
            {
                return this.oTHField;
            }
            set
            {
                this.oTHField = value;
                this.RaisePropertyChanged("OTH");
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
}
