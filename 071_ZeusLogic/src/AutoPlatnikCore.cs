using System;
using Zeus.Logic.Events;

namespace Zeus.Logic
{
    /// <summary>
    /// Base of the Płatnik automation steps: options, events and the error state of the step.
    /// </summary>
    public class AutoPlatnikCore
    {
        protected PlatnikOptions options;

        public event ZeusEventHandler ZeusEvent;

        public event ZeusErrorEventHandler ZeusErrorEvent;

        public string Error { get; protected set; } = string.Empty;

        public bool FatalError { get; protected set; }

        public virtual void Init(PlatnikOptions platnikOptions)
        {
            options = platnikOptions;
            if (!PlatnikFunctions.IsPlatnikRun())
                throw new Exception("Brak uruchomionego programu Płatnik");
        }

        protected void OnZeusEvent(string msg)
        {
            ZeusEvent?.Invoke(this, new ZeusEvent(msg));
        }

        protected void OnZeusErrorEvent(string msg, bool restart)
        {
            ZeusErrorEvent?.Invoke(this, new ZeusErrorEvent(msg, restart));
        }

        /// <summary>
        /// Runs an order; a missing answer is fatal (Płatnik hangs), an error answer is thrown.
        /// </summary>
        protected string Wykonaj(int sekundy, params object[] pola)
        {
            var odp = PlatnikWindow.WyslijICzekaj(sekundy, pola);
            if (odp == null)
            {
                FatalError = true;
                throw new Exception("Program Płatnik nie odpowiada");
            }

            if (!odp.Ok)
                throw new Exception(odp.Msg);

            return odp.Msg;
        }
    }

    /// <summary>
    /// Logs the user into Płatnik.
    /// </summary>
    public class PlatnikLogin : AutoPlatnikCore
    {
        public void Login(string login, string haslo)
        {
            try
            {
                Wykonaj(30, "LOGIN", login, haslo);
            }
            catch (Exception ex)
            {
                throw new Exception("Błąd logowania do programu Płatnik: " + ex.Message);
            }
        }
    }

    /// <summary>
    /// Imports a KEDU file into the payer's documents and verifies the set made from them.
    /// </summary>
    public class AutoPlatnikImportujDokumenty : AutoPlatnikCore
    {
        private int platnikId;

        public void ImportFile(int platnikId, string file)
        {
            this.platnikId = platnikId;
            Wykonaj(options.CzasOczekiwaniaNaOkno6Import, "IMPORT", platnikId, file);
        }

        public void WeryfikujZestaw()
        {
            Wykonaj(options.CzasOczekiwaniaNaOkno6Import, "WERYFIKUJ", platnikId);
        }
    }

    /// <summary>
    /// Updates a payer's data in Płatnik.
    /// </summary>
    public class AutoAktualizacjaPlatnikow : AutoPlatnikCore
    {
        public void AktualizujPlatnika(int platnikId)
        {
            Wykonaj(options.CzasOczekiwaniaNaOkno6Import, "AKTUALIZUJ", platnikId);
        }
    }

    /// <summary>
    /// Sends one set to ZUS through Płatnik's send wizard, signed with the user's PIN.
    /// </summary>
    public class AutoPlatnikWyslijZaWielu : AutoPlatnikCore
    {
        private readonly string zestawNazwa;
        private readonly string platnikSkr;
        private readonly int zestawId;

        public bool OpenWyslijWizardError { get; private set; }

        public AutoPlatnikWyslijZaWielu(string zestawNazwa, string platnikSkr, int zestawId)
        {
            this.zestawNazwa = zestawNazwa;
            this.platnikSkr = platnikSkr;
            this.zestawId = zestawId;
        }

        /// <summary>
        /// Errors are kept in Error rather than thrown; a missing answer also asks for a restart.
        /// </summary>
        public void WyslijZestawy()
        {
            var odp = PlatnikWindow.WyslijICzekaj(options.CzasOczekiwaniaNaOkno3Wysylka, "WYSLIJ", zestawId, options.Pin);
            if (odp == null)
            {
                OpenWyslijWizardError = true;
                FatalError = true;
                Error = "Program Płatnik nie odpowiada";
                OnZeusErrorEvent(Error, true);
                return;
            }

            if (!odp.Ok)
            {
                Error = odp.Msg;
                OnZeusErrorEvent(Error, false);
                return;
            }

            OnZeusEvent(string.Format("Wysłano zestaw {0} płatnika {1}", zestawNazwa, platnikSkr));
        }

        public void CloseWyslijDialog()
        {
            if (PlatnikFunctions.IsPlatnikRun())
                PlatnikWindow.Wyslij("ZAMKNIJ_DIALOG");
        }
    }
}
