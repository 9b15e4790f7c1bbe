// Zdarzenia wywołań asynchronicznych klienta e-Nadawcy (delegaty i argumenty, jak je tworzy generator klienta usługi).
namespace Meltalix.Business.ENadawcaService {

    /// <summary>
    /// Handler for the addShipment completion. sender is the object raising the event, and e
    /// carries the outcome plus the state object given when the call started.
    /// </summary>
    public delegate void addShipmentCompletedEventHandler(object sender, addShipmentCompletedEventArgs e);

    public partial class addShipmentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Values the call returned, in an object array filled by whoever builds these arguments.
        /// The array reference is kept as passed, so later changes the caller makes to that array
        /// show through here.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Internal, so only code in this assembly can build these arguments. exception, cancelled
        /// and userState go to AsyncCompletedEventArgs, which exposes them as Error, Cancelled and
        /// UserState.
        /// </summary>
        internal addShipmentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Set only after the base constructor has run. No other shown code assigns results.
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the sendEnvelope completion. The arguments carry failed and cancelled outcomes
    /// as well as successful ones, so a handler checks e.Error and e.Cancelled before relying on
    /// any returned value.
    /// </summary>
    public delegate void sendEnvelopeCompletedEventHandler(object sender, sendEnvelopeCompletedEventArgs e);

    public partial class sendEnvelopeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Same layout as the addShipment arguments: an untyped array, so each slot must be cast to
        /// its real type by the reader.
        /// </summary>
        private object[] results;

        /// <summary>
        /// When exception is non-null or cancelled is true, the inherited RaiseExceptionIfNecessary
        /// throws. It wraps Error in TargetInvocationException, or throws InvalidOperationException
        /// on cancel, which is the usual guard before reading results.
        /// </summary>
        internal sendEnvelopeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the getEnvelopeBufor completion. e.UserState returns the userState object given
    /// at construction, which lets one handler tell apart several calls in flight.
    /// </summary>
    public delegate void getEnvelopeBuforCompletedEventHandler(object sender, getEnvelopeBuforCompletedEventArgs e);

    public partial class getEnvelopeBuforCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// userState goes to the base class unchanged. A null userState is accepted and comes back
        /// as a null UserState.
        /// </summary>
        internal getEnvelopeBuforCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the getEnvelopeBuforList completion. The list the call returns travels in the
    /// arguments' results array, not as a typed delegate parameter.
    /// </summary>
    public delegate void getEnvelopeBuforListCompletedEventHandler(object sender, getEnvelopeBuforListCompletedEventArgs e);

    public partial class getEnvelopeBuforListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// cancelled true with a null exception is a valid combination: Cancelled is then true and
        /// Error stays null.
        /// </summary>
        internal getEnvelopeBuforListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the createEnvelopeBufor completion. It follows the (object sender,
    /// EventArgs-derived e) shape of .NET events, so it can be attached with += to an event of this
    /// type.
    /// </summary>
    public delegate void createEnvelopeBuforCompletedEventHandler(object sender, createEnvelopeBuforCompletedEventArgs e);

    public partial class createEnvelopeBuforCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// The class is partial, so members that read results can be declared in another part of
        /// the same class without changing this constructor.
        /// </summary>
        internal createEnvelopeBuforCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the updateEnvelopeBufor completion.
    /// </summary>
    public delegate void updateEnvelopeBuforCompletedEventHandler(object sender, updateEnvelopeBuforCompletedEventArgs e);

    public partial class updateEnvelopeBuforCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// The outcome is fixed at construction. Error, Cancelled and UserState are read-only on
        /// the base class, so a handler cannot change what later handlers see.
        /// </summary>
        internal updateEnvelopeBuforCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the clearEnvelopeByGuids completion. Success, failure and cancellation all
    /// arrive through the same arguments type.
    /// </summary>
    public delegate void clearEnvelopeByGuidsCompletedEventHandler(object sender, clearEnvelopeByGuidsCompletedEventArgs e);

    public partial class clearEnvelopeByGuidsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// Like every constructor in this group, it takes results first and then the three values
        /// AsyncCompletedEventArgs needs, in that order.
        /// </summary>
        internal clearEnvelopeByGuidsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the clearEnvelope completion. Although it has the same shape as the
    /// clearEnvelopeByGuids handler, delegate types are not interchangeable, so a handler instance
    /// of one cannot be attached to an event of the other type without wrapping it.
    /// </summary>
    public delegate void clearEnvelopeCompletedEventHandler(object sender, clearEnvelopeCompletedEventArgs e);

    public partial class clearEnvelopeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal clearEnvelopeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the moveShipments completion.
    /// </summary>
    public delegate void moveShipmentsCompletedEventHandler(object sender, moveShipmentsCompletedEventArgs e);

    public partial class moveShipmentsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// A non-null exception here means the call failed. Reading results after that gives
        /// whatever array was passed, which callers treat as meaningless.
        /// </summary>
        internal moveShipmentsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the getAddressLabel completion. This name is spelled with a double s, while the
    /// compact and by-guid variants below use getAddresLabel, so each must be referenced exactly as
    /// declared.
    /// </summary>
    public delegate void getAddressLabelCompletedEventHandler(object sender, getAddressLabelCompletedEventArgs e);

    public partial class getAddressLabelCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getAddressLabelCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the getAddresLabelCompact completion, a separate type from the getAddressLabel
    /// handler above.
    /// </summary>
    public delegate void getAddresLabelCompactCompletedEventHandler(object sender, getAddresLabelCompactCompletedEventArgs e);

    public partial class getAddresLabelCompactCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getAddresLabelCompactCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the getOutboxBook completion.
    /// </summary>
    public delegate void getOutboxBookCompletedEventHandler(object sender, getOutboxBookCompletedEventArgs e);

    public partial class getOutboxBookCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// Stores results before anything can read it, since the arguments object is not exposed
        /// until construction ends.
        /// </summary>
        internal getOutboxBookCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the getFirmowaPocztaBook completion.
    /// </summary>
    public delegate void getFirmowaPocztaBookCompletedEventHandler(object sender, getFirmowaPocztaBookCompletedEventArgs e);

    public partial class getFirmowaPocztaBookCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getFirmowaPocztaBookCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the getEnvelopeStatus completion. A status value returned by the call is found
    /// in the results array, not in e directly.
    /// </summary>
    public delegate void getEnvelopeStatusCompletedEventHandler(object sender, getEnvelopeStatusCompletedEventArgs e);

    public partial class getEnvelopeStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getEnvelopeStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the getEnvelopeList completion.
    /// </summary>
    public delegate void getEnvelopeListCompletedEventHandler(object sender, getEnvelopeListCompletedEventArgs e);

    public partial class getEnvelopeListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getEnvelopeListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the getEnvelopeContentShort completion. Its arguments type is distinct from the
    /// Full variant below even though both hold an untyped results array.
    /// </summary>
    public delegate void getEnvelopeContentShortCompletedEventHandler(object sender, getEnvelopeContentShortCompletedEventArgs e);

    public partial class getEnvelopeContentShortCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getEnvelopeContentShortCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the getEnvelopeContentFull completion.
    /// </summary>
    public delegate void getEnvelopeContentFullCompletedEventHandler(object sender, getEnvelopeContentFullCompletedEventArgs e);

    public partial class getEnvelopeContentFullCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getEnvelopeContentFullCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the getKarty completion.
    /// </summary>
    public delegate void getKartyCompletedEventHandler(object sender, getKartyCompletedEventArgs e);

    public partial class getKartyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getKartyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the setAktywnaKarta completion. Even a call that only sets something reports its
    /// outcome through e.Error and e.Cancelled.
    /// </summary>
    public delegate void setAktywnaKartaCompletedEventHandler(object sender, setAktywnaKartaCompletedEventArgs e);

    public partial class setAktywnaKartaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal setAktywnaKartaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the getUrzedyNadania completion.
    /// </summary>
    public delegate void getUrzedyNadaniaCompletedEventHandler(object sender, getUrzedyNadaniaCompletedEventArgs e);

    public partial class getUrzedyNadaniaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getUrzedyNadaniaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the getUrzedyWydajaceEPrzesylki completion.
    /// </summary>
    public delegate void getUrzedyWydajaceEPrzesylkiCompletedEventHandler(object sender, getUrzedyWydajaceEPrzesylkiCompletedEventArgs e);

    public partial class getUrzedyWydajaceEPrzesylkiCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getUrzedyWydajaceEPrzesylkiCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the uploadIWDContent completion.
    /// </summary>
    public delegate void uploadIWDContentCompletedEventHandler(object sender, uploadIWDContentCompletedEventArgs e);

    public partial class uploadIWDContentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal uploadIWDContentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the downloadIWDContent completion. Any downloaded content arrives as an object
    /// in the results array and needs a cast before use.
    /// </summary>
    public delegate void downloadIWDContentCompletedEventHandler(object sender, downloadIWDContentCompletedEventArgs e);

    public partial class downloadIWDContentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal downloadIWDContentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the changePassword completion.
    /// </summary>
    public delegate void changePasswordCompletedEventHandler(object sender, changePasswordCompletedEventArgs e);

    public partial class changePasswordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal changePasswordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the getPasswordExpiredDate completion.
    /// </summary>
    public delegate void getPasswordExpiredDateCompletedEventHandler(object sender, getPasswordExpiredDateCompletedEventArgs e);

    public partial class getPasswordExpiredDateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getPasswordExpiredDateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the hello completion.
    /// </summary>
    public delegate void helloCompletedEventHandler(object sender, helloCompletedEventArgs e);

    public partial class helloCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal helloCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the getAddresLabelByGuid completion.
    /// </summary>
    public delegate void getAddresLabelByGuidCompletedEventHandler(object sender, getAddresLabelByGuidCompletedEventArgs e);

    public partial class getAddresLabelByGuidCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getAddresLabelByGuidCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the getAddresLabelByGuidCompact completion, a type distinct from the non-compact
    /// one.
    /// </summary>
    public delegate void getAddresLabelByGuidCompactCompletedEventHandler(object sender, getAddresLabelByGuidCompactCompletedEventArgs e);

    public partial class getAddresLabelByGuidCompactCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getAddresLabelByGuidCompactCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the getPlacowkiPocztowe completion.
    /// </summary>
    public delegate void getPlacowkiPocztoweCompletedEventHandler(object sender, getPlacowkiPocztoweCompletedEventArgs e);

    public partial class getPlacowkiPocztoweCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getPlacowkiPocztoweCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the getGuid completion.
    /// </summary>
    public delegate void getGuidCompletedEventHandler(object sender, getGuidCompletedEventArgs e);

    public partial class getGuidCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getGuidCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the getKierunki completion.
    /// </summary>
    public delegate void getKierunkiCompletedEventHandler(object sender, getKierunkiCompletedEventArgs e);

    public partial class getKierunkiCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getKierunkiCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the getKierunkiInfo completion, separate from getKierunki.
    /// </summary>
    public delegate void getKierunkiInfoCompletedEventHandler(object sender, getKierunkiInfoCompletedEventArgs e);

    public partial class getKierunkiInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getKierunkiInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the getEPOStatus completion.
    /// </summary>
    public delegate void getEPOStatusCompletedEventHandler(object sender, getEPOStatusCompletedEventArgs e);

    public partial class getEPOStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getEPOStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the setEnvelopeBuforDataNadania completion.
    /// </summary>
    public delegate void setEnvelopeBuforDataNadaniaCompletedEventHandler(object sender, setEnvelopeBuforDataNadaniaCompletedEventArgs e);

    public partial class setEnvelopeBuforDataNadaniaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal setEnvelopeBuforDataNadaniaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the getUbezpieczeniaInfo completion.
    /// </summary>
    public delegate void getUbezpieczeniaInfoCompletedEventHandler(object sender, getUbezpieczeniaInfoCompletedEventArgs e);

    public partial class getUbezpieczeniaInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getUbezpieczeniaInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the isMiejscowa completion. Any yes or no answer would be boxed inside the
    /// results array, not passed as a bool parameter.
    /// </summary>
    public delegate void isMiejscowaCompletedEventHandler(object sender, isMiejscowaCompletedEventArgs e);

    public partial class isMiejscowaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal isMiejscowaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the getBlankietPobraniaByGuids completion.
    /// </summary>
    public delegate void getBlankietPobraniaByGuidsCompletedEventHandler(object sender, getBlankietPobraniaByGuidsCompletedEventArgs e);

    public partial class getBlankietPobraniaByGuidsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getBlankietPobraniaByGuidsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the getAccountList completion.
    /// </summary>
    public delegate void getAccountListCompletedEventHandler(object sender, getAccountListCompletedEventArgs e);

    public partial class getAccountListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getAccountListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the createAccount completion.
    /// </summary>
    public delegate void createAccountCompletedEventHandler(object sender, createAccountCompletedEventArgs e);

    public partial class createAccountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal createAccountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the updateAccount completion.
    /// </summary>
    public delegate void updateAccountCompletedEventHandler(object sender, updateAccountCompletedEventArgs e);

    public partial class updateAccountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal updateAccountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the getProfilList completion.
    /// </summary>
    public delegate void getProfilListCompletedEventHandler(object sender, getProfilListCompletedEventArgs e);

    public partial class getProfilListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getProfilListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the createProfil completion.
    /// </summary>
    public delegate void createProfilCompletedEventHandler(object sender, createProfilCompletedEventArgs e);

    public partial class createProfilCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal createProfilCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the updateProfil completion.
    /// </summary>
    public delegate void updateProfilCompletedEventHandler(object sender, updateProfilCompletedEventArgs e);

    public partial class updateProfilCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal updateProfilCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the addReklamacje completion.
    /// </summary>
    public delegate void addReklamacjeCompletedEventHandler(object sender, addReklamacjeCompletedEventArgs e);

    public partial class addReklamacjeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal addReklamacjeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the addZalacznikDoReklamacji completion.
    /// </summary>
    public delegate void addZalacznikDoReklamacjiCompletedEventHandler(object sender, addZalacznikDoReklamacjiCompletedEventArgs e);

    public partial class addZalacznikDoReklamacjiCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal addZalacznikDoReklamacjiCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the getReklamacje completion.
    /// </summary>
    public delegate void getReklamacjeCompletedEventHandler(object sender, getReklamacjeCompletedEventArgs e);

    public partial class getReklamacjeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getReklamacjeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the addOdwolanieDoReklamacji completion.
    /// </summary>
    public delegate void addOdwolanieDoReklamacjiCompletedEventHandler(object sender, addOdwolanieDoReklamacjiCompletedEventArgs e);

    public partial class addOdwolanieDoReklamacjiCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal addOdwolanieDoReklamacjiCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the cancelReklamacja completion. Its e.Cancelled reports cancellation of this
    /// asynchronous call itself, which is a separate matter from what the call does.
    /// </summary>
    public delegate void cancelReklamacjaCompletedEventHandler(object sender, cancelReklamacjaCompletedEventArgs e);

    public partial class cancelReklamacjaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal cancelReklamacjaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the getListaPowodowReklamacji completion.
    /// </summary>
    public delegate void getListaPowodowReklamacjiCompletedEventHandler(object sender, getListaPowodowReklamacjiCompletedEventArgs e);

    public partial class getListaPowodowReklamacjiCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getListaPowodowReklamacjiCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the getZapowiedziFaktur completion.
    /// </summary>
    public delegate void getZapowiedziFakturCompletedEventHandler(object sender, getZapowiedziFakturCompletedEventArgs e);

    public partial class getZapowiedziFakturCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// As in the other argument classes, results may hold several values, one per slot, in the
        /// order the builder of the arguments put them.
        /// </summary>
        internal getZapowiedziFakturCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }

    /// <summary>
    /// Handler for the addRozbieznoscDoZapowiedziFaktur completion, taking its own arguments type.
    /// </summary>
    public delegate void addRozbieznoscDoZapowiedziFakturCompletedEventHandler(object sender, addRozbieznoscDoZapowiedziFakturCompletedEventArgs e);

    /// <summary>
    /// Handler for the zamowKuriera completion.
    /// </summary>
    public delegate void zamowKurieraCompletedEventHandler(object sender, zamowKurieraCompletedEventArgs e);

    /// <summary>
    /// Handler for the getEZDO completion.
    /// </summary>
    public delegate void getEZDOCompletedEventHandler(object sender, getEZDOCompletedEventArgs e);

    /// <summary>
    /// Handler for the getEZDOList completion, a separate type from the single getEZDO handler.
    /// </summary>
    public delegate void getEZDOListCompletedEventHandler(object sender, getEZDOListCompletedEventArgs e);

    /// <summary>
    /// Handler for the getWplatyCKP completion.
    /// </summary>
    public delegate void getWplatyCKPCompletedEventHandler(object sender, getWplatyCKPCompletedEventArgs e);

    /// <summary>
    /// Handler for the updateShopEZwroty completion.
    /// </summary>
    public delegate void updateShopEZwrotyCompletedEventHandler(object sender, updateShopEZwrotyCompletedEventArgs e);

    /// <summary>
    /// Handler for the getListaZgodEZwrotow completion.
    /// </summary>
    public delegate void getListaZgodEZwrotowCompletedEventHandler(object sender, getListaZgodEZwrotowCompletedEventArgs e);

    /// <summary>
    /// Handler for the setStatusZgodyNaEZwrot completion.
    /// </summary>
    public delegate void setStatusZgodyNaEZwrotCompletedEventHandler(object sender, setStatusZgodyNaEZwrotCompletedEventArgs e);

    /// <summary>
    /// Handler for the wyslijLinkaOStatusieEZwrotu completion.
    /// </summary>
    public delegate void wyslijLinkaOStatusieEZwrotuCompletedEventHandler(object sender, wyslijLinkaOStatusieEZwrotuCompletedEventArgs e);

    /// <summary>
    /// Handler for the isObszarMiasto completion.
    /// </summary>
    public delegate void isObszarMiastoCompletedEventHandler(object sender, isObszarMiastoCompletedEventArgs e);

    /// <summary>
    /// Handler for the getPaczkaKorzysciInfo completion.
    /// </summary>
    public delegate void getPaczkaKorzysciInfoCompletedEventHandler(object sender, getPaczkaKorzysciInfoCompletedEventArgs e);

    /// <summary>
    /// Handler for the setJednostkaOrganizacyjna completion.
    /// </summary>
    public delegate void setJednostkaOrganizacyjnaCompletedEventHandler(object sender, setJednostkaOrganizacyjnaCompletedEventArgs e);

    /// <summary>
    /// Handler for the getJednostkaOrganizacyjna completion, distinct from the setter's handler
    /// above.
    /// </summary>
    public delegate void getJednostkaOrganizacyjnaCompletedEventHandler(object sender, getJednostkaOrganizacyjnaCompletedEventArgs e);

    /// <summary>
    /// Handler for the getPrintForParcel completion.
    /// </summary>
    public delegate void getPrintForParcelCompletedEventHandler(object sender, getPrintForParcelCompletedEventArgs e);
}
