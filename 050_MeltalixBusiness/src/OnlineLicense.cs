/*
 * Holds module access flags for the online license and turns them into a map from module name to
 * access. Callers set the flags, then call Init. Info stays null until then and is only a
 * snapshot, so later flag changes show only after another Init.
 */
using System.Collections.Generic;

namespace Meltalix.Business
{
    public class OnlineLicense
    {
        /// <summary>
        /// InvoicingAccess, CustomersAccess, CmsAccess, AccountingAccess, ToolsAccess,
        /// PreliminarzAccess and ScanPages do not feed into Info.
        /// </summary>
        public bool InvoicingAccess { get; set; }
        public bool InvoicingAccessFree { get; set; }
        public bool RepositoryAccess { get; set; }
        public bool RepositoryAccessFree { get; set; }
        public bool CustomersAccess { get; set; }
        public bool CmsAccess { get; set; }
        public bool AccountingAccess { get; set; }
        public bool ToolsAccess { get; set; }
        public bool EvaAccess { get; set; }
        public bool KadryAccess { get; set; }
        public bool AmlAccess { get; set; }
        public bool RodoAccess { get; set; }
        public bool PreliminarzAccess { get; set; }
        public bool AnalizyAccess { get; set; }
        public bool AudytAccess { get; set; }
        public bool WindykacjaAccess { get; set; }
        public bool ZeusAccess { get; set; }
        public bool ScanAccess { get; set; }
        public int ScanPages { get; set; }
        /// <summary>
        /// The setter is private, so only Init replaces the dictionary.
        /// </summary>
        public Dictionary<string, bool> Info { get; private set; }
        public void Init()
        {
            // Each call builds a new dictionary. The collection initializer calls Add, so any
            // repeated key throws ArgumentException. The repository is open with either the paid
            // or the free flag. The localized efficiency name follows EvaAccess, while the
            // constant one follows AnalizyAccess.
            Info = new Dictionary<string, bool>()
            {
                {ModulesName.REPOZUTORIUM, RepositoryAccess || RepositoryAccessFree  },
                {ModulesName.EVA, EvaAccess},
                {ModulesName.EfektywnoscKsiegowania, EvaAccess},
                {ModulesName.KADRY, KadryAccess},

                {ModulesName.AML_CERTYFIKATY, AmlAccess},
                {ModulesName.AML_PODMIOTY, AmlAccess},
                {ModulesName.AML_PROCEDURY, AmlAccess},
                {ModulesName.AML_SERWIS_GIIF_WWW, AmlAccess},
                {ModulesName.AML_SZKOLENIA_DLA_PRAC, AmlAccess},
                {ModulesName.AML_TESTY_SPR_WIEDZE, AmlAccess},
                {ModulesName.AML_TRANSAKCJE, AmlAccess},


                {ModulesName.RODO_ADMIN_DANYCH_OSOB, RodoAccess},
                {ModulesName.RODO_CERTYFIKATY, RodoAccess},
                {ModulesName.RODO_MATERIALY_SZKOLENIOWE, RodoAccess},
                {ModulesName.RODO_PROCEDURY, RodoAccess},
                {ModulesName.RODO_REJESTR_NARUSZEN, RodoAccess},
                {ModulesName.RODO_TESTY_SPR_WIEDZE, RodoAccess},

                {ModulesName.ZEUS, ZeusAccess},
                {ModulesName.ANALIZA_IWA, ZeusAccess},
                {ModulesName.KONTROLA_KODOW_ZGLOSZENIA, ZeusAccess},
                {ModulesName.RAPORT_ZEUS, ZeusAccess},
                {ModulesName.ZEUS_KEDU_DO_IMPORTU, ZeusAccess},

                {ModulesName.EFEKTYWNOSC_KSIEGOWANIA, AnalizyAccess},
                {ModulesName.RENTOWNOSC_KLIENTA, AnalizyAccess},
                {ModulesName.ILOSC_ZESKANOWANYCH_FAKTUR, AnalizyAccess },
                {ModulesName.EFEKTYWNOSC_ROZPOZNANIA_OCR, AnalizyAccess},
                {ModulesName.POROWNANIE_PRACOWNIKOW, AnalizyAccess},
                {ModulesName.POROWNANIE_PRACOWNIKOW_KADRY, AnalizyAccess},
                {ModulesName.STATYSTYKI_PRACOWNIKA_KADRY, AnalizyAccess},
                {ModulesName.ILOSC_ETATOW_UMOW_ZLECEN, AnalizyAccess},

                {ModulesName.AUDYT, AudytAccess},
                {ModulesName.AUDYT_NA_ZADANIE, AudytAccess},
                {ModulesName.LOGI_AUDYTU, AudytAccess},
                {ModulesName.ILOSC_BLEDOW, AudytAccess},
                {ModulesName.ILOSC_BLEDOW_U_KLIENTA, AudytAccess},
                {ModulesName.WYSZUKAJ_TRANSAKCJE, AudytAccess},
                {ModulesName.JPK_ANALIZATOR, AudytAccess},

                {ModulesName.SCHEMATY, WindykacjaAccess},
                {ModulesName.PRELIMINARZ, WindykacjaAccess},
                {ModulesName.SZABLONY_EMAIL, WindykacjaAccess},
                {ModulesName.SZABLON_SMS, WindykacjaAccess},
                {ModulesName.LISTA_DLUZNIKOW, WindykacjaAccess},
                {ModulesName.RAPORT_DZIALAN, WindykacjaAccess},
                {ModulesName.CZYNOSCI_DO_WYKONANIA, WindykacjaAccess},

                {ModulesName.SKANY, ScanAccess},
                {ModulesName.ZARZADZANIE_OCR, ScanAccess},
            };
        }
    }
}
