namespace InsuranceDataContract.AirService
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = false, Namespace = "http://www.travelport.com/schema/air_v52_0")]
    public class MINType : object, System.ComponentModel.INotifyPropertyChanged
    {

        private bool hoursMinField;

        private bool hoursMinFieldSpecified;

        private bool daysMinField;

        private bool daysMinFieldSpecified;

        private bool monthsMinField;

        private bool monthsMinFieldSpecified;

        private bool occurIndMinField;

        private bool occurIndMinFieldSpecified;

        private bool sameDayMinField;

        private bool sameDayMinFieldSpecified;

        private string tmDOWMinField;

        private string fareComponentField;

        private string numOccurMinField;

        /// <remarks/>
        [XmlAttribute()]
        public bool HoursMin
        {
            get
            {
                return this.hoursMinField;
            }
            set
            {
                this.hoursMinField = value;
                this.RaisePropertyChanged("HoursMin");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool HoursMinSpecified
        {
            get
            {
                return this.hoursMinFieldSpecified;
            }
            set
            {
                this.hoursMinFieldSpecified = value;
                this.RaisePropertyChanged("HoursMinSpecified");
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public bool DaysMin
        {
            get
            {
                return this.daysMinField;
            }
            set
            {
                this.daysMinField = value;
                this.RaisePropertyChanged("DaysMin");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool DaysMinSpecified
        {
            get
            {
                return this.daysMinFieldSpecified;
            }
            set
            {
                this.daysMinFieldSpecified = value;
                this.RaisePropertyChanged("DaysMinSpecified");
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public bool MonthsMin
        {
            get
            {
                return this.monthsMinField;
            }
            set
            {
                this.monthsMinField = value;
                this.RaisePropertyChanged("MonthsMin");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool MonthsMinSpecified
        {
            get
            {
                return this.monthsMinFieldSpecified;
            }
            set
            {
                this.monthsMinFieldSpecified = value;
                this.RaisePropertyChanged("MonthsMinSpecified");
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public bool OccurIndMin
        {
            get
            {
                return this.occurIndMinField;
            }
            set
            {
                this.occurIndMinField = value;
                this.RaisePropertyChanged("OccurIndMin");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool OccurIndMinSpecified
        {
            get
            {
                return this.occurIndMinFieldSpecified;
            }
            set
            {
                this.occurIndMinFieldSpecified = value;
                this.RaisePropertyChanged("OccurIndMinSpecified");
            }
        }

        /// <remarks/>
        [XmlAttribute()]
        public bool SameDayMin
        {
            get
            {
                return this.sameDayMinField;
            }
            set
            {
                this.sameDayMinField = value;
                this.RaisePropertyChanged("SameDayMin");
            }
        }

        /// <remarks/>
        [XmlIgnore]
        public bool SameDayMinSpecified
        {
            get
            {
                return this.sameDayMinFieldSpecified;
            }
            set
            {
                this.sameDayMinFieldSpecified = value;
                this.RaisePropertyChanged("SameDayMinSpecified");
            }
        }

        /// <remarks/>
        [XmlAttribute(DataType = "integer")]
        public string TmDOWMin
        {
            get
            {
                return this.tmDOWMinField;
            }
            set
            {
                this.tmDOWMinField = value;
                this.RaisePropertyChanged("TmDOWMin");
            }
        }

        /// <remarks/>
        [XmlAttribute(DataType = "integer")]
        public string FareComponent
        {
            get
            {
                return this.fareComponentField;
            }
            set
            {
                this.fareComponentField = value;
                this.RaisePropertyChanged("FareComponent");
            }
        }

        /// <remarks/>
        [XmlAttribute(DataType = "integer")]
        public string NumOccurMin
        {
            get
            {
                return this.numOccurMinField;
            }
            set
            {
                this.numOccurMinField = value;
                this.RaisePropertyChanged("NumOccurMin");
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
