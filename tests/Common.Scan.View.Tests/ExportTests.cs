/*
 * Drives the bulk posting window end to end: each test saves a client and a scanned invoice in the
 * program's database, logs into Optima with the fixture's operator, opens ExportInvoicesToFKDialog
 * on the UI thread and confirms it. It then checks the per-document result text, the rows of
 * Optima's CDN.VatNag table and the reloaded DaneFaktury. The constructor sets process-wide state
 * (the host fill and ContextApp.PROGRAM_TYP), which is why the assembly turns off parallel test
 * runs.
 */
using ADODB;
using Common.Enums;
using Common.FK.Core;
using Common.Optima;
using Common.Optima.Tests;
using Common.Scan;
using Common.Scan.View.Dialogs;
using DalreFen.DaneFaktury;
using Meltalix.Business;
using Meltalix.DB.Model;
using Meltalix.Tests;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Common.Scan.View.Tests
{
    /// <summary>
    /// Posting verified scans to the FK program (Optima stand-in) from the scan panel's bulk posting
    /// window: the VAT register entry lands in Optima, the document gets Optima's id and the posted status.
    /// </summary>
    [Collection("Optima")]
    public class ExportTests
    {
        private readonly OptimaFixture fx;

        public ExportTests(OptimaFixture fx)
        {
            this.fx = fx;
            // xUnit builds a new instance per test, so every test starts with the host filled and
            // Optima as the FK program type.
            OptimaFixture.FillHost();
            ContextApp.PROGRAM_TYP = ProgramFKTyp.Optima;
        }

        /// <summary>
        /// Saves the client first and the scan second in one transaction, as the DaneFaktury row
        /// refers to the client; the seller's NIP in the invoice, not the client's own NIP, decides
        /// whether Optima knows the contractor.
        /// </summary>
        private ScanDataClass Skan(string numer, string nip)
        {
            var f = new Faktura();
            f.NrFaktury.NrFaktury = numer;
            f.Data.Data = "05-03-2024";
            f.Termin.Name = "19-03-2024";
            f.Platnosc.Platnosc = "przelew";
            f.Rejestr = "ZAKUP";
            f.OkresVAT = "202403";
            f.RozliczajWDeklaracjiVAT = true;
            f.Kontrahent.NIP = nip;
            f.PozycjeFvat.PozycjaNr = new[] { new NrPozycjiClass { LpPozycji = 1, KwotaNetto = 100m, KwotaVat = 23m, StawkaVatId = "1", Kategoria = "TOWARY" } };
            var klient = new Kontrahenci { Nazwa = "Klient Testowy", NIP = "5260001246" };
            // The scan starts as Poprawiony, so a successful post shows as the move to
            // ZatwierdzonyPoprawiony.
            var df = new DaneFaktury { Kontrahent = klient, Xml = Faktura.SerializeObject(f), Status = DaneFakturyStatus.Poprawiony, TypeDoc = TypRejestruView.Zakup };
            using (var t = fx.Context.DbSession.BeginTransaction())
            {
                fx.Context.DbSession.Save(klient);
                fx.Context.DbSession.Save(df);
                t.Commit();
            }
            return new ScanDataClass { DaneFaktury = df, Faktura = f, NumerDokumentu = numer };
        }

        /// <summary>
        /// Logs into Optima and prepares the session before the dialog uses it; the second callback
        /// presses OK on the posting window and returns true to mark it handled, false for any
        /// other form.
        /// </summary>
        private List<ExportInvoicesToFKDialog.WynikEksportu> Ksieguj(List<ScanDataClass> lista)
        {
            var optima = (OptimaClass)LoginFkCore.SimpleLogin(OptimaFixture.Operator, OptimaFixture.Haslo, OptimaFixture.Firma, ProgramFKTyp.Optima);
            optima.Init(fx.Context);
            optima.GetKontrahenci();
            List<ExportInvoicesToFKDialog.WynikEksportu> wyniki = null;
            ProgramFixture.RunUi(() =>
            {
                using (var dlg = new ExportInvoicesToFKDialog(lista, optima, null) { Context = fx.Context })
                {
                    dlg.ShowDialog();
                    // Read inside the using block, before the dialog is disposed.
                    wyniki = dlg.Wyniki;
                }
            }, f =>
            {
                if (f is ExportInvoicesToFKDialog)
                {
                    ((Button)ProgramFixture.Find(f, "okButton")).PerformClick();
                    return true;
                }
                return false;
            });
            return wyniki;
        }

        [Fact]
        public void ZaznaczoneDokumentyTrafiajaDoRejestruVatOptimy()
        {
            // A NIP Optima has among its contractors, unlike the one in the next test.
            var skan = Skan("FZ 12/03/2024", "7010002137");

            var wyniki = Ksieguj(new List<ScanDataClass> { skan });

            Assert.Equal("Zaksięgowano", wyniki.Single().Wynik);
            Recordset nag = new Connection(OptimaFixture.Baza).Execute("select VaN_VaNID, VaN_Dokument from CDN.VatNag");
            Assert.Equal("FZ 12/03/2024", nag.Fields["VaN_Dokument"].Value);
            // Clear drops cached entities, so Get reads the row the posting wrote and not the
            // object Skan saved.
            fx.Context.DbSession.Clear();
            var df = fx.Context.DbSession.Get<DaneFaktury>(skan.DaneFaktury.ID);
            // The scan keeps Optima's VaN_VaNID as text in IdDokProgramFK.
            Assert.Equal(nag.Fields["VaN_VaNID"].Value.ToString(), df.IdDokProgramFK);
            Assert.Equal(DaneFakturyStatus.ZatwierdzonyPoprawiony, df.Status);
        }

        [Fact]
        public void DokumentKontrahentaSpozaOptimyNieJestKsiegowany()
        {
            var skan = Skan("FZ 13/03/2024", "9999999999");

            var wyniki = Ksieguj(new List<ScanDataClass> { skan });

            Assert.Equal("Błąd: Brak kontrahenta o NIP 9999999999 w programie księgowym", wyniki.Single().Wynik);
            Assert.Equal(0, new Connection(OptimaFixture.Baza).Tabela("CDN.VatNag").Rows.Count);
            fx.Context.DbSession.Clear();
            var df = fx.Context.DbSession.Get<DaneFaktury>(skan.DaneFaktury.ID);
            // No id and an unchanged status: the refused document left the scan as it was.
            Assert.Null(df.IdDokProgramFK);
            Assert.Equal(DaneFakturyStatus.Poprawiony, df.Status);
        }
    }
}
