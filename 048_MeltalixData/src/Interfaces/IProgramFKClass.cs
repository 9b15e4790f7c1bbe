/*
 * Abstracts an accounting program back end: login and company switching, lookup lists,
 * counterparty and document queries, print templates and synchronisation loads. Init receives the
 * IContextApp, which gives the implementation a database session, the logged-in user and logging.
 * USER, PASS and LOGIN_FIRM hold credentials and a company name, and Error exposes an Exception.
 * Most lists are get-only, while KontrahenciList and KodyJpkVat can also be assigned.
 */
using Common.Enums;
using Common.FK.Items;
using Common.FK.Items.Interfaces;
using Telrivan.API.Items;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using System;
using System.Collections.Generic;

namespace Meltalix.Data.Interfaces
{
    public interface IProgramFKClass
    {
        string USER { get; set; }
        string PASS { get; set; }
        string LOGIN_FIRM { get; set; }
        Exception Error { get; }

        FirmaDane Firma { get; set; }
        List<string> Firmy { get; }
        List<string> FirmyEva { get; }
        List<string> FirmyAll { get; }
        List<IKontrahentItem> KontrahenciList { get;set; }
        List<string> RejestryZakup { get; }
        List<string> RejestrySprzedazy { get; }
        List<string> Operatorzy { get; }
        List<StawkaVat> NazwyStawekVat { get; }
        List<BankItem> GetBankiList();
        List<KodJPKVatItem> KodyJpkVat { get; set; }
        List<RachunekBnkItem> RachunkiBankowe { get; }
        List<DaneIdKodClass> TowaryUslugi { get; }
        IWydrukiManager WydrukiManager { get; }
        List<string> FormyPlatnosci { get; }
        Type LoginDialogType { get; set; }
        string GetDatabaseName(string firma);
        /// <summary>
        /// The first Zaloguj overload takes server, catalog, user, password, a
        /// Windows-authentication flag and an untyped extra argument, and returns the error text
        /// through err. The second overload takes a user, a password and an IModuleClass.
        /// </summary>
        bool Zaloguj(string server, string catalog, string userID, string pass, bool winAuth, object dodatkowe, out string err);
        /// <summary>
        /// Unlike both Zaloguj overloads, this returns void, so it reports no result directly.
        /// </summary>
        void Zaloguj2(string user, string pass, string firma);
        bool ZmienFirme(string firma, bool with_params);
        bool Zaloguj(string user, string pass, IModuleClass modules);
        void Wyloguj();
        FirmaDane GetFirmaDane(bool dodatkowe);
        ProgramFKTyp TypProgramu { get; }
        void GetKontrahenci();
        void WzorceFvat();
        /// <summary>
        /// Returns object and accepts extra strings through params, so callers must cast the
        /// result.
        /// </summary>
        object GetDocumentById(string id, params string[] p);
        PreliminarzItem GetPrzeliminarzItemById(string id);
        bool PreliminarzItemExist(string id);
        List<WydrukDaneClass> GetWydruki(string type, WydrukTyp wydrukTyp);
        List<WydrukDaneClass> GetCustomWydruki(string type);
        WydrukDaneClass GetCustomWydruk(int id);
        List<PreliminarzItem> LoadPrzeliminarzData(DokumentTyp t);
        /// <summary>
        /// The NIP check returns an ExistResult, while the PESEL and code checks return only bool.
        /// </summary>
        ExistResult KontrahentExistByNip(string nip);
        bool KontrahentExistByPESEL(string pesel);
        bool KontrahentKodExist(string kod);
        /// <summary>
        /// T is constrained to reference types, so these lookups can return null.
        /// </summary>
        T GetKontrahentById<T>(object id) where T: class;
        T GetRVatByID<T>(string id) where T: class;
        void Init(IContextApp contextApp);
        ClientDataModel LoadSynchroData(string klient_id);
        FaktyraMainApiModel LoadSynchroInvoices(string klient_id);
        string GetSqlNameByFirmName(string firma);
        StawkaVat StawkaVatBySymbol(StawkaVatSymbol v);
        List<KodJPKVatItem> GetKodyJpkByType(TypRejestru typ);
        List<ZapisKBItem> GetZapisyKBNierozl(string rachunek, TypRejestru typRejestru);
        KodJPKVatItem GetKodJpkPanelOnline(string kod);
        List<IListaPlacItem> GetListyPlac(int rok, int miesiac, string firma);
        bool DocumentExist(string nrDok, object kntId);
        List<RejestrVatItem> SearchInvoiceInFk(DateTime dataOd, DateTime dataDo, string firma, string nip, string nazwaKnt);
        NotaOdsetkItem GetNotaOdsetkowa(object id);
        List<DaneIdKodClass> GetDefDokumentowSprz();
        /// <summary>
        /// Matches a sales invoice by document date, NIP and total net amount rather than by
        /// number.
        /// </summary>
        bool FakturaSprzExist(DateTime dataDok, string nip, decimal nettoRazem);
        IKontrahentItem NewKontrahent();
        int GetIloscDokByOkres(TypRejestru typRejestru, DateTime okres);
    }
}
