/*
 * Connects the web-invoice panel to an enova program. A login dialog supplies the program object.
 * The import action then lets the user take all grid rows or only the selected ones, plus a
 * document definition, and opens a progress dialog whose send button runs StartImport. For each
 * chosen invoice, StartImport creates a contractor keyed by the dash-free NIP when enova has none,
 * builds a VAT register entry from the invoice lines and hands it to a creator object, logging
 * each outcome to the progress dialog. GetWartosciFvat reads the totals of an existing register
 * entry.
 */
using Common.Enova.Dialogs;
using Common.Enova.Logic;
using Common.Enova.Logic.Classes;
using Common.FK.Core;
using Common.Konektor.Classes;
using Common.Konektor.View.Dialogs;
using Common.UI;
using Meltalix.Business.MeltalixLite;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Security.AccessControl;
using System.Windows.Forms;

namespace Common.Konektor.View.Modules
{
    public class KonektorWebPanelEnova : KonektorWebPanelBase
    {
        /// <summary>
        /// Deduction setting copied from the options dialog on each confirmed import.
        /// </summary>
        private string odliczenia = string.Empty;

        /// <summary>
        /// Document definition chosen in the options dialog; when it is null, GetRvat leaves the
        /// register entry's definition unset.
        /// </summary>
        DaneIdKodClass def;

        private IContainer components;

        #region login to fk

        /// <summary>
        /// loguje do programu fk
        /// </summary>
        protected override void LoginFK()
        {
            base.LoginFK();

            try
            {
                // The dialog receives the panel's Context, and this method replaces program only
                // on an OK result, so a cancelled login assigns nothing here.
                LoginEnovaBaseDialog dlg = new LoginEnovaBaseDialog { Context = Context };
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    program = dlg.Program;
                    ZalogujInit();

                    LoginFkSuccess();
                }
            }
            catch (Exception ex)
            {
                // Any exception from the dialog or from the post-login initialisation ends up in
                // an error box and does not propagate.
                CommonDialogs.MessageBoxError(ex);
            }

        }



        #endregion

        #region import dokumentów

        /// <summary>
        /// importuje dokumenty
        /// </summary>
        protected override void ImportDocukemts()
        {
            base.ImportDocukemts();
            // The options dialog needs program as an EnovaClass; a program of any other type makes
            // this cast throw InvalidCastException.
            ImportEnovaOptionsDlg dlg = new ImportEnovaOptionsDlg((EnovaClass)program);
            dane_import = new List<DaneWebClass>();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // A RodzajZanzacznia of 0 takes every row in the binding source; any other value
                // takes only the rows selected in the grid view.
                if (dlg.RodzajZanzacznia == 0)
                {
                    foreach (DaneWebClass item in daneWebClassBindingSource.List)
                    {
                        dane_import.Add(item);
                    }
                }
                else
                {
                    int[] rows = mainView.GetSelectedRows();
                    for (int i = 0; i < rows.Length; i++)
                    {
                        DaneWebClass item = mainView.GetRow(rows[i]) as DaneWebClass;
                        dane_import.Add(item);
                    }
                }
                // Both choices are kept in fields because StartImport runs later from the progress
                // dialog's event and reads def through GetRvat.
                def = dlg.DefDokumentu;
                odliczenia = dlg.Odliczenia;
                // The progress bar is sized to the item count, and StartImport calls PerformStep
                // exactly once per invoice in each of its branches, so the bar ends full.
                ProgressWebDialog dlg2 = new ProgressWebDialog(dane_import.Count);
                dlg2.SendClicked += new ProgressWebDialog.LinkHandler(Dlg_SendClicked);
                // ShowDialog blocks while the import runs from SendClicked, so the list must stay
                // filled until it returns and is only cleared afterwards.
                dlg2.ShowDialog();
                dane_import.Clear();
            }

        }

        private void Dlg_SendClicked(ProgressWebDialog p)
        {
            StartImport(p);
        }

        /// <summary>
        /// Returns the netto, vat and brutto totals of the enova register entry with this id. A
        /// null id or a missing entry leaves all three keys at 0. For example, id 15 is looked up
        /// as the string "15".
        /// </summary>
        protected override Dictionary<string, decimal> GetWartosciFvat(int? id_dok)
        {
            Dictionary<string, decimal> dict = new Dictionary<string, decimal>()
            {
                {"netto" , 0 },
                {"vat" , 0 },
                {"brutto" , 0 },
            };
            if (!id_dok.HasValue)
            {
                return dict;
            }
            RejestrVatEnovaItem rejestr = ((EnovaClass)program).GetRVatByID<RejestrVatEnovaItem>(id_dok.Value.ToString());
            if (rejestr != null)
            {
                dict["netto"] = rejestr.RazemNetto;
                dict["vat"] = rejestr.RazemVat;
                dict["brutto"] = rejestr.RazemBrutto;
            }
            return dict;
        }

        private void StartImport(ProgressWebDialog dlg)
        {
            EnovaClass enova = (EnovaClass)program;
            foreach (DaneWebClass f in dane_import)
            {
                // Documents already marked as processed are skipped; a null PrzetworzonoPlik
                // counts as not processed.
                if (f.DaneFaktury.PrzetworzonoPlik == true)
                {
                    dlg.AddZdarzenie("Dokument " + f.Faktura.NrFaktury + " znajduje się już w bazie");
                    dlg.importProgress.PerformStep();
                    continue;
                }
                // Dashes are removed, so "123-456-78-90" becomes "1234567890". That value is used
                // for the existence check and as both the NIP and the Akronim of the contractor.
                string nip = f.Faktura.Kontrahent.NIP.Replace("-", "");
                KontrahentEnovaItem kont = GetKontrahent(f.Faktura, nip);
                // A failed contractor creation is only logged; the loop still goes on to the
                // register entry for the same invoice.
                if (!enova.KontrahentExist(nip))
                {
                    ICreatorItem creator = MainPodmiotCreator.GetPodmiotCreator(program);
                    try
                    {

                        if (creator.Create(kont))
                        {
                            dlg.AddZdarzenie(Langs.Konektor.DodanoKontrahenta + ", NIP= " + nip);
                        }
                        else
                        {
                            // Turning a false result into an exception sends it to the same
                            // dash-prefixed log line as errors thrown by Create.
                            throw new Exception(creator.Error);
                        }
                    }
                    catch (Exception ex)
                    {
                        dlg.AddZdarzenie("-" + ex.Message);
                    }

                }
                // Register entries are matched by invoice number; an existing one is logged with
                // the doc_exist message and is not created again.
                if (!enova.RejestrExist(f.Faktura.NrFaktury))
                {
                    RejestrVatEnovaItem rejestr;
                    try
                    {
                        // GetRvat throws when a line's VAT rate is unknown; that invoice is then
                        // logged, stepped and skipped without calling the register creator.
                        rejestr = GetRvat(enova, f.Faktura, kont);
                    }
                    catch (Exception ex)
                    {
                        dlg.AddZdarzenie("Błąd dodawania faktury " + f.Faktura.NrFaktury + ": " + ex.Message);
                        dlg.importProgress.PerformStep();
                        continue;
                    }

                    ICreatorItem creator2 = MainRejestrVatCreator.GetRvatCreator((IProgramFKClass)enova);
                    if (creator2.Create(rejestr))
                    {
                        dlg.AddZdarzenie("Dodano fakturę numer " + f.Faktura.NrFaktury);
                    }
                    else
                    {
                        dlg.AddZdarzenie("Błąd dodawania faktury " + f.Faktura.NrFaktury + ": " + creator2.Error);
                    }
                }
                else
                {
                    dlg.AddZdarzenie(string.Format(Meltalix.Lang.MainLang.doc_exist, f.Faktura.NrFaktury));
                }
                dlg.importProgress.PerformStep();
            }
            // Refreshes the grid once after the whole batch instead of after each invoice.
            mainGrid.RefreshDataSource();
        }

        public KonektorWebPanelEnova()
        {
            InitializeComponent();
        }



        /// <summary>
        /// Builds the contractor from the invoice's contractor fields, using the dash-free NIP for
        /// both NIP and Akronim.
        /// </summary>
        private KontrahentEnovaItem GetKontrahent(Faktura d, string nip)
        {
            return new KontrahentEnovaItem()
            {

                NIP = nip,
                Akronim = nip,
                Nazwa = d.Kontrahent.Nazwa,
                Gmina = d.Kontrahent.Gmina,
                KodPocztowy = d.Kontrahent.KodPocztowy,
                Miejscowosc = d.Kontrahent.Miejscowosc,
                NrDomu = d.Kontrahent.NrDomu,
                NrLokalu = d.Kontrahent.NrLokalu,
                Poczta = d.Kontrahent.Poczta,
                Powiat = d.Kontrahent.Powiat,
                Ulica = d.Kontrahent.Ulica,
            };

        }

        /// <summary>
        /// Builds the register entry for one invoice. The invoice's DataDok is copied into all four
        /// dates, and each invoice line becomes one position carrying enova's rate ID. Only the Kod
        /// of the chosen definition is copied.
        /// </summary>
        private RejestrVatEnovaItem GetRvat(EnovaClass enova, Faktura f, KontrahentEnovaItem knt)
        {
            RejestrVatEnovaItem rv = new RejestrVatEnovaItem()
            {
                NumerDokumentu = f.NrFaktury,

                Podmiot = knt,

            };
            if (def != null)
            {
                rv.DefinicjaDokumentu = new DaneIdKodClass()
                {
                    Kod = def.Kod,

                };
            }


            rv.DataWplywu = f.DataDok;
            rv.DataEwidencji = f.DataDok;
            rv.NumerDodatkowy = "";
            rv.DataWystawienia = f.DataDok;
            rv.DataOperacji = f.DataDok;
            rv.Opis = "";

            foreach (Pozycja p in f.PozycjeFvat)
            {
                // Each line's VAT rate is looked up by its name in enova; a rate with no match
                // stops building this document with an error message.
                var stawka = enova.StawkaVatByName(p.StawkaVat);
                if (stawka == null)
                {
                    throw new Exception("Nie znaleziono stawki VAT " + p.StawkaVat);
                }

                rv.AddPozycja(enova, p.KwotaNetto, p.KwotaVat, p.KwotaBrutto, (int)stawka.ID);
            }
            return rv;
        }
        #endregion

        /// <summary>
        /// Disposes the component container created in InitializeComponent before the base panel
        /// disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the component container and sets font scaling and the panel title.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            AutoScaleMode = AutoScaleMode.Font;
            Text = "KonektorWebPanelEnova";
        }
    }
}
