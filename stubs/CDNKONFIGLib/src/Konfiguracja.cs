// Stand-in for CDNKONFIGLib (Optima configuration): the company's configuration keys, read from
// the company database's table CDN.Konfiguracja (Kfg_Nazwa, Kfg_Wartosc), filled by whoever
// stands in for the host.
using System;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using MelnoRio;

namespace CDNKONFIGLib
{
    public interface IKonfiguracja
    {
        string get_Value(string name);
    }

    [ProgId("CDNKonfig.Konfiguracja")]
    public class KonfiguracjaClass : IKonfiguracja, IInitializeSession
    {
        private AdoSession sesja;

        public SessionType InitializeSession(ISession pSession)
        {
            sesja = (AdoSession)pSession;
            return SessionType.stAdoSession;
        }

        public string get_Value(string name)
        {
            DataTable t = sesja.Connection.Tabela("CDN.Konfiguracja");
            DataRow r = t.Columns.Contains("Kfg_Nazwa")
                ? t.Rows.Cast<DataRow>().FirstOrDefault(x => string.Equals(Convert.ToString(x["Kfg_Nazwa"]), name, StringComparison.OrdinalIgnoreCase))
                : null;
            if (r == null)
                throw new COMException("Brak klucza konfiguracji " + name);
            return Convert.ToString(r["Kfg_Wartosc"]);
        }
    }
}
