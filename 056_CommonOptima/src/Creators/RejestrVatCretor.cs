/*
 * Writes a VAT register entry into Optima from a RejestrVatItem, either creating a new entry or
 * loading an existing one by ID when Edit is set. Create fills the header fields: counterparty,
 * dates, flags, payer, payment form, currency and correction link. It then rebuilds the entry's
 * elements from Pozycje through DodajElementyDoRejestru, DodajJeden and GetStawkaVat, and saves
 * the ADO session once at the end. All lookups go through the Optima helper of the base creator.
 * The outcome is reported through the item's StatusDodania and the base class's IdFk,
 * ReturnObject, Error and event log.
 */
using ADODB;
using MelnoRio;
using CDNHeal;
using CDNHeal2;
using CDNRVAT;
using Common.Enums;
using Common.FK.Items;
using Meltalix.Data;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using Meltalix.Lang;
using OP_KASBOLib;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Optima.Creators
{
    public partial class RejestrVatCretor : OptimaBaseCreator, ICreatorItem
    {
        public RejestrVatCretor(IProgramFKClass program) : base(program)
        {
        }

        /// <summary>
        /// Returns true after saving. Any exception is caught, StatusDodania is set to Blad, Error
        /// is filled and false is returned, so callers check the result rather than catch.
        /// </summary>
        public override bool Create(IAddedObject add_object)
        {
            RejestrVatItem obj = (RejestrVatItem)add_object;
            try
            {
                // Checked first because every later step reads Kontrahent; the
                // missing-counterparty message reaches Error through the general catch at the end.
                if (obj.Kontrahent == null)
                    throw new Exception(MainLang.BrakKontrahenta);

                var nip = obj.Kontrahent.NIP;

                AdoSession sesja = Optima.CreateAdoSession();
                ICollection vat_zbior = (ICollection)sesja.CreateObject("CDN.RejestryVAT", null);
                VAT vat = null;
                // A new entry comes from AddNew on the CDN.RejestryVAT collection, while an edited
                // one is loaded by obj.ID in the same session, so the single Save below writes
                // either.
                if (!obj.Edit)
                {
                    vat = (VAT)vat_zbior.AddNew(null);
                }
                else
                {
                    vat = (VAT)Optima.GetRejestrVat(sesja, obj.ID);
                }

                // The duplicate check runs only when the counterparty has a NIP, so entries for
                // counterparties without one are never rejected as duplicates. An edited entry
                // that keeps its own document number is not checked against itself.
                if (!String.IsNullOrEmpty(nip) && !(obj.Edit && String.Equals(vat.Dokument, obj.NumerDokumentu)) && Optima.DocumetnExist(obj.NumerDokumentu, nip))
                    throw new Exception(MainLang.DocumentExist);

                // Only Firma and Brak set the counterparty, so for any other type Podmiot is left
                // as it is, which on edit keeps the stored one. For Firma, an AddByType outside
                // the three cases also leaves it unset.
                if (obj.Kontrahent.TypPodmiotu == Enums.TypPodmiotu.Firma)
                {
                    switch (obj.Kontrahent.AddByType)
                    {
                        case AddByType.NIP:
                            vat.Podmiot = (IPodmiot)Optima.GetKontrahent(obj.Kontrahent.NIP, true);
                            break;

                        case AddByType.Akronim:
                            vat.Podmiot = (IPodmiot)Optima.GetKontrahentByAkronim(obj.Kontrahent.Akronim);
                            break;

                        case AddByType.PESEL:
                            vat.Podmiot = (IPodmiot)Optima.GetKontrahentByPESEL(obj.Kontrahent.PESEL, true);
                            break;
                    }
                }
                else if (obj.Kontrahent.TypPodmiotu == Enums.TypPodmiotu.Brak)
                {
                    // Without a real counterparty the entry points at the generic one with this
                    // akronim and keeps the given names on the entry itself.
                    vat.Podmiot = (IPodmiot)Optima.GetKontrahentByAkronim("!NIEOKREŚLONY!");
                    vat.Nazwa1 = obj.Kontrahent.Nazwa1;
                    vat.Nazwa2 = obj.Kontrahent.Nazwa2;
                }

                // The register type is written only for new entries, so an edit never changes it.
                if (!obj.Edit)
                {
                    vat.Typ = (int)obj.TypRejestru;
                }

                if (obj.Kategoria != null)
                {
                    vat.Kategoria = (Kategoria)Optima.GetKategoriaByID(obj.Kategoria.ID);
                    vat.KategoriaOpis = obj.KategoriaOpis;
                }

                vat.Rejestr = obj.Rejestr;

                vat.Dokument = obj.NumerDokumentu;


                // Null dates are skipped, leaving the new entry's default or, on edit, the stored
                // date.
                if (obj.DataWystawienia != null) vat.DataWys = obj.DataWystawienia.Value;
                if (obj.DataZaplaty != null) vat.DataZap = obj.DataZaplaty.Value;
                if (obj.DataOperacji != null) vat.DataOpe = obj.DataOperacji.Value;
                if (obj.DataObowiazkuPodatkowego != null) vat.DataObowiazkuPodatkowego = obj.DataObowiazkuPodatkowego.Value;
                if (obj.DataPrawaOdliczenia != null) vat.DataPrawaOdliczenia = obj.DataPrawaOdliczenia.Value;

                // Convert.ToInt32 maps each boolean flag to the integer field: true gives 1 and
                // false gives 0.
                vat.JPK_FA = Convert.ToInt32(obj.JPK);
                vat.CzyZaplacono = Convert.ToInt32(obj.CzyZaplacono);
                vat.RozliczacVAT = Convert.ToInt32(obj.RozliczacWDeklaracjiVat);
                vat.Wewnetrzna = Convert.ToInt32(obj.Wewnetrzny);
                vat.RozliczacVATUE = Convert.ToInt32(obj.RozliczacVatUE);
                vat.MetodaKasowa = Convert.ToInt32(obj.MetodaKasowa);
                vat.Rozliczono = Convert.ToInt32(obj.Rozliczono);

                // The payer and the payment form are set only when their lookups find them; an
                // unknown akronim or form name is ignored without an error.
                if (obj.Platnik != null)
                {
                    var k = Optima.GetKontrahentByAkronim(obj.Platnik.Akronim);
                    if (k != null)
                        vat.Platnik = (IPodmiot)k;
                }

                if (!String.IsNullOrEmpty(obj.FormaPlatnosci))
                {
                    var forma = Optima.GetFormaPlatnosci(obj.FormaPlatnosci);
                    if (forma != null)
                        vat.FormaPlatnosci = forma;
                }
                UstawWalute(vat, obj.Waluta, obj.DataKursu);

                // The ?. makes a null form skip this block, and the comparison ignores case, so
                // "Przelew" and "PRZELEW" both set the account number, but only a non-empty one.
                if (obj.FormaPlatnosci?.ToLower() == "przelew")
                {
                    if (!String.IsNullOrEmpty(obj.NumerRachunkuBankowego))
                        vat.PlatnikRachunekNr = obj.NumerRachunkuBankowego;
                }
                // A correction is marked with Korekta set to 1, and KorektaDo holds the number of
                // the corrected document.
                if (obj.Korekta)
                {
                    vat.Korekta = 1;
                    vat.KorektaDo = obj.KorektaNumer;
                }
                if (obj.DokumentPowiazanyID.HasValue)
                {
                    vat.VanOrgID = obj.DokumentPowiazanyID.Value;
                }
                if (obj.Export.HasValue)
                {
                    vat.Export = obj.Export.Value;
                }
                // On edit every existing element is deleted before the new ones are added below,
                // so Pozycje replaces the entry's lines instead of being appended to them.
                if (obj.Edit)
                {
                    foreach (VATElement element in vat.Elementy)
                    {
                        vat.Elementy.Delete(element);
                    }
                }

                if (obj.Termin.HasValue)
                    vat.Termin = obj.Termin.Value;


                if (obj.OkresVatRokMies.HasValue)
                    vat.DeklRokMies = obj.OkresVatRokMies.Value;
                // JPK codes and elements are added after all header fields; ReturnObject is set
                // before Save, and IdFk is read from the entry only after Save succeeds.
                AddKodyJpkVAT(vat, obj.KodyJpkVat);
                DodajElementyDoRejestru(vat, obj.Pozycje);
                ReturnObject = vat;
                sesja.Save();

                IdFk = vat.ID.ToString();

                AddEvent("Dodano rejestr VAT numer: " + obj.NumerDokumentu);
                sesja = null;

                obj.StatusDodania = Enums.StatusDodaniarejestruVAT.OK;
                return true;
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                obj.StatusDodania = Enums.StatusDodaniarejestruVAT.Blad;

                // COM errors from Optima prefer the inner exception's message, followed by a line
                // with the Optima message id derived from ErrorCode.
                if (ex.InnerException != null)
                {
                    Error = "Błąd: " + ex.InnerException.Message + "\n" + OptimaClass.ToOptimaMessageId(ex.ErrorCode);
                }
                else
                {
                    Error = "Błąd: " + ex.Message + "\n" + OptimaClass.ToOptimaMessageId(ex.ErrorCode);
                }
                return false;
            }
            catch (Exception ex)
            {
                // Other exceptions land here, including the missing-counterparty and
                // duplicate-document ones thrown above, and are formatted by ErrorText.
                Error = ErrorText(ex);
                obj.StatusDodania = Enums.StatusDodaniarejestruVAT.Blad;
                return false;
            }
        }

        /// <summary>
        /// Sets the entry's currency only when waluta is given and GetWalutaByID finds it by
        /// waluta.Wartosc. The rate date is written only in that case and only when present;
        /// otherwise the currency is left untouched.
        /// </summary>
        private void UstawWalute(VAT rejestr_vat, DaneClass waluta, DateTime? data_kursu)
        {
            if (waluta == null)
                return;
            Waluta w = Optima.GetWalutaByID(waluta.Wartosc);
            if (w != null)
            {
                rejestr_vat.WalutaDoVAT = w;
                if (data_kursu.HasValue)
                    rejestr_vat.DataKurDoVAT = data_kursu.Value;
            }
        }

        /// <summary>
        /// Adds one new element per position, in list order, through AddNew on the entry's Elementy
        /// collection. An empty list adds none, and a null list throws, which Create turns into a
        /// failed result.
        /// </summary>
        private void DodajElementyDoRejestru(VAT RejestrVAT, List<PozycjaRejestruItem> pozycje)
        {
            ICollection zbior = RejestrVAT.Elementy;
            foreach (var poz in pozycje)
                DodajJeden((VATElement)zbior.AddNew(null), poz);
        }

        /// <summary>
        /// Fills one element; each of the two categories is looked up by code and set together with
        /// its description only when its code is non-empty.
        /// </summary>
        private void DodajJeden(VATElement Element, PozycjaRejestruItem poz)
        {
            if (!String.IsNullOrEmpty(poz.KategoriaKod))
            {
                var kat1 = (Kategoria)Optima.GetKategoria(poz.KategoriaKod);
                Element.Kategoria = kat1;
                Element.KatOpis = poz.KategoriaOpis;
            }

            if (!String.IsNullOrEmpty(poz.KategoriaKod2))
            {
                var kat2 = (Kategoria)Optima.GetKategoria(poz.KategoriaKod2);
                Element.Kategoria2 = kat2;
                Element.Kat2Opis = poz.KategoriaOpis2;
            }

            // Netto and VAT are copied as given; the VAT amount is not computed from the rate
            // here.
            Element.Netto = poz.Netto;
            Element.StawkaObj = GetStawkaVat(poz);
            Element.VAT = poz.VAT;

            // Purchase kind, deduction and KPiR column are optional and written only when present.
            if (poz.Rodzaj != null)
                Element.RodzajZakupu = poz.Rodzaj.Value;

            if (poz.Odliczenia != null)
                Element.Odliczenia = poz.Odliczenia.Value;

            if (poz.KolumnaKPiR != null)
                Element.KolumnaKPR = poz.KolumnaKPiR.Value;
        }

        /// <summary>
        /// Finds the rate config object in two steps and returns null when both fail, in which case
        /// DodajJeden sets StawkaObj to null.
        /// </summary>
        private CfgStawka GetStawkaVat(PozycjaRejestruItem p)
        {
            // The first attempt uses IDStawkaVat; if CreateObject throws, the exception is
            // swallowed and the lookup falls back to the symbol.
            try { return (CfgStawka)((OptimaClass)Program).Sesja.CreateObject("CDN.CfgStawki", "Kon_KonID='" + p.IDStawkaVat.ToString() + "'"); }
            catch { }
            try
            {
                int id = 0;
                // NP and ZW are found by name, ignoring case. Any other symbol is matched by its
                // underlying integer as the rate value: a symbol with value 8 matches the
                // NazwyStawekVat entry whose Wartosc is 8.
                switch (p.StawkaVatSymbol)
                {
                    case StawkiVAT.NP:
                        id = Convert.ToInt32(Optima.NazwyStawekVat.FirstOrDefault(q => q.Nazwa.ToLower().Equals("np")).ID);
                        break;
                    case StawkiVAT.ZW:
                        id = Convert.ToInt32(Optima.NazwyStawekVat.FirstOrDefault(q => q.Nazwa.ToLower().Equals("zw")).ID);
                        break;
                    default:
                        decimal stawka = Convert.ToDecimal((int)p.StawkaVatSymbol);
                        id = Convert.ToInt32(Optima.NazwyStawekVat.FirstOrDefault(q => q.Wartosc == stawka).ID);
                        break;
                }
                return (CfgStawka)((OptimaClass)Program).Sesja.CreateObject("CDN.CfgStawki", "Kon_KonID='" + id.ToString() + "'");
            }
            catch
            {
                // Any failure of the fallback lookup, such as no matching rate, ends here with
                // null.
                return null;
            }
        }
    }
}
