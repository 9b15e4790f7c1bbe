/*
 * Builds one VAT register entry in the InsERT nexo Sfera from a RejestrVatInsertNexoItem and saves
 * it. Create casts the incoming object and chooses a sales or purchase register. It then creates
 * the entry and fills, in order, the header, the additional data, the currency, the JPK codes and
 * the accounting description. Next it adds or fills the positions and saves. On success the new Id
 * goes into both ReturnObject and IdFk. Exceptions raised inside the try block are caught and
 * their message is stored in Error, and the method returns false.
 */
using System;
using System.Linq;
using Common.Enums;
using Common.Functions;
using Common.InsertNexo.Classes;
using InsERT.Moria.EwidencjaVAT;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using InsERT.Mox.ObiektyBiznesowe;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;

namespace Common.InsertNexo.Creators
{
    public class RejestrVatInsertNexoCretor : InsertNexoBaseCreator, ICreatorItem
    {
        public RejestrVatInsertNexoCretor(IProgramFKClass program) : base(program)
        {
        }

        public override bool Create(IAddedObject add_object)
        {
            // The cast sits outside the try block, so passing an object of another type throws
            // InvalidCastException to the caller instead of setting Error.
            RejestrVatInsertNexoItem rvat = (RejestrVatInsertNexoItem)add_object;
            try
            {
                CreatorRvarReturnItem item = new CreatorRvarReturnItem();
                // Module handles are fetched once here and reused for every Id lookup below,
                // including the per-position lookups inside the loop.
                IZapisyWEwidencjiVAT zapisyVat = this.InsertNexo.Sfera.ZapisyWEwidencjiVAT();
                var podmioty = this.InsertNexo.Sfera.Podmioty();
                var kategorieKsiegowe = this.InsertNexo.Sfera.KategorieKsiegowe();
                var rejestry = this.InsertNexo.Sfera.RejestryVAT();
                var transakcje = this.InsertNexo.Sfera.TransakcjeVAT();
                var stawki = this.InsertNexo.Sfera.StawkiVat();

                // Every Typ other than Sprzedaz, not only Zakup, maps to the purchase register.
                InsERT.Moria.EwidencjaVAT.TypEwidencjiVAT typEwidencji = rvat.Typ == TypRejestru.Sprzedaz
                    ? TypEwidencjiVAT.SprzedazVat
                    : TypEwidencjiVAT.ZakupVat;

                // The second argument picks simple mode, which decides how the positions are built
                // below. The using block disposes the entry both after saving and when an
                // exception leaves the block.
                using (IZapisWEwidencjiVAT zapisVat = zapisyVat.Utworz(typEwidencji, rvat.CzyZapisProsty))
                {
                    zapisVat.Dane.NumerDokumentu = rvat.NumerDokumentu;
                    zapisVat.Dane.DataWystawienia = rvat.DataWystawienia;
                    zapisVat.Dane.DataDokumentu = rvat.DataDokumentu;

                    // When DaneDodatkowe is null, this whole block is skipped and those fields
                    // keep whatever Utworz gave them.
                    if (zapisVat.Dane.DaneDodatkowe != null)
                    {
                        zapisVat.Dane.DaneDodatkowe.WchodziDoProporcjiBazowej = rvat.ProporcjaBazowa;
                        zapisVat.Dane.DaneDodatkowe.MiesiacNaliczenia = rvat.MiesiacOdliczenia;
                        if (rvat.Opis != null)
                        {
                            zapisVat.Dane.DaneDodatkowe.Opis = rvat.Opis.Kod;
                        }

                        // Convert.ToByte throws OverflowException for values outside 0–255. That
                        // exception is caught below and ends the method with false.
                        zapisVat.Dane.DaneDodatkowe.RodzajZakupu = rvat.RodzajZakupu == null ? default(byte?) : Convert.ToByte(rvat.RodzajZakupu.Wartosc);
                        zapisVat.Dane.DaneDodatkowe.RodzajOdliczeniaZakupu = rvat.RodzajOdliczenia == null ? default(byte?) : (byte)rvat.RodzajOdliczenia.Wartosc;

                        if (rvat.Rejestr != null)
                        {
                            // The lookup scans all registers by Id. FirstOrDefault leaves the
                            // field null when no register matches.
                            zapisVat.Dane.DaneDodatkowe.Rejestr = rejestry.Dane.Wszystkie().Where(a => a.Id == rvat.Rejestr.ID).FirstOrDefault();
                        }

                        if (rvat.Transakcja != null)
                        {
                            zapisVat.Dane.DaneDodatkowe.Transakcja = transakcje.Dane.Wszystkie().Where(a => a.Id == rvat.Transakcja.ID).FirstOrDefault();
                        }

                        zapisVat.Dane.DaneDodatkowe.CelZakupu = rvat.CelZakupu == null ? default(byte?) : Convert.ToByte(rvat.CelZakupu.Id);
                    }

                    zapisVat.Dane.RodzajIdentyfikatoraPodatkowegoPodmiotu = Convert.ToByte(rvat.RodzajIdentyfikatoraPodatkowegoPodmiotu);

                    // Each date is written only when it is supplied, so a missing value keeps the
                    // default set at creation.
                    if (rvat.DataOtrzymania.HasValue) zapisVat.Dane.DataSprzedazyOtrzymania = rvat.DataOtrzymania.Value;
                    if (rvat.DataZakDost.HasValue) zapisVat.Dane.DataZakonczeniaDostawy = rvat.DataZakDost.Value;
                    zapisVat.Dane.WplywaNaRozliczenieVAT = rvat.WplywNaRozliczenieVat;
                    // rvat.Podmiot is dereferenced without a check, so a null here throws and is
                    // caught below. An unknown Id passes null to UstawPodmiot.
                    zapisVat.UstawPodmiot(podmioty.Dane.Wszystkie().Where(p => p.Id == rvat.Podmiot.ID).FirstOrDefault());
                    
                    // walutaPln decides whether position amounts go into the PLN fields or into
                    // the currency fields. It stays true when no currency is given.
                    bool walutaPln = true; //defalult pln
                    if (rvat.Waluta != null)
                    {
                        var waluty = this.InsertNexo.Sfera.PodajObiektTypu<InsERT.Moria.Waluty.IWaluty>();
                        zapisVat.Dane.Waluta = waluty.Dane.Wszystkie().Where(a => a.Id == (System.Guid)rvat.Waluta.Id).FirstOrDefault();
                        // The symbol is upper-cased before comparing, so "pln" or "Pln" also count
                        // as PLN.
                        walutaPln = zapisVat.Dane.Waluta.Symbol.ToUpper() == "PLN";
                        zapisVat.Dane.DaneDodatkowe.Kurs = rvat.KursWaluty;
                    }

                    if (rvat.TypDokumentuJpk != null)
                    {
                        zapisVat.Dane.TypDokumentuJPK = Convert.ToByte(rvat.TypDokumentuJpk.Id);
                    }
                    
                    // The codes are merged by adding their Ids. For example, codes with Id 1 and 4
                    // give ProceduraJPK = 5.
                    if (rvat.KodyJpkVat.Count > 0)
                    {
                        zapisVat.Dane.ProceduraJPK = rvat.KodyJpkVat.Sum(a => a.Id);
                    }
                    // The accounting description fields are set one by one, and only when a value
                    // is supplied. Opis is the exception and is always overwritten, even with
                    // null.
                    if (rvat.Ksiegowosc.KategoriaKsiegowaId != null)
                    {
                        zapisVat.Dane.OpisKsiegowy.KategoriaKsiegowa = kategorieKsiegowe.Dane.Pierwszy(x => x.Id == (Guid)rvat.Ksiegowosc.KategoriaKsiegowaId);
                    }
                    zapisVat.Dane.OpisKsiegowy.Opis = rvat.Ksiegowosc.OpisKsiegowy;
                    if (rvat.Ksiegowosc.TransakcjaVatId != null)
                    {
                        var sfera = this.InsertNexo.Sfera;
                        var transakcjeVatModu = sfera.TransakcjeVAT();
                        zapisVat.Dane.OpisKsiegowy.TransakcjaVAT = transakcjeVatModu.Dane.Pierwszy(x => x.Id == rvat.Ksiegowosc.TransakcjaVatId.Value);
                    }
                    if (rvat.Ksiegowosc.StawkaRyczaltuId != null)
                    {
                        var stawkiryczaltu = this.InsertNexo.Sfera.StawkiRyczaltowe();
                        zapisVat.Dane.OpisKsiegowy.StawkaRyczaltowa = stawkiryczaltu.Dane.Pierwszy(x => x.Id == (Guid) rvat.Ksiegowosc.StawkaRyczaltuId);
                    }
                    if (rvat.Ksiegowosc.RodzajZakupuId != null)
                    {
                        
                         zapisVat.Dane.OpisKsiegowy.RodzajZakupu = (byte?) rvat.Ksiegowosc.RodzajZakupuId;
                    }
                    if (rvat.Ksiegowosc.RodzajOdliczeniaId != null)
                    {
                        zapisVat.Dane.OpisKsiegowy.TypOdliczenia = (byte?) rvat.Ksiegowosc.RodzajOdliczeniaId;
                    }
                    if (rvat.Ksiegowosc.CelZakupuId != null)
                    {
                        zapisVat.Dane.OpisKsiegowy.CelZakupu = (byte?)rvat.Ksiegowosc.CelZakupuId;
                    }
                    if (rvat.Ksiegowosc.StatusKsiegowyId != null)
                    {
                        zapisVat.Dane.OpisKsiegowy.DokumentDoKsiegowania.StatusKsiegowy = (byte) rvat.Ksiegowosc.StatusKsiegowyId;
                    }

                    zapisVat.Dane.NieDotyczyPaliwa = rvat.NieDotyczyPaliwa;
                    if (rvat.UjecieWKosztach != null)
                    {
                        zapisVat.Dane.SposobNaliczaniaKwotyDoOdliczenia = Convert.ToByte(rvat.UjecieWKosztach);
                    }

                    // In simple mode the default positions must exist before the loop, because the
                    // loop looks them up by rate instead of creating them.
                    if (rvat.CzyZapisProsty)
                    {
                        zapisVat.UtworzPozycjeDomyslne();
                    }

                    foreach (var poz in rvat.Pozycje)
                    {
                        PozycjaZapisuWEwidencjiVAT pozycja = null;

                        if (rvat.CzyZapisProsty)
                        {
                            // Single throws when no default position, or more than one, has the
                            // given rate. The exception is caught below.
                            pozycja = zapisVat.Dane.Pozycje.Where(p => p.Stawka.Id.Equals(poz.IdStawka)).Single();
                        }
                        else
                        {
                            // In detailed mode a new position is added to the collection first,
                            // and its rate is set afterwards.
                            pozycja = new PozycjaZapisuWEwidencjiVAT();
                            zapisVat.Dane.Pozycje.Add(pozycja);
                            pozycja.Stawka = stawki.Dane.Pierwszy(x => x.Id.Equals(poz.IdStawka));
                        }

                        if (walutaPln)
                        {
                            pozycja.Netto = poz.KwotaNetto;
                            pozycja.VAT = poz.KwotaVat;
                        }
                        else 
                        {
                            // Adding 0.0000m leaves the value unchanged but gives the decimal at
                            // least four places. For example, 12.5 becomes 12.5000.
                            pozycja.NettoWWalucie = poz.KwotaNetto+ 0.0000m;
                            pozycja.VATWWalucie = poz.KwotaVat+ 0.0000m;    
                        }

                        if (!rvat.CzyZapisProsty)
                        {
                            // Only the first details element is used. An empty collection throws
                            // here, which is caught below.
                            var szczegoly = poz.Szczegoly[0];

                            pozycja.DaneDodatkowe.MiesiacNaliczenia = szczegoly.MiesiacOdliczenia;
                            pozycja.DaneDodatkowe.Rejestr = rejestry.Dane.Pierwszy(x => x.Id == szczegoly.RejestrVat);
                            pozycja.DaneDodatkowe.Transakcja = transakcje.Dane.Pierwszy(x => x.Id == szczegoly.TransackajaVat);
                            pozycja.DaneDodatkowe.WchodziDoProporcjiBazowej = szczegoly.ProporcjaBazowa;

                            // The purchase-specific fields are set only for purchase registers,
                            // and each one only when it is supplied.
                            if (rvat.Typ == TypRejestru.Zakup)
                            {
                                if (szczegoly.CelZakupuId != null)
                                {
                                    pozycja.DaneDodatkowe.CelZakupu = Convert.ToByte(szczegoly.CelZakupuId);
                                }

                                if (szczegoly.RodzajZakupuId != null)
                                {
                                    pozycja.DaneDodatkowe.RodzajZakupu = Convert.ToByte(szczegoly.RodzajZakupuId);
                                }

                                if (szczegoly.OdliczenieId != null)
                                {
                                    pozycja.DaneDodatkowe.RodzajOdliczeniaZakupu = Convert.ToByte(szczegoly.OdliczenieId);
                                }
                            }

                            pozycja.DaneDodatkowe.Opis = szczegoly.Opis;
                        }

                        // Category assignment per position happens only in detailed mode.
                        // Simple-mode positions keep their default accounting description.
                        if (poz.KategoriaId != null && !rvat.CzyZapisProsty)
                        {
                            pozycja.OpisKsiegowy.KategoriaKsiegowa = kategorieKsiegowe.Dane.Pierwszy(x => x.Id == (Guid)poz.KategoriaId);
                            pozycja.OpisKsiegowy.Opis = poz.KategoriaOpis;
                        }
                    }

                    // This is called before Zapisz. When the save fails, the text from WypiszBledy
                    // becomes the exception message, which the catch then stores in Error.
                    this.InsertNexo.Sfera.PobierzKomunikatyBledow(zapisVat);
                    if (!zapisVat.Zapisz())
                    {
                        throw new Exception(zapisVat.WypiszBledy());
                    }
                
                    // The Id is read only after a successful save. The same string is kept in the
                    // returned item and in IdFk.
                    item.Id = zapisVat.Dane.Id.ToString();
                    IdFk = item.Id;
                    item.NrDokumentu = zapisVat.Dane.NumerDokumentu;
                }
                
                // ReturnObject is assigned only when every step above succeeded.
                ReturnObject = item;
            }
            catch (Exception ex)
            {
                
                // Only the message is kept. The method reports failure through its return value
                // instead of rethrowing.
                Error = ex.Message;
                return false;
            }

            return true;
        }
    }
}
