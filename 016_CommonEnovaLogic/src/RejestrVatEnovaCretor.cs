/*
 * Creates a purchase or sale VAT register entry in Enova from a RejestrVatEnovaItem, with its VAT
 * lines, JPK codes and payments, and returns its numbers. Create opens a session and builds the
 * document inside one outer transaction. Procedure codes, VAT lines (through AddPozycja) and
 * payments each get their own nested transaction. After the outer commit the session is saved. The
 * document and ledger numbers then go into a CreateResultItem as ReturnObject, and the document ID
 * goes into IdFk. Any exception inside the try makes Create return false, with only the
 * exception's message in Error.
 */
using Common.Enums;
using Common.Enova.Logic.Classes;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Soneta.Business;
using Soneta.Core;
using Soneta.EwidencjaVat;
using Soneta.Kasa;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Enova.Logic
{
    public class RejestrVatEnovaCretor : EnovaBaseCreator, ICreatorItem
    {
        public RejestrVatEnovaCretor(IProgramFKClass program) : base(program) { }

        public override bool Create(IAddedObject add_object)
        {
            // The cast sits outside the try, so input of another type throws InvalidCastException
            // to the caller instead of setting Error.
            RejestrVatEnovaItem rvat_item = (RejestrVatEnovaItem)add_object;
            try
            {
                using (Session s = ((EnovaClass)Program).Enova.CreateSession(false, true))
                {
                    HandlowyEwidencja dok = null;
                    EwidencjaVatModule vat = EwidencjaVatModule.GetInstance(s);
                    CoreModule c = CoreModule.GetInstance(s);
                    KasaModule km = KasaModule.GetInstance(s);

                    using (ITransaction t = s.Logout(true))
                    {
                        // Only Zakup and Sprzedaz are handled. Any other Typ leaves dok null, so
                        // the next line throws and Create returns false.
                        if (rvat_item.Typ == TypRejestru.Zakup)
                        {
                            dok = new ZakupEwidencja();
                        }
                        else if (rvat_item.Typ == TypRejestru.Sprzedaz)
                        {
                            dok = new SprzedazEwidencja();
                        }

                        // Automatic payments are turned off, and payments are built explicitly
                        // from Platnosci further down.
                        dok.AutoPlatnosci = false;
                        c.DokEwidencja.AddRow(dok);

                        // Typ dokumentu ewidencji

                        if (rvat_item.DefinicjaDokumentu.ID > 0)
                        {
                            // A positive definition ID takes precedence over the code. With ID 0
                            // and an empty code, no definition is assigned.
                            dok.Definicja = c.DefDokumentow[rvat_item.DefinicjaDokumentu.ID];
                        }
                        else if (!string.IsNullOrEmpty(rvat_item.DefinicjaDokumentu.Kod))
                        {
                            dok.Definicja = c.DefDokumentow.WgSymbolu[rvat_item.DefinicjaDokumentu.Kod];
                        }


                        dok.DataWplywu = rvat_item.DataWplywu;
                        dok.DataEwidencji = rvat_item.DataEwidencji;
                        dok.NumerDodatkowy = rvat_item.NumerDodatkowy;
                        dok.NumerDokumentu = rvat_item.Dokument;
                        dok.DataDokumentu = rvat_item.DataWystawienia;
                        dok.DataOperacji = rvat_item.DataOperacji;

                        // The contractor comes from GetKontrahentByAkronim, which opens a session
                        // of its own instead of using s.
                        dok.Podmiot = ((EnovaClass)Program).Enova.GetKontrahentByAkronim(rvat_item.Podmiot.Akronim);

                        dok.Opis = rvat_item.Opis;

                        dok.DataZaewidencjonowania = rvat_item.DataZaewidencjonowania;
                        // The subject kind and status are optional. When given, their Wartosc is
                        // cast straight to the Enova enum, so the numbers must match that enum's
                        // values.
                        if (rvat_item.RodzajPodmiotu != null)
                        {
                            dok.RodzajPodmiotu = (Soneta.Core.RodzajPodmiotu)rvat_item.RodzajPodmiotu.Wartosc;
                        }
                        if (rvat_item.StatusPodmiotu != null)
                        {
                            dok.StatusPodmiotu = (Soneta.Core.StatusPodmiotu)rvat_item.StatusPodmiotu.Wartosc;
                        }

                        dok.PodlegaVAT = rvat_item.PodlegaVAT;

                        if (rvat_item.KorektaDo != null)
                        {
                            // A correction points at an existing register entry, looked up by ID
                            // in the same session.
                            dok.KorektaDo = c.DokEwidencja[rvat_item.KorektaDo.ID];
                        }

                        // Each procedure code is linked to the document in its own nested
                        // transaction, for purchases and sales alike.
                        foreach (KodJPKVatItem pr in rvat_item.KodyJpkVat.Where(a => a.Rodzaj == JpkKodRodzaj.Procedura))
                        {
                            using (ITransaction t1 = s.Logout(true))
                            {
                                RelProceduraVAT proc = new RelProceduraVAT(dok);
                                c.RelProceduryVAT.AddRow(proc);
                                proc.Procedura = c.ProceduryVAT[pr.Id];
                                t1.CommitUI();
                            }
                        }

                        // Only the first document-type code is used, and any further ones are
                        // ignored. Its ID is looked up in the same ProceduryVAT table as the
                        // procedures.
                        KodJPKVatItem dj = rvat_item.KodyJpkVat.FirstOrDefault(a => a.Rodzaj == JpkKodRodzaj.TypDokumentu);

                        if (dj != null)
                        {
                            dok.TypDokumentuJPK = c.ProceduryVAT[dj.Id];
                        }

                        // Marking codes are linked only for sales and, unlike procedure codes,
                        // without a nested transaction.
                        if (rvat_item.Typ == TypRejestru.Sprzedaz)
                        {
                            foreach (KodJPKVatItem pr in rvat_item.KodyJpkVat.Where(a => a.Rodzaj == JpkKodRodzaj.OznOznaczajaca))
                            {
                                RelProceduraVAT proc = new RelProceduraVAT(dok);
                                c.RelProceduryVAT.AddRow(proc);
                                proc.Procedura = c.ProceduryVAT[pr.Id];
                            }
                        }


                        // When the entry is subject to VAT, the obligation definition, VAT lines
                        // and payments are built. Otherwise only Wartosc is set directly, and
                        // Pozycje and Platnosci are ignored.
                        if (rvat_item.PodlegaVAT)
                        {
                            dok.NagEwidencjiVAT.DefinicjaPowstaniaObowiazku = vat.DefinicjePOVAT[rvat_item.DefinicjaPowstaniaObowiazku.ID];
                            AddPozycja(dok, vat, rvat_item.Typ == TypRejestru.Sprzedaz, rvat_item.Pozycje, s);

                            foreach (PlatnoscItem p in rvat_item.Platnosci)
                            {
                                using (ITransaction t2 = s.Logout(true))
                                {
                                    Platnosc pl = null;
                                    if (p.Rodzaj == PlatnoscRodzaj.Naleznosc)
                                    {
                                        pl = new Naleznosc(dok);
                                    }
                                    else if (p.Rodzaj == PlatnoscRodzaj.Zobowiazanie)
                                    {
                                        pl = new Zobowiazanie(dok);
                                    }

                                    // The row is added before the payment method and register are
                                    // checked, so a missing one throws after AddRow. That
                                    // exception skips every later CommitUI and the Save, and its
                                    // message becomes Error.
                                    km.Platnosci.AddRow(pl);

                                    if (p.SposobZaplaty == null)
                                    {
                                        throw new Exception("Wybierz sposób zapłaty");
                                    }
                                    pl.SposobZaplaty = km.SposobyZaplaty[p.SposobZaplaty.Wartosc];

                                    if (p.EwidencjaSP == null)
                                    {
                                        throw new Exception("Wybierz ewidencję SP");
                                    }
                                    pl.EwidencjaSP = km.EwidencjeSP[p.EwidencjaSP.Wartosc];

                                    // The day count is assigned before the due date, so the
                                    // explicit Termin is the last value written.
                                    pl.TerminDni = p.TerminDni;
                                    pl.Termin = p.Termin;

                                    pl.Kwota = p.Kwota;

                                    t2.CommitUI();
                                }

                            }
                        }
                        else
                        {
                            dok.Wartosc = rvat_item.Wartosc;
                        }


                        // A given full number overrides the one the document has at this point. An
                        // empty one leaves the number as it is.
                        if (!string.IsNullOrEmpty(rvat_item.NumerDokumentu))
                        {
                            dok.Numer.NumerPelny = rvat_item.NumerDokumentu;
                        }

                        t.CommitUI();
                    }

                    s.Save();
                    // Both numbers and the ID are read after Save, so they are those of the stored
                    // document.
                    ReturnObject = new CreateResultItem()
                    {
                        NrDokumentu = dok.NumerDokumentu,
                        NrKsiegowy = dok.Numer.NumerPelny
                    };
                    IdFk = dok.ID.ToString();
                }

                return true;
            }
            catch (Exception ex)
            {
                // Unlike PodmiotEnovaCreator, this keeps only the outer exception message.
                Error = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Adds one VAT element per position, each in its own nested transaction, numbering them
        /// from 0 in list order. For example, three positions get Lp 0, 1 and 2. An empty list adds
        /// nothing.
        /// </summary>
        private void AddPozycja(HandlowyEwidencja r, EwidencjaVatModule vat, bool sale, List<PozycjaVatEnova> pozycje, Session session)
        {
            int lp = 0;
            foreach (PozycjaVatEnova p in pozycje)
            {
                using (ITransaction t = session.Logout(true))
                {
                    ElemEwidencjiVAT el = null;
                    if (sale)
                    {
                        // The sale flag chooses the element kind and, further down, whether the
                        // PSD and NSS flags are copied.
                        el = new ElemEwidencjiVATSprzedaz(r);
                    }
                    else
                    {
                        el = new ElemEwidencjiVATZakup(r);
                    }

                    vat.EleEwidencjiVATT.AddRow(el);
                    // The rate is looked up in the session passed in, so it belongs to the same
                    // session as the element.
                    el.DefinicjaStawki = ((EnovaClass)Program).Enova.GetStawkaVATByID((int)p.IdStawka, session);
                    el.Netto = p.KwotaNetto;
                    el.VAT = p.KwotaVat;
                    // The deduction, kind and group IDs are cast straight to Enova enums, so their
                    // numbers must match those enums' values.
                    el.Odliczenia = (OdliczeniaVAT)p.OdliczenieID;
                    el.Rodzaj = (RodzajZakupuVAT)p.RodzajID;
                    if (sale == true)
                    {
                        el.PodlegaPSD = p.PSD;
                        el.StrukturaSprzedazyNie = p.NSS;
                    }


                    el.Grupa = (GrupaElementuVAT)p.Grupa;

                    el.Lp = lp;
                    lp++;

                    t.CommitUI();
                }
            }
        }
    }
}
