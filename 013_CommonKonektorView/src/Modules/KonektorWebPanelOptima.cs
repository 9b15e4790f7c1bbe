/*
 * Imports invoices from the web data grid into Optima as VAT register entries. LoginFK sets
 * program from the login dialog, then ImportDocukemts collects all bound rows or the checked rows
 * into dane_import, keeps the register, category and deduction choices, and opens a progress
 * dialog whose send action runs StartImport. For each invoice, StartImport skips processed ones,
 * makes sure the partner exists through AddKontrahent, skips numbers Optima already holds, builds
 * a VAT record with one element per line through DodajJeden and saves it in its own Optima
 * session. Each item's DaneFaktury state is updated in one local transaction committed after the
 * loop.
 */
using Common.Enums;
using Common.Konektor.Classes;
using Common.Optima;
using Common.Optima.Dialogs;
using Common.Konektor.View.Dialogs;
using CDNRVAT;
using OP_KASBOLib;
using Meltalix.Lang;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common.UI;
using NHibernate;
using Meltalix.Data.Items;

namespace Common.Konektor.View.Modules
{
    public partial class KonektorWebPanelOptima : KonektorWebPanelBase
    {
        /// <summary>
        /// These three fields are set from the import dialog on each import run and read by
        /// StartImport and DodajJeden, so they must be assigned before the progress dialog can
        /// start sending.
        /// </summary>
        private string rejestr = string.Empty;
        private KategoriaKodOpisClass kategoria;
        private int odliczenia = 0;

        public KonektorWebPanelOptima()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base login step runs first, then the Optima login dialog is shown without its filter
        /// tab.
        /// </summary>
        protected override void LoginFK()
        {
            base.LoginFK();
            try
            {
                var dlg = new OptimaLoginModDlg { Context = Context };
                dlg.HideFilterTab();
                // On cancel nothing changes; on OK program is set before ZalogujInit and
                // LoginFkSuccess run, since both follow the chosen program. Any exception is shown
                // in an error box.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    program = dlg.Program;
                    ZalogujInit();
                    LoginFkSuccess();
                }
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
            }
        }

        protected override void ImportDocukemts()
        {
            base.ImportDocukemts();
            var dlg = new ImportWebDialog(typ_transakcji, (OptimaClass)program);
            dane_import = new List<DaneWebClass>();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // A value of 0 takes every row in the binding source; any other value takes only
                // the rows checked in the grid.
                if (dlg.RodzajZanzacznia == 0)
                {
                    foreach (DaneWebClass item in daneWebClassBindingSource.List)
                    {
                        dane_import.Add(item);
                    }
                }
                else
                {
                    // GetSelectedRows returns view row handles, so each is turned back into its
                    // DaneWebClass through GetRow.
                    int[] rows = mainView.GetSelectedRows();
                    for (int i = 0; i < rows.Length; i++)
                    {
                        var row = mainView.GetRow(rows[i]) as DaneWebClass;
                        dane_import.Add(row);
                    }
                }
                // These must be stored before ShowDialog, because the import runs from the send
                // event while the modal progress dialog is open.
                kategoria = dlg.Kategoria;
                rejestr = dlg.NazwaRejestru;
                odliczenia = dlg.Odliczenia;
                ProgressWebDialog progressDialog = new ProgressWebDialog(dane_import.Count);
                progressDialog.SendClicked += Dlg_SendClicked;
                progressDialog.ShowDialog();
                // The list is emptied only after the progress dialog closes, so one import run
                // works on one snapshot of rows.
                dane_import.Clear();
            }
        }

        private void Dlg_SendClicked(ProgressWebDialog p)
        {
            StartImport(p);
        }

        /// <summary>
        /// Returns net, VAT and gross totals of an Optima VAT record, with all three at zero when
        /// no id is given or no record is found.
        /// </summary>
        protected override Dictionary<string, decimal> GetWartosciFvat(int? id_dok)
        {
            Dictionary<string, decimal> wartosci = new Dictionary<string, decimal>
            {
                { "netto", 0 },
                { "vat", 0 },
                { "brutto", 0 }
            };

            if (!id_dok.HasValue)
                return wartosci;

            IVAT fvat = ((OptimaClass)program).GetRejestrVat(id_dok.Value);
            if (fvat != null)
            {
                wartosci["netto"] = fvat.RazemNetto;
                wartosci["vat"] = fvat.RazemVAT;
                wartosci["brutto"] = fvat.RazemBrutto;
            }

            return wartosci;
        }
        /// <summary>
        /// Optima writes go through a separate Ado session per invoice, while the local invoice
        /// records are changed inside one NHibernate transaction.
        /// </summary>
        private void StartImport(ProgressWebDialog dlg)
        {
            OptimaClass optima = (OptimaClass)program;
            dlg.importProgress.Properties.Maximum = dane_import.Count;
            dlg.importProgress.EditValue = 0;
            bool knt_add = false;
            using (ITransaction tran = Context.DbSession.BeginTransaction())
            {
                foreach (var item in dane_import)
                {
                    knt_add = false;
                    // Items already marked as processed are only logged, yet they still get the
                    // local update and a progress step below.
                    if (item.DaneFaktury.PrzetworzonoPlik == true)
                    {
                        dlg.AddZdarzenie(string.Format(Langs.Konektor.DokumentZnajdujeSieWBazie, item.Faktura.NrFaktury));
                    }
                    else
                    {
                        // Dashes are removed so a number such as 123-456-78-90 is checked and
                        // stored as 1234567890.
                        var nip = item.Faktura.Kontrahent.NIP.Replace("-", "");
                        var knt_exist = optima.KontrahentExist(nip);
                        // For results 0, 1 and 2 a new partner is created; any other result counts
                        // as a partner that is already present.
                        if (knt_exist == 0 || knt_exist == 1 || knt_exist == 2)
                        {
                            AddKontrahent(nip, out knt_add, knt_exist, item, dlg);
                        }
                        else
                        {
                            knt_add = true;
                        }

                        // When the partner could not be added, continue also skips the local
                        // update and the progress step for this item.
                        if (!knt_add)
                            continue;

                        DateTime data = DateTime.MaxValue;
                        // The check is by invoice number and the partner's NIP. An invoice of this
                        // partner whose number is already registered is logged as existing and is
                        // not written a second time.
                        if (!optima.DocumetnExist(item.Faktura.NrFaktury, nip))
                        {
                            MelnoRio.AdoSession session = optima.CreateAdoSession();
                            data = item.Faktura.DataDok;
                            var rejestry = (MelnoRio.ICollection)session.CreateObject("CDN.RejestryVAT", null);
                            // The payment form defaults to "przelew". When item.Faktura.Platnosc
                            // matches a form known to Optima, ignoring case, that form is used.
                            string forma_p = "przelew";
                            if (!string.IsNullOrEmpty(item.Faktura.Platnosc))
                            {
                                var optima_forma = optima.FormyPlatnosci.FirstOrDefault(f => f.ToLower() == item.Faktura.Platnosc.ToLower());
                                if (optima_forma != null)
                                    forma_p = optima_forma;
                            }

                            FormaPlatnosci forma_znaleziona;
                            if (!string.IsNullOrEmpty(forma_p))
                            {
                                forma_znaleziona = (FormaPlatnosci)session.CreateObject("CDN.FormyPlatnosci", "FPl_Nazwa='" + forma_p + "'");
                            }
                            else
                            {
                                forma_znaleziona = (FormaPlatnosci)session.CreateObject("CDN.FormyPlatnosci", "FPl_Nazwa='przelew'");
                            }

                            CDNRVAT.VAT vat = (CDNRVAT.VAT)rejestry.AddNew(null);
                            CDNHeal.IKontrahent knt_znaleziony = null;
                            // Results 3 and 5 look the partner up by NIP and 4 by PESEL; the quote
                            // doubling keeps the value inside the filter string.
                            if (knt_exist == 3 || knt_exist == 5)
                            {
                                knt_znaleziony = (CDNHeal.IKontrahent)session.CreateObject("CDN.Kontrahenci", "Knt_Nip='" + nip.Replace("'", "''") + "'");
                            }
                            else if (knt_exist == 4)
                            {
                                knt_znaleziony = (CDNHeal.IKontrahent)session.CreateObject("CDN.Kontrahenci", "Knt_Pesel='" + nip.Replace("'", "''") + "'");
                            }

                            // If neither lookup found a partner, including after a new one was
                            // added, the lookup goes through OptimaClass by NIP.
                            if (knt_znaleziony == null)
                            {
                                knt_znaleziony = optima.GetKontrahent(nip, false);
                            }
                            if (knt_znaleziony != null)
                            {
                                vat.Podmiot = (CDNHeal.IPodmiot)knt_znaleziony;
                            }
                            vat.FormaPlatnosci = forma_znaleziona;
                            if (kategoria != null)
                            {
                                vat.Kategoria = (CDNHeal.Kategoria)session.CreateObject("CDN.Kategorie", "Kat_KatID='" + kategoria.ID + "'");
                            }
                            // KOSZTY gives type 2 and Sprzedaz or INNE give type 1; any other
                            // value leaves Typ unset.
                            switch (typ_transakcji)
                            {
                                case TypTransakcji.KOSZTY:
                                    {
                                        vat.Typ = 2;
                                        break;
                                    }
                                case TypTransakcji.Sprzedaz:
                                case TypTransakcji.INNE:
                                    {
                                        vat.Typ = 1;
                                        break;
                                    }
                            }
                            vat.Rejestr = rejestr;
                            vat.Dokument = item.Faktura.NrFaktury;
                            vat.DataZap = data;
                            // When the partner is found its category replaces the one set from the
                            // dialog; any exception here, such as no partner, is swallowed and the
                            // earlier category stays.
                            try
                            {
                                vat.Kategoria = knt_znaleziony.Kategoria;
                            }
                            catch
                            {
                            }

                            var elementy = vat.Elementy;
                            foreach (var pozycja in item.Faktura.PozycjeFvat)
                            {
                                var netto = pozycja.KwotaNetto;
                                var cena_vat = pozycja.KwotaVat;
                                // A rate name with no match in Optima gives null, and DodajJeden
                                // then leaves that element's rate unset.
                                var vat_ = optima.NazwyStawekVat.FirstOrDefault(s => s.Nazwa == pozycja.StawkaVat);
                                DodajJeden((CDNRVAT.VATElement)elementy.AddNew(null), netto, vat_, cena_vat, odliczenia);
                            }

                            // The invoice is marked processed and given its Optima id only after
                            // the save succeeds; a failed save is logged and leaves it unprocessed
                            // so it can be sent again.
                            try
                            {
                                session.Save();

                                if (vat != null)
                                {
                                    item.Netto = vat.RazemNetto;
                                    item.VAT = vat.RazemVAT;
                                    item.Brutto = vat.RazemBrutto;
                                }
                                item.DaneFaktury.PrzetworzonoPlik = true;
                                item.DaneFaktury.IdDokProgramFK = vat.ID.ToString();
                                item.Netto = vat.RazemNetto;
                                item.VAT = vat.RazemVAT;
                                item.Brutto = vat.RazemBrutto;
                                dlg.AddZdarzenie(Langs.Konektor.DodanoFakture + " " + item.Faktura.NrFaktury);
                            }
                            catch (System.Runtime.InteropServices.COMException comEx)
                            {
                                // A COM error with an inner exception reports that message;
                                // otherwise its error code is turned into an Optima message.
                                if (comEx.InnerException != null)
                                {
                                    dlg.AddZdarzenie(MainLang.error + ": " + comEx.InnerException.Message + " , " + Langs.Konektor.Faktura + " " + item.Faktura.NrFaktury);
                                }
                                else
                                {
                                    dlg.AddZdarzenie(MainLang.error + ": " + OptimaClass.ToOptimaMessageId(comEx.ErrorCode) + " , " + Langs.Konektor.Faktura + " " + item.Faktura.NrFaktury);
                                }
                            }
                            catch (Exception ex)
                            {
                                dlg.AddZdarzenie(Langs.Konektor.Faktura + ": " + item.Faktura.NrFaktury + " " + ex.Message);
                            }
                        }
                        else
                        {
                            dlg.AddZdarzenie(string.Format(Langs.Konektor.DokumentJuzIstnieje, item.Faktura.NrFaktury));
                        }
                    }
                    // The local record is updated whether the invoice was saved, found existing or
                    // failed, so its current state is kept.
                    Context.DbSession.Update(item.DaneFaktury);
                    dlg.importProgress.PerformStep();
                }
                // All local updates are committed together once every item has been handled.
                tran.Commit();
            }

            // Refreshes the grid so the totals and flags set on each item are shown.
            mainGrid.RefreshDataSource();
        }

        /// <summary>
        /// Creates an Optima partner from the invoice data and reports through knt_add whether the
        /// import of this invoice may go on.
        /// </summary>
        private void AddKontrahent(string nip, out bool knt_add, int knt_exist, DaneWebClass d, ProgressWebDialog dlg)
        {
            // An empty number adds nothing but still lets the invoice be imported.
            if (string.IsNullOrEmpty(nip))
            {
                knt_add = true;
                return;
            }

            MelnoRio.AdoSession sesja = ((OptimaClass)program).CreateAdoSession();
            CDNHeal.IKontrahent knt = (CDNHeal.IKontrahent)((CDNHeal.Kontrahenci)sesja.CreateObject("CDN.Kontrahenci", null)).AddNew(null);
            // Result 0 stores the number as a Polish NIP, 1 stores it as PESEL and 2 stores
            // neither; the number is also used as the partner's akronim.
            if (knt_exist == 0)
                knt.NumerNIP.UstawNIP("PL", nip, 1);
            else if (knt_exist == 1)
                knt.Pesel = nip;
            knt.Akronim = nip;
            knt.Medialny = 0;
            knt.Nazwa1 = d.Faktura.Kontrahent.Nazwa;
            knt.Adres.Gmina = d.Faktura.Kontrahent.Gmina;
            knt.Adres.KodPocztowy = d.Faktura.Kontrahent.KodPocztowy;
            knt.Adres.Miasto = d.Faktura.Kontrahent.Miejscowosc;
            knt.Adres.NrDomu = d.Faktura.Kontrahent.NrDomu;
            knt.Adres.NrLokalu = d.Faktura.Kontrahent.NrLokalu;
            knt.Adres.Poczta = d.Faktura.Kontrahent.Poczta;
            knt.Adres.Powiat = d.Faktura.Kontrahent.Powiat;
            knt.Adres.Ulica = d.Faktura.Kontrahent.Ulica;
            knt.Adres.Wojewodztwo = d.Faktura.Kontrahent.Wojewodztwo;

            // Any save error sets knt_add to false, so StartImport moves on to the next invoice
            // without writing this one.
            try
            {
                sesja.Save();
                knt_add = true;
                dlg.AddZdarzenie(Langs.Konektor.DodanoKontrahenta + ", NIP= " + nip);
            }
            catch (System.Runtime.InteropServices.COMException comEx)
            {
                // An empty COM message falls back to the Optima message for the error code.
                if (string.IsNullOrEmpty(comEx.Message))
                {
                    dlg.AddZdarzenie(OptimaClass.ToOptimaMessageId(comEx.ErrorCode));
                }
                else
                {
                    dlg.AddZdarzenie(comEx.Message);
                }
                knt_add = false;
            }
            catch (Exception ex)
            {
                dlg.AddZdarzenie(ex.Message);
                knt_add = false;
            }
        }

        /// <summary>
        /// Fills one VAT line: net amount, the Optima rate object for the matched rate and the
        /// deduction setting chosen in the import dialog.
        /// </summary>
        private void DodajJeden(CDNRVAT.VATElement Element, decimal netto, StawkaVat vat, decimal cena_vat, int odliczenia)
        {
            Element.Netto = netto;
            if (vat != null)
            {
                Element.StawkaObj = ((OptimaClass)program).GetStawkaVat((int)vat.ID);
            }
            // A zero VAT amount is not assigned, so the element keeps the VAT value it has after
            // its rate is set.
            if (cena_vat != 0)
            {
                Element.VAT = cena_vat;
            }
            Element.Odliczenia = odliczenia;
        }
    }
}
