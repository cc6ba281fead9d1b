/*
 * Reports a price mismatch between a request and its response. It has an error message element,
 * plus vendor and hotel codes and six decimal amounts as attributes. The amounts come as request,
 * response and difference values for both base and total. Each amount uses XmlSerializer's
 * Specified pattern: ReqBase, for example, is written only when ReqBaseSpecified is true, and
 * reading sets that flag when the attribute appears. The class stores each amount as given and
 * does not compute the differences. Every setter, flags included, raises PropertyChanged.
 */
namespace InsuranceDataContract.UniversalService {
    
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.travelport.com/schema/common_v52_0")]
    public partial class PriceMatchError : object, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// The only child element; everything else on this type is an attribute of the enclosing
        /// element.
        /// </summary>
        private string errorMessageField;
        
        /// <summary>
        /// The vendor, chain and hotel codes are plain string attributes, omitted when null.
        /// </summary>
        private string vendorCodeField;
        
        private string hotelChainField;
        
        private string hotelCodeField;
        
        /// <summary>
        /// A decimal defaults to 0, so without reqBaseFieldSpecified a missing amount would read
        /// back as a real zero.
        /// </summary>
        private decimal reqBaseField;
        
        /// <summary>
        /// Each Specified field controls only the decimal declared just before it.
        /// </summary>
        private bool reqBaseFieldSpecified;
        
        private decimal rspBaseField;
        
        private bool rspBaseFieldSpecified;
        
        /// <summary>
        /// Stored, not derived: nothing here keeps BaseDiff equal to RspBase minus ReqBase, so a
        /// caller must set it, and its flag, separately.
        /// </summary>
        private decimal baseDiffField;
        
        private bool baseDiffFieldSpecified;
        
        private decimal reqTotalField;
        
        private bool reqTotalFieldSpecified;
        
        private decimal rspTotalField;
        
        private bool rspTotalFieldSpecified;
        
        /// <summary>
        /// The same rule applies to the totals: a read that finds no TotalDiff attribute leaves
        /// TotalDiff at 0 and TotalDiffSpecified false.
        /// </summary>
        private decimal totalDiffField;
        
        private bool totalDiffFieldSpecified;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
                this.RaisePropertyChanged("ErrorMessage");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string VendorCode {
            get {
                return this.vendorCodeField;
            }
            set {
                this.vendorCodeField = value;
                this.RaisePropertyChanged("VendorCode");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string HotelChain {
            get {
                return this.hotelChainField;
            }
            set {
                this.hotelChainField = value;
                this.RaisePropertyChanged("HotelChain");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string HotelCode {
            get {
                return this.hotelCodeField;
            }
            set {
                this.hotelCodeField = value;
                this.RaisePropertyChanged("HotelCode");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal ReqBase {
            get {
                return this.reqBaseField;
            }
            set {
                this.reqBaseField = value;
                // Setting ReqBase does not turn on ReqBaseSpecified. For example, ReqBase =
                // 120.50m with the flag still false writes no ReqBase attribute.
                this.RaisePropertyChanged("ReqBase");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReqBaseSpecified {
            // Ignored by the serializer as data, but read by it, by name, to decide whether
            // ReqBase is written. Renaming either property breaks that link.
            get {
                return this.reqBaseFieldSpecified;
            }
            set {
                this.reqBaseFieldSpecified = value;
                this.RaisePropertyChanged("ReqBaseSpecified");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal RspBase {
            get {
                return this.rspBaseField;
            }
            set {
                this.rspBaseField = value;
                this.RaisePropertyChanged("RspBase");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RspBaseSpecified {
            get {
                return this.rspBaseFieldSpecified;
            }
            set {
                this.rspBaseFieldSpecified = value;
                this.RaisePropertyChanged("RspBaseSpecified");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal BaseDiff {
            get {
                return this.baseDiffField;
            }
            set {
                this.baseDiffField = value;
                // Example: with ReqBase 100 and RspBase 110 flagged but BaseDiff never set, the
                // XML carries both amounts and no BaseDiff attribute.
                this.RaisePropertyChanged("BaseDiff");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BaseDiffSpecified {
            get {
                return this.baseDiffFieldSpecified;
            }
            set {
                this.baseDiffFieldSpecified = value;
                this.RaisePropertyChanged("BaseDiffSpecified");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal ReqTotal {
            get {
                return this.reqTotalField;
            }
            set {
                this.reqTotalField = value;
                this.RaisePropertyChanged("ReqTotal");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReqTotalSpecified {
            get {
                return this.reqTotalFieldSpecified;
            }
            set {
                this.reqTotalFieldSpecified = value;
                // Flag setters notify too, so setting an amount and its flag produces two separate
                // PropertyChanged events.
                this.RaisePropertyChanged("ReqTotalSpecified");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal RspTotal {
            get {
                // Pairs with ReqTotal the same way the base amounts pair; each of the six amounts
                // is optional on its own.
                return this.rspTotalField;
            }
            set {
                this.rspTotalField = value;
                this.RaisePropertyChanged("RspTotal");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RspTotalSpecified {
            get {
                return this.rspTotalFieldSpecified;
            }
            set {
                this.rspTotalFieldSpecified = value;
                this.RaisePropertyChanged("RspTotalSpecified");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal TotalDiff {
            get {
                return this.totalDiffField;
            }
            set {
                this.totalDiffField = value;
                this.RaisePropertyChanged("TotalDiff");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalDiffSpecified {
            get {
                return this.totalDiffFieldSpecified;
            }
            set {
                this.totalDiffFieldSpecified = value;
                this.RaisePropertyChanged("TotalDiffSpecified");
            }
        }
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // The local copy of the delegate makes the null check and the invocation use the same
            // handler list.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
