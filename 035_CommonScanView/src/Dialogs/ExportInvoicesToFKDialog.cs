/*
 * Posts each given document to the FK program as a VAT register entry when the form loads, one
 * document at a time. It fills a grid with one result row per document. Each document is handled
 * in its own try block, so a failure only marks that row with its error and the remaining
 * documents continue. After a successful post, the document's FK identifier, approval status,
 * approver and approval time are saved to the database. OK only closes the dialog, because all
 * posting is already done.
 */
using Common.Enums;
using Common.FK.Core;
using Common.Insert;
using Common.InsertNexo;
using Common.InsertNexo.Classes;
using Common.Optima;
using Common.UI.Dialogs;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Meltalix.Business;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using NHibernate;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Common.Scan.View.Dialogs
{
    /// <summary>
    /// Księguje zaznaczone dokumenty w programie FK (rejestr VAT przez kreator programu) i pokazuje wynik każdego;
    /// zaksięgowany dokument dostaje identyfikator z programu FK i status zatwierdzonego (poprawiony: zatwierdzonego poprawionego).
    /// </summary>
    public class ExportInvoicesToFKDialog : BaseOkDialog
    {
        private readonly List<ScanDataClass> dokumenty;
        private readonly IProgramFKClass program;
        private readonly string rejestr;
        private readonly GridControl wynikiGrid;
        private readonly GridView wynikiView;
        /// <summary>
        /// Filled in LoadForm in the order of dokumenty and exposed unchanged through Wyniki.
        /// </summary>
        private readonly List<WynikEksportu> wyniki = new List<WynikEksportu>();

        /// <summary>
        /// rejestr: rejestr VAT dokumentów; null - rejestr odczytany ze skanu.
        /// </summary>
        public ExportInvoicesToFKDialog(List<ScanDataClass> dokumenty, IProgramFKClass program, string rejestr)
        {
            this.dokumenty = dokumenty;
            this.program = program;
            this.rejestr = rejestr;
            Text = "Księgowanie dokumentów";
            Width = 640;
            Height = 420;
            wynikiGrid = new GridControl { Name = "wynikiGrid", Dock = DockStyle.Fill };
            wynikiView = new GridView(wynikiGrid) { Name = "wynikiView" };
            wynikiGrid.MainView = wynikiView;
            mainPanel.Controls.Add(wynikiGrid);
        }

        public List<WynikEksportu> Wyniki => wyniki;

        protected override void LoadForm()
        {
            base.LoadForm();
            foreach (var d in dokumenty)
                wyniki.Add(Zaksieguj(d));
            // The grid is bound only after every document has been processed, so all results
            // appear together.
            wynikiGrid.DataSource = wyniki;
        }

        private WynikEksportu Zaksieguj(ScanDataClass d)
        {
            // The number shown prefers the invoice number from the scan and falls back to the
            // document's own number.
            var wynik = new WynikEksportu { NumerDokumentu = d.Faktura?.NrFaktury?.NrFaktury ?? d.NumerDokumentu };
            try
            {
                var f = d.Faktura;
                if (f == null)
                    throw new Exception("Brak danych faktury");
                // A non-empty register passed to the dialog overrides the one read from the scan,
                // for every document.
                if (!string.IsNullOrEmpty(rejestr))
                    f.Rejestr = rejestr;
                string nip = (f.Kontrahent?.NIP ?? string.Empty).Replace("-", "").Trim();
                // Program counterparties are matched by NIP with dashes removed. An empty scan NIP
                // or a missing list matches nothing, so the document fails with the
                // missing-counterparty message.
                var knt = program.KontrahenciList?.OfType<KontrahentItem>().FirstOrDefault(k => !string.IsNullOrEmpty(nip) && (k.NIP ?? string.Empty).Replace("-", "") == nip);
                if (knt == null)
                    throw new Exception("Brak kontrahenta o NIP " + nip + " w programie księgowym");
                knt.AddByType = AddByType.NIP;
                // Any view type other than sales is posted as a purchase.
                var typ = d.DaneFaktury.TypeDoc == TypRejestruView.Sprzedaz ? TypRejestru.Sprzedaz : TypRejestru.Zakup;
                IRejestrVat rvat;
                switch (ContextApp.PROGRAM_TYP)
                {
                    // Optima and Insert build the entry with the invoice's own conversion methods
                    // and nexo uses Faktura2RejestrNexo; any other program type fails the document
                    // as unsupported.
                    case ProgramFKTyp.Optima:
                        rvat = f.Faktura2RejestrOptima(knt, typ);
                        break;
                    case ProgramFKTyp.Insert:
                        rvat = f.Faktura2RejestrInsert(knt, typ);
                        break;
                    case ProgramFKTyp.InsertNexo:
                        rvat = Faktura2RejestrNexo(f, knt, typ, (InsertNexoClass)program);
                        break;
                    default:
                        throw new Exception(Meltalix.Lang.MainLang.program_unsupport_funct);
                }
                var creator = program.GetRvatCreator();
                if (!creator.Create((IAddedObject)rvat))
                    throw new Exception(creator.Error);
                using (ITransaction t = Context.DbSession.BeginTransaction())
                {
                    // Runs only after Create succeeded, and stores the identifier the creator
                    // returned.
                    d.DaneFaktury.IdDokProgramFK = creator.IdFk;
                    // A document already marked Poprawiony becomes ZatwierdzonyPoprawiony; any
                    // other status becomes Zatwierdzony.
                    d.DaneFaktury.Status = d.DaneFaktury.Status == DaneFakturyStatus.Poprawiony ? DaneFakturyStatus.ZatwierdzonyPoprawiony : DaneFakturyStatus.Zatwierdzony;
                    d.DaneFaktury.Zatwierdzil = Context.LoginUser?.Name ?? string.Empty;
                    d.DaneFaktury.DataZatwierdzenia = DateTime.Now;
                    Context.DbSession.Update(d.DaneFaktury);
                    t.Commit();
                }
                wynik.Wynik = "Zaksięgowano";
            }
            catch (Exception ex)
            {
                wynik.Wynik = "Błąd: " + ex.Message;
            }
            return wynik;
        }

        /// <summary>
        /// Zapis ewidencji VAT nexo ze skanu: rejestr o symbolu ze skanu (albo pierwszy rejestr typu) z jego domyślną
        /// transakcją, daty z daty faktury, pozycje ze stawek skanu.
        /// </summary>
        private static IRejestrVat Faktura2RejestrNexo(DalreFen.DaneFaktury.Faktura f, KontrahentItem knt, TypRejestru typ, InsertNexoClass nexo)
        {
            var rejestry = typ == TypRejestru.Sprzedaz ? nexo.RejestryVatSprzedazy : nexo.RejestryVatZakupu;
            var transakcje = typ == TypRejestru.Sprzedaz ? nexo.TransakcjeSprzedazy : nexo.TransakcjeZakupu;
            // A register whose symbol matches the scan wins; if none matches, the first register
            // of that type is used.
            var rejestr = rejestry.FirstOrDefault(a => a.Kod == f.Rejestr) ?? rejestry.FirstOrDefault();
            // Value throws when the invoice has no date, and Zaksieguj catches that and reports it
            // as the document's error.
            DateTime data = f.Data.DataVal.Value;
            // The deduction month is the first day of the invoice month; for example, an invoice
            // dated the 23rd gives the 1st of that month. The transaction is the one the chosen
            // register names as its own, or else the first of that type.
            var r = new RejestrVatInsertNexoItem
            {
                Typ = typ,
                NumerDokumentu = f.NrFaktury.NrFaktury,
                DataWystawienia = string.IsNullOrEmpty(f.DataWystawienia) ? data : Common.Functions.Converters.StringToDate(f.DataWystawienia),
                DataDokumentu = data,
                DataOtrzymania = data,
                MiesiacOdliczenia = new DateTime(data.Year, data.Month, 1),
                Podmiot = knt,
                Rejestr = rejestr,
                Transakcja = transakcje.FirstOrDefault(a => a.ID == rejestr?.Transakcja) ?? transakcje.FirstOrDefault()
            };
            foreach (var p in f.PozycjeFvat.PozycjaNr)
            {
                var poz = new PozycjaVatInsertNexo(nexo, typ, nexo.NazwyStawekVat) { KwotaNetto = p.KwotaNetto, KwotaVat = p.KwotaVat };
                // The rate is matched by exact name. First throws when no nexo rate has that name,
                // and the document is then reported as failed.
                poz.IdStawka = nexo.NazwyStawekVat.First(a => a.Nazwa == p.StawkaVat).ID;
                r.Pozycje.Add(poz);
            }
            return r;
        }

        protected override void OnOkClick()
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// One grid row holding the document number and a text result, either success or "Błąd: "
        /// followed by the exception message.
        /// </summary>
        public class WynikEksportu
        {
            public string NumerDokumentu { get; set; }
            public string Wynik { get; set; }
        }
    }
}
