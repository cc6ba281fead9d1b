namespace InsuranceDataContract.UniversalService {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public class MINType : object, System.ComponentModel.INotifyPropertyChanged {
        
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool HoursMin {
            get {
                return this.hoursMinField;
            }
            set {
                this.hoursMinField = value;
                this.RaisePropertyChanged("HoursMin");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HoursMinSpecified {
            get {
                return this.hoursMinFieldSpecified;
            }
            set {
                this.hoursMinFieldSpecified = value;
                this.RaisePropertyChanged("HoursMinSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DaysMin {
            get {
                return this.daysMinField;
            }
            set {
                this.daysMinField = value;
                this.RaisePropertyChanged("DaysMin");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DaysMinSpecified {
            get {
                return this.daysMinFieldSpecified;
            }
            set {
                this.daysMinFieldSpecified = value;
                this.RaisePropertyChanged("DaysMinSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool MonthsMin {
            get {
                return this.monthsMinField;
            }
            set {
                this.monthsMinField = value;
                this.RaisePropertyChanged("MonthsMin");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MonthsMinSpecified {
            get {
                return this.monthsMinFieldSpecified;
            }
            set {
                this.monthsMinFieldSpecified = value;
                this.RaisePropertyChanged("MonthsMinSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool OccurIndMin {
            get {
                return this.occurIndMinField;
            }
            set {
                this.occurIndMinField = value;
                this.RaisePropertyChanged("OccurIndMin");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OccurIndMinSpecified {
            get {
                return this.occurIndMinFieldSpecified;
            }
            set {
                this.occurIndMinFieldSpecified = value;
                this.RaisePropertyChanged("OccurIndMinSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool SameDayMin {
            get {
                return this.sameDayMinField;
            }
            set {
                this.sameDayMinField = value;
                this.RaisePropertyChanged("SameDayMin");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SameDayMinSpecified {
            get {
                return this.sameDayMinFieldSpecified;
            }
            set {
                this.sameDayMinFieldSpecified = value;
                this.RaisePropertyChanged("SameDayMinSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string TmDOWMin {
            get {
                return this.tmDOWMinField;
            }
            set {
                this.tmDOWMinField = value;
                this.RaisePropertyChanged("TmDOWMin");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string FareComponent {
            get {
                return this.fareComponentField;
            }
            set {
                this.fareComponentField = value;
                this.RaisePropertyChanged("FareComponent");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string NumOccurMin {
            get {
                return this.numOccurMinField;
            }
            set {
                this.numOccurMinField = value;
                this.RaisePropertyChanged("NumOccurMin");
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
