// Zdarzenia wywołań asynchronicznych klienta MeltalixService (delegaty i argumenty, jak je tworzy generator klienta usługi).
namespace Meltalix.Business.MeltalixService {

    /// <summary>
    /// Any method that takes the sender and a pingCompletedEventArgs can be attached. The sender is
    /// whichever object raises the event; this type does not fix it.
    /// </summary>
    public delegate void pingCompletedEventHandler(object sender, pingCompletedEventArgs e);

    public partial class pingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// The constructor is internal, so only code in this assembly creates these args. A null
        /// exception together with cancelled false marks a call that finished normally.
        /// </summary>
        internal pingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Each call has its own args type, so a handler written for getSessionKey cannot be attached
    /// by mistake to another call's event.
    /// </summary>
    public delegate void getSessionKeyCompletedEventHandler(object sender, getSessionKeyCompletedEventArgs e);

    public partial class getSessionKeyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getSessionKeyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // This runs after the base constructor has stored the exception, the cancellation flag
            // and the user state. The array reference is kept as given, without a copy or a null
            // check.
            this.results = results;
        }
    }

    /// <summary>
    /// A handler for getMeltalixSessionKey completions should check Error and Cancelled on the args
    /// before it relies on any result.
    /// </summary>
    public delegate void getMeltalixSessionKeyCompletedEventHandler(object sender, getMeltalixSessionKeyCompletedEventArgs e);

    public partial class getMeltalixSessionKeyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// userState is the object passed when the call started, returned as UserState so that
        /// calls running at the same time can be told apart.
        /// </summary>
        internal getMeltalixSessionKeyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// The base type's RaiseExceptionIfNecessary throws when Error is set or when the call was
    /// cancelled, which gives a getMeltalixInfo handler a one-line guard.
    /// </summary>
    public delegate void getMeltalixInfoCompletedEventHandler(object sender, getMeltalixInfoCompletedEventArgs e);

    public partial class getMeltalixInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the call's return values in the order the constructor received them; nothing
        /// outside this class reaches the field directly.
        /// </summary>
        private object[] results;

        internal getMeltalixInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler signature for getMeltalixSubscriptionInfo completions; because the delegate is
    /// multicast, every subscriber receives the same args instance.
    /// </summary>
    public delegate void getMeltalixSubscriptionInfoCompletedEventHandler(object sender, getMeltalixSubscriptionInfoCompletedEventArgs e);

    public partial class getMeltalixSubscriptionInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// The exception becomes the base type's Error property, so passing null means the call
        /// raised nothing.
        /// </summary>
        internal getMeltalixSubscriptionInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handlers for getInvoicesInfo get the raising object first and the completion args second.
    /// </summary>
    public delegate void getInvoicesInfoCompletedEventHandler(object sender, getInvoicesInfoCompletedEventArgs e);

    public partial class getInvoicesInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The field is private and set only in the constructor, so its reference stays the same
        /// for the life of the args object.
        /// </summary>
        private object[] results;

        internal getInvoicesInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Completion signature for getScansInfo, following the same sender-and-args pattern as every
    /// other delegate here.
    /// </summary>
    public delegate void getScansInfoCompletedEventHandler(object sender, getScansInfoCompletedEventArgs e);

    public partial class getScansInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// When cancelled is true, the base type's RaiseExceptionIfNecessary reports the
        /// cancellation even if exception is null.
        /// </summary>
        internal getScansInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Delegate for importOfficeCustomers completions; the args type below belongs to this delegate
    /// alone.
    /// </summary>
    public delegate void importOfficeCustomersCompletedEventHandler(object sender, importOfficeCustomersCompletedEventArgs e);

    public partial class importOfficeCustomersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// A results array of null is accepted and stored as it is.
        /// </summary>
        internal importOfficeCustomersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler type for importOrUpdateOfficeCustomers completions.
    /// </summary>
    public delegate void importOrUpdateOfficeCustomersCompletedEventHandler(object sender, importOrUpdateOfficeCustomersCompletedEventArgs e);

    public partial class importOrUpdateOfficeCustomersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// The three base arguments are passed through unchanged; the results array is the only
        /// state this class adds.
        /// </summary>
        internal importOrUpdateOfficeCustomersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Signature for updateCustomerZUS completion handlers; a handler is called with the raising
    /// object and these args.
    /// </summary>
    public delegate void updateCustomerZUSCompletedEventHandler(object sender, updateCustomerZUSCompletedEventArgs e);

    public partial class updateCustomerZUSCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// Only code in this assembly can build this args type, because the constructor is
        /// internal.
        /// </summary>
        internal updateCustomerZUSCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Completion delegate for updateCustomerPersonZUS; it is separate from the updateCustomerZUS
    /// delegate although the shapes match.
    /// </summary>
    public delegate void updateCustomerPersonZUSCompletedEventHandler(object sender, updateCustomerPersonZUSCompletedEventArgs e);

    public partial class updateCustomerPersonZUSCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal updateCustomerPersonZUSCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // The reference is kept and not cloned, so the array seen later is the same object the
            // creator passed.
            this.results = results;
        }
    }

    /// <summary>
    /// Handlers for updateCustomerPIT completions must accept exactly this args type.
    /// </summary>
    public delegate void updateCustomerPITCompletedEventHandler(object sender, updateCustomerPITCompletedEventArgs e);

    public partial class updateCustomerPITCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// The base constructor records exception, cancelled and userState before this body runs.
        /// </summary>
        internal updateCustomerPITCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Delegate for updateCustomerCIT completions.
    /// </summary>
    public delegate void updateCustomerCITCompletedEventHandler(object sender, updateCustomerCITCompletedEventArgs e);

    public partial class updateCustomerCITCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// UserState returns whatever object the caller attached when the call started, which may
        /// be null.
        /// </summary>
        internal updateCustomerCITCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Completion handler shape for updateCustomerEmployeePIT.
    /// </summary>
    public delegate void updateCustomerEmployeePITCompletedEventHandler(object sender, updateCustomerEmployeePITCompletedEventArgs e);

    public partial class updateCustomerEmployeePITCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// The constructor is internal, so outside code can receive these args but cannot create
        /// them.
        /// </summary>
        internal updateCustomerEmployeePITCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Signature for updateCustomerYearlyPIT completion handlers.
    /// </summary>
    public delegate void updateCustomerYearlyPITCompletedEventHandler(object sender, updateCustomerYearlyPITCompletedEventArgs e);

    public partial class updateCustomerYearlyPITCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// If exception is non-null, Error exposes it and a handler should treat any results as
        /// absent.
        /// </summary>
        internal updateCustomerYearlyPITCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Delegate used when updateCustomerVAT completes.
    /// </summary>
    public delegate void updateCustomerVATCompletedEventHandler(object sender, updateCustomerVATCompletedEventArgs e);

    public partial class updateCustomerVATCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// The arguments map one to one onto AsyncCompletedEventArgs: exception to Error, cancelled
        /// to Cancelled, userState to UserState.
        /// </summary>
        internal updateCustomerVATCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Completion delegate for updateCustomerPPK.
    /// </summary>
    public delegate void updateCustomerPPKCompletedEventHandler(object sender, updateCustomerPPKCompletedEventArgs e);

    public partial class updateCustomerPPKCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal updateCustomerPPKCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // The stored array is the only field this class adds to the base args.
            this.results = results;
        }
    }

    /// <summary>
    /// Handlers for sendCustomerDocument completions take the sender and these args.
    /// </summary>
    public delegate void sendCustomerDocumentCompletedEventHandler(object sender, sendCustomerDocumentCompletedEventArgs e);

    public partial class sendCustomerDocumentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// Created only inside this assembly; the results passed in are kept by reference.
        /// </summary>
        internal sendCustomerDocumentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Signature for sendCustomerScan completion handlers.
    /// </summary>
    public delegate void sendCustomerScanCompletedEventHandler(object sender, sendCustomerScanCompletedEventArgs e);

    public partial class sendCustomerScanCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// A normal finish is shown by exception being null and cancelled being false.
        /// </summary>
        internal sendCustomerScanCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Delegate for sendCustomerScanEx, with an args type distinct from sendCustomerScan.
    /// </summary>
    public delegate void sendCustomerScanExCompletedEventHandler(object sender, sendCustomerScanExCompletedEventArgs e);

    public partial class sendCustomerScanExCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// The base constructor runs first, so Error, Cancelled and UserState are set before
        /// results is assigned.
        /// </summary>
        internal sendCustomerScanExCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Completion handler type for getScansList.
    /// </summary>
    public delegate void getScansListCompletedEventHandler(object sender, getScansListCompletedEventArgs e);

    public partial class getScansListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// userState comes back unchanged as UserState, which lets a handler match this completion
        /// to the call that started it.
        /// </summary>
        internal getScansListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Delegate for getScansListEx completions, separate from getScansList.
    /// </summary>
    public delegate void getScansListExCompletedEventHandler(object sender, getScansListExCompletedEventArgs e);

    public partial class getScansListExCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getScansListExCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // The array is kept as given, with no length or content check.
            this.results = results;
        }
    }

    /// <summary>
    /// Handler signature for getInvoices completions.
    /// </summary>
    public delegate void getInvoicesCompletedEventHandler(object sender, getInvoicesCompletedEventArgs e);

    public partial class getInvoicesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// With the constructor internal, subscribers outside the assembly only receive instances
        /// created here.
        /// </summary>
        internal getInvoicesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Completion delegate for getInvoicesNip.
    /// </summary>
    public delegate void getInvoicesNipCompletedEventHandler(object sender, getInvoicesNipCompletedEventArgs e);

    public partial class getInvoicesNipCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// RaiseExceptionIfNecessary on these args throws if exception was set or cancelled was
        /// true.
        /// </summary>
        internal getInvoicesNipCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Signature for getInvoicesEx completion handlers.
    /// </summary>
    public delegate void getInvoicesExCompletedEventHandler(object sender, getInvoicesExCompletedEventArgs e);

    public partial class getInvoicesExCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// The stored results keep the order in which the constructor received them.
        /// </summary>
        internal getInvoicesExCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Delegate for getInvoicesEx2 completions, a type distinct from getInvoicesEx and
    /// getInvoicesEx3.
    /// </summary>
    public delegate void getInvoicesEx2CompletedEventHandler(object sender, getInvoicesEx2CompletedEventArgs e);

    public partial class getInvoicesEx2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// The constructor records only what it is given; it neither validates nor transforms the
        /// array.
        /// </summary>
        internal getInvoicesEx2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler type for getInvoicesEx3 completions.
    /// </summary>
    public delegate void getInvoicesEx3CompletedEventHandler(object sender, getInvoicesEx3CompletedEventArgs e);

    public partial class getInvoicesEx3CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// cancelled is stored as the base type's Cancelled flag for handlers to check.
        /// </summary>
        internal getInvoicesEx3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Completion delegate for getInvoiceById.
    /// </summary>
    public delegate void getInvoiceByIdCompletedEventHandler(object sender, getInvoiceByIdCompletedEventArgs e);

    public partial class getInvoiceByIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// Constructor arguments follow the AsyncCompletedEventArgs order of exception, cancelled
        /// and state, with results first.
        /// </summary>
        internal getInvoiceByIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Signature for getInvoicePdfById completion handlers.
    /// </summary>
    public delegate void getInvoicePdfByIdCompletedEventHandler(object sender, getInvoicePdfByIdCompletedEventArgs e);

    public partial class getInvoicePdfByIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getInvoicePdfByIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // The reference is stored as given, so a null array stays null.
            this.results = results;
        }
    }

    /// <summary>
    /// Delegate raised after setInvoiceStatus completes.
    /// </summary>
    public delegate void setInvoiceStatusCompletedEventHandler(object sender, setInvoiceStatusCompletedEventArgs e);

    public partial class setInvoiceStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// The constructor is internal, and a null exception marks success unless cancelled is set.
        /// </summary>
        internal setInvoiceStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler shape for validateCustomerNIP completions.
    /// </summary>
    public delegate void validateCustomerNIPCompletedEventHandler(object sender, validateCustomerNIPCompletedEventArgs e);

    public partial class validateCustomerNIPCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// userState is handed to the base type and comes back through UserState without being
        /// changed.
        /// </summary>
        internal validateCustomerNIPCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Completion delegate for updateScanData.
    /// </summary>
    public delegate void updateScanDataCompletedEventHandler(object sender, updateScanDataCompletedEventArgs e);

    public partial class updateScanDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// The base type keeps the exception as Error, which handlers read before using results.
        /// </summary>
        internal updateScanDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Signature for getInboxList completion handlers.
    /// </summary>
    public delegate void getInboxListCompletedEventHandler(object sender, getInboxListCompletedEventArgs e);

    public partial class getInboxListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// Only this assembly can construct these args, because the constructor is internal.
        /// </summary>
        internal getInboxListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Delegate for getInboxListEx, which has its own args type separate from getInboxList.
    /// </summary>
    public delegate void getInboxListExCompletedEventHandler(object sender, getInboxListExCompletedEventArgs e);

    public partial class getInboxListExCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// The array reference is held as passed and is not copied.
        /// </summary>
        internal getInboxListExCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler type for updateSoftwareVersion completions.
    /// </summary>
    public delegate void updateSoftwareVersionCompletedEventHandler(object sender, updateSoftwareVersionCompletedEventArgs e);

    public partial class updateSoftwareVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// cancelled set to true makes RaiseExceptionIfNecessary throw even when exception is null.
        /// </summary>
        internal updateSoftwareVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Completion delegate for sendDocumentRepository.
    /// </summary>
    public delegate void sendDocumentRepositoryCompletedEventHandler(object sender, sendDocumentRepositoryCompletedEventArgs e);

    public partial class sendDocumentRepositoryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// The base constructor stores the error, the cancellation flag and the state before the
        /// array is kept.
        /// </summary>
        internal sendDocumentRepositoryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Signature for paymentPlanItemInsertOrUpdate completion handlers.
    /// </summary>
    public delegate void paymentPlanItemInsertOrUpdateCompletedEventHandler(object sender, paymentPlanItemInsertOrUpdateCompletedEventArgs e);

    public partial class paymentPlanItemInsertOrUpdateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// The results array is assigned once, here, and never reassigned in this class.
        /// </summary>
        internal paymentPlanItemInsertOrUpdateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Delegate for accountingInvoicesInsertOrUpdate completions.
    /// </summary>
    public delegate void accountingInvoicesInsertOrUpdateCompletedEventHandler(object sender, accountingInvoicesInsertOrUpdateCompletedEventArgs e);

    public partial class accountingInvoicesInsertOrUpdateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// A handler tells success from failure by checking Error, which this constructor fills
        /// from exception.
        /// </summary>
        internal accountingInvoicesInsertOrUpdateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler type for getCorrectedInvoices completions.
    /// </summary>
    public delegate void getCorrectedInvoicesCompletedEventHandler(object sender, getCorrectedInvoicesCompletedEventArgs e);

    public partial class getCorrectedInvoicesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// UserState gives back the token passed when the call began.
        /// </summary>
        internal getCorrectedInvoicesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Completion delegate for getCorrectedInvoicesNip, separate from getCorrectedInvoices.
    /// </summary>
    public delegate void getCorrectedInvoicesNipCompletedEventHandler(object sender, getCorrectedInvoicesNipCompletedEventArgs e);

    public partial class getCorrectedInvoicesNipCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// The array is stored by reference, so later changes by its creator are visible through
        /// this field.
        /// </summary>
        internal getCorrectedInvoicesNipCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Signature for sendNewDocumentInfo completion handlers.
    /// </summary>
    public delegate void sendNewDocumentInfoCompletedEventHandler(object sender, sendNewDocumentInfoCompletedEventArgs e);

    public partial class sendNewDocumentInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// The constructor is internal and forwards exception, cancelled and userState to the base
        /// unchanged.
        /// </summary>
        internal sendNewDocumentInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Delegate for hrEmployeeInsertOrUpdate completions.
    /// </summary>
    public delegate void hrEmployeeInsertOrUpdateCompletedEventHandler(object sender, hrEmployeeInsertOrUpdateCompletedEventArgs e);

    public partial class hrEmployeeInsertOrUpdateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// A null exception with cancelled false is the successful case.
        /// </summary>
        internal hrEmployeeInsertOrUpdateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler type for hrParttimerInsertOrUpdate completions.
    /// </summary>
    public delegate void hrParttimerInsertOrUpdateCompletedEventHandler(object sender, hrParttimerInsertOrUpdateCompletedEventArgs e);

    public partial class hrParttimerInsertOrUpdateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// The base constructor fills Error, Cancelled and UserState before this assignment.
        /// </summary>
        internal hrParttimerInsertOrUpdateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Completion delegate for getParttimeWorkTime.
    /// </summary>
    public delegate void getParttimeWorkTimeCompletedEventHandler(object sender, getParttimeWorkTimeCompletedEventArgs e);

    public partial class getParttimeWorkTimeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// Results are held exactly as passed, whether that is null or a populated array.
        /// </summary>
        internal getParttimeWorkTimeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Signature for getEmployeeAbsences completion handlers.
    /// </summary>
    public delegate void getEmployeeAbsencesCompletedEventHandler(object sender, getEmployeeAbsencesCompletedEventArgs e);

    public partial class getEmployeeAbsencesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// RaiseExceptionIfNecessary lets a handler rethrow the stored error before it reads any
        /// data.
        /// </summary>
        internal getEmployeeAbsencesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Delegate raised when sendHrDocument completes.
    /// </summary>
    public delegate void sendHrDocumentCompletedEventHandler(object sender, sendHrDocumentCompletedEventArgs e);

    public partial class sendHrDocumentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// Only code in this assembly builds these args; subscribers only receive them.
        /// </summary>
        internal sendHrDocumentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler type for getHrUserDocuments completions.
    /// </summary>
    public delegate void getHrUserDocumentsCompletedEventHandler(object sender, getHrUserDocumentsCompletedEventArgs e);

    public partial class getHrUserDocumentsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// userState is returned as UserState, which ties this completion to the call that started
        /// it.
        /// </summary>
        internal getHrUserDocumentsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Completion delegate for getHrUserDocumentById, a type distinct from getHrUserDocuments.
    /// </summary>
    public delegate void getHrUserDocumentByIdCompletedEventHandler(object sender, getHrUserDocumentByIdCompletedEventArgs e);

    public partial class getHrUserDocumentByIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// The array reference is kept without a copy, a null check or a length check.
        /// </summary>
        internal getHrUserDocumentByIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Signature for registerOcrDocument completion handlers, the last of the delegate and args
    /// pairs here.
    /// </summary>
    public delegate void registerOcrDocumentCompletedEventHandler(object sender, registerOcrDocumentCompletedEventArgs e);

    public partial class registerOcrDocumentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// As with every args type here, the exception is exposed as Error and cancelled as
        /// Cancelled.
        /// </summary>
        internal registerOcrDocumentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
}
