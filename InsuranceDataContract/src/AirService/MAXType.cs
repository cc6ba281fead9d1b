namespace InsuranceDataContract.AirService
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = false, Namespace = "http://www.travelport.com/schema/air_v52_0")]
    public class MAXType : object, System.ComponentModel.INotifyPropertyChanged
    {

        private bool hoursMaxField;

        private bool hoursMaxFieldSpecified;

        private bool daysMaxField;

        private bool daysMaxFieldSpecified;

        private bool monthsMaxField;

        private bool monthsMaxFieldSpecified;

        private bool occurIndMaxField;

        private bool occurIndMaxFieldSpecified;

        private bool sameDayMaxField;

        private bool sameDayMaxFieldSpecified;

        private bool startIndMaxField;

        private bool startIndMaxFieldSpecified;

        private bool completionIndField;

        private bool completionIndFieldSpecified;

        private string tmDOWMaxField;

        private string numOccurMaxField;

        /// <remarks/>
        [XmlAttribute()]
        public bool HoursMax
        {
            get
            {
                return this.hoursMaxField;
            }
            set
            {
                this.hoursMaxField = value;
                this.RaisePropertyChanged("HoursMax");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool HoursMaxSpecified
        {
            get
            {
                return this.hoursMaxFieldSpecified;
            }
            set
            {
                this.hoursMaxFieldSpecified = value;
                this.RaisePropertyChanged("HoursMaxSpecified");
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public bool DaysMax
        {
            get
            {
                return this.daysMaxField;
            }
            set
            {
                this.daysMaxField = value;
                this.RaisePropertyChanged("DaysMax");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool DaysMaxSpecified
        {
            get
            {
                return this.daysMaxFieldSpecified;
            }
            set
            {
                this.daysMaxFieldSpecified = value;
                this.RaisePropertyChanged("DaysMaxSpecified");
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public bool MonthsMax
        {
            get
            {
                return this.monthsMaxField;
            }
            set
            {
                this.monthsMaxField = value;
                this.RaisePropertyChanged("MonthsMax");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool MonthsMaxSpecified
        {
            get
            {
                return this.monthsMaxFieldSpecified;
            }
            set
            {
                this.monthsMaxFieldSpecified = value;
                this.RaisePropertyChanged("MonthsMaxSpecified");
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public bool OccurIndMax
        {
            get
            {
                return this.occurIndMaxField;
            }
            set
            {
                this.occurIndMaxField = value;
                this.RaisePropertyChanged("OccurIndMax");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool OccurIndMaxSpecified
        {
            get
            {
                return this.occurIndMaxFieldSpecified;
            }
            set
            {
                this.occurIndMaxFieldSpecified = value;
                this.RaisePropertyChanged("OccurIndMaxSpecified");
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public bool SameDayMax
        {
            get
            {
                return this.sameDayMaxField;
            }
            set
            {
                this.sameDayMaxField = value;
                this.RaisePropertyChanged("SameDayMax");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool SameDayMaxSpecified
        {
            get
            {
                return this.sameDayMaxFieldSpecified;
            }
            set
            {
                this.sameDayMaxFieldSpecified = value;
                this.RaisePropertyChanged("SameDayMaxSpecified");
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public bool StartIndMax
        {
            get
            {
                return this.startIndMaxField;
            }
            set
            {
                this.startIndMaxField = value;
                this.RaisePropertyChanged("StartIndMax");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool StartIndMaxSpecified
        {
            get
            {
                return this.startIndMaxFieldSpecified;
            }
            set
            {
                this.startIndMaxFieldSpecified = value;
                this.RaisePropertyChanged("StartIndMaxSpecified");
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public bool CompletionInd
        {
            get
            {
                return this.completionIndField;
            }
            set
            {
                this.completionIndField = value;
                this.RaisePropertyChanged("CompletionInd");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool CompletionIndSpecified
        {
            get
            {
                return this.completionIndFieldSpecified;
            }
            set
            {
                this.completionIndFieldSpecified = value;
                this.RaisePropertyChanged("CompletionIndSpecified");
            }
        }

        /// <remarks/>
        [XmlAttribute(DataType = "integer")]
        public string TmDOWMax
        {
            get
            {
                return this.tmDOWMaxField;
            }
            set
            {
                this.tmDOWMaxField = value;
                this.RaisePropertyChanged("TmDOWMax");
            }
        }

        /// <remarks/>
        [XmlAttribute(DataType = "integer")]
        public string NumOccurMax
        {
            get
            {
                return this.numOccurMaxField;
            }
            set
            {
                this.numOccurMaxField = value;
                this.RaisePropertyChanged("NumOccurMax");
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
