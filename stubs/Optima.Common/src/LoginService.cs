// Stand-in for the Optima host program's login service (Optima.Common.Logic.Services): logs an
// operator into a company of the host's configuration database (the ADODB stand-in's
// CDN_KNF_Konfiguracja: CDN.Operatorzy, CDN.Bazy), as the host's own login does.
using System;
using System.Data;
using System.Linq;

namespace Optima.Common.Logic.Services
{
    public class LoginService
    {
        private const string BazaKonfiguracyjna = "CDN_KNF_Konfiguracja";

        public bool IsLogged { get; private set; }

        public string Operator { get; private set; }

        public string Firma { get; private set; }

        /// <summary>
        /// The modules argument is ignored in this stub: no module is taken or checked at login,
        /// while the host's own login works with the modules it is given.
        /// </summary>
        public void Login(string user, string password, string firma, Module[] modules)
        {
            var cn = new ADODB.Connection(BazaKonfiguracyjna);
            DataRow ope = cn.Tabela("CDN.Operatorzy").Select("Ope_Nieaktywny = 0").FirstOrDefault(r => string.Equals(Convert.ToString(r["Ope_Kod"]), user, StringComparison.OrdinalIgnoreCase));
            if (ope == null || Convert.ToString(ope["Ope_Haslo"]) != (password ?? string.Empty))
                throw new UnauthorizedAccessException("Nieprawidłowy identyfikator operatora lub hasło.");
            DataTable bazy = cn.Tabela("CDN.Bazy");
            if (!bazy.Columns.Contains("Baz_Nazwa") || !bazy.Rows.Cast<DataRow>().Any(r => string.Equals(Convert.ToString(r["Baz_Nazwa"]), firma, StringComparison.OrdinalIgnoreCase)))
                throw new InvalidOperationException("Nie ma firmy " + firma);
            Operator = user;
            Firma = firma;
            IsLogged = true;
        }

        public void Refresh()
        {
            if (!IsLogged)
                throw new InvalidOperationException("Operator nie jest zalogowany.");
        }

        public void Logout()
        {
            IsLogged = false;
            Operator = null;
            Firma = null;
        }
    }
}
