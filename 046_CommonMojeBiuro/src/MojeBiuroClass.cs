/*
 * Connects the accounting-program interface to a remote REST service through one MBRestApi client,
 * built from a configured URL and a decrypted token. Zaloguj resolves the company name to a
 * numeric id in companyId, then fills cached lists of company data, contractors, VAT rates,
 * vehicles and countries. Later lookups read those caches or call the API with that same id, so
 * they depend on a prior successful Zaloguj. Wyloguj clears the caches. Many interface members
 * return fixed values or throw NotImplementedException, and the explicit interface members at the
 * end forward to ProgramFkBase.
 */
using Common.Enums;
using Common.FK.Items;
using Common.FK.Items.Interfaces;
using Common.MojeBiuro.Class;
using Telrivan.API.Items;
using Meltalix.Business.Items;
using Meltalix.Data;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using Meltalix.DB;
using Meltalix.Lang;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Common.MojeBiuro
{
    public class MojeBiuroClass : ProgramFkBase, IProgramFKClass, IDisposable
    {
        public MojeBiuroClass()
        {
            // The token is stored encrypted in configuration and decrypted once here, so every
            // later API call shares this single client and its credentials.
            var url = KonfiguracjaTableHelper.GetConfigValue(KonfiguracjaField.ProgfkMojeBiuroURL);
            var token = Functions.Converters.Decrypt(KonfiguracjaTableHelper.GetConfigValue(KonfiguracjaField.ProgfkMojeBiuroToken));
            mBRestApi = new MBRestApi(url, token);

            // Four fixed expense categories. Rodzaj is 1 for the two vehicle codes (IDs 1 and 4)
            // and 0 for the others.
            KategorieList = new List<KategoriaKodOpisClass>
            {
                new KategoriaKodOpisClass
                {
                    ID = 1,
                    Kod = "vehicle_fuel",
                    Opis = "Zakup paliwa do pojazdu",
                    Rodzaj = 1
                },
                new KategoriaKodOpisClass
                {
                    ID = 2,
                    Kod = "cost",
                    Opis = "Inne wydatki związane z działalnością gospodarczą",
                    Rodzaj = 0
                },
                new KategoriaKodOpisClass
                {
                    ID = 3,
                    Kod = "purchase_trade_goods",
                    Opis = "Zakup tow. handlowych oraz materiałów podst.",
                    Rodzaj = 0

                },
                new KategoriaKodOpisClass
                {
                    ID = 4,
                    Kod = "vehicle_expense",
                    Opis = "Inne wydatki związane z bieżącym użytkowaniem pojazdu",
                    Rodzaj = 1
                }
            };

        }

        public List<string> RejestryZakup { get; } = new List<string>();

        /// <summary>
        /// Always null. Sales registers are not exposed here, while purchase registers are an empty
        /// list.
        /// </summary>
        public List<string> RejestrySprzedazy => null;

        public List<string> Operatorzy { get; set; }

        public List<StawkaVat> NazwyStawekVat { get; private set; }

        public FirmaDane Firma { get; set; }

        public ProgramFKTyp TypProgramu => ProgramFKTyp.MojeBiuro;

        public List<IKontrahentItem> KontrahenciList { get; set; }

        public IEnumerable<Vehicle> PojazdyList { get; set; }

        public List<KategoriaKodOpisClass> KategorieList { get; private set; }



        public IList<CountryItem> Countries { get; internal set; }


        /// <summary>
        /// Each read builds a new empty list, so items added to it are not kept.
        /// </summary>
        public List<RachunekBnkItem> RachunkiBankowe => new List<RachunekBnkItem> { };

        public readonly object SposobZaplaty;
        /// <summary>
        /// Set by Zaloguj from the catalog name and passed to every API call. Wyloguj sets it to
        /// -1.
        /// </summary>
        private long companyId;

        /// <summary>
        /// Drops the cached contractors, VAT rates and company data. After this,
        /// KontrahentExistByNip and StawkaVatBySymbol throw until the next Zaloguj. Vehicles and
        /// countries are left as they were.
        /// </summary>
        public void Wyloguj()
        {
            KontrahenciList = null;
            NazwyStawekVat = null;
            Firma = null;
            companyId = -1;
        }

        /// <summary>
        /// Switches company by logging in again with the name as the catalog. with_params and the
        /// server and credential arguments are ignored.
        /// </summary>
        public bool ZmienFirme(string firma, bool with_params)
        {
            return Zaloguj(null, firma, null, null, false, null, out _);
        }

        public MBRestApi mBRestApi;

        /// <summary>
        /// Only catalog is used. It is the company name that the API maps to an id.
        /// </summary>
        public bool Zaloguj(string server, string catalog, string userID, string pass, bool winAuth, object dodatkowe,
            out string err)
        {
            err = "";
            Error = null;
            // These two calls are outside the try, so a failure to resolve the company or read its
            // data propagates to the caller instead of landing in err.
            companyId = mBRestApi.GetCompanyId(catalog);
            Firma = GetFirmaDane(false);

            // Firma is set before this block because GetKontrahenci uses Firma.Nazwa in its error
            // message. The loads run in sequence, so if one throws, the ones after it are skipped.
            // For example, a contractor failure leaves VAT rates, vehicles and countries not
            // loaded.
            try
            {
                GetKontrahenci();
                GetStawkiVat();
                GetPojazdy();
                GetCountries();
            }
            catch (Exception ex)
            {
                Error = ex;
                err = ex.Message;
            }
            // Runs even after a load error and the method returns true anyway. Callers must check
            // err or Error to detect a partial load.
            OnLogin();
            return true;

        }

        /// <summary>
        /// Maps each VAT code from the API to a StawkaVat, with the label becoming Nazwa, which
        /// StawkaVatBySymbol later matches against.
        /// </summary>
        private void GetStawkiVat()
        {
            var list = new List<StawkaVat>();
            var codes = mBRestApi.GetVatCode(companyId);
            foreach (var code in codes)
            {
                var item = new StawkaVat
                {
                    Nazwa = code.Label,
                    ID = code.Id,
                    Wartosc = code.Rate
                };
                list.Add(item);
            }

            NazwyStawekVat = list;
        }

        /// <summary>
        /// Null entries in the API result are skipped, so the list can be shorter than the
        /// response.
        /// </summary>
        private void GetCountries()
        {
            var list = new List<CountryItem>();
            var codes = mBRestApi.GetCountries(companyId);
            foreach (var code in codes)
            {
                if (code == null)
                {
                    continue;
                }


                var item = new CountryItem(code.Id, code.Code, code.Name);
                list.Add(item);
            }

            Countries = list;
        }

        /// <summary>
        /// Disposing only clears the cached session data through Wyloguj.
        /// </summary>
        void IDisposable.Dispose()
        {
            Wyloguj();
        }

        public List<BankItem> GetBankiList()
        {
            return null;
        }

        /// <summary>
        /// A non-numeric id such as "A12" returns null without calling the API.
        /// </summary>
        public object GetDocumentById(string id, params string[] p)
        {
            return long.TryParse(id, out var _id) ? mBRestApi.GetDocument(_id, companyId) : null;
        }

        public FirmaDane GetFirmaDane(bool dodatkowe)
        {
            var data = mBRestApi.GetCompanyInfo(companyId);
            // A 250-character name is cut to 200 here and to 100 for NazwaProgramFK below, so the
            // two fields can differ.
            if (data.Name.Length > 200)
                data.Name = data.Name.Substring(0, 200);
            // The accounting type is fixed to KsiegaPodatkowa, and the period is the current
            // calendar year. VAT7 is true only when the API reports VatPayer as 1.
            var item = new FirmaDane
            {
                Nazwa1 = data.Name,
                NazwaProgramFK = data.Name,
                Active = true,
                RodzajKsiegowosci = RodzajKsiegowosci.KsiegaPodatkowa,
                BiezacyOkresObrach = DateTime.Now.Year,
                NIP = data.Nip,
                VAT7 = data.VatPayer == 1,
                TypDokumentuDlaDeklaracji = "",
                FormaPlatnosciDlaDeklaracji = "",
                IzbaCelnaAKCWW = "",
                Wlasciciele = new List<Wspolnik>()
            };
            if (item.NazwaProgramFK.Length > 100)
                item.NazwaProgramFK = item.NazwaProgramFK.Substring(0, 100);
            return item;
        }
        /// <summary>
        /// Replaces KontrahenciList with a fresh list built from the API. Null entries are skipped,
        /// and Poczta is filled from the city.
        /// </summary>
        public void GetKontrahenci()
        {
            try
            {
                var contacts = mBRestApi.GetContractors(companyId);
                var kontrahenci = new List<IKontrahentItem>();
                foreach (var item in contacts)
                {
                    if (item == null)
                    {
                        continue;
                    }

                    var kontrahentItem = new KontrahentItem
                    {
                        ID = (int)item.Id,
                        NIP = item.Nip,
                        Akronim = item.Name,
                        Nazwa = item.Name,
                        Miejscowosc = item.City,
                        Adres = item.Street,
                        KodPocztowy = item.Zip,
                        Kraj = item.Country,
                        Telefon = item.Phone,
                        Email = item.Email,
                        StronaWWW = item.Url,
                        Poczta = item.City,
                        FormaPlatnosci = item.PaymentMethod,
                        PrzelewDni = item.PaymentDays
                    };

                    kontrahenci.Add(kontrahentItem);
                }
                KontrahenciList = kontrahenci;
            }
            catch (Exception ex)
            {
                // Wraps any failure in a localized message naming the company, then appends the
                // inner message. The original exception is kept as InnerException.
                throw new Exception(string.Format(MainLang.ErrorGetCustomerList, Firma.Nazwa) + ":\n " + ex.Message, ex);
            }

        }

        /// <summary>
        /// Stores the API result as-is without copying or filtering.
        /// </summary>
        public void GetPojazdy()
        {
            var pojazdy = mBRestApi.GetVehicle(companyId);
            PojazdyList = pojazdy;
        }

        public PreliminarzItem GetPrzeliminarzItemById(string id)
        {
            return null;
        }

        public T GetRVatByID<T>(string id) where T : class
        {
            return null;
        }

        public string GetSqlNameByFirmName(string firma)
        {
            return null;
        }

        public List<WydrukDaneClass> GetWydruki(string type, WydrukTyp wydrukTyp)
        {
            return null;
        }

        public ExistResult KontrahentExistByNip(string nip)
        {
            // Matching uses string.Equals, so it is exact and case-sensitive with no trimming; a
            // contractor with a null NIP is skipped, and a list not yet loaded (or cleared by
            // Wyloguj) throws.
            var kontr = KontrahenciList.FirstOrDefault((x) => x.NIP != null && x.NIP.Equals(nip));
            // ItemId is the int ID assigned when the contractor list was built.
            return kontr == null
                ? new ExistResult(false)
                : new ExistResult(true) { ItemId = kontr.ID };
        }

        public List<PreliminarzItem> LoadPrzeliminarzData(DokumentTyp t)
        {
            return null;
        }

        public ClientDataModel LoadSynchroData(string klient_id)
        {
            throw new NotImplementedException();
        }

        public FaktyraMainApiModel LoadSynchroInvoices(string klient_id)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Matches the enum member's name, with any spaces removed, exactly against each rate's
        /// label. It returns null when nothing matches and throws if the rates were never loaded.
        /// </summary>
        public StawkaVat StawkaVatBySymbol(StawkaVatSymbol v)
        {
            return NazwyStawekVat.FirstOrDefault(x => x.Nazwa.Equals(v.ToString().Replace(" ", "")));
        }

        /// <summary>
        /// The company names are the keys of the dictionary returned by GetCompanies. Any failure
        /// is rethrown as a new exception that carries only the message.
        /// </summary>
        protected override List<string> GetFirmyAll()
        {
            var firmyAll = new List<string>();
            try
            {
                firmyAll = mBRestApi.GetCompanies().Keys.ToList();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            // Sorted with the default culture-aware string comparison.
            return firmyAll.OrderBy(q => q).ToList();
        }

        /// <summary>
        /// Only name, city, postal code, ISO country code, street and NIP are sent to the service.
        /// </summary>
        public KontrahentItem AddContractor(KontrahentItem kontrahent)
        {
            var newcont = new Class.Contractor
            {
                Name = kontrahent.Nazwa,
                City = kontrahent.Miejscowosc,
                Zip = kontrahent.KodPocztowy,
                Country = kontrahent.IsoCode,
                Street = kontrahent.UlicaNrDomuLokalu,
                Nip = kontrahent.NIP
            };
            // The returned item is built from the service's response, so its ID and fields are the
            // ones the service stored, not the input's.
            newcont = mBRestApi.AddContractor(newcont, companyId);
            var item = new KontrahentItem
            {
                ID = (int)newcont.Id,
                NIP = newcont.Nip,
                Akronim = newcont.Name,
                Nazwa = newcont.Name,
                Miejscowosc = newcont.City,
                Adres = newcont.Street,
                KodPocztowy = newcont.Zip,
                Kraj = newcont.Country,
                Telefon = newcont.Phone,
                Email = newcont.Email,
                StronaWWW = newcont.Url,
                Poczta = newcont.City,
                FormaPlatnosci = newcont.PaymentMethod,
                PrzelewDni = newcont.PaymentDays
            };
            return item;
        }

        /// <summary>
        /// Returns the API result for the current companyId. The null case is passed through to the
        /// caller unchanged.
        /// </summary>
        internal long? AddExpense(Class.Expense rvat)
        {
            return mBRestApi.AddExpense(rvat, companyId);
        }

        public bool KontrahentKodExist(string kod)
        {
            return false;
        }

        public bool KontrahentExistByPESEL(string pesel)
        {
            return false;
        }

        public List<ZapisKBItem> GetZapisyKBNierozl(string rachunek, TypRejestru typRejestru)
        {
            return new List<ZapisKBItem>();
        }

        public List<IListaPlacItem> GetListyPlac(int rok, int miesiac, string firma)
        {
            throw new NotImplementedException();
        }

        public T GetKontrahentById<T>(object id) where T : class
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Always reports that the document exists, whatever the number or contractor.
        /// </summary>
        public bool DocumentExist(string nrDok, object kntId)
        {
            return true;
        }

        public string GetDatabaseName(string firma)
        {
            return string.Empty;
        }

        public bool PreliminarzItemExist(string id)
        {
            return true;
        }

        public List<RejestrVatItem> SearchInvoiceInFk(DateTime dataOd, DateTime dataDo, string firma, string nip, string nazwaKnt)
        {
            return new List<RejestrVatItem> { };
        }

        public NotaOdsetkItem GetNotaOdsetkowa(object id)
        {
            return new NotaOdsetkItem();
        }

        public bool Zaloguj(string user, string pass, IModuleClass modules)
        {
            throw new NotImplementedException();
        }

        public int GetIloscDokByOkres(TypRejestru typRejestru, DateTime okres)
        {
            return 0;
        }


        /// <summary>
        /// These explicit interface members expose the base-class state and behavior unchanged, so
        /// interface callers see the same values as ProgramFkBase.
        /// </summary>
        string IProgramFKClass.USER { get => base.USER; set => base.USER = value; }
        string IProgramFKClass.PASS { get => base.PASS; set => base.PASS = value; }
        string IProgramFKClass.LOGIN_FIRM { get => base.LOGIN_FIRM; set => base.LOGIN_FIRM = value; }
        Exception IProgramFKClass.Error => base.Error;
        List<string> IProgramFKClass.Firmy => base.Firmy;
        List<string> IProgramFKClass.FirmyEva => base.FirmyEva;
        List<string> IProgramFKClass.FirmyAll => base.FirmyAll;
        List<KodJPKVatItem> IProgramFKClass.KodyJpkVat { get => base.KodyJpkVat; set => base.KodyJpkVat = value; }
        IWydrukiManager IProgramFKClass.WydrukiManager => base.WydrukiManager;
        List<string> IProgramFKClass.FormyPlatnosci => base.FormyPlatnosci;
        Type IProgramFKClass.LoginDialogType { get => base.LoginDialogType; set => base.LoginDialogType = value; }
        void IProgramFKClass.WzorceFvat()
        {
            base.WzorceFvat();
        }
        List<WydrukDaneClass> IProgramFKClass.GetCustomWydruki(string type)
        {
            return base.GetCustomWydruki(type);
        }
        WydrukDaneClass IProgramFKClass.GetCustomWydruk(int id)
        {
            return base.GetCustomWydruk(id);
        }
        List<KodJPKVatItem> IProgramFKClass.GetKodyJpkByType(TypRejestru typ)
        {
            return base.GetKodyJpkByType(typ);
        }
    }

}
