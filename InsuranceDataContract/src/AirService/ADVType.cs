namespace InsuranceDataContract.AirService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public class ADVType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool advRsvnOnlyIfTkField;

        private bool advRsvnOnlyIfTkFieldSpecified;

        private bool advRsvnAnyTmField;

        private bool advRsvnAnyTmFieldSpecified;

        private bool advRsvnHrsField;

        private bool advRsvnHrsFieldSpecified;

        private bool advRsvnDaysField;

        private bool advRsvnDaysFieldSpecified;

        private bool advRsvnMonthsField;

        private bool advRsvnMonthsFieldSpecified;

        private bool advRsvnEarliestTmField;

        private bool advRsvnEarliestTmFieldSpecified;

        private bool advRsvnLatestTmField;

        private bool advRsvnLatestTmFieldSpecified;

        private bool advRsvnWaivedField;

        private bool advRsvnWaivedFieldSpecified;

        private bool advRsvnDataExistsField;

        private bool advRsvnDataExistsFieldSpecified;

        private bool advRsvnEndItemField;

        private bool advRsvnEndItemFieldSpecified;

        private bool advTkEarliestTmField;

        private bool advTkEarliestTmFieldSpecified;

        private bool advTkLatestTmField;

        private bool advTkLatestTmFieldSpecified;

        private bool advTkRsvnHrsField;

        private bool advTkRsvnHrsFieldSpecified;

        private bool advTkRsvnDaysField;

        private bool advTkRsvnDaysFieldSpecified;

        private bool advTkRsvnMonthsField;

        private bool advTkRsvnMonthsFieldSpecified;

        private bool advTkStartHrsField;

        private bool advTkStartHrsFieldSpecified;

        private bool advTkStartDaysField;

        private bool advTkStartDaysFieldSpecified;

        private bool advTkStartMonthsField;

        private bool advTkStartMonthsFieldSpecified;

        private bool advTkWaivedField;

        private bool advTkWaivedFieldSpecified;

        private bool advTkAnyTmField;

        private bool advTkAnyTmFieldSpecified;

        private bool advTkEndItemField;

        private bool advTkEndItemFieldSpecified;

        private string advRsvnTmField;

        private string advTkRsvnTmField;

        private string advTkStartTmField;

        private bool earliestRsvnDtPresentField;

        private bool earliestRsvnDtPresentFieldSpecified;

        private bool earliestTkDtPresentField;

        private bool earliestTkDtPresentFieldSpecified;

        private bool latestRsvnDtPresentField;

        private bool latestRsvnDtPresentFieldSpecified;

        private bool latestTkDtPresentField;

        private bool latestTkDtPresentFieldSpecified;

        private System.DateTime earliestRsvnDtField;

        private bool earliestRsvnDtFieldSpecified;

        private System.DateTime earliestTkDtField;

        private bool earliestTkDtFieldSpecified;

        private System.DateTime latestRsvnDtField;

        private bool latestRsvnDtFieldSpecified;

        private System.DateTime latestTkDtField;

        private bool latestTkDtFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AdvRsvnOnlyIfTk {
            get {
                return this.advRsvnOnlyIfTkField;
            }
            set {
                this.advRsvnOnlyIfTkField = value;
                this.RaisePropertyChanged("AdvRsvnOnlyIfTk");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdvRsvnOnlyIfTkSpecified {
            get {
                return this.advRsvnOnlyIfTkFieldSpecified;
            }
            set {
                this.advRsvnOnlyIfTkFieldSpecified = value;
                this.RaisePropertyChanged("AdvRsvnOnlyIfTkSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AdvRsvnAnyTm {
            get {
                return this.advRsvnAnyTmField;
            }
            set {
                this.advRsvnAnyTmField = value;
                this.RaisePropertyChanged("AdvRsvnAnyTm");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdvRsvnAnyTmSpecified {
            get {
                return this.advRsvnAnyTmFieldSpecified;
            }
            set {
                this.advRsvnAnyTmFieldSpecified = value;
                this.RaisePropertyChanged("AdvRsvnAnyTmSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AdvRsvnHrs {
            get {
                return this.advRsvnHrsField;
            }
            set {
                this.advRsvnHrsField = value;
                this.RaisePropertyChanged("AdvRsvnHrs");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdvRsvnHrsSpecified {
            get {
                return this.advRsvnHrsFieldSpecified;
            }
            set {
                this.advRsvnHrsFieldSpecified = value;
                this.RaisePropertyChanged("AdvRsvnHrsSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AdvRsvnDays {
            get {
                return this.advRsvnDaysField;
            }
            set {
                this.advRsvnDaysField = value;
                this.RaisePropertyChanged("AdvRsvnDays");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdvRsvnDaysSpecified {
            get {
                return this.advRsvnDaysFieldSpecified;
            }
            set {
                this.advRsvnDaysFieldSpecified = value;
                this.RaisePropertyChanged("AdvRsvnDaysSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AdvRsvnMonths {
            get {
                return this.advRsvnMonthsField;
            }
            set {
                this.advRsvnMonthsField = value;
                this.RaisePropertyChanged("AdvRsvnMonths");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdvRsvnMonthsSpecified {
            get {
                return this.advRsvnMonthsFieldSpecified;
            }
            set {
                this.advRsvnMonthsFieldSpecified = value;
                this.RaisePropertyChanged("AdvRsvnMonthsSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AdvRsvnEarliestTm {
            get {
                return this.advRsvnEarliestTmField;
            }
            set {
                this.advRsvnEarliestTmField = value;
                this.RaisePropertyChanged("AdvRsvnEarliestTm");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdvRsvnEarliestTmSpecified {
            get {
                return this.advRsvnEarliestTmFieldSpecified;
            }
            set {
                this.advRsvnEarliestTmFieldSpecified = value;
                this.RaisePropertyChanged("AdvRsvnEarliestTmSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AdvRsvnLatestTm {
            get {
                return this.advRsvnLatestTmField;
            }
            set {
                this.advRsvnLatestTmField = value;
                this.RaisePropertyChanged("AdvRsvnLatestTm");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdvRsvnLatestTmSpecified {
            get {
                return this.advRsvnLatestTmFieldSpecified;
            }
            set {
                this.advRsvnLatestTmFieldSpecified = value;
                this.RaisePropertyChanged("AdvRsvnLatestTmSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AdvRsvnWaived {
            get {
                return this.advRsvnWaivedField;
            }
            set {
                this.advRsvnWaivedField = value;
                this.RaisePropertyChanged("AdvRsvnWaived");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdvRsvnWaivedSpecified {
            get {
                return this.advRsvnWaivedFieldSpecified;
            }
            set {
                this.advRsvnWaivedFieldSpecified = value;
                this.RaisePropertyChanged("AdvRsvnWaivedSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AdvRsvnDataExists {
            get {
                return this.advRsvnDataExistsField;
            }
            set {
                this.advRsvnDataExistsField = value;
                this.RaisePropertyChanged("AdvRsvnDataExists");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdvRsvnDataExistsSpecified {
            get {
                return this.advRsvnDataExistsFieldSpecified;
            }
            set {
                this.advRsvnDataExistsFieldSpecified = value;
                this.RaisePropertyChanged("AdvRsvnDataExistsSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AdvRsvnEndItem {
            get {
                return this.advRsvnEndItemField;
            }
            set {
                this.advRsvnEndItemField = value;
                this.RaisePropertyChanged("AdvRsvnEndItem");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdvRsvnEndItemSpecified {
            get {
                return this.advRsvnEndItemFieldSpecified;
            }
            set {
                this.advRsvnEndItemFieldSpecified = value;
                this.RaisePropertyChanged("AdvRsvnEndItemSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AdvTkEarliestTm {
            get {
                return this.advTkEarliestTmField;
            }
            set {
                this.advTkEarliestTmField = value;
                this.RaisePropertyChanged("AdvTkEarliestTm");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdvTkEarliestTmSpecified {
            get {
                return this.advTkEarliestTmFieldSpecified;
            }
            set {
                this.advTkEarliestTmFieldSpecified = value;
                this.RaisePropertyChanged("AdvTkEarliestTmSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AdvTkLatestTm {
            get {
                return this.advTkLatestTmField;
            }
            set {
                this.advTkLatestTmField = value;
                this.RaisePropertyChanged("AdvTkLatestTm");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdvTkLatestTmSpecified {
            get {
                return this.advTkLatestTmFieldSpecified;
            }
            set {
                this.advTkLatestTmFieldSpecified = value;
                this.RaisePropertyChanged("AdvTkLatestTmSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AdvTkRsvnHrs {
            get {
                return this.advTkRsvnHrsField;
            }
            set {
                this.advTkRsvnHrsField = value;
                this.RaisePropertyChanged("AdvTkRsvnHrs");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdvTkRsvnHrsSpecified {
            get {
                return this.advTkRsvnHrsFieldSpecified;
            }
            set {
                this.advTkRsvnHrsFieldSpecified = value;
                this.RaisePropertyChanged("AdvTkRsvnHrsSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AdvTkRsvnDays {
            get {
                return this.advTkRsvnDaysField;
            }
            set {
                this.advTkRsvnDaysField = value;
                this.RaisePropertyChanged("AdvTkRsvnDays");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdvTkRsvnDaysSpecified {
            get {
                return this.advTkRsvnDaysFieldSpecified;
            }
            set {
                this.advTkRsvnDaysFieldSpecified = value;
                this.RaisePropertyChanged("AdvTkRsvnDaysSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AdvTkRsvnMonths {
            get {
                return this.advTkRsvnMonthsField;
            }
            set {
                this.advTkRsvnMonthsField = value;
                this.RaisePropertyChanged("AdvTkRsvnMonths");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdvTkRsvnMonthsSpecified {
            get {
                return this.advTkRsvnMonthsFieldSpecified;
            }
            set {
                this.advTkRsvnMonthsFieldSpecified = value;
                this.RaisePropertyChanged("AdvTkRsvnMonthsSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AdvTkStartHrs {
            get {
                return this.advTkStartHrsField;
            }
            set {
                this.advTkStartHrsField = value;
                this.RaisePropertyChanged("AdvTkStartHrs");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdvTkStartHrsSpecified {
            get {
                return this.advTkStartHrsFieldSpecified;
            }
            set {
                this.advTkStartHrsFieldSpecified = value;
                this.RaisePropertyChanged("AdvTkStartHrsSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AdvTkStartDays {
            get {
                return this.advTkStartDaysField;
            }
            set {
                this.advTkStartDaysField = value;
                this.RaisePropertyChanged("AdvTkStartDays");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdvTkStartDaysSpecified {
            get {
                return this.advTkStartDaysFieldSpecified;
            }
            set {
                this.advTkStartDaysFieldSpecified = value;
                this.RaisePropertyChanged("AdvTkStartDaysSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AdvTkStartMonths {
            get {
                return this.advTkStartMonthsField;
            }
            set {
                this.advTkStartMonthsField = value;
                this.RaisePropertyChanged("AdvTkStartMonths");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdvTkStartMonthsSpecified {
            get {
                return this.advTkStartMonthsFieldSpecified;
            }
            set {
                this.advTkStartMonthsFieldSpecified = value;
                this.RaisePropertyChanged("AdvTkStartMonthsSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AdvTkWaived {
            get {
                return this.advTkWaivedField;
            }
            set {
                this.advTkWaivedField = value;
                this.RaisePropertyChanged("AdvTkWaived");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdvTkWaivedSpecified {
            get {
                return this.advTkWaivedFieldSpecified;
            }
            set {
                this.advTkWaivedFieldSpecified = value;
                this.RaisePropertyChanged("AdvTkWaivedSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AdvTkAnyTm {
            get {
                return this.advTkAnyTmField;
            }
            set {
                this.advTkAnyTmField = value;
                this.RaisePropertyChanged("AdvTkAnyTm");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdvTkAnyTmSpecified {
            get {
                return this.advTkAnyTmFieldSpecified;
            }
            set {
                this.advTkAnyTmFieldSpecified = value;
                this.RaisePropertyChanged("AdvTkAnyTmSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AdvTkEndItem {
            get {
                return this.advTkEndItemField;
            }
            set {
                this.advTkEndItemField = value;
                this.RaisePropertyChanged("AdvTkEndItem");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdvTkEndItemSpecified {
            get {
                return this.advTkEndItemFieldSpecified;
            }
            set {
                this.advTkEndItemFieldSpecified = value;
                this.RaisePropertyChanged("AdvTkEndItemSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string AdvRsvnTm {
            get {
                return this.advRsvnTmField;
            }
            set {
                this.advRsvnTmField = value;
                this.RaisePropertyChanged("AdvRsvnTm");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string AdvTkRsvnTm {
            get {
                return this.advTkRsvnTmField;
            }
            set {
                this.advTkRsvnTmField = value;
                this.RaisePropertyChanged("AdvTkRsvnTm");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string AdvTkStartTm {
            get {
                return this.advTkStartTmField;
            }
            set {
                this.advTkStartTmField = value;
                this.RaisePropertyChanged("AdvTkStartTm");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool EarliestRsvnDtPresent {
            get {
                return this.earliestRsvnDtPresentField;
            }
            set {
                this.earliestRsvnDtPresentField = value;
                this.RaisePropertyChanged("EarliestRsvnDtPresent");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EarliestRsvnDtPresentSpecified {
            get {
                return this.earliestRsvnDtPresentFieldSpecified;
            }
            set {
                this.earliestRsvnDtPresentFieldSpecified = value;
                this.RaisePropertyChanged("EarliestRsvnDtPresentSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool EarliestTkDtPresent {
            get {
                return this.earliestTkDtPresentField;
            }
            set {
                this.earliestTkDtPresentField = value;
                this.RaisePropertyChanged("EarliestTkDtPresent");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EarliestTkDtPresentSpecified {
            get {
                return this.earliestTkDtPresentFieldSpecified;
            }
            set {
                this.earliestTkDtPresentFieldSpecified = value;
                this.RaisePropertyChanged("EarliestTkDtPresentSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool LatestRsvnDtPresent {
            get {
                return this.latestRsvnDtPresentField;
            }
            set {
                this.latestRsvnDtPresentField = value;
                this.RaisePropertyChanged("LatestRsvnDtPresent");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LatestRsvnDtPresentSpecified {
            get {
                return this.latestRsvnDtPresentFieldSpecified;
            }
            set {
                this.latestRsvnDtPresentFieldSpecified = value;
                this.RaisePropertyChanged("LatestRsvnDtPresentSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool LatestTkDtPresent {
            get {
                return this.latestTkDtPresentField;
            }
            set {
                this.latestTkDtPresentField = value;
                this.RaisePropertyChanged("LatestTkDtPresent");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LatestTkDtPresentSpecified {
            get {
                return this.latestTkDtPresentFieldSpecified;
            }
            set {
                this.latestTkDtPresentFieldSpecified = value;
                this.RaisePropertyChanged("LatestTkDtPresentSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime EarliestRsvnDt {
            get {
                return this.earliestRsvnDtField;
            }
            set {
                this.earliestRsvnDtField = value;
                this.RaisePropertyChanged("EarliestRsvnDt");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EarliestRsvnDtSpecified {
            get {
                return this.earliestRsvnDtFieldSpecified;
            }
            set {
                this.earliestRsvnDtFieldSpecified = value;
                this.RaisePropertyChanged("EarliestRsvnDtSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime EarliestTkDt {
            get {
                return this.earliestTkDtField;
            }
            set {
                this.earliestTkDtField = value;
                this.RaisePropertyChanged("EarliestTkDt");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EarliestTkDtSpecified {
            get {
                return this.earliestTkDtFieldSpecified;
            }
            set {
                this.earliestTkDtFieldSpecified = value;
                this.RaisePropertyChanged("EarliestTkDtSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime LatestRsvnDt {
            get {
                return this.latestRsvnDtField;
            }
            set {
                this.latestRsvnDtField = value;
                this.RaisePropertyChanged("LatestRsvnDt");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LatestRsvnDtSpecified {
            get {
                return this.latestRsvnDtFieldSpecified;
            }
            set {
                this.latestRsvnDtFieldSpecified = value;
                this.RaisePropertyChanged("LatestRsvnDtSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime LatestTkDt {
            get {
                return this.latestTkDtField;
            }
            set {
                this.latestTkDtField = value;
                this.RaisePropertyChanged("LatestTkDt");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LatestTkDtSpecified {
            get {
                return this.latestTkDtFieldSpecified;
            }
            set {
                this.latestTkDtFieldSpecified = value;
                this.RaisePropertyChanged("LatestTkDtSpecified");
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
