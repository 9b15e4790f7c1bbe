/*
 * Adds a new counterparty to the accounting database from an added object and reports the new key.
 * Create normalises the input to KontrahentInsertItem and assigns an analytic number if none is
 * set. It then refuses any symbol already used by a type-1 address. Inside one Entities context it
 * queues the counterparty row, its main address with a history copy, two blank addresses, its bank
 * accounts and chart-of-accounts entries, and saves them with one SaveChanges. Success stores the
 * key in ReturnObject, IdFk, the item and the Program caches; failures fill Error and return
 * false.
 */
using System;
using System.Linq;
using Common.Insert.DB.V173;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Lang;
using Common.Insert.Classes;
using Common.Functions;
namespace Common.Insert.Creators
{
    /// <summary>
    /// Does the insert in Create and exposes the base class's error, program and event members
    /// through explicit ICreatorItem implementations.
    /// </summary>
    public class PodmiotInsertCreator : InsertBaseCreator, ICreatorItem
    {
        public PodmiotInsertCreator(IProgramFKClass program) : base(program) { }
        /// <summary>
        /// Returns true only after SaveChanges succeeds and the caches are updated; conversion and
        /// numbering errors raised before the try are not caught here.
        /// </summary>
        public override bool Create(IAddedObject add_object)
        {

            KontrahentInsertItem knt = null;
            // The exact type test sends subclasses of KontrahentInsertItem to the else branch,
            // where they must cast to KontrahentItem; any other type throws InvalidCastException
            // from this method.
            if (add_object.GetType() == typeof(KontrahentInsertItem))
                knt = ((KontrahentInsertItem)add_object);
            else
            {
                KontrahentItem bufor = ((KontrahentItem)add_object);
                knt = bufor.As<KontrahentInsertItem>();
            }

            // Only null triggers numbering; an empty string is kept and later skips the
            // chart-account step. The new number is zero-padded to five digits, so 42 becomes
            // "00042".
            if (knt.KontoAnalityczne == null)
                knt.KontoAnalityczne = ((InsertClass)Program).GetKontoAnalityczne().ToString("D5");
            
            adr__Ewid objAdres = new adr__Ewid();

            try
            {
                using (Entities _db = new Entities(Insert.ConnectionString))
                {
                    // First() throws when the parameter table is empty; the general catch logs it
                    // and returns false. The row supplies the defaults copied into the new
                    // counterparty.
                    kh_Parametr kh_parametry =   _db.kh_Parametr.First();

                    // The query is deferred: Count() runs it and building the message runs it
                    // again. Only main addresses (type 1) are compared, and those are the rows
                    // this method creates below.
                    var testKh = _db.adr__Ewid.Where(t => t.adr_Symbol== knt.Akronim && t.adr_TypAdresu==1);

                    if(testKh.Count()>0)
                        throw new Exception(String.Format(MainLang.CustomerCodeExistsInFkCount, knt.Akronim, testKh.Count(), String.Join("\n", testKh.Select(x => x.adr_Nazwa + ":" + x.adr_NIP).ToArray())));

                    // Keys come from Insert.GetPrimaryKey for the named table, not from the
                    // database. The same kh_Id then links the address, bank and chart rows.
                    var kh_Id = Insert.GetPrimaryKey("kh__Kontrahent");
                    // kh_OdbDet is true exactly when NIP is null or empty. Rebates, payment
                    // shares, category and deferred-payment settings come from kh_Parametr. The
                    // same analytic number fills both the debit and the credit field.
                    kh__Kontrahent k_kontrahent = new kh__Kontrahent() 
                    {      
                        kh_Id = kh_Id,
                        kh_Symbol = knt.Akronim,
                        kh_Rodzaj = kh_parametry.khp_Rodzaj,
                        kh_REGON = knt.Regon,
                        kh_EwVATZakRodzaj = knt.RodzajID,
                        kh_EwVATZakSposobOdliczenia = knt.OdliczeniaID,
                        kh_PlatOdroczone = kh_parametry.khp_ZezwalajOdroczone,
                        kh_IdGrupa = knt.Grupa.Wartosc,
                        kh_PESEL = knt.PESEL,
                        kh_WWW = knt.StronaWWW,
                        kh_EMail = knt.Email,
                        kh_NrAnalitykaD = knt.KontoAnalityczne,
                        kh_NrAnalitykaO = knt.KontoAnalityczne,
                        kh_IdKategoriaKH = kh_parametry.khp_IdKategoriaKH,
                        kh_IdRabat = kh_parametry.khp_IdRabat,
                        kh_ProcGotowka = kh_parametry.khp_ProcGotowka,
                        kh_ProcKarta = kh_parametry.khp_ProcKarta,
                        kh_ProcKredyt = kh_parametry.khp_ProcKredyt,
                        kh_ProcPrzelew = kh_parametry.khp_ProcPrzelew,
                        kh_ProcPozostalo = kh_parametry.khp_ProcPozostalo,
                        kh_OdbDet = String.IsNullOrEmpty(knt.NIP),       
                        kh_Kontakt = "",    
                        kh_NrDowodu = "",   
                        kh_OrganWyd = "", 
                        kh_PrefKontakt = "", 
                        kh_Uwagi = "", 
                        kh_Komunikat = "",
                        kh_Pole1 ="", 
                        kh_Pole2 ="",  
                        kh_Pole3 ="", 
                        kh_Pole4 = "",
                        kh_Pole5 =  "",
                        kh_Pole6 ="", 
                        kh_Pole7 ="", 
                        kh_Pole8 ="", 
                        kh_Pracownik = "", 
                        kh_OpisOperacji =  "",
                        kh_GaduGadu ="", 
                        kh_Skype ="", 
                        kh_Powitanie = "",
                        kh_Imie ="",
                        kh_Nazwisko =""                   
                    };
                    // Each VAT register or category ID is set only when its object is present;
                    // otherwise the entity's default value stays in place.
                    if (knt.KategoriaSprzedazy != null)
                        k_kontrahent.kh_IdEwVATSpKateg = knt.KategoriaSprzedazy.ID;
                    if (knt.EwidencjaSprzedaz != null)
                        k_kontrahent.kh_IdEwVATSp = knt.EwidencjaSprzedaz.ID;
                    if (knt.KategoriaZakupu != null)
                        k_kontrahent.kh_IdEwVATZakKateg = knt.KategoriaZakupu.ID;
                    if (knt.EwidencjaZakup != null)
                        k_kontrahent.kh_IdEwVATZak = knt.EwidencjaZakup.ID;
                    _db.kh__Kontrahent.Add(k_kontrahent);
                    
                    // Type 1 marks the main address, the same type the duplicate check searches,
                    // so a later insert with this symbol will be rejected.
                    var adr_id = Insert.GetPrimaryKey("adr__Ewid");
                    objAdres.adr_Id = adr_id;
                    objAdres.adr_IdObiektu = kh_Id;
                    objAdres.adr_TypAdresu = 1;
                    objAdres.adr_Nazwa = knt.NazwaSkrot;
                    objAdres.adr_NazwaPelna = knt.Nazwa;
                    objAdres.adr_Ulica = knt.Ulica;
                    objAdres.adr_NrEORI = string.Empty;
                    objAdres.adr_Telefon = string.Empty;
                    objAdres.adr_Faks = string.Empty;
                    objAdres.adr_NrDomu = knt.NrDomu;
                    objAdres.adr_NrLokalu = knt.NrLokalu;
                    objAdres.adr_Kod = knt.KodPocztowy;
                    objAdres.adr_Miejscowosc = knt.Miejscowosc;
                    objAdres.adr_IdPanstwo = knt.Panstwo ==null ? null : (int?)knt.Panstwo.ID;
                    objAdres.adr_NIP = knt.NIP;
                    // Street, house and flat numbers join as "Polna 5/3"; with no flat number the
                    // address is just "Polna 5".
                    objAdres.adr_Adres = knt.Ulica + " " + knt.NrDomu;
                    if (!String.IsNullOrEmpty(knt.NrLokalu)) objAdres.adr_Adres += "/" + knt.NrLokalu;
                    objAdres.adr_Poczta = knt.Miejscowosc;
                    objAdres.adr_Powiat = String.Empty;
                    objAdres.adr_Symbol = knt.Akronim;
                    objAdres.adr_Skrytka = String.Empty;
                    objAdres.adr_Gmina = String.Empty; 
                    _db.adr__Ewid.Add(objAdres);

                    

                    // The history row repeats the main address and points to it through
                    // adrh_IdAdresu. Unlike the blank addresses, it does not set a change date.
                    var adrh_Id = Insert.GetPrimaryKey("adr_Historia");
                    adr_Historia objAdresH = new adr_Historia()
                    {
                        adrh_Id = adrh_Id,
                        adrh_IdAdresu = adr_id,
                        adrh_Nazwa = knt.NazwaSkrot,
                        adrh_NazwaPelna = knt.Nazwa,
                        adrh_Ulica = knt.Ulica,
                        adrh_Telefon = String.Empty,
                        adrh_Faks = String.Empty,
                        adrh_NrDomu = knt.NrDomu,
                        adrh_NrLokalu = knt.NrLokalu,
                        adrh_Kod = knt.KodPocztowy,
                        adrh_Miejscowosc = knt.Miejscowosc,
                        adrh_IdPanstwo = knt.Panstwo == null ? null : (int?)knt.Panstwo.ID,
                        adrh_NIP = knt.NIP,
                        adrh_Adres = knt.Ulica + " " + knt.NrDomu,
                        adrh_Poczta = knt.Miejscowosc,
                        adrh_Powiat = String.Empty,
                        adrh_Symbol = knt.Akronim,
                        adrh_Skrytka = String.Empty,
                        adrh_Gmina = String.Empty,
                        adrh_NrEORI = String.Empty
                    };
                    // Adds the same flat suffix as the main address so both address strings match.
                    if (!String.IsNullOrEmpty(knt.NrLokalu)) objAdresH.adrh_Adres += "/" + knt.NrLokalu;          
                    _db.adr_Historia.Add(objAdresH);
                    
                    // Adds two empty addresses for the same counterparty, type 2 on the first pass
                    // and type 11 on the second. Each gets its own key, country ID 1 and the
                    // current time as change date.
                    for (int i = 0; i < 2; i++)
                    {
                        adr__Ewid addresss = new adr__Ewid()
                        {
                            adr_Id = Insert.GetPrimaryKey("adr__Ewid"),
                            adr_IdObiektu = kh_Id
                        };
                        // The loop index picks the type: 0 gives 2, 1 gives 11.
                        if (i == 0) addresss.adr_TypAdresu = 2; else addresss.adr_TypAdresu = 11;
                        addresss.adr_Nazwa = String.Empty;
                        addresss.adr_NazwaPelna = String.Empty;
                        addresss.adr_Telefon = String.Empty;
                        addresss.adr_Faks = String.Empty;
                        addresss.adr_NrDomu = String.Empty;
                        addresss.adr_NrLokalu = String.Empty;
                        addresss.adr_Kod = String.Empty;
                        addresss.adr_Miejscowosc = String.Empty;
                        addresss.adr_IdPanstwo = 1;
                        addresss.adr_NIP = String.Empty;
                        addresss.adr_Ulica = String.Empty;
                        addresss.adr_Poczta = String.Empty;
                        addresss.adr_Powiat = String.Empty;
                        addresss.adr_Symbol = String.Empty;
                        addresss.adr_Skrytka = String.Empty;
                        addresss.adr_Gmina = String.Empty;
                        addresss.adr_DataZmiany = DateTime.Now;
                        addresss.adr_NrEORI = String.Empty;
                        _db.adr__Ewid.Add(addresss);

                    }

                    // Adds one row per account, so an empty list adds none. A null list throws
                    // here and goes to the general catch.
                    foreach (KontoBankoweItem konto in knt.KontaBankowe)
                    {
                        // Every account is recorded with object type 1, currency "PLN" and status
                        // "N", with all the virtual, VAT and e-bank flags set to false.
                        rb__RachBankowy bankItem = new rb__RachBankowy()
                        {
                            rb_Id = Insert.GetPrimaryKey("rb__RachBankowy"),
                            rb_TypObiektu = 1,
                            rb_Nazwa = String.Empty,
                            rb_Numer = konto.Numer,
                            rb_Bank = konto.Bank,
                            rb_IBAN = konto.Iban,
                            rb_IdWaluty = "PLN",
                            rb_Podstawowy = konto.Domyslne,
                            rb_Status = "N",
                            rb_IdObiektu = kh_Id,
                            rb_ZFSS = false,
                            rb_US = false,
                            rb_PodstawowyWirtualny = false,
                            rb_Licznik = 0,
                            rb_Wirtualny = false,
                            rb_TypIdentyfikacjiPlatnosci = 0,
                            rb_Ebank = false,
                            rb_Dik = String.Empty,
                            rb_Indywidualny = false,
                            rb_RachunekVAT = false
                        };
                        _db.rb__RachBankowy.Add(bankItem);
                    }

                    // Chart entries are built only when an analytic number exists, because each
                    // entry's number is made from it.
                    if (!String.IsNullOrEmpty(knt.KontoAnalityczne))
                    {

                        // ToList loads the templates before new rows are added to the same set.
                        // Every non-card account of card 1 or 2 gets a card child, whatever its
                        // fiscal year. For example, template "201" at level 2 with number "00042"
                        // gives "201-00042" at level 3.
                        foreach (var x in _db.pk_PlanKont.Where(x => x.ko_Kartotekowe == false && (x.ko_IdKartoteki == 1 || x.ko_IdKartoteki == 2)).ToList())
                        {
                            var Kobj_idPK = Insert.GetPrimaryKey("pk_PlanKont");
                            // The copy keeps the template's fiscal year, balance, settlement and
                            // synthetic settings. It is a leaf card account bound to the
                            // counterparty both as card element and as settlement object.
                            pk_PlanKont kObj = new pk_PlanKont()
                            {
                                ko_Id = Kobj_idPK,
                                ko_IdElementuKartoteki = kh_Id,
                                ko_RozrachObj_Id = kh_Id,
                                ko_RozrachObj_Typ = x.ko_IdKartoteki,
                                ko_IdBiezacejKartoteki = x.ko_IdKartoteki,
                                ko_Kartotekowe = true,
                                ko_Powiazane = false,
                                ko_JestLisciem = true,
                                ko_Poziom = x.ko_Poziom + 1,
                                ko_Nazwa = knt.NazwaSkrot,
                                ko_Nr = x.ko_Nr + "-" + knt.KontoAnalityczne,
                                ko_IdRokuObrotowego = x.ko_IdRokuObrotowego,
                                ko_Bilansowe = x.ko_Bilansowe,
                                ko_Rozrachunkowe = x.ko_Rozrachunkowe,
                                ko_IdKartoteki = x.ko_IdKartoteki,
                                ko_IdKartoteki01 = x.ko_IdKartoteki01,
                                ko_Syntetyka = x.ko_Syntetyka,
                                ko_NazwaObca1 = x.ko_NazwaObca1,
                                ko_NazwaObca2 = x.ko_NazwaObca2,
                                ko_Opis = x.ko_Opis
                            };
                            _db.pk_PlanKont.Add(kObj);
                        }
                    }
                    // Nothing queued above reaches the database before this call, so a failure
                    // here leaves none of these rows saved. Validation failures go to the first
                    // catch.
                    _db.SaveChanges(); 

                    // The key is published only after a successful save, so callers never see the
                    // key of a row that failed to save.
                    ReturnObject = kh_Id;
                    IdFk = kh_Id.ToString();
                    knt.ID = kh_Id;

                    // Records the counterparty and its credit/debit analytic numbers under kh_Id
                    // for later use by the program; Dictionary-style Add would throw on a repeated
                    // key.
                    Program.KontrahenciList.Add(knt);
                    ((InsertClass)Program).KontaAnalityczne.Add(k_kontrahent.kh_Id, new Tuple<string, string>(k_kontrahent.kh_NrAnalitykaO, k_kontrahent.kh_NrAnalitykaD));

                    return true;
                   

                }
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException ex)
            {
                // Adds one line per invalid property to Error. This path writes nothing to
                // ErrorsLog.
                foreach (var eve in ex.EntityValidationErrors)
                {
                    foreach (var ve in eve.ValidationErrors)
                    {
                        Error += "Nazwa atrybutu: " + ve.PropertyName + ", błąd: " + ve.ErrorMessage +"\n";
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                // Any other failure, including the duplicate-symbol exception, is logged and
                // replaces Error with its message.
                Common.Core.ErrorsLog.AddErrorLog(ex);
                Error = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Explicit interface members forward to the base class, so callers using ICreatorItem see
        /// the same state that Create sets.
        /// </summary>
        string ICreatorItem.Error => base.Error;

        string ICreatorItem.ErrorSource => base.ErrorSource;

        /// <summary>
        /// Asynchronous creation is handled entirely by the base class implementation.
        /// </summary>
        bool ICreatorItem.CreateAsync(IAddedObject add_object)
        {
            return base.CreateAsync(add_object);
        }

        IProgramFKClass ICreatorItem.Program => base.Program;

        /// <summary>
        /// Adding or removing a handler through the interface subscribes or unsubscribes it on the
        /// base CreatorEvent.
        /// </summary>
        event CreatorEventHandler ICreatorItem.CreatorEvent { add => base.CreatorEvent += value; remove => base.CreatorEvent -= value; }
    }
}
