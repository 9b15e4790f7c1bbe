/*
 * Module display names, used as keys in OnlineLicense.Info to record whether the license grants
 * each module. Changing a value changes the key looked up there. Values must stay unique across
 * all Info entries, or Init throws.
 */
using Meltalix.Lang;

namespace Meltalix.Business
{
    public static class ModulesName
    {

        public const string REPOZUTORIUM = "Repozytorium";
        public const string EVA = "EVA";

        public const string KADRY = "Kadry";


        /// <summary>
        /// All seven AML names are gated by AmlAccess in OnlineLicense.Info.
        /// </summary>
        public const string AML_PODMIOTY = "Podmioty";
        public const string AML_SZKOLENIA_DLA_PRAC = "Szkolenie dla pracowników";
        public const string AML_TESTY_SPR_WIEDZE = "Test sprawdzający wiedzę AML";
        public const string AML_PROCEDURY = "Procedury wewnętrzne AML";
        public const string AML_CERTYFIKATY = "Uzyskane certyfikaty AML";
        public const string AML_SERWIS_GIIF_WWW = "Serwis internetowy GIIF";
        public const string AML_TRANSAKCJE = "Transakcje";

        /// <summary>
        /// All RODO names are gated by RodoAccess.
        /// </summary>
        public const string RODO_MATERIALY_SZKOLENIOWE = "Materiały szkoleniowe RODO";
        public const string RODO_TESTY_SPR_WIEDZE = "Test sprawdzający wiedzę RODO";
        public const string RODO_PROCEDURY = "Procedury wewnętrzne RODO";
        public const string RODO_CERTYFIKATY = "Uzyskane certyfikaty RODO";
        public const string RODO_ADMIN_DANYCH_OSOB = "Administrator danych osobowych RODO";
        public const string RODO_REJESTR_NARUSZEN = "Rejestr naruszeń RODO";

        /// <summary>
        /// All five names in this group are gated by ZeusAccess.
        /// </summary>
        public const string ZEUS = "ZEUS";
        public const string ANALIZA_IWA = "Analiza IWA";
        public const string KONTROLA_KODOW_ZGLOSZENIA = "Kontrola kodów zgłoszenia";
        public const string RAPORT_ZEUS = "Raport ZeUS";
        public const string ZEUS_KEDU_DO_IMPORTU = "KEDU do importu";

        /// <summary>
        /// Unlike the constants, this is read from MainLang once, when the class is first used, so
        /// it keeps the UI culture of that moment. It is gated by EvaAccess, while
        /// EFEKTYWNOSC_KSIEGOWANIA below is gated by AnalizyAccess. If the two texts are equal, the
        /// Info initializer throws on the duplicate key.
        /// </summary>
        public static string EfektywnoscKsiegowania = MainLang.Efektywnosc_ksiegowania;
        public const string EFEKTYWNOSC_KSIEGOWANIA = "Efektywność księgowania";
        public const string RENTOWNOSC_KLIENTA = "Rentowność klienta";
        public const string ILOSC_ZESKANOWANYCH_FAKTUR = "Ilość zeskanowanych faktur";
        public const string EFEKTYWNOSC_ROZPOZNANIA_OCR = "Efektywność rozpoznania OCR";
        public const string POROWNANIE_PRACOWNIKOW = "Porównanie pracowników";

        /// <summary>
        /// Both Kadry statistics names are gated by AnalizyAccess, not KadryAccess.
        /// </summary>
        public const string POROWNANIE_PRACOWNIKOW_KADRY = "Porównanie pracowników - kadry";
        public const string STATYSTYKI_PRACOWNIKA_KADRY = "Statystyki pracownika - kadry";

        public const string ILOSC_ETATOW_UMOW_ZLECEN = "Ilość etatów/umów zleceń";

        /// <summary>
        /// Audit names, including JPK_ANALIZATOR, are gated by AudytAccess.
        /// </summary>
        public const string AUDYT = "Audyt";
        public const string AUDYT_NA_ZADANIE = "Audyt na żądanie";
        public const string LOGI_AUDYTU = "Logi audytu";
        public const string ILOSC_BLEDOW = "Ilość błędów";
        public const string ILOSC_BLEDOW_U_KLIENTA = "Ilość błędów u klienta";
        public const string WYSZUKAJ_TRANSAKCJE = "Wyszukaj transakcje";
        public const string JPK_ANALIZATOR = "JPK analizator";

        /// <summary>
        /// Names down to CZYNOSCI_DO_WYKONANIA are gated by WindykacjaAccess; SKANY and
        /// ZARZADZANIE_OCR by ScanAccess.
        /// </summary>
        public const string SCHEMATY = "Schematy";
        public const string PRELIMINARZ = "Preliminarz";
        public const string SZABLONY_EMAIL = "Szablony e-mail";
        public const string SZABLON_SMS = "Szablon SMS";
        public const string LISTA_DLUZNIKOW = "Lista dłużników";
        public const string RAPORT_DZIALAN = "Raport działań";
        public const string CZYNOSCI_DO_WYKONANIA = "Czynności do wykonania";
        public const string SKANY = "Skoroszyt";
        public const string ZARZADZANIE_OCR = "Zarządzanie OCR";
    }
}
