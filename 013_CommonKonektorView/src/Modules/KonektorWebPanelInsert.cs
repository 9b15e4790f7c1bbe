/*
 * Connects the web-invoice panel to an Insert program. After login supplies an InsertClass, the
 * import action collects all or only the selected grid rows and stores the description, category,
 * kind and deduction choices from the options dialog in fields. It then runs StartImport from the
 * progress dialog's send button. For each unprocessed invoice whose number is not yet registered,
 * StartImport looks up the contractor by dash-free NIP, maps each line's rate text to one of the
 * program's rate names and calls AddRejestrVAT. On success it marks the invoice data as processed
 * in the panel's own database session. GetWartosciFvat reads totals from the vat__EwidVAT table
 * through Entities.
 */
using Common.Enova.Logic.Classes;
using Common.FK.Core;
using Common.Insert;
using Common.Insert.DB.V173;
using Common.Insert.Dialogs;
using Common.Konektor.Classes;
using Common.Konektor.View.Dialogs;
using Common.UI;
using Meltalix.Business.MeltalixLite;
using Meltalix.Data.Items;
using NHibernate;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Common.Konektor.View.Modules
{
    public class KonektorWebPanelInsert : KonektorWebPanelBase
    {
        /// <summary>
        /// Description, category, kind and deduction mode are set from the options dialog on each
        /// confirmed import and apply to every invoice of that run.
        /// </summary>
        private string opis = string.Empty;
        private KategoriaKodOpisClass kategoria;
        private Common.FK.Items.DaneClass rodzaj;
        /// <summary>
        /// Numeric deduction mode, cast to SposobOdliczenia when AddRejestrVAT is called.
        /// </summary>
        private int odliczenia;
        private IContainer components;


        /// <summary>
        /// loguje do programu fk
        /// </summary>
        protected override void LoginFK()
        {
            base.LoginFK();

            try
            {
                // program is assigned only on an OK result; in this class LoginFkSuccess runs
                // before ZalogujInit.
                LoginInsertBaseDialog dlg = new LoginInsertBaseDialog { Context = Context };
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    
                    program = dlg.Insert;
                    LoginFkSuccess();
                    ZalogujInit();
                }
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
            }

        }

        /// <summary>
        /// importuje dokumenty
        /// </summary>
        protected override void ImportDocukemts()
        {
            base.ImportDocukemts();
            ImportInsertOptionsDlg dlg = new ImportInsertOptionsDlg((InsertClass)program, false);
            dane_import = new List<DaneWebClass>();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // A RodzajZanzacznia of 0 imports every row in the binding source; any other value
                // imports only the rows selected in the grid view.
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
                opis = dlg.Opis;
                kategoria = dlg.Kategoria;
                rodzaj = dlg.Rodzaj;
                odliczenia =dlg.Odliczenia;
                // The dialog blocks while StartImport runs from its send button, and dane_import
                // is cleared only after it closes.
                ProgressWebDialog dlg2 = new ProgressWebDialog(dane_import.Count);
                dlg2.SendClicked += WebDlg_SendClicked;
                dlg2.ShowDialog();
                dane_import.Clear();
            }

        }

        private void WebDlg_SendClicked(ProgressWebDialog p)
        {
            StartImport(p);
        }

        /// <summary>
        /// Opens a new Entities context on the Insert connection string for each call and disposes
        /// it afterwards. When no row has ev_Id equal to the id, the dictionary is returned empty,
        /// with no netto, vat or brutto keys; otherwise it holds that row's three totals.
        /// </summary>
        protected override Dictionary<string,decimal> GetWartosciFvat(int? id_dok)
        {
            Dictionary<string, decimal> dict = new Dictionary<string, decimal>
            {
                
            };
            using (Entities ent = new Entities(((InsertClass)program).ConnectionString))
            {
                vat__EwidVAT rejestr = ent.vat__EwidVAT.FirstOrDefault(t => t.ev_Id == id_dok.Value);
                if (rejestr != null)
                {
                    dict["netto"] = rejestr.ev_Netto;
                    dict["vat"] = rejestr.ev_KwotaVAT;
                    dict["brutto"] = rejestr.ev_Brutto;
                }
            }
            return dict;

        }

        private void StartImport(ProgressWebDialog dlg)
        {
            InsertClass insert = (InsertClass)program;
            foreach (DaneWebClass f in dane_import)
            {

                // The processed flag is set further down after a successful add, so an invoice
                // imported once is logged and skipped on later runs.
                if (f.DaneFaktury.PrzetworzonoPlik == true)
                {
                    dlg.AddZdarzenie(string.Format(Langs.Konektor.DokumentJestJuzPtrzetworzony, f.Faktura.NrFaktury));
                    dlg.importProgress.PerformStep();
                    continue;
                }

                // Dashes are stripped, so "123-456-78-90" is looked up as "1234567890".
                string nip = f.Faktura.Kontrahent.NIP.Replace("-", "");
                string error;
                int id;
                string knt_name = string.Empty;
                dlg.AddZdarzenie(knt_name);

                // The register number is checked first, so an existing entry is reported without
                // looking up the contractor.
                if (!insert.RejestrExist(f.Faktura.NrFaktury))
                {
                    // Contractors are not created here: when none matches the NIP, the invoice is
                    // logged and no register is added.
                    adr__Ewid knt = insert.GetKontrahent(nip);
                    if (knt != null)
                    {
                        List<Common.Insert.Classes.PozycjaVat> pr = new List<Common.Insert.Classes.PozycjaVat>();
                        foreach (Pozycja item in f.Faktura.PozycjeFvat)
                        {
                            // Each position receives the program's list of rate names together
                            // with the line's net and VAT amounts.
                            Common.Insert.Classes.PozycjaVat pozycja = new Common.Insert.Classes.PozycjaVat(insert.NazwyStawekVat)
                            {
                                KwotaNetto = item.KwotaNetto,
                                KwotaVat = item.KwotaVat,

                            };
                            // Spaces are removed and the text is lower-cased before matching. For
                            // example, " 8 %" becomes "8%" and picks name "8", "ZW" picks "zw",
                            // and "np" picks "npo". Any other text, such as "7%", falls back to
                            // name "23", and FirstOrDefault leaves StawkaVat null when the list
                            // lacks the name.
                            switch (item.StawkaVat.Replace(" ", "").ToLower())
                            {
                                case "23%":
                                    {
                                        pozycja.StawkaVat = insert.NazwyStawekVat.FirstOrDefault(t => t.Nazwa == "23");
                                        break;
                                    }

                                case "8%":
                                    {
                                        pozycja.StawkaVat = insert.NazwyStawekVat.FirstOrDefault(t => t.Nazwa == "8");
                                        break;
                                    }


                                case "5%":
                                    {
                                        pozycja.StawkaVat = insert.NazwyStawekVat.FirstOrDefault(t => t.Nazwa == "5");
                                        break;
                                    }


                                case "0%":
                                    {
                                        pozycja.StawkaVat = insert.NazwyStawekVat.FirstOrDefault(t => t.Nazwa == "0");
                                        break;
                                    }
                                case "zw":
                                    {
                                        pozycja.StawkaVat = insert.NazwyStawekVat.FirstOrDefault(t => t.Nazwa == "zw");
                                        break;
                                    }
                                case "np":
                                    {
                                        pozycja.StawkaVat = insert.NazwyStawekVat.FirstOrDefault(t => t.Nazwa == "npo");
                                        break;
                                    }
                                default:
                                    {
                                        pozycja.StawkaVat = insert.NazwyStawekVat.FirstOrDefault(t => t.Nazwa == "23");
                                        break;
                                    }

                            }

                            pozycja.KwotaBrutto = item.KwotaBrutto;

                            pr.Add(pozycja);

                        }
                        error = string.Empty;
                        id = -1;

                        // Every date argument is the invoice's DataDok. opis, kategoria, rodzaj
                        // and odliczenia come from the options dialog, and pr holds the positions
                        // mapped above.
                        if (insert.AddRejestrVAT(2, knt, f.Faktura.NrFaktury,
                                                   opis, f.Faktura.DataDok, kategoria,
                                                   false, f.Faktura.DataDok, null, null, f.Faktura.DataDok, f.Faktura.DataDok,
                                                   f.Faktura.DataDok, false, false, rodzaj,
                                                   (Common.Insert.SposobOdliczenia)odliczenia,
                                                   Common.Insert.PrzypadekSzczegolny.Brak, pr, out error, out id))
                        {
                            // The processed flag is written through Context.DbSession in its own
                            // transaction, and only after AddRejestrVAT reported success.
                            using (ITransaction tr = Context.DbSession.BeginTransaction())
                            {
                                dlg.AddZdarzenie(string.Format(Langs.Konektor.RejestrNumerZostalDodany, f.Faktura.NrFaktury));
                                f.DaneFaktury.PrzetworzonoPlik = true;
                                Context.DbSession.Update(f.DaneFaktury);
                                tr.Commit();
                            }


                        }
                        else
                        {
                            // A failed add leaves the invoice unflagged, so a later run will try
                            // it again.
                            dlg.AddZdarzenie(Meltalix.Lang.MainLang.error + ": " + error);
                        }
                    }
                    else
                    {
                        dlg.AddZdarzenie(Langs.Konektor.BladPrzyPobieraniuKontrahenta);
                    }

                }
                else
                {
                    dlg.AddZdarzenie(string.Format(Langs.Konektor.RejestrIstniejeJuzWBAzie, f.Faktura.NrFaktury));
                }

                // Steps once for every invoice that reached this point; the processed-invoice
                // branch above steps on its own before continuing.
                dlg.importProgress.PerformStep();

            }
            // Refreshes the grid after the batch so updated rows are shown.
            mainGrid.RefreshDataSource();
        }

        public KonektorWebPanelInsert()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the component container before the base panel disposes itself.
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
            Text = "KonektorWebPanelInsert";
        }
    }
}
