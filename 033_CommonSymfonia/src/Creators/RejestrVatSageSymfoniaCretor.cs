/*
 * Writes a VAT register document into the accounting database from a RejestrVatSymfoniaItem.
 * Create sums item gross amounts, finds or saves contractor address data, saves the document
 * header, then adds one posting per account element, a settlement row for elements on settlement
 * accounts, and one register row per VAT item. Postings run first and register rows only if they
 * all succeeded; a failure in either stage makes Backcommit delete every row tied to the document
 * id. That id is read back by the header's generated Uid and stored in IdFk and ReturnObject. With
 * a rate, each writer multiplies amounts by it and keeps the unconverted value in a separate
 * currency field.
 */
using Common.Enums;
using Common.Symfonia.Classes;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Common.Sage.DB;
using Common.Sage.DB.Model;

namespace Common.Symfonia.Creators
{
    public class RejestrVatSageSymfoniaCretor : SageSymfoniaBaseCreator, ICreatorItem
    {
        /// <summary>
        /// Fixed earliest date written into the posting DataZap and settlement datanoty fields.
        /// </summary>
        private readonly DateTime minData = new DateTime(1900, 01, 01);

    
        public RejestrVatSageSymfoniaCretor(IProgramFKClass program) : base(program)
        {

        }
        public override bool Create(IAddedObject add_object)
        {
            bool success = true;
            // add_object must be a RejestrVatSymfoniaItem; any other type makes this cast throw
            // before anything is written.
            var rVat = (RejestrVatSymfoniaItem)add_object;


            // A missing code list becomes an empty one, so the later joins for the header and item
            // codes yield empty strings.
            if (rVat.KodyJpkVat == null)
            {
                rVat.KodyJpkVat = new List<KodJPKVatItem>();
            }
            int id_dok = 0;

            Decimal kwota = 0;
            // Total gross of all items; with no items the document amount stays 0.
            foreach (var pozVat in rVat.Pozycje)
            {
                kwota = kwota + pozVat.KwotaBrutto;
            }
            // With a rate, Wkwota keeps the summed gross and Kwota becomes gross multiplied by the
            // rate, e.g. 300.00 * 4.10 = 1230.00.
            Decimal wartoscDokumentu = 0;
            if (rVat.Kurs != 0)
            {
                wartoscDokumentu = kwota;
                kwota = Math.Round(wartoscDokumentu * rVat.Kurs, 2);
            }
            // An unset contractor ID is resolved by NIP before being used in address data, header,
            // postings, settlements and register rows.
            if (rVat.Podmiot.ID == 0)
            {
                rVat.Podmiot.ID = Sage.GetKontrahentByNip(rVat.Podmiot.NIP).ID;
            }
            // Existing address data must match ID, NIP and name exactly; the following filters
            // compare town, postcode and street, where a null value matches only null, so any
            // differing field means no reuse.
            var currentKh = DbCore.GetList<DaneKh>()
                .Where(x => x.kontrahent == rVat.Podmiot.ID && x.nip.Equals(rVat.Podmiot.NIP) && x.nazwa.Equals(rVat.Podmiot.Nazwa));

            if (rVat.Podmiot.Miejscowosc == null)
            {
                currentKh = currentKh.Where(x => x.miejscowosc == null);
            }
            else
            {
                currentKh = currentKh.Where(x => x.miejscowosc != null && x.miejscowosc.Equals(rVat.Podmiot.Miejscowosc));
            }
            if (rVat.Podmiot.KodPocztowy == null)
            {
                currentKh = currentKh.Where(x => x.kodPocztowy == null);
            }
            else
            {
                currentKh = currentKh.Where(x => x.kodPocztowy != null && x.kodPocztowy.Equals(rVat.Podmiot.KodPocztowy));
            }
            if (rVat.Podmiot.Ulica == null)
            {
                currentKh = currentKh.Where(x => x.ulica == null);
            }
            else {
                currentKh = currentKh.Where(x => x.ulica != null && x.ulica.Equals(rVat.Podmiot.Ulica));
            }

            var daneKh = currentKh.FirstOrDefault();
            
            // With no match, a new address record is built from the contractor and saved so its Id
            // can go into the header's Danekh.
            if (daneKh == null)
            {
                daneKh = new DaneKh
                {
                    nazwa = rVat.Podmiot.Nazwa,
                    nip = rVat.Podmiot.NIP,
                    miejscowosc = rVat.Podmiot.Miejscowosc,
                    ulica = rVat.Podmiot.Ulica,
                    dom = rVat.Podmiot.NrDomu,
                    lokal = rVat.Podmiot.NrLokalu,
                    kodPocztowy = rVat.Podmiot.KodPocztowy,
                    poczta = rVat.Podmiot.Poczta,
                    baza = 02,
                    kontrahent = rVat.Podmiot.ID
                };

                // Names longer than 150 characters are cut to their first 149; a name of exactly
                // 150 is kept whole.
                if(daneKh.nazwa.Length > 150)
                {
                    daneKh.nazwa = daneKh.nazwa.Substring(0, 149);
                }
                DbCore.Save(daneKh);
            }
            // Entry, document and period dates all take DataDokumentu; Kwota and KwotaZRow hold
            // the converted total, Wkwota the unconverted total or 0, and AtrJpkV7 the
            // comma-joined codes of Procedura kind only.
            var dokument = new DokumentSave
            {
                Uid = Guid.NewGuid(),
                Zrodlo = 1,
                Skrot = rVat.RejestrSkrot,
                Numer = rVat.NrEwidencji,
                Nazwa = rVat.NumerDokumentu,
                Tresc = rVat.Tresc,
                Datawpr = rVat.DataDokumentu,
                Datadok = rVat.DataDokumentu,
                Dataokr = rVat.DataDokumentu,
                DataOper = rVat.DataOperacjiGosp,
                Datawpl = rVat.DataWplywu,
                Kwota = kwota,
                Wkwota = wartoscDokumentu,
                KwotaZRow = kwota,
                Tabela = rVat.TabelaKursu,
                Typkursu = 0,
                Waluta = string.IsNullOrEmpty(rVat.Waluta) ? null : rVat.Waluta,
                Sygnatura = Sage.USER,
                Kontrahent = rVat.Podmiot.ID,
                Danekh = daneKh.Id,
                Nip = rVat.Podmiot.NIP,
                Kurs = rVat.Kurs,
                Wzorzec = rVat.Wzorzec,
                RokId = Sage.IdRokObrachunkowy,
                AtrJpkV7 = string.Join(",",rVat.KodyJpkVat.Where(x => x.Rodzaj == JpkKodRodzaj.Procedura).Select(x => x.Kod)),

            };
            
            DbCore.Save(dokument);


            // The header's Id is found by its freshly generated Uid; this id links every posting,
            // settlement and register row and is what Backcommit deletes by.
            id_dok = DbCore.GetList<Dokumenty>().FirstOrDefault(x => x.Uid == dokument.Uid).Id;
            IdFk = id_dok.ToString();
            try
            {
                // Sequence number starts at 1 and keeps rising across all elements of all
                // accounts, feeding IdDlaRozliczen and, one less, Rozbicie.
                int id_rozl = 1;
                var konta = Sage.Konta;
                foreach (var konto in rVat.Konta)
                {
                    foreach (var el in konto.Elements)
                    {
                        // The "-x" marker is replaced by the contractor ID, e.g. "202-1-x" with
                        // contractor 57 becomes "202-1-57"; the element itself is changed, so both
                        // the posting and the settlement lookup see the new text.
                        if (el.Konto.EndsWith("-x"))
                        {
                            el.Konto = el.Konto.Replace("-x", "-" + rVat.Podmiot.ID.ToString());
                        }
                        AddZapisy((int)el.Strona, el.Kwota, id_rozl++, id_dok, rVat.DataDokumentu, el.Konto, konto.Opis, rVat.Waluta, rVat.Kurs, rVat.TabelaKursu);

                        // A settlement row is added only when the element text equals some
                        // account's KontoStr and that account's Rozrachunkowe is above zero.
                        var dbkonto = konta.FirstOrDefault( x => x.KontoStr.Equals(el.Konto));
                        if (dbkonto != null &&  dbkonto.Rozrachunkowe > 0)
                        {
                            AddTransakcja(rVat.DataDokumentu, rVat.TerminPlatnosci, rVat.DataDokumentu, id_dok, rVat.NrEwidencji, rVat.NumerDokumentu, el, rVat.Podmiot.ID, Sage.IdRokObrachunkowy, rVat.Waluta, rVat.Kurs);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The inner exception's message is preferred; failure here skips the register rows
                // and leads to Backcommit below.
                Error = "Błąd dodawania zapisu [2]:" + (ex.InnerException ?? ex).Message;
                success = false;
            }
            if (success)
            {
                try
                {
                    // Codes of every kind except Procedura are joined once and appended after a
                    // comma to each item's JpkVat, so an item with empty JpkVat ends up starting
                    // with a comma.
                    var kody = string.Join(",", rVat.KodyJpkVat.Where(x => x.Rodzaj != JpkKodRodzaj.Procedura).Select(x => x.Kod));

                    
                    foreach (PozycjaVatFiK pozycja in rVat.Pozycje)
                    {
                        if (!string.IsNullOrEmpty(kody)) {
                            pozycja.JpkVat += "," + kody;
                        }
                        AddRejestr(id_dok, rVat, pozycja, Sage.IdRokObrachunkowy);
                    }

                }
                catch (Exception ex)
                {
                    Error = "Błąd dodawania rejestru [3], id_dok = " + id_dok + " :" + ex.Message;
                    success = false;
                }
            }
            if (rVat.Kurs != 0)
            {
                AddWaluta(id_dok, Sage.IdRokObrachunkowy, rVat.Waluta, rVat.Kurs);
            }
            if (!success)
            {
                // On failure all rows tied to the document are removed, yet ReturnObject still
                // receives the id.
                Backcommit(id_dok);
            }
            this.ReturnObject = id_dok;
            return success;
        }

        /// <summary>
        /// Deletes postings, register rows and settlements for the document id, and only then the
        /// header they point to through their document fields.
        /// </summary>
        private void Backcommit(int idDok)
        {

            foreach (var item in DbCore.GetList<Zapisy>().Where(x => x.Dokument == idDok))
            {
                DbCore.Remove(item);
            }
            foreach (var item in DbCore.GetList<RejVat>().Where(x => x.DId == idDok))
            {
                DbCore.Remove(item);
            }
            foreach (var item in DbCore.GetList<rozrachunki>().Where(x => x.dokId == idDok))
            {
                DbCore.Remove(item);
            }
            foreach (var item in DbCore.GetList<Dokumenty>().Where(x => x.Id == idDok))
            {
                DbCore.Remove(item);
            }
        }

        /// <summary>
        /// With a nonzero rate, Wkwota keeps the passed amount and Kwota becomes it multiplied by the
        /// rate, rounded to 2 places.
        /// </summary>
        private short AddZapisy(int strona, decimal kwota, int idRozl, int id_dok, DateTime okres, string konto, string opis, string waluta, decimal kurs, int? tabelaKursu)
        {
            decimal kwotaZl = 0;
            if (kurs != 0)
            {
                kwotaZl = kwota;
                kwota = Math.Round(kwotaZl * kurs,2 );
            }
            // Rozbicie is the sequence number minus one, so the first posting gets 0.
            var f = new ZapisSave ();
            f.Uid=Guid.NewGuid();
            f.IdDlaRozliczen=idRozl;
            f.Dokument=id_dok;
            f.RokId=Sage.IdRokObrachunkowy;
            f.Rozbicie=idRozl - 1;
            f.Typopisu=(byte)0;
            f.TypRozb=(byte)0;
            f.Kwota=kwota;
            f.Wkwota=kwotaZl;
            f.ZapisRownolegly=0;
            f.Strona=strona ;
            f.Automat = (byte)0;
            f.KontoRap = (byte)0 ;
            f.Dataokr=okres;
            f.DataZap=minData;
            f.Waluta=string.IsNullOrEmpty(waluta) ? null : waluta;
            f.Opis=opis;
            f.NumerDok="";


            // Account text is split at dashes into the synthetic part and up to five subparts,
            // e.g. "202-1-57" gives Synt 202, Poz1 1, Poz2 57; parts beyond the sixth are ignored,
            // and a part that is not a number makes int.Parse throw, which Create reports as a
            // posting error.
            var v = f as Zapisy;
            var k = konto.Split('-');

            if (k.Count() > 0)
            {
                v.Synt = int.Parse(k[0]);
            }
            if (k.Count() > 1)
            {
                v.Poz1 = int.Parse(k[1]);
            }
            if (k.Count() > 2)
            {
                v.Poz2 = int.Parse(k[2]);
            }
            if (k.Count() > 3)
            {
                v.Poz3 = int.Parse(k[3]);
            }
            if (k.Count() > 4)
            {
                v.Poz4 = int.Parse(k[4]);
            }
            if (k.Count() > 5)
            {
                v.Poz5 = int.Parse(k[5]);
            }
            v.Tabela = tabelaKursu;
            v.Kurs = kurs;
            // NrRozbKP is -1 for side 1 and 1 for any other side value.
            if (strona == 1)
            {
                v.NrRozbKP = -1;
            } else
            {
                v.NrRozbKP = 1;
            }
            // Typkursu is 3 for a posting with a rate and 0 without one.
            v.Typkursu = kurs == 0 ? 0 : 3;
            v.PrzeksKR = 0;
            v.KursEuro=0;
            v.ZapisVat = 1;
            DbCore.Save(v);
           

            // Always returns 0; Create ignores the result.
            return 0;
        }

        private int AddRejestr(int id_dok, RejestrVatSymfoniaItem rVat, PozycjaVatFiK pozycja, int rok_id)
        {
            // Currency amounts stay 0 unless the rate is positive.
            decimal wOdPozycjaNetto = 0;
            decimal wOdPozycjaBrutto = 0;
            decimal wOdPozycjaVat = 0;

            decimal wPozycjaNetto = pozycja.KwotaNetto;
            decimal wPozycjaBrutto = pozycja.KwotaBrutto;
            decimal wPozycjaVat = pozycja.KwotaVat;

            // Here the item amounts are treated as currency and multiplied by the rate, e.g.
            // 100.00 * 4.10 = 410.00, as is done for postings.
            if (rVat.Kurs > 0)
            {
                wOdPozycjaNetto = wPozycjaNetto;
                wOdPozycjaBrutto = wPozycjaBrutto;
                wOdPozycjaVat = wPozycjaVat;
                wPozycjaNetto = wOdPozycjaNetto * rVat.Kurs;
                wPozycjaBrutto = wOdPozycjaBrutto * rVat.Kurs;
                wPozycjaVat = wOdPozycjaVat * rVat.Kurs;
            }

            // Netto, Brutto, Vat and Dozaplaty take the converted amounts, not rounded to two
            // places as postings are, the currency fields take the originals, OkrDok takes the
            // document month and the JPK codes lose their spaces.
            var rVatWrite = new RejVat
            {
                Def = pozycja.RejestrID,
                Okres = pozycja.Okres,
                RokDok = rok_id,
                DId = id_dok,
                Kontrahent = rVat.Podmiot.ID,
                OkrDok = rVat.DataDokumentu.Month,
                NumerWl = rVat.NumerDokumentu,
                Datadok = rVat.DataDokumentu,
                DataWS = rVat.DataDokumentu,
                Nip = rVat.Podmiot.NIP,
                Typabc = pozycja.ABCD,
                Stawka = Convert.ToDouble(pozycja.IdStawka),
                Brutto = wPozycjaBrutto,
                Netto = wPozycjaNetto,
                Vat = wPozycjaVat,
                Dozaplaty = wPozycjaBrutto,
                PozNum = -1,
                sOczek = 0,
                Ue = pozycja.UE,
                Usluga = pozycja.Usluga,
                BruttoWaluta = wOdPozycjaBrutto,
                NettoWaluta = wOdPozycjaNetto,
                VatWaluta = wOdPozycjaVat,
                AtrJpkV7 = string.IsNullOrEmpty(pozycja.JpkVat) ? "" : pozycja.JpkVat.Replace(" ", "")
            };
            DbCore.Save(rVatWrite);
            // Returns the row's Id after saving; Create does not use it.
            return rVatWrite.Id;
        }


        #region Transakcja

        /// <summary>
        /// Dodaje nowa kwotę do transakcji z dekretu
        /// </summary>
        /// <param name="data_dok">Data wystawienia dekretu.</param>
        /// <returns>int identyfikator wiersza w tabeli rozrachunki.</returns>
        private int AddTransakcja(DateTime data_dok, DateTime termin, DateTime okres, int id_dokumentu, int nrEwid, string nr_fvat, ElementKonta konto, int id_knt, int rok_id, string waluta, decimal kurs)
        {

            decimal kwota = konto.Kwota;
            decimal kwotaZl = 0;
            // With a positive rate the amount becomes element amount times rate without rounding,
            // e.g. 250.00 * 4.10 = 1025.0000, and kwota_w keeps 250.00; without a rate kwota_w
            // stays 0.
            if (kurs > 0)
            {
                kwotaZl = kwota;
                kwota = kwotaZl * kurs;
            }

            var f = new rozrachunki();
            f.transNoty=0;
            f.data=data_dok;
            f.dataokr=okres;
            f.dSymbol=nr_fvat;
            f.pozNum=-1;
            f.kwota=kwota;
            f.rodzaj=0;
            f.kwota_w=kwotaZl;
            f.waluta=string.IsNullOrEmpty(waluta) ? null : waluta;
            f.kurs=kurs;
            f.potencjalna=(byte)0;
            f.czyRozliczenie=(byte)0;
            f.dokRok=rok_id;
            f.dokId=id_dokumentu;
            f.strona=(int)konto.Strona;
            f.sKurs=kurs;
            f.rozKurs = 0;
            f.kursEuro=0;
            f.idDokRozK=null;
            f.Uwagi="";

            var t = f as rozrachunki;
            // Account text is split into synt and poz1 to poz5 the same way as for postings, with
            // the same parse rule.
            var k = konto.Konto.Split('-');
            if (k.Count() > 0)
            {
                t.synt = int.Parse(k[0]);
            }
            if (k.Count() > 1)
            {
                t.poz1 = int.Parse(k[1]);
            }
            if (k.Count() > 2)
            {
                t.poz2 = int.Parse(k[2]);
            }
            if (k.Count() > 3)
            {
                t.poz3 = int.Parse(k[3]);
            }
            if (k.Count() > 4)
            {
                t.poz4 = int.Parse(k[4]);
            }
            if (k.Count() > 5)
            {
                t.poz5 = int.Parse(k[5]);
            }
            // The contractor ID fills both contractor fields; dataods and dataOstat take the
            // document date.
            t.kontrahent=id_knt;
            t.kontrahentId=id_knt;
            t.termin=termin;
            t.dataods=data_dok;
            t.datanoty=minData;
            t.dataOstat=data_dok;

            t.procent=0;
            t.typOdsetek=0;
            t.rozliczona=0;
            t.ksRozlicz=0;
            t.ksRoznKurs=0;
            // The currency balance takes the original element amount, the złoty balance the converted one.
            t.doRozlWal=konto.Kwota;
            t.doRozlZl=kwota;

            t.orgStrona=(int)konto.Strona;
            t.zaliczka=0;
            t.zaksTransZal=0;
            t.rokPrzeliczenia=0;
            t.miesPrzeliczenia=0;
            t.kursOtwarcia=0;
            t.podstawaRKP=0;
            DbCore.Save(t);


            return t.id;

        }

        #endregion

        private int AddWaluta(int id_dokumentu, int rok_id, string waluta, decimal kurs)
        {
            return 0;
        }
    }
}
