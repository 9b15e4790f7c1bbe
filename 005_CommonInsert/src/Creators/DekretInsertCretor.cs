/*
 * Saves a VAT register entry and, when the input asks for it, an accounting decree with its
 * account lines and open settlements, all through Entity Framework. Create casts the input, has
 * the program build the register entry, then CreateDekret saves the decree, CreatePowiazanie
 * points the entry at it, and AddRozrachunek adds settlements. Each step opens and saves its own
 * context on Insert.ConnectionString, so nothing shares a transaction. When Create ends
 * unsuccessfully, Backcommit deletes whatever entry and decree were already saved. Failures are
 * logged and reported through Error and ErrorSource, and the ICreatorItem members forward to the
 * inherited base members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meltalix.Data.Interfaces;
using Common.Insert.DB.V173;
using System.Data.Entity;
using System.Data.Entity.Validation;


namespace Common.Insert.Creators
{
    public class DekretInsertCretor : InsertBaseCreator, ICreatorItem
    {
        public DekretInsertCretor(IProgramFKClass program)
            : base(program)
        {
        }



        #region ICreatorItem
        /// <summary>
        /// Returns true once the register entry and, if Dekretuj is set, the decree and its
        /// settlements are saved; otherwise it returns false with Error set. ReturnObject keeps the
        /// entry id even when a later step fails and Backcommit deletes that entry.
        /// </summary>
        public override bool Create(IAddedObject add_object)
        {
            // Declared outside the try so that Backcommit, after any catch, can see which records
            // were already saved.
            dkr__Dokument dk = null;
            vat__EwidVAT ev = null;
            string nr_dok = string.Empty;
            bool result;
            try
            {
                var rvat = (Common.Insert.Classes.RejestrVatInsertItem)add_object;

                nr_dok = rvat.NumerDokumentu;
                
                string err;
                // A null result means the entry was not created and err explains why; Error takes
                // err in both cases.
                ev = (Program as InsertClass).CreateEwidObject(rvat, out err);
                Error = err;
                if (ev == null)
                {
                    return false;
                }

                ReturnObject = ev.ev_Id;
                
                // Only in this branch are the decree, the entry-to-decree link and the settlements
                // created, in that order.
                if (rvat.Dekretuj)
                {
                    dk = CreateDekret(rvat, ev.ev_Id);
                    if (dk != null)
                    {
                        CreatePowiazanie(ev.ev_Id, dk.dkr_Id);
                    }
                    // AddRozrachunek reads the lines from dk's in-memory dkr_Pozycja collection,
                    // which DodajPozycjeKontowe filled before the decree was saved.
                    AddRozrachunek(dk);
                    
                }

                result = true;
            }
            catch (DbEntityValidationException ex)
            {
                // Appends one ErrorAttribute message per invalid property; because += is used, any
                // text already in Error from CreateEwidObject stays in front.
                foreach (var eve in ex.EntityValidationErrors)
                {
                    foreach (var ve in eve.ValidationErrors)
                    {
                        Error += string.Format(Meltalix.Lang.MainLang.ErrorAttribute, ve.PropertyName, ve.ErrorMessage);
                    }
                }
                Common.Core.ErrorsLog.AddErrorLog(ex);
                result = false;
            }
            catch (System.Data.Entity.Core.EntityException ex)
            {
                Error = string.Format(Meltalix.Lang.MainLang.DocErrorAdd, nr_dok, ex.Message);
                if (ex.InnerException != null)
                {
                    ErrorSource = "#1: " + ex.InnerException.Message;
                    ErrorSource = ErrorSource + "\n" + ex.InnerException.Source;
                }
                Common.Core.ErrorsLog.AddErrorLog(ex);
                result = false;
            }
            catch (Exception ex)
            {
                Common.Core.ErrorsLog.AddErrorLog(ex);
                // Also catches the exceptions that CreateDekret throws for a missing fiscal year
                // or account and the wrapped exception that AddRozrachunek rethrows; ErrorSource
                // gets up to two levels of inner messages.
                Error = "Błąd dodawania dokumentu do Programu księgowego:\nTreść błędu \n" + ex.Message;
                if (ex.InnerException != null)
                {
                    ErrorSource = "\n#1: " + ex.InnerException.Message;

                    ErrorSource = ErrorSource + "\n\n" + ex.InnerException.Source;
                    if (ex.InnerException.InnerException != null)
                    {
                        ErrorSource = ErrorSource + "\n#2: " + ex.InnerException.InnerException.Message;
                    }
                }
                result = false;
            }

            // Every catch leaves result false, so any failure after the entry was saved deletes
            // it, along with the decree if one exists.
            if (!result)
            {
                Backcommit(ev, dk);
            }
            return result;
        }

        /// <summary>
        /// Links the saved register entry to its decree by storing the decree id and the DekretVAT
        /// object type on the entry.
        /// </summary>
        private void CreatePowiazanie(int ev_Id, int dkr_Id)
        {
            using (Entities fk = new Entities(Insert.ConnectionString))
            {
                var ev = fk.vat__EwidVAT.FirstOrDefault(x => x.ev_Id == ev_Id);
                ev.ev_IdObiektu = dkr_Id;
                ev.ev_TypObiektu = (byte)(FKEnums.TypyObiektow.DekretVAT);
                fk.SaveChanges();
            }
        }

        /// <summary>
        /// Reloads the entry and the decree by id in a fresh context, because Entity Framework can
        /// only remove entities that this context tracks. Both deletions are saved together at the
        /// end.
        /// </summary>
        private void Backcommit(vat__EwidVAT ev, dkr__Dokument dk)
        {
            using (Entities fk = new Entities(Insert.ConnectionString))
            {
                if (ev != null)
                {
                    var ev1 = fk.vat__EwidVAT.FirstOrDefault(x => x.ev_Id == ev.ev_Id);
                    // Child rows are removed along with their parent, so the delete does not leave
                    // lines pointing at a missing parent.
                    fk.vat_DaneVAT.RemoveRange(ev1.vat_DaneVAT.ToList());
                    fk.vat__EwidVAT.Remove(ev1);
                }

                if (dk != null)
                {
                    var dk1 = fk.dkr__Dokument.FirstOrDefault(x => x.dkr_Id == dk.dkr_Id);
                    fk.dkr_Pozycja.RemoveRange(dk1.dkr_Pozycja);
                    fk.dkr__Dokument.Remove(dk1);
                }

                fk.SaveChanges();
            }
        }

        /// <summary>
        /// Builds and saves a new decree for the register entry with the given id. Entity Framework
        /// validation or database errors escape to Create. A missing fiscal year or plan account
        /// throws, and an edit request returns null.
        /// </summary>
        private dkr__Dokument CreateDekret(Common.Insert.Classes.RejestrVatInsertItem rvat, int ewidId)
        {
            using (Entities fk = new Entities(Insert.ConnectionString))
            {
                sl_Kategoria kat1 = null;
                if (rvat.Kategoria != null)
                {
                    kat1 = fk.sl_Kategoria.FirstOrDefault(y => y.kat_Id == rvat.Kategoria.ID);
                }

                // The first day of the VAT period's month; the year and month are converted with
                // Convert.ToInt32, and a month outside 1–12 makes DateTime throw.
                var date1 = new DateTime(Convert.ToInt32(rvat.RokVat), Convert.ToInt32(rvat.MiesiacVat), 1);
                //poszukiwanie roku obrotowego

                var rob = fk.pd_RokObrotowy.Where(x => x.robr_DataOd <= date1 && x.robr_DataDo >= date1).FirstOrDefault();

                // The fiscal year must contain that first day; otherwise the thrown exception
                // reaches Create's general catch.
                if (rob == null)
                {
                    throw new Exception(Meltalix.Lang.MainLang.ErrorAddDecree + "\n" + Meltalix.Lang.MainLang.NoFiscalYear + date1.Year.ToString());
                }

                dkr__Dokument d = null;
                // Only new decrees are supported; for an edit request Error is set to NoEdit and
                // null is returned.
                if (rvat.Edit == false)
                {
                    d = new dkr__Dokument();
                    // A key below zero from GetPrimaryKey leaves dkr_Id at its default value.
                    var d_id = Insert.GetPrimaryKey("dkr__Dokument");
                    if (d_id > -1)
                    {
                        d.dkr_Id = d_id;
                    }
                }
                else
                {
                    Error = Meltalix.Lang.MainLang.NoEdit;//"edycja nie zaimplementowana"
                    return null;
                }

                //ustawianie pól
                d.dkr_IdObiektu = ewidId;//id ewidencji podatkowej

                if (rvat.Kategoria != null)
                {
                    d.dkr_IdKategorii = rvat.Kategoria.ID;
                    if (kat1 != null)
                    {
                        // kat1 was loaded in this same context, so attaching it does not add a
                        // second category row.
                        d.sl_Kategoria = kat1;
                    }

                }

                d.dkr_DokumentZrodlowy = rvat.NumerDokumentu;
                d.dkr_DataDekretacji = rvat.DataDekretacji;
                d.dkr_DataDokumentu = rvat.DataWystawienia;
                d.dkr_DataOperacji = rvat.DataWystawienia;
                d.dkr_Opis = rvat.Opis;
                d.dkr_IdRoku = rob.robr_Id;
                //pobieranie rejestru dokumentow
                if (rvat.DekretTyp != null)
                {
                    d.dkr_Rejestr = rvat.DekretTyp.Symbol;
                    d.dkr_RodzajDowodu = rvat.DekretTyp.RodzajDowodu;

                    d.dkr_TypObiektu = rvat.DekretTyp.TypObiektuPowiazanego;
                }
                d.dkr_TrybWprowadzaniaRozrachunkow = (int)FKEnums.TrybWprowadzaniaRozrachunkow.Rozliczenie;
                // The number is taken per register symbol and fiscal year. For example, symbol FZ
                // and number 5 give the full number FZ-5.
                d.dkr_Numer = Insert.GetNrRejestr(d.dkr_Rejestr, d.dkr_IdRoku);

                d.dkr_NrPelny = d.dkr_Rejestr + "-" + d.dkr_Numer;
                d.dkr_Uwagi = rvat.Uwagi;
                d.dkr_IdKh = rvat.Podmiot.ID;
                d.dkr_SymbolKh = rvat.Podmiot.Akronim;
                
                d.dkr_Status = (byte)FKEnums.StatusyDokumentu.DokumentPoprawny;
                d.dkr_Dekretowal = Insert.UserIdentyfikator.uz_Identyfikator;

                d.dkr_KursDokumentu = rvat.KursWaluty;
                d.dkr_Waluta = rvat.Waluta;

                d.dkr_RodzajKursu = (int)FKEnums.RodzajeKursow.SredniNarodowego;
                d.dkr_WalutaWyswietlana = "PLN";
                d.dkr_LiczbaJednostek = 1;
                d.dkr_WalutaKursWyswietlany = rvat.KursWaluty.ToString();
                d.dkr_DataKursu = rvat.DataKursu;
                //sumowanie po stronach
                d.dkr_KwotaMa = rvat.PozycjeKontowe
                    .Where(x => x.Strona == Common.Insert.Classes.StronaKonta.Ma)
                    .Sum(x => x.Kwota);
                d.dkr_KwotaWn = rvat.PozycjeKontowe
                    .Where(x => x.Strona == Common.Insert.Classes.StronaKonta.Wn)
                    .Sum(x => x.Kwota);

                d.dkr_KwotaWalutaMa = rvat.PozycjeKontowe
                    .Where(x => x.Strona == Common.Insert.Classes.StronaKonta.Ma)
                    .Sum(x => x.KwotaWaluta);
                d.dkr_KwotaWalutaWn = rvat.PozycjeKontowe
                    .Where(x => x.Strona == Common.Insert.Classes.StronaKonta.Wn)
                    .Sum(x => x.KwotaWaluta);

                // The header amounts take the Ma-side totals.
                d.dkr_Kwota = d.dkr_KwotaMa;
                d.dkr_KwotaWaluta = d.dkr_KwotaWalutaMa;
                d.dkr_KontrolaBilansowania = rvat.KontrolaBilansowania;

                //dodawanie pozycji kontowych
                DodajPozycjeKontowe(d, rvat.PozycjeKontowe);


                fk.dkr__Dokument.Add(d);
                fk.SaveChanges();

                return d;
            }
        }

        /// <summary>
        /// Turns each input line into a decree line attached to dkr, numbered from 1 in input
        /// order. A line whose account is not in the chart of accounts throws.
        /// </summary>
        private void DodajPozycjeKontowe(dkr__Dokument dkr, List<Common.Insert.Classes.KontoItem> pozycje)
        {
            int kol = 1;
            foreach (var item in pozycje)
            {
                decimal? kwota_ma = null;
                decimal? kwota_ma_wal = null;
                decimal? kwota_wn = null;
                decimal? kwota_wn_wal = null;
                // Only the line's own side is filled and the other side stays null. For example, a
                // Ma line with Kwota 100 and KwotaWaluta 0 gives KwotaMa 100, KwotaMaWaluta 100,
                // and both Wn fields null.
                if (item.Strona == Common.Insert.Classes.StronaKonta.Ma)
                {
                    kwota_ma = item.Kwota;
                    kwota_ma_wal = item.KwotaWaluta == 0 ? item.Kwota : item.KwotaWaluta;
                }
                else
                {
                    kwota_wn = item.Kwota;
                    kwota_wn_wal = item.KwotaWaluta == 0 ? item.Kwota : item.KwotaWaluta;
                }
                //wyszukiwanie stawki VAT w planie kont
                var pk = Insert.Get_PlanKont(item.Konto);
                if (pk == null)
                {
                    throw new Exception(string.Format(Meltalix.Lang.MainLang.NoAccountInPlans, item.Konto));
                }
                // Each line gets its own key from GetPrimaryKey. An empty line description falls
                // back to the decree's description, and the currency, rate, date and status are
                // copied from the header.
                var pod = new dkr_Pozycja()
                {
                    dko_Id = Insert.GetPrimaryKey("dkr_Pozycja"),
                    dko_IdDokumentu = dkr.dkr_Id,
                    dko_IdRoku = dkr.dkr_IdRoku,
                    dko_Konto = item.Konto,
                    dko_Opis = string.IsNullOrEmpty(item.Opis) ? dkr.dkr_Opis : item.Opis,
                    dko_Waluta = dkr.dkr_Waluta,
                    dko_DataKursu = dkr.dkr_DataKursu,
                    dko_DataDekretacji = dkr.dkr_DataDekretacji,
                    dko_Kurs = dkr.dkr_KursDokumentu,
                    dko_RodzajKursu = dkr.dkr_RodzajKursu,
                    dko_KwotaMa = kwota_ma,
                    dko_KwotaMaWaluta = kwota_ma_wal,
                    dko_KwotaWn = kwota_wn,
                    dko_KwotaWnWaluta = kwota_wn_wal,
                    dko_Status = dkr.dkr_Status,
                    dko_IdStawkiVAT = pk.ko_IdStawkiVAT,
                    dko_LiczbaJednostek = 1,
                    dko_Grupa = 1,
                    dko_LpWiersza = kol++
                };
                //Dodawanie do dekretu
                dkr.dkr_Pozycja.Add(pod);
            }
        }

        /// <summary>
        /// For each decree line on a settlement account, creates an open settlement for the
        /// contractor and a row linking it to that line. All of them are saved in one SaveChanges.
        /// </summary>
        private void AddRozrachunek(dkr__Dokument dkr)
        {
            try
            {
                using (Entities fk = new Entities(Insert.ConnectionString))
                {
                    dkr_Pozycja kontoWn = null;
                    foreach (var dkrPoz in dkr.dkr_Pozycja)
                    {


                        // A line qualifies when its account number matches a chart-of-accounts
                        // entry that is flagged as a settlement account.
                        if (fk.pk_PlanKont.Where(x => x.ko_Nr.Equals(dkrPoz.dko_Konto) && x.ko_Rozrachunkowe == true).FirstOrDefault() != null)
                        {
                            kontoWn = dkrPoz;

                            // dkr_IdObiektu holds the register entry id that CreateDekret stored,
                            // and the entry's kind below chooses the side the amount comes from.
                            var ewid = fk.vat__EwidVAT.Where(x => x.ev_Id == dkr.dkr_IdObiektu).First();

                            if (ewid == null)
                            {
                                return;
                            }

                            var finanse = new nz__Finanse();
                            finanse.nzf_Id = Insert.GetPrimaryKey("nz__Finanse");
                            finanse.nzf_Data = dkr.dkr_DataOperacji;
                            finanse.nzf_TerminPlatnosci = ewid.ev_TerminPlatnosci;

                            // A purchase's liability is on the credit side and a sale's receivable
                            // on the debit side. Any other register kind leaves the amounts unset.
                            if (ewid.ev_Rodzaj == (byte)FKEnums.RodzajeEwidencji.zakupVAT)
                            {
                                finanse.nzf_Typ = (byte)FKEnums.TypyRozrachunkow.NoweZobowiazanie;
                                finanse.nzf_WartoscPierwotna = kontoWn.dko_KwotaMa.Value;
                                finanse.nzf_WartoscPierwotnaWaluta = kontoWn.dko_KwotaMaWaluta.Value == 0 ? kontoWn.dko_KwotaMa.Value : kontoWn.dko_KwotaMaWaluta.Value;
                                finanse.nzf_Wartosc = kontoWn.dko_KwotaMa.Value;
                                finanse.nzf_WartoscWaluta = kontoWn.dko_KwotaMaWaluta.Value == 0 ? kontoWn.dko_KwotaMa.Value : kontoWn.dko_KwotaMaWaluta.Value;
                            }
                            else if (ewid.ev_Rodzaj == (byte)FKEnums.RodzajeEwidencji.SprzedazVAT)
                            {
                                finanse.nzf_Typ = (byte)FKEnums.TypyRozrachunkow.NowaNalzonosc;
                                finanse.nzf_WartoscPierwotna = kontoWn.dko_KwotaWn.Value;
                                finanse.nzf_WartoscPierwotnaWaluta = kontoWn.dko_KwotaWnWaluta.Value == 0 ? kontoWn.dko_KwotaWn.Value : kontoWn.dko_KwotaWnWaluta.Value;
                                finanse.nzf_Wartosc = kontoWn.dko_KwotaWn.Value;
                                finanse.nzf_WartoscWaluta = kontoWn.dko_KwotaWnWaluta.Value == 0 ? kontoWn.dko_KwotaWn.Value : kontoWn.dko_KwotaWnWaluta.Value;
                            }
                            
                            finanse.nzf_Splata = 0;
                            finanse.nzf_SplataWaluta = 0;

                            finanse.nzf_IdWaluty = kontoWn.dko_Waluta;
                            finanse.nzf_Kurs = kontoWn.dko_Kurs;
                            finanse.nzf_RodzajKursu = (int)(kontoWn.dko_RodzajKursu.Value);

                            finanse.nzf_Tytulem = null;
                            finanse.nzf_TypOdsetek = (int)FKEnums.RodzajeOdsetek.OdsetkiUstawowe;
                            finanse.nzf_StopaOdsetek = 0;
                            // The settlement points at the contractor's address record, and at the
                            // history version with the highest adrh_IdWersja if any history
                            // exists; with no history, nzf_IdHistoriiAdresu stays unset.
                            var adres = fk.adr__Ewid.Where(x => x.adr_IdObiektu == dkr.dkr_IdKh.Value && x.adr_TypAdresu == (byte)FKEnums.TypAdresu.Kontrahent).First();
                            finanse.nzf_IdAdresu = adres.adr_Id;
                            //wyszukiwnaie ostatniej wjersji
                            var his = fk.adr_Historia.Where(x => x.adrh_IdAdresu == adres.adr_Id);
                            if (his != null && his.Count() > 0)
                            {
                                var adrh = his.OrderByDescending(x => x.adrh_IdWersja).First();
                                finanse.nzf_IdHistoriiAdresu = adrh.adrh_Id;
                            }
                            finanse.nzf_IdObiektu = dkr.dkr_IdKh;
                            finanse.nzf_TypObiektu = (byte)FKEnums.TypyObiektow.Kontrahent;
                            finanse.nzf_Status = (byte)FKEnums.StatusyRozrachunkow.Otwarty;
                            finanse.nzf_IdWystawil = this.Insert.UserIdentyfikator.uz_Id;
                            // First name and surname joined by a space and trimmed, so an empty
                            // surname leaves no trailing space.
                            finanse.nzf_Wystawil = string.Format("{0} {1}", Insert.UserIdentyfikator.uz_Imie, Insert.UserIdentyfikator.uz_Nazwisko).Trim();
                            finanse.nzf_Podtyp = (byte)FKEnums.PodtypyRozrachunkow.Zwykly;
                            finanse.nzf_Program = (byte)FKEnums.TypProgramu.Ksiegowosc;
                            finanse.nzf_Zrodlo = (byte)FKEnums.Zrodlo.Dekret;
                            finanse.nzf_Powiazanie = true;

                            finanse.nzf_Transakcja = dkr.dkr_DokumentZrodlowy;
                            finanse.nzf_NumerPelny = dkr.dkr_DokumentZrodlowy;
                            finanse.nzf_TypPrzelewu = "";
                            finanse.nzf_LiczbaJednostek = 1;
                            finanse.nzf_DataKursu = kontoWn.dko_DataKursu;

                            fk.nz__Finanse.Add(finanse);

                            // Links the decree line to the settlement through their ids, marked as
                            // a single link.
                            var rozDekret = new nz_RozDekret
                            {
                                nzd_IdDekretu = kontoWn.dko_Id,
                                nzd_IdRozrachunku = finanse.nzf_Id,
                                nzd_IdRoku = kontoWn.dko_IdRoku,
                                nzd_Status = (byte)(FKEnums.StatusyRozDekret.Pojedynczy)
                            };
                            fk.nz_RozDekret.Add(rozDekret);
                        }
                    }
                    // Saves all settlements and link rows from the loop at once, so a failure
                    // stores none of them.
                    fk.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                Common.Core.ErrorsLog.AddErrorLog(ex);

                Error = ex.Message;
                // The exception is rethrown, wrapped, so that Create's general catch runs and
                // Backcommit removes the entry and the decree.
                throw new Exception("Błąd dodawania rozrachunków: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Stores id_pow as the linked VAT document id on the register entry with the given id. It
        /// returns false and sets Error when the id is not numeric, no entry matches or saving
        /// fails.
        /// </summary>
        public bool DodajPowiazania(string id, string id_pow)
        {
            try
            {
                int _id = Convert.ToInt32(id);
                using (Entities fk = new Entities(Insert.ConnectionString))
                {
                    /// pobranie ewidencji vat
                    var ev = fk.vat__EwidVAT.FirstOrDefault(q => q.ev_Id == _id);
                    if (ev == null)
                    {
                        throw new Exception(Meltalix.Lang.MainLang.RegisterVatNoFound + id.ToString());
                    }
                    ev.ev_IdDokVAT = Convert.ToInt32(id_pow);
                    fk.SaveChanges();
                }
                return true;
            }
            catch (Exception ex)
            {
                Common.Core.ErrorsLog.AddErrorLog(ex);
                Error = ex.Message;
                return false;
            }
        }

        #region ICreatorItem Members

        /// <summary>
        /// The explicit interface members below expose the inherited Error, ErrorSource, Program
        /// and CreatorEvent.
        /// </summary>
        string ICreatorItem.Error
        {
            get { return Error; }
        }

        string ICreatorItem.ErrorSource
        {
            get { return ErrorSource; }
        }

        bool ICreatorItem.CreateAsync(IAddedObject add_object)
        {
            // The simple name binds to the inherited CreateAsync, not to this explicit
            // implementation, so the call does not recurse.
            var res = CreateAsync(add_object);
            return res;
        }


        IProgramFKClass ICreatorItem.Program
        {
            get { return Program; }
        }


        event Meltalix.Data.Items.CreatorEventHandler ICreatorItem.CreatorEvent
        {
            add { CreatorEvent += value; }
            remove { CreatorEvent -= value; }
        }

        #endregion

        #endregion
    }
}
