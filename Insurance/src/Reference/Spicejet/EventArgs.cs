namespace Insurance.Reference.Spicejet {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AddPaymentToBookingRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public AddPaymentToBookingRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public InsuranceDataContract.AddPaymentToBookingResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((InsuranceDataContract.AddPaymentToBookingResponse)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AssignSeatsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public AssignSeatsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public InsuranceDataContract.AssignSeatsResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((InsuranceDataContract.AssignSeatsResponse)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class BookingCommitRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public BookingCommitRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public InsuranceDataContract.BookingCommitResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((InsuranceDataContract.BookingCommitResponse)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CancelAllCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public CancelAllCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public AirIndiaEx.UIRefundResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((AirIndiaEx.UIRefundResponse)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CancelBookingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public CancelBookingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public AirIndiaEx.UIRefundResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((AirIndiaEx.UIRefundResponse)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CreateIndigoSessionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public CreateIndigoSessionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CreateSessionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public CreateSessionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetBookingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetBookingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public GetBooking.Booking Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((GetBooking.Booking)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetItineraryPriceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetItineraryPriceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public InsuranceDataContract.PriceResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((InsuranceDataContract.PriceResponse)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetItineraryPriceGSTCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetItineraryPriceGSTCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public InsuranceDataContract.PriceResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((InsuranceDataContract.PriceResponse)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetSeatsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetSeatsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public InsuranceDataContract.SeatAvailabilityResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((InsuranceDataContract.SeatAvailabilityResponse)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetSellRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetSellRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public InsuranceDataContract.SellResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((InsuranceDataContract.SellResponse)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class HoldBookingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public HoldBookingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public InsuranceDataContract.CancelResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((InsuranceDataContract.CancelResponse)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SSRAvailabilityCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public SSRAvailabilityCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public InsuranceDataContract.SSRAvailabilityForBookingResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((InsuranceDataContract.SSRAvailabilityForBookingResponse)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SeatAvailabilityCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public SeatAvailabilityCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public InsuranceDataContract.SeatAvailabilityResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((InsuranceDataContract.SeatAvailabilityResponse)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SellRequestSSRCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public SellRequestSSRCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public InsuranceDataContract.SellResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((InsuranceDataContract.SellResponse)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class UpdateContactsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public UpdateContactsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public InsuranceDataContract.UpdateContactsResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((InsuranceDataContract.UpdateContactsResponse)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class UpdatePassengersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public UpdatePassengersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public InsuranceDataContract.UpdatePassengerResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((InsuranceDataContract.UpdatePassengerResponse)(this.results[0]));
            }
        }
    }
}
