/*
 * Checks the subscription end date in ContextApp.Licencja and refreshes it from the SOAP licensing
 * service when needed. LicenseValidate skips the online call while more than 7 days remain.
 * Otherwise CheckLicense fetches the limit, end date and service URLs into Licencja. It then
 * stores them through the configuration helpers if the current program type is licensed. Callers
 * read the outcome from LicenseStatusMsg and CloseApp.
 */
using Meltalix.Business.ExternalApi;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using Common.Functions;
using Meltalix.DB;
using Meltalix.Lang;

namespace Meltalix.Business
{
    using Common.Enums;
    using System.Runtime.Remoting.Contexts;

    public class LicenseValidator
    {
        /// <summary>
        /// Only ShowLicenseStatus sets this, on expiry, and nothing resets it.
        /// </summary>
        private bool close_app = false;
        private readonly SOAPMeltalix soap;
        private readonly ContextApp context;
        public string LicenseStatusMsg { get { return license_status; } }
        public bool CloseApp { get { return close_app; } }
        private string license_status = string.Empty;

        public LicenseValidator(ContextApp context)
        {
            this.context = context;
            soap = new SOAPMeltalix();
        }

        /// <summary>
        /// With 10 days left it returns true without calling the service. With 5 days left
        /// CheckLicense runs: if the server moves the end date past 7 days it returns true, else it
        /// sets the status text and returns false. Service errors propagate.
        /// </summary>
        public bool LicenseValidate()
        {
            double diff = GetLicenseDiff();
            if (diff > 7 && !IsLicenseCheck())
            {
                return true;
            }

            CheckLicense();
            diff = GetLicenseDiff();
            if (diff > 7)
            {
                return true;
            }

            ShowLicenseStatus(diff);
            return false;
        }

        /// <summary>
        /// True only for GastroFK with no stored EVA URL. In that case the online check runs even
        /// when more than 7 days remain.
        /// </summary>
        bool IsLicenseCheck()
        {
            return ContextApp.PROGRAM_TYP == ProgramFKTyp.GastroFK && string.IsNullOrEmpty(context.Licencja.ServiceEvaUrl);
          
        }

        /// <summary>
        /// Days from today to the end date; negative once it has passed.
        /// </summary>
        private double GetLicenseDiff()
        {
            DateTime today = DateTime.Today;
            return (context.Licencja.KoniecLinecji - today).TotalDays;
        }

        /// <summary>
        /// Throws when no network is available or when the client limit is not an integer. The
        /// call's return value is parsed as the end date. Licencja is updated in memory only;
        /// CommitLicense persists it.
        /// </summary>
        public List<ProgramFKTyp> GetListOfPrograms(string session_key)
        {
            if (!NetworkInterface.GetIsNetworkAvailable())
            {
                throw new Exception(MainLang.no_internet_connection);
            }

            string limitKlientow, termin, nipFirmy, programFK, urlOCR, urlEVA, extra;

            var ret = soap.Service.getMeltalixInfo(session_key, ContextApp.API_KEY, out limitKlientow, out termin, out nipFirmy, out urlOCR, out programFK, out urlEVA, out extra);
            if (!int.TryParse(limitKlientow, out int limit))
            {
                throw new Exception(MainLang.customers_count_error + "\n" + MainLang.admin_contact);
            }

            context.Licencja.LimitKlientow = limit;
            context.Licencja.KoniecLinecji = ret.StringToDate();
            context.Licencja.ServiceUrl = urlOCR;
            context.Licencja.ServiceEvaUrl = urlEVA;
            context.Licencja.NIP = nipFirmy;

            return ProgramFKList(programFK);
        }

        public void CommitLicense(ProgramFKTyp programFKTyp)
        {
            KonfiguracjaTableHelper.LimitKlientow = context.Licencja.LimitKlientow;
            KonfiguracjaTableHelper.DataLicencji = context.Licencja.KoniecLinecji.DateToString();
            AppLoader.UpdateTypProgramuFK(programFKTyp);
            KonfiguracjaTableHelper.UrlOcr = context.Licencja.ServiceUrl;
            KonfiguracjaTableHelper.UrlEva = context.Licencja.ServiceEvaUrl;
        }

        /// <summary>
        /// Persists the fetched values only when the current program type is in the licensed list.
        /// Otherwise it throws with the type's description.
        /// </summary>
        public void CheckLicense()
        {
            var programList = GetListOfPrograms(soap.GetSessionKey());
            var x = programList.Count(q => q == context.Licencja.ProgramFKTyp);
            if (x > 0)
            {
                CommitLicense(context.Licencja.ProgramFKTyp);
            }
            else
            {
                throw new Exception(string.Format(MainLang.BrakLicencjiDlaProgramuKsiegowego, context.Licencja.ProgramFKTyp.DescriptionAttr()));
            }
        }

        /// <summary>
        /// The EVA URL returned with the session key is discarded.
        /// </summary>
        public string GetSessionKeyByUserKey(string key)
        {
            string urlEVA = string.Empty;
            return soap.Service.getMeltalixSessionKey(key, ContextApp.API_KEY, out urlEVA);
        }

        /// <summary>
        /// Splits on '|', so "A|B" gives two entries, each mapped through AppLoader.GetProgramFK.
        /// </summary>
        private List<ProgramFKTyp> ProgramFKList(string progamFk)
        {
            var ret = new List<ProgramFKTyp>();
            var arr = progamFk.Split('|');
            foreach (var item in arr)
            {
                ret.Add(AppLoader.GetProgramFK(item));
            }
            return ret;
        }

        /// <summary>
        /// Sets the text by days left: over 1 up to 7 uses the plural, exactly 1 the singular, 0
        /// means it expires today, and below 0 means expired and sets CloseApp. Any other value
        /// leaves the previous text.
        /// </summary>
        private void ShowLicenseStatus(double diff)
        {
            if (diff > 1 && diff <= 7)
            {
                license_status = "Do końca abonamentu pozostało " + Math.Floor(diff).ToString() + " dni.\nPrzedłuż ważność abonamentu";
            }
            else if (diff == 1)
            {
                license_status = "Do końca abonamentu pozostał " + Math.Floor(diff).ToString() + " dzień.\nPrzedłuż ważność abonamentu";
            }
            else if (diff == 0)
            {
                license_status = "Abonament traci dzisiaj ważność.\nPrzedłuż ważność abonamentu";
            }
            else if (diff < 0)
            {
                license_status = "Abonament utracił ważność. Program zostanie zakmnięty";
                close_app = true;
            }
        }

    }
}
