namespace InsuranceDataContract.AirService
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = false, Namespace = "http://www.travelport.com/schema/air_v52_0")]
    public class PenFeeType : object, System.ComponentModel.INotifyPropertyChanged
    {

        private bool depRequiredField;

        private bool depRequiredFieldSpecified;

        private bool depNonRefField;

        private bool depNonRefFieldSpecified;

        private bool tkNonRefField;

        private bool tkNonRefFieldSpecified;

        private bool airVFeeField;

        private bool airVFeeFieldSpecified;

        private bool cancellationField;

        private bool cancellationFieldSpecified;

        private bool failConfirmSpaceField;

        private bool failConfirmSpaceFieldSpecified;

        private bool itinChgField;

        private bool itinChgFieldSpecified;

        private bool replaceTkField;

        private bool replaceTkFieldSpecified;

        private bool applicableField;

        private bool applicableFieldSpecified;

        private bool applicableToField;

        private bool applicableToFieldSpecified;

        private decimal amtField;

        private bool amtFieldSpecified;

        private string typeField;

        private string currencyField;

        /// <remarks/>
        [XmlAttribute()]
        public bool DepRequired
        {
            get
            {
                return this.depRequiredField;
            }
            set
            {
                this.depRequiredField = value;
                this.RaisePropertyChanged("DepRequired");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool DepRequiredSpecified
        {
            get
            {
                return this.depRequiredFieldSpecified;
            }
            set
            {
                this.depRequiredFieldSpecified = value;
                this.RaisePropertyChanged("DepRequiredSpecified");
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public bool DepNonRef
        {
            get
            {
                return this.depNonRefField;
            }
            set
            {
                this.depNonRefField = value;
                this.RaisePropertyChanged("DepNonRef");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool DepNonRefSpecified
        {
            get
            {
                return this.depNonRefFieldSpecified;
            }
            set
            {
                this.depNonRefFieldSpecified = value;
                this.RaisePropertyChanged("DepNonRefSpecified");
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public bool TkNonRef
        {
            get
            {
                return this.tkNonRefField;
            }
            set
            {
                this.tkNonRefField = value;
                this.RaisePropertyChanged("TkNonRef");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool TkNonRefSpecified
        {
            get
            {
                return this.tkNonRefFieldSpecified;
            }
            set
            {
                this.tkNonRefFieldSpecified = value;
                this.RaisePropertyChanged("TkNonRefSpecified");
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public bool AirVFee
        {
            get
            {
                return this.airVFeeField;
            }
            set
            {
                this.airVFeeField = value;
                this.RaisePropertyChanged("AirVFee");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool AirVFeeSpecified
        {
            get
            {
                return this.airVFeeFieldSpecified;
            }
            set
            {
                this.airVFeeFieldSpecified = value;
                this.RaisePropertyChanged("AirVFeeSpecified");
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public bool Cancellation
        {
            get
            {
                return this.cancellationField;
            }
            set
            {
                this.cancellationField = value;
                this.RaisePropertyChanged("Cancellation");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool CancellationSpecified
        {
            get
            {
                return this.cancellationFieldSpecified;
            }
            set
            {
                this.cancellationFieldSpecified = value;
                this.RaisePropertyChanged("CancellationSpecified");
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public bool FailConfirmSpace
        {
            get
            {
                return this.failConfirmSpaceField;
            }
            set
            {
                this.failConfirmSpaceField = value;
                this.RaisePropertyChanged("FailConfirmSpace");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool FailConfirmSpaceSpecified
        {
            get
            {
                return this.failConfirmSpaceFieldSpecified;
            }
            set
            {
                this.failConfirmSpaceFieldSpecified = value;
                this.RaisePropertyChanged("FailConfirmSpaceSpecified");
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public bool ItinChg
        {
            get
            {
                return this.itinChgField;
            }
            set
            {
                this.itinChgField = value;
                this.RaisePropertyChanged("ItinChg");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool ItinChgSpecified
        {
            get
            {
                return this.itinChgFieldSpecified;
            }
            set
            {
                this.itinChgFieldSpecified = value;
                this.RaisePropertyChanged("ItinChgSpecified");
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public bool ReplaceTk
        {
            get
            {
                return this.replaceTkField;
            }
            set
            {
                this.replaceTkField = value;
                this.RaisePropertyChanged("ReplaceTk");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool ReplaceTkSpecified
        {
            get
            {
                return this.replaceTkFieldSpecified;
            }
            set
            {
                this.replaceTkFieldSpecified = value;
                this.RaisePropertyChanged("ReplaceTkSpecified");
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public bool Applicable
        {
            get
            {
                return this.applicableField;
            }
            set
            {
                this.applicableField = value;
                this.RaisePropertyChanged("Applicable");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool ApplicableSpecified
        {
            get
            {
                return this.applicableFieldSpecified;
            }
            set
            {
                this.applicableFieldSpecified = value;
                this.RaisePropertyChanged("ApplicableSpecified");
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public bool ApplicableTo
        {
            get
            {
                return this.applicableToField;
            }
            set
            {
                this.applicableToField = value;
                this.RaisePropertyChanged("ApplicableTo");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool ApplicableToSpecified
        {
            get
            {
                return this.applicableToFieldSpecified;
            }
            set
            {
                this.applicableToFieldSpecified = value;
                this.RaisePropertyChanged("ApplicableToSpecified");
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public decimal Amt
        {
            get
            {
                return this.amtField;
            }
            set
            {
                this.amtField = value;
                this.RaisePropertyChanged("Amt");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool AmtSpecified
        {
            get
            {
                return this.amtFieldSpecified;
            }
            set
            {
                this.amtFieldSpecified = value;
                this.RaisePropertyChanged("AmtSpecified");
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public string Type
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

        /// <remarks/>
        [XmlAttribute()]
        public string Currency
        {
            get
            {
                return this.currencyField;
            }
            set
            {
                this.currencyField = value;
                this.RaisePropertyChanged("Currency");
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
