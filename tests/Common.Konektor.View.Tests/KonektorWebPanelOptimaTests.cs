/*
 * Runs the web import panel end to end on a window thread. The host database gets a contractor and
 * an already booked VAT header, and the product database gets a client and one downloaded invoice.
 * Then the ribbon's login and import buttons are clicked. A second delegate answers each dialog as
 * it opens: it fills the import options once, starts the import, and gathers the progress log and
 * any message text into one list. The list and the VAT headers stored under the invoice number are
 * then checked.
 */
using ADODB;
using Common.Enums;
using Common.Functions;
using Common.Konektor.View.Dialogs;
using Common.Konektor.View.Modules;
using Common.Repository.Tests;
using DevExpress.XtraEditors;
using Meltalix.Business;
using Meltalix.Business.MeltalixLite;
using Meltalix.Business.Modules;
using Meltalix.DB.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Common.Konektor.View.Tests
{
    /// <summary>
    /// The web import panel for Optima: the Optima login, the company's documents downloaded from
    /// the web listed, "Importuj do FK" with the import options and "Importuj" in the progress
    /// window books them as cost invoices.
    /// </summary>
    public class KonektorWebPanelOptimaTests
    {
        /// <summary>
        /// Gamma's cost invoice FZ 7/2026 while Alfa's invoice of the same number is already booked
        /// in Optima: Gamma's invoice gets its own VAT entry, the log tells it was added.
        /// </summary>
        [Fact]
        public void InvoiceNumberedLikeAnotherSuppliersInvoiceIsBooked()
        {
            RepositoryFixture.PrepareDatabase();
            Connection db = RepositoryFixture.FillHost();
            // Gamma is podmiot 2, and its NIP equals the invoice's seller NIP, so the downloaded
            // invoice can be matched to this contractor.
            db.Execute("INSERT INTO CDN.Kontrahenci (Knt_KntId, Knt_Kod, Knt_Nazwa1, Knt_Nip, Knt_Pesel, Knt_Email, Knt_TelefonSms, Knt_KatID, Knt_KatZakID, Knt_Nieaktywny, Knt_Miasto, Knt_Ulica, Knt_KodPocztowy) VALUES (2, 'GAMMA', 'Gamma sp. j.', '5260250274', '', '', '', 2, 2, 0, 'Kraków', 'Długa', '30-001')");
            // The booked header has the same number FZ 7/2026 but podmiot 1 and a different NIP,
            // so the number alone must not block the new invoice.
            db.Execute("INSERT INTO CDN.VatNag (VaN_VaNID, VaN_Typ, VaN_Rejestr, VaN_Dokument, VaN_NumerPelny, VaN_DataDok, VaN_PodID, VaN_KntNipE, VaN_FPlID) VALUES (1, 1, 'ZAKUP', 'FZ 7/2026', 'FZ 7/2026', '2026-03-02', 1, '7010002137', 1)");
            var faktura = new Faktura
            {
                Kontrahent = new Kontrahent { NIP = "5260250274", Nazwa = "Gamma sp. j." },
                Data = "2026-03-05",
                NrFaktury = "FZ 7/2026",
                Platnosc = "przelew",
                PozycjeFvat = new List<Pozycja> { new Pozycja { LpPozycji = 1, KwotaNetto = 100m, KwotaVat = 23m, StawkaVat = "23%" } }
            };
            // Holds both the progress log lines and the text of any message window, so an
            // unexpected warning makes the final equality fail.
            var zdarzenia = new List<string>();
            RepositoryFixture.RunOnWindowThread(() =>
            {
                var main = RepositoryFixture.MainWindow(out _, new[] { "Faktury online" }, c =>
                {
                    using (var tr = c.DbSession.BeginTransaction())
                    {
                        // The client's Optima login is the host company and its NIP is the company
                        // NIP, which ties the queued invoice to the company just seeded.
                        var klient = new Kontrahenci { OptimaLogin = RepositoryFixture.Firma, NIP = "5260001246", Aktywny = true };
                        c.DbSession.Save(klient);
                        c.DbSession.Save(new DaneFaktury { Kontrahent = klient, Status = DaneFakturyStatus.PobranyZwww, Xml = faktura.SerializeToString() });
                        tr.Commit();
                    }
                });
                var view = main.OpenModule(new Module("Konektor WWW", null, typeof(KonektorWebPanelOptima), LicenseType.Basic, ProgramView.All));
                RepositoryFixture.RibbonItem(view, "Zaloguj").PerformClick();
                // DoEvents after each click lets the dialogs opened by that click reach the
                // handler below before the next button is pressed.
                Application.DoEvents();
                RepositoryFixture.RibbonItem(view, "Importuj do FK").PerformClick();
                Application.DoEvents();
                main.Close();
            }, f =>
            {
                if (FakturyOnlinePanelTests.ZalogujOptima(f))
                    return true;
                // Tag marks the options dialog as filled, so a second appearance is not answered
                // here and falls through to false.
                if (f is ImportWebDialog && f.Tag == null)
                {
                    f.Tag = "wypełniony";
                    ((ComboBoxEdit)RepositoryFixture.Find(f, "rejestrVatListEdit")).Text = "ZAKUP";
                    ((ComboBoxEdit)RepositoryFixture.Find(f, "formaPlatnosciEdit")).Text = "przelew";
                    ((RadioGroup)RepositoryFixture.Find(f, "radioImportGroup")).SelectedIndex = 0;
                    RepositoryFixture.Click(f, "okButton");
                    return true;
                }
                if (f is ProgressWebDialog)
                {
                    // The progress dialog comes through more than once: the first pass starts the
                    // import, and later passes wait for the close button to be enabled before
                    // reading the log.
                    if (f.Tag == null)
                    {
                        f.Tag = "importuje";
                        RepositoryFixture.Click(f, "importButton");
                    }
                    else if (RepositoryFixture.Find(f, "closeBtn").Enabled)
                    {
                        zdarzenia.AddRange(((ListBoxControl)RepositoryFixture.Find(f, "zdarzeniaList")).Items.Cast<object>().Select(o => o.ToString()));
                        f.Close();
                    }
                    return true;
                }
                if (f.Name == "KomunikatForm")
                {
                    zdarzenia.Add(RepositoryFixture.CloseMessage(f));
                    return true;
                }
                return false;
            });

            Assert.Equal(new[] { Langs.Konektor.DodanoFakture + " FZ 7/2026" }, zdarzenia);
            var wpisy = db.Tabela("CDN.VatNag").Rows.Cast<System.Data.DataRow>().Where(r => Convert.ToString(r["VaN_Dokument"]) == "FZ 7/2026").ToList();
            // Two headers share the number: the seeded one for podmiot 1 and the new one for
            // Gamma's podmiot 2. Sorting makes the row order irrelevant.
            Assert.Equal(new[] { "1", "2" }, wpisy.Select(r => Convert.ToString(r["VaN_PodID"])).OrderBy(p => p));
        }
    }
}
