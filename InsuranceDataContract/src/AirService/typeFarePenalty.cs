namespace InsuranceDataContract.AirService
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = false, Namespace = "http://www.travelport.com/schema/air_v52_0")]
    public class typeFarePenalty : object, System.ComponentModel.INotifyPropertyChanged
    {

        private string amountField;

        private string percentageField;

        private typeFarePenaltyPenaltyApplies penaltyAppliesField;

        private bool penaltyAppliesFieldSpecified;

        private bool noShowField;

        private bool noShowFieldSpecified;

        /// <remarks/>
        [XmlElement(Order = 0)]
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
        [XmlElement(Order = 1)]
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
        [XmlAttribute()]
        public typeFarePenaltyPenaltyApplies PenaltyApplies
        {
            get
            {
                return this.penaltyAppliesField;
            }
            set
            {
                this.penaltyAppliesField = value;
                this.RaisePropertyChanged("PenaltyApplies");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool PenaltyAppliesSpecified
        {
            get
            {
                return this.penaltyAppliesFieldSpecified;
            }
            set
            {
                this.penaltyAppliesFieldSpecified = value;
                this.RaisePropertyChanged("PenaltyAppliesSpecified");
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public bool NoShow
        {
            get
            {
                return this.noShowField;
            }
            set
            {
                this.noShowField = value;
                this.RaisePropertyChanged("NoShow");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool NoShowSpecified
        {
            get
            {
                return this.noShowFieldSpecified;
            }
            set
            {
                this.noShowFieldSpecified = value;
                this.RaisePropertyChanged("NoShowSpecified");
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
