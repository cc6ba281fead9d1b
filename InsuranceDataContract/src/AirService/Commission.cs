namespace InsuranceDataContract.AirService
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.travelport.com/schema/common_v52_0")]
    public class Commission : object, System.ComponentModel.INotifyPropertyChanged
    {
        private string keyField;

        private typeCommissionLevel levelField;

        private typeCommissionType typeField;

        private typeCommissionModifier modifierField;

        private bool modifierFieldSpecified;

        private string amountField;

        private string valueField;

        private string percentageField;

        private string bookingTravelerRefField;

        private bool commissionOverrideField;

        public Commission()
        {
            this.commissionOverrideField = false;
        }

        /// <remarks/>
        [XmlAttribute]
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

        /// <remarks/>
        [XmlAttribute]
        public typeCommissionLevel Level
        {
            get
            {
                return this.levelField;
            }
            set
            {
                this.levelField = value;
                this.RaisePropertyChanged("Level");
            }
        }

        /// <remarks/>
        [XmlAttribute]
        public typeCommissionType Type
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
        [XmlAttribute]
        public typeCommissionModifier Modifier
        {
            get
            {
                return this.modifierField;
            }
            set
            {
                this.modifierField = value;
                this.RaisePropertyChanged("Modifier");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool ModifierSpecified
        {
            get
            {
                return this.modifierFieldSpecified;
            }
            set
            {
                this.modifierFieldSpecified = value;
                this.RaisePropertyChanged("ModifierSpecified");
            }
        }

        /// <remarks/>
        [XmlAttribute]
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

        /// <remarks/>
        [XmlAttribute]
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

        /// <remarks/>
        [XmlAttribute]
        public string Percentage
        {
            get
            {
                return this.percentageField;
            }
            set
            {
                this.percentageField = value;
                this.RaisePropertyChanged("Percentage");
            }
        }

        /// <remarks/>
        [XmlAttribute]
        public string BookingTravelerRef
        {
            get
            {
                return this.bookingTravelerRefField;
            }
            set
            {
                this.bookingTravelerRefField = value;
                this.RaisePropertyChanged("BookingTravelerRef");
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool CommissionOverride
        {
            get
            {
                return this.commissionOverrideField;
            }
            set
            {
                this.commissionOverrideField = value;
                this.RaisePropertyChanged("CommissionOverride");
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
