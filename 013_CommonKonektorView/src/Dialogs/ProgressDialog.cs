/*
 * Imports the rows of a DataTable into VAT registers through the Optima object and shows progress
 * and messages while it runs. The column map pairs logical keys such as "nip", "nrDok" and
 * "dataDok" with column indices in the table. When the dialog is shown, the Close button is
 * disabled and ImportWpisy runs on the UI thread. For each row it may first create a missing
 * partner, then builds a register entry with one element per nonzero rate amount, unless that
 * document already exists. Messages collect in the list box through AddKonsolaText, and the
 * save-log button writes them to a text file.
 */
using Common.UI;
using Common.UI.Dialogs;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Common.Konektor.View.Dialogs
{
    public partial class ProgressDialog : BaseDialog
    {
        /// <summary>
        /// Maps field keys to column indices in tabela. "nip", "nrDok" and "dataDok" are indexed
        /// without a check, so a map without them throws; the name, net and VAT keys are checked
        /// with ContainsKey first.
        /// </summary>
        private readonly Dictionary<string, int> powiazania;

        /// <summary>
        /// Source rows. Each row gives one partner check and at most one register entry.
        /// </summary>
        private readonly DataTable tabela;

        /// <summary>
        /// Supplies sessions, existence checks, partner and VAT rate lookups used throughout the
        /// import.
        /// </summary>
        private readonly Common.Optima.OptimaClass optima;

        /// <summary>
        /// True writes register type 1 on every entry, false writes type 2.
        /// </summary>
        private readonly bool is_zakupowy;

        /// <summary>
        /// Register name written into every created entry.
        /// </summary>
        private readonly string nazwa_rejestru;

        /// <summary>
        /// Optional. When set, its ID is resolved once to a category object before the loop; a
        /// failed lookup cancels the whole import.
        /// </summary>
        private readonly Meltalix.Data.Items.KategoriaKodOpisClass kategoria;

        /// <summary>
        /// Name of the payment form looked up for every entry; null is treated as an empty name.
        /// </summary>
        private readonly string forma_platnosci = string.Empty;

        /// <summary>
        /// Chooses how the date cell is parsed: Excel cells are read as OLE Automation numbers,
        /// other types through Convert.ToDateTime.
        /// </summary>
        private readonly Common.Enums.TypPlikuKonektor typ;

        /// <summary>
        /// Only stores the arguments. InitializeComponent must run before the last line, because
        /// importProgress is created there.
        /// </summary>
        public ProgressDialog(Dictionary<string, int> powiazania, DataTable tabela, Common.Enums.TypPlikuKonektor typ, Common.Optima.OptimaClass optima, bool is_zakupowy, string nazwa_rejestru, string forma_platnosci, Meltalix.Data.Items.KategoriaKodOpisClass kategoria)
        {
            this.powiazania = powiazania;
            this.tabela = tabela;
            this.typ = typ;
            this.optima = optima;
            this.is_zakupowy = is_zakupowy;
            this.forma_platnosci = forma_platnosci;
            this.nazwa_rejestru = nazwa_rejestru;
            this.kategoria = kategoria;
            InitializeComponent();
            // Provisional maximum from the map size; ImportWpisy replaces it with the row count
            // before any step is taken.
            importProgress.Properties.Maximum = powiazania.Count;
        }

        /// <summary>
        /// closeBtn is enabled again when ImportWpisy reaches its end or returns early. An
        /// exception leaves the button disabled.
        /// </summary>
        private void ProgressDialog_Shown(object sender, EventArgs e)
        {
            closeBtn.Enabled = false;
            // Blocks the UI thread for one second. The import that follows also blocks it, so list
            // and label changes appear only through their explicit Update calls.
            System.Threading.Thread.Sleep(1000);
            try
            {
                ImportWpisy();
            }
            catch (Exception ex)
            {
                // An exception that escapes ImportWpisy ends the loop at the current row; later
                // rows are not processed.
                CommonDialogs.MessageBoxError(ex);
            }
        }

        /// <summary>
        /// Walks tabela once. Each row gets its own sessions for the partner and for the register
        /// entry, so a failed save affects only that row.
        /// </summary>
        private void ImportWpisy()
        {
            // Shows the wait cursor during the long synchronous loop.
            Cursor.Current = Cursors.WaitCursor;
            importProgress.Properties.Maximum = tabela.Rows.Count;
            statusLabel.Text = "Dodawanie rejestrów do programu...";
            // This session serves only to fetch the category object; partners and entries use
            // their own sessions.
            MelnoRio.AdoSession adoSession = optima.CreateAdoSession();
            CDNHeal.Kategoria kategoriaZRejestru = kategoria != null ? GetKategoria(adoSession) : null;
            // Without a category object for a chosen category, nothing is imported. The only
            // trace is the console line written by GetKategoria.
            if (kategoria != null && kategoriaZRejestru == null)
            {
                closeBtn.Enabled = true;
                return;
            }
            foreach (DataRow row in tabela.Rows)
            {
                // A DBNull cell gives an empty string, which is then used as NIP, PESEL and
                // acronym alike.
                string nipToFind = row[powiazania["nip"]].ToString();
                // Statuses 0, 1 and 2 create a new partner; any other value skips creation and
                // goes straight to the document.
                int kontrahentStatus = optima.KontrahentExist(nipToFind);
                if (kontrahentStatus == 0 || kontrahentStatus == 1 || kontrahentStatus == 2)
                {
                    MelnoRio.AdoSession sesjaKontrahent = optima.CreateAdoSession();
                    CDNHeal.IKontrahent kontrahent = (CDNHeal.IKontrahent)(object)((MelnoRio.IAdoCollection)(CDNHeal.Kontrahenci)(object)((MelnoRio.IAdoSession)sesjaKontrahent).CreateObject("CDN.Kontrahenci", null)).AddNew(null);
                    _ = kontrahent.Adres;
                    // The name defaults to the identifier itself and is replaced by the mapped
                    // name cell's text only when a "kntNazwa" column is mapped.
                    string nazwaKontrahenta = nipToFind;
                    if (powiazania.ContainsKey("kntNazwa") && row[powiazania["kntNazwa"]] != null)
                    {
                        nazwaKontrahenta = row[powiazania["kntNazwa"]].ToString();
                    }
                    if (kontrahentStatus == 0)
                    {
                        CDNHeal.INumerNIP numerNIP = kontrahent.NumerNIP;
                        // The NIP is set only when SprawdzNIP returns 1 for country "PL";
                        // otherwise the partner is saved without a NIP.
                        if (numerNIP.SprawdzNIP("PL", nipToFind) == 1)
                        {
                            numerNIP.UstawNIP("PL", nipToFind, 1);
                        }
                    }
                    else if (kontrahentStatus == 1)
                    {
                        kontrahent.Pesel = nipToFind;
                    }
                    // The identifier doubles as the acronym.
                    kontrahent.Akronim = nipToFind;
                    kontrahent.Medialny = 0;
                    kontrahent.Nazwa1 = nazwaKontrahenta;
                    try
                    {
                        // If the code is taken, a suffix is added, so "1234567890" becomes
                        // "1234567890_0". The check sits inside the try, so its failure is handled
                        // like a failed save.
                        if (optima.KontrahentKodExist(nipToFind))
                        {
                            kontrahent.Akronim = nipToFind + "_0";
                        }
                        ((MelnoRio.IAdoSession)sesjaKontrahent).Save();
                    }
                    catch (System.Runtime.InteropServices.COMException comEx)
                    {
                        // A COM error with no message is translated from its ErrorCode instead.
                        if (string.IsNullOrEmpty(comEx.Message))
                        {
                            CommonDialogs.MessageBoxError(Common.Optima.OptimaClass.ToOptimaMessageId(comEx.ErrorCode));
                        }
                        else
                        {
                            CommonDialogs.MessageBoxError((Exception)comEx);
                        }
                        // A failed partner save skips only this row. The rows that follow are
                        // still processed.
                        importProgress.PerformStep();
                        continue;
                    }
                    catch (Exception ex)
                    {
                        CommonDialogs.MessageBoxError(ex);
                        importProgress.PerformStep();
                        continue;
                    }
                    // Logged only after the partner was saved.
                    AddKonsolaText(string.Format(Meltalix.Lang.MainLang.customer_add_nip, nipToFind));
                }
                string nrDokumentu = string.Empty;
                // These defaults remain when the cells are empty: an empty number and
                // DateTime.MaxValue.
                DateTime dataDokumentu = DateTime.MaxValue;
                if (row[powiazania["nrDok"]] != null)
                {
                    nrDokumentu = row[powiazania["nrDok"]].ToString();
                }
                // A document number that this partner's NIP already has is only logged, and no
                // second entry is created. An empty number, from a null cell, is checked the same way.
                if (!optima.DocumetnExist(nrDokumentu, nipToFind))
                {
                    MelnoRio.AdoSession sesjaRejestr = optima.CreateAdoSession();
                    if (!row.IsNull(powiazania["dataDok"]))
                    {
                        if (typ == Common.Enums.TypPlikuKonektor.Excel)
                        {
                            // An Excel date arrives as a serial number; for example 1.5 reads as
                            // noon on the second day of the OLE Automation calendar.
                            dataDokumentu = DateTime.FromOADate(Convert.ToDouble(row[powiazania["dataDok"]]));
                        }
                        else
                        {
                            dataDokumentu = Convert.ToDateTime(row[powiazania["dataDok"]]);
                        }
                    }
                    MelnoRio.ICollection rejestry = (MelnoRio.ICollection)(object)((MelnoRio.IAdoSession)sesjaRejestr).CreateObject("CDN.RejestryVAT", null);
                    // Single quotes in the name are doubled inside the filter, so a'b is searched
                    // as 'a''b'.
                    OP_KASBOLib.FormaPlatnosci formaPlatnosci = (OP_KASBOLib.FormaPlatnosci)(object)((MelnoRio.IAdoSession)sesjaRejestr).CreateObject("CDN.FormyPlatnosci", "FPl_Nazwa='" + (forma_platnosci ?? string.Empty).Replace("'", "''") + "'");
                    CDNRVAT.VAT rejestrVat = (CDNRVAT.VAT)(object)rejestry.AddNew(null);
                    // A null result leaves Podmiot unset, and the entry is still built and saved.
                    CDNHeal.IKontrahent kontrahentRejestru = optima.GetKontrahent(nipToFind, with_error: true);
                    if (kontrahentRejestru != null)
                    {
                        ((CDNRVAT.IVAT)rejestrVat).Podmiot = (CDNHeal.IPodmiot)kontrahentRejestru;
                    }
                    ((CDNRVAT.IVAT)rejestrVat).FormaPlatnosci = formaPlatnosci;
                    // The register category is set first; the partner's category below overrides
                    // it when that assignment succeeds.
                    if (kategoria != null)
                    {
                        ((CDNRVAT.IVAT)rejestrVat).Kategoria = kategoriaZRejestru;
                    }
                    if (is_zakupowy)
                    {
                        ((CDNRVAT.IVAT)rejestrVat).Typ = 1;
                    }
                    else
                    {
                        ((CDNRVAT.IVAT)rejestrVat).Typ = 2;
                    }
                    ((CDNRVAT.IVAT)rejestrVat).Rejestr = nazwa_rejestru;
                    ((CDNRVAT.IVAT)rejestrVat).Dokument = nrDokumentu;
                    ((CDNRVAT.IVAT)rejestrVat).DataZap = dataDokumentu;
                    // Any failure here, including a null partner, is swallowed, and the category
                    // set earlier stays.
                    try
                    {
                        ((CDNRVAT.IVAT)rejestrVat).Kategoria = kontrahentRejestru.Kategoria;
                    }
                    catch
                    {
                    }
                    // Elements added below belong to this entry and are saved with it by the
                    // session Save.
                    MelnoRio.ICollection elementy = ((CDNRVAT.IVAT)rejestrVat).Elementy;
                    // Commas are replaced with dots before parsing, and the parse uses the
                    // invariant culture, so "123,45" and "123.45" both read as 123.45.
                    if (powiazania.ContainsKey("netto23") && row[powiazania["netto23"]] != null && decimal.TryParse(row[powiazania["netto23"]].ToString().Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out var netto23))
                    {
                        // The 23% rate is found by value; if none matches, vat23 is null and
                        // DodajJeden leaves the element's rate unset.
                        Meltalix.Data.Items.StawkaVat vat23 = optima.NazwyStawekVat.FirstOrDefault((Meltalix.Data.Items.StawkaVat x) => x.Wartosc == 23m);
                        decimal cena_vat23 = default(decimal);
                        if (powiazania.ContainsKey("vat23"))
                        {
                            // A missing or unparsable VAT amount leaves 0, which DodajJeden reads
                            // as "do not override the VAT".
                            decimal.TryParse(row[powiazania["vat23"]].ToString().Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out cena_vat23);
                        }
                        // A zero net amount adds no element, so an all-zero row yields an entry
                        // with no elements.
                        if (netto23 != decimal.Zero)
                        {
                            DodajJeden((CDNRVAT.VATElement)(object)elementy.AddNew(null), netto23, vat23, cena_vat23);
                        }
                    }
                    // Same pattern as the 23% block, for the 8% rate.
                    if (powiazania.ContainsKey("netto8") && row[powiazania["netto8"]] != null && decimal.TryParse(row[powiazania["netto8"]].ToString().Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out var netto8))
                    {
                        Meltalix.Data.Items.StawkaVat vat8 = optima.NazwyStawekVat.FirstOrDefault((Meltalix.Data.Items.StawkaVat x) => x.Wartosc == 8m);
                        decimal cena_vat8 = default(decimal);
                        if (powiazania.ContainsKey("vat8"))
                        {
                            decimal.TryParse(row[powiazania["vat8"]].ToString().Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out cena_vat8);
                        }
                        if (netto8 != decimal.Zero)
                        {
                            DodajJeden((CDNRVAT.VATElement)(object)elementy.AddNew(null), netto8, vat8, cena_vat8);
                        }
                    }
                    // Same pattern as the 23% block, for the 5% rate.
                    if (powiazania.ContainsKey("netto5") && row[powiazania["netto5"]] != null && decimal.TryParse(row[powiazania["netto5"]].ToString().Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out var netto5))
                    {
                        Meltalix.Data.Items.StawkaVat vat5 = optima.NazwyStawekVat.FirstOrDefault((Meltalix.Data.Items.StawkaVat x) => x.Wartosc == 5m);
                        decimal cena_vat5 = default(decimal);
                        if (powiazania.ContainsKey("vat5"))
                        {
                            decimal.TryParse(row[powiazania["vat5"]].ToString().Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out cena_vat5);
                        }
                        if (netto5 != decimal.Zero)
                        {
                            DodajJeden((CDNRVAT.VATElement)(object)elementy.AddNew(null), netto5, vat5, cena_vat5);
                        }
                    }
                    if (powiazania.ContainsKey("netto0") && row[powiazania["netto0"]] != null && decimal.TryParse(row[powiazania["netto0"]].ToString().Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out var netto0))
                    {
                        // The 0% rate has no VAT amount column, so the VAT is never overridden for
                        // it.
                        Meltalix.Data.Items.StawkaVat vat0 = optima.NazwyStawekVat.FirstOrDefault((Meltalix.Data.Items.StawkaVat x) => x.Wartosc == default(decimal));
                        decimal cena_vat0 = default(decimal);
                        if (netto0 != decimal.Zero)
                        {
                            DodajJeden((CDNRVAT.VATElement)(object)elementy.AddNew(null), netto0, vat0, cena_vat0);
                        }
                    }
                    if (powiazania.ContainsKey("nettoZW") && row[powiazania["nettoZW"]] != null && decimal.TryParse(row[powiazania["nettoZW"]].ToString().Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out var nettoZW))
                    {
                        // Exempt and non-taxable rates are matched by Nazwa rather than by
                        // Wartosc.
                        Meltalix.Data.Items.StawkaVat vatZW = optima.NazwyStawekVat.FirstOrDefault((Meltalix.Data.Items.StawkaVat x) => x.Nazwa == "ZW");
                        decimal cena_vatZW = default(decimal);
                        if (nettoZW != decimal.Zero)
                        {
                            DodajJeden((CDNRVAT.VATElement)(object)elementy.AddNew(null), nettoZW, vatZW, cena_vatZW);
                        }
                    }
                    if (powiazania.ContainsKey("nettoNP") && row[powiazania["nettoNP"]] != null && decimal.TryParse(row[powiazania["nettoNP"]].ToString().Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out var nettoNP))
                    {
                        Meltalix.Data.Items.StawkaVat vatNP = optima.NazwyStawekVat.FirstOrDefault((Meltalix.Data.Items.StawkaVat x) => x.Nazwa == "NP");
                        decimal cena_vatNP = default(decimal);
                        if (nettoNP != decimal.Zero)
                        {
                            DodajJeden((CDNRVAT.VATElement)(object)elementy.AddNew(null), nettoNP, vatNP, cena_vatNP);
                        }
                    }
                    // Save failures are written to the list rather than shown in a message box,
                    // and the loop moves on to the next row.
                    try
                    {
                        ((MelnoRio.IAdoSession)sesjaRejestr).Save();
                        // Logged after a successful save.
                        AddKonsolaText(Langs.Konektor.DodanoFakture + " " + nrDokumentu);
                    }
                    catch (System.Runtime.InteropServices.COMException comEx)
                    {
                        if (comEx.InnerException != null)
                        {
                            AddKonsolaText($"{Meltalix.Lang.MainLang.error}: " + comEx.InnerException.Message + " , faktura " + nrDokumentu);
                        }
                        else
                        {
                            AddKonsolaText($"{Meltalix.Lang.MainLang.error}: " + Common.Optima.OptimaClass.ToOptimaMessageId(comEx.ErrorCode) + " , faktura " + nrDokumentu);
                        }
                    }
                    catch (Exception ex)
                    {
                        AddKonsolaText(Meltalix.Lang.MainLang.invoice + " " + nrDokumentu + " " + ex.Message);
                    }
                }
                else
                {
                    // The number is logged and no entry is created for it.
                    AddKonsolaText(string.Format(Meltalix.Lang.MainLang.doc_exist, nrDokumentu));
                }
                // One step per row, matching the Maximum set from tabela.Rows.Count; the
                // partner-failure paths take their own step before continuing.
                importProgress.PerformStep();
            }
            // Reached only when the loop finishes without an escaping exception.
            closeBtn.Enabled = true;
            statusLabel.Text = "Proces zapisywania został zakończony";
            statusLabel.Update();
        }

        /// <summary>
        /// Looks the category up by ID in a filter string. On any failure it logs the category code
        /// and returns null, which makes ImportWpisy stop before the loop.
        /// </summary>
        private CDNHeal.Kategoria GetKategoria(MelnoRio.AdoSession sesjaRejestr)
        {
            try
            {
                return (CDNHeal.Kategoria)(object)((MelnoRio.IAdoSession)sesjaRejestr).CreateObject("CDN.Kategorie", "Kat_KatID='" + kategoria.ID + "'");
            }
            catch (Exception ex)
            {
                AddKonsolaText(string.Format(Meltalix.Lang.MainLang.error_get_category, kategoria.Kod, ex.Message));
                return null;
            }
        }

        /// <summary>
        /// Fills one register element: net amount, rate object resolved from vat.ID when a rate was
        /// found, VAT amount only when nonzero, and Odliczenia set to 1 for every element.
        /// </summary>
        private void DodajJeden(CDNRVAT.VATElement Element, decimal netto, Meltalix.Data.Items.StawkaVat vat, decimal cena_vat)
        {
            ((CDNRVAT.IVATElement)Element).Netto = netto;
            if (vat != null)
            {
                ((CDNRVAT.IVATElement)Element).StawkaObj = optima.GetStawkaVat(Convert.ToInt32(vat.ID));
            }
            if (cena_vat != decimal.Zero)
            {
                ((CDNRVAT.IVATElement)Element).VAT = cena_vat;
            }
            ((CDNRVAT.IVATElement)Element).Odliczenia = 1;
        }

        /// <summary>
        /// Appends a line and selects it so the list scrolls to the newest entry. Update forces the
        /// repaint that the busy UI thread would otherwise delay.
        /// </summary>
        private void AddKonsolaText(string text)
        {
            konsolaList.Items.Add(text);
            konsolaList.SelectedIndex = konsolaList.Items.Count - 1;
            konsolaList.Update();
        }

        private void ZapiszLogButton_Click(object sender, EventArgs e)
        {
            // Cancelling the folder choice writes nothing.
            if (folderBrowserDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {
                // The name comes from DateTime.Now.ToString() with dashes and colons removed, so
                // its exact form follows the current culture.
                string sciezka = Path.Combine(folderBrowserDialog1.SelectedPath, $"log_{DateTime.Now.ToString().Replace("-", "").Replace(":", "")}.txt");
                StreamWriter streamWriter = new StreamWriter(sciezka);
                // Each list item is written as one line, in display order.
                foreach (object item in konsolaList.Items)
                {
                    streamWriter.WriteLine(item.ToString());
                }
                streamWriter.Close();
                // Opens the written file with the program associated with .txt files.
                Process.Start(sciezka);
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
            }
        }
    }
}
