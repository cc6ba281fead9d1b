/*
 * Adds forms of payment to the reservation-creation request it inherits. A request can carry any
 * number of payment entries, serialized as repeated FormOfPayment elements after the inherited
 * members.
 */
namespace InsuranceDataContract.UniversalService {
    
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")]
    public partial class BaseCreateWithFormOfPaymentReq : BaseCreateReservationReq {
        
        private FormOfPayment[] formOfPaymentField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("FormOfPayment", Order=0)]
        public FormOfPayment[] FormOfPayment {
            get {
                return this.formOfPaymentField;
            }
            set {
                this.formOfPaymentField = value;
                // Uses the base request's RaisePropertyChanged. A null array writes no
                // FormOfPayment elements at all.
                this.RaisePropertyChanged("FormOfPayment");
            }
        }
    }
}
