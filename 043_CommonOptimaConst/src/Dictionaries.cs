/*
 * Builds lists of DaneClass entries for settings choices from key/value collections exposed by a
 * ConfigService over OptimaContext.Instance, plus one list read straight from
 * OptimaContext.Instance.Slowniki and one fixed list. The constructor only creates the service,
 * and InitParams must run before the read-only properties return anything but null. Each builder
 * walks its source collection and passes the entry's Value first and its Key second to DaneClass.
 */
using Common.FK.Items;
using Optima.Common.Logic;
using Optima.Common.Logic.Services;
using System.Collections.Generic;

namespace Common.OptimaConst
{
    public class Dictionaries
    {
        /// <summary>
        /// Like every list field here, this stays null until InitParams has run.
        /// </summary>
        private List<DaneClass> kolumny_kpr_zakup;

        public List<DaneClass> KolumnyKPRZakup => kolumny_kpr_zakup;

        private List<DaneClass> kolumny_kpr_sprzedaz;

        public List<DaneClass> KolumnyKPRSprzedaz => kolumny_kpr_sprzedaz;

        private List<DaneClass> odliczenia_vat;

        public List<DaneClass> OdliczeniaVAT => odliczenia_vat;

        private List<DaneClass> rodzaj_zakup;
        public List<DaneClass> RodzajZakup => rodzaj_zakup;

        private List<DaneClass> rodzaj_sprzedaz;
        public List<DaneClass> RodzajSprzedaz => rodzaj_sprzedaz;

        private List<DaneClass> statusy_kontrahenta;
        public List<DaneClass> StatusyKontrahenta => statusy_kontrahenta;

        private List<DaneClass> statusy_dostawcy;
        public List<DaneClass> StatusyDostawcy => statusy_dostawcy;

        private List<DaneClass> statusy_odbiorcy;
        public List<DaneClass> StatusyOdbiorcy => statusy_odbiorcy;

        private List<DaneClass> struktury_vat;
        public List<DaneClass> StrukturyVAT => struktury_vat;

        private readonly ConfigService config_service;


        public Dictionaries()
        {
            // The service is created once and reused by every builder that reads configuration
            // collections.
            config_service = new ConfigService(OptimaContext.Instance);
        }

        private void GetKolumnyKPRSprzedaz()
        {
            // A fresh list is made on each call, so re-running rebuilds it, while callers that
            // already hold the old list keep the old contents.
            kolumny_kpr_sprzedaz = new List<DaneClass>();
            foreach (var kp in config_service.KolumnyKPSprzedaz)
            {
                // DaneClass receives the Value before the Key, the same order used by all the
                // builders.
                kolumny_kpr_sprzedaz.Add(new DaneClass(kp.Value, kp.Key));
            }
        }

        private void GetKolumnyKPRZakup()
        {
            kolumny_kpr_zakup = new List<DaneClass>();
            foreach (var kz in config_service.KolumnyKPZakup)
            {
                kolumny_kpr_zakup.Add(new DaneClass(kz.Value, kz.Key));
            }
        }

        private void GetOdliczeniaVat()
        {
            odliczenia_vat = new List<DaneClass>();
            foreach (var odl in config_service.OdliczeniaVAT)
            {
                odliczenia_vat.Add(new DaneClass(odl.Value, odl.Key));
            }
        }

        private void GetRodzajZakup()
        {
            rodzaj_zakup = new List<DaneClass>();
            foreach (var rz in config_service.RodzajeZakupu)
            {
                rodzaj_zakup.Add(new DaneClass(rz.Value, rz.Key));
            }
        }

        private void GetRodzajeSprzedaz()
        {
            rodzaj_sprzedaz = new List<DaneClass>();
            foreach (var rs in config_service.RodzajeSprzedazy)
            {
                rodzaj_sprzedaz.Add(new DaneClass(rs.Value, rs.Key));
            }
        }

        private void GetStatusyKontrahenta()
        {
            statusy_kontrahenta = new List<DaneClass>();
            // This builder reads OptimaContext.Instance.Slowniki rather than the config service.
            // Any exception is swallowed, so the list keeps only the entries added before the
            // failure, possibly none, and InitParams carries on with the remaining builders.
            try
            {
                foreach (var sk in OptimaContext.Instance.Slowniki.StatusyKontrahenta)
                {
                    statusy_kontrahenta.Add(new DaneClass(sk.Value, sk.Key));
                }
            }
            catch { }
            
        }

        private void GetStatusyDostawcy()
        {
            statusy_dostawcy = new List<DaneClass>();
            foreach (var sd in config_service.StatusyDostawcy)
            {
                statusy_dostawcy.Add(new DaneClass(sd.Value, sd.Key));
            }
        }

        private void GetStatusyOdbiorcy()
        {
            statusy_odbiorcy = new List<DaneClass>();
            foreach (var so in config_service.StatusyOdbiorcy)
            {
                statusy_odbiorcy.Add(new DaneClass(so.Value, so.Key));
            }
        }

        private void GetStrukturyVat()
        {
            // This list is not read from configuration: it always holds the same three labels with
            // codes 0, 1 and 2.
            struktury_vat = new List<DaneClass>()
            {
                new DaneClass("Nie uwzględniaj",0),
                new DaneClass("Uwzględniaj",1),
                new DaneClass("Tylko w mianowniku",2)
            };
        }

        /// <summary>
        /// Call this before using the properties. Calling it again rebuilds all nine lists. The
        /// order of the calls does not matter, because each builder fills only its own field.
        /// </summary>
        public void InitParams()
        {
            GetKolumnyKPRSprzedaz();
            GetKolumnyKPRZakup();
            GetOdliczeniaVat();
            GetRodzajZakup();
            GetRodzajeSprzedaz();
            GetStatusyKontrahenta();
            GetStatusyDostawcy();
            GetStatusyOdbiorcy();
            GetStrukturyVat();
        }
    }
}
