/*
 * Builds the document view that matches the FK program and register type. It fills the view from
 * the FK program when editing an already posted document, or otherwise from the scanned invoice,
 * and places it beside a PDF viewer showing the scan. OK runs the view's own form check. Unless in
 * correction mode, it then writes the document through the view and stores the FK entry ID on the
 * row; in both modes it packs the result into CommitItem. Closing the dialog, with OK or not,
 * tells the view to close and releases the PDF.
 */
using BIRService;
using Common.Core.Items;
using Common.Core.View.Controls;
using Common.Enums;
using Common.Scan.Classes;
using Common.Scan.Items;
using Common.Scan.View.ViewControl;
using Common.Scan.View.ViewControl.Enova;
using Common.Scan.View.ViewControl.Insert;
using Common.Scan.View.ViewControl.Insert.Dekret;
using Common.Scan.View.ViewControl.MojeBiuro;
using Common.Scan.View.ViewControl.Symfonia;
using Common.UI.Dialogs;
using DalreFen;
using DalreFen.DaneFaktury;
using Meltalix.Business;
using Meltalix.Data.Interfaces;
using Meltalix.Lang;
using System;
using System.IO;
using System.Windows.Forms;

namespace Common.Scan.View.Dialogs
{
    /// <summary>
    /// Weryfikacja dokumentu: skan (PDF) obok pól dokumentu w widoku programu FK; OK sprawdza pola, zapisuje
    /// dokument w programie FK (w trybie poprawiania nie) i oddaje dane do zatwierdzenia w panelu (CommitItem).
    /// </summary>
    public class FakturaCoreDialog : BaseOkCancelDialog
    {
        private readonly ScanDataClass row;
        private readonly bool edit;
        private readonly ScanViewerSettings scanViewerSettings;
        private readonly ScanViewer scanViewer;
        private readonly Control widok;
        private readonly bool correction_mode;

        public FakturaCoreDialog(ScanDataClass row, bool edit, IProgramFKClass program, OcrMainClass ocr, DateTime okres_roboczy, bool faster_input,
            string default_rejestr, BIRSearchService gus, bool odwzorowanie_kategorii, ScanViewerSettings scanViewerSettings, bool correction_mode,
            ContextApp context, bool zakupSprzedazZlozony, bool isEODMode)
        {
            this.row = row;
            this.edit = edit;
            this.scanViewerSettings = scanViewerSettings;
            this.correction_mode = correction_mode;
            Context = context;
            Text = "Dokument " + row.NumerDokumentu;
            Width = 1400;
            Height = 900;

            // The already parsed invoice is used if there is one; otherwise it is deserialized
            // from the XML stored with the document.
            var faktura = row.Faktura ?? Faktura.DeserializeXml(row.DaneFaktury.Xml);
            var typ = row.DaneFaktury.TypeDoc == TypRejestruView.Sprzedaz ? TypRejestru.Sprzedaz : TypRejestru.Zakup;
            // A document without a status is treated as Nowy.
            var p = new FkViewParams
            {
                GUS = gus,
                ProgramFk = program,
                OkresRoboczy = okres_roboczy,
                TypRejestru = typ,
                StatusDaneFaktur = row.DaneFaktury.Status ?? DaneFakturyStatus.Nowy,
                OdwzorowanieKategorii = odwzorowanie_kategorii,
                // The view's edit mode lets OK write the register entry (a new scan as well as a posted one opened again).
                Edit = true,
                FastInput = faster_input
            };
            // The view is created once here and kept in Kontrolka for the dialog's lifetime; the
            // rest of the class talks to it only through ICoreControl.
            Kontrolka = UtworzWidok(p, typ, zakupSprzedazZlozony);
            widok = (Control)Kontrolka;
            widok.Dock = DockStyle.Fill;
            widok.Name = "widokFK";
            Kontrolka.DefaultRejestr = default_rejestr;
            Kontrolka.IsFastInput = faster_input;
            // The view is initialised, and its data sources are loaded, before any document data
            // is put into it.
            Kontrolka.InitView(new ScanViewParams { Context = context, DaneFaktury = row.DaneFaktury });
            ((CoreView)widok).LoadDataSources();
            // Only an edited document that already has an FK identifier is read back from the FK
            // program; new documents, and ones never posted, start from the scan.
            if (edit && !string.IsNullOrEmpty(row.DaneFaktury.IdDokProgramFK))
                Kontrolka.GetDataFromFK(row.DaneFaktury);
            else
                Kontrolka.SetScanSource(faktura);

            scanViewer = new ScanViewer { Name = "scanViewer", Dock = DockStyle.Fill, EditControl = widok, ScanViewerSettings = scanViewerSettings, OcrClass = ocr };
            // The scan takes the left pane, about 650 of the 1400-pixel width, and the view takes
            // the right.
            var split = new SplitContainer { Name = "splitContainer", Dock = DockStyle.Fill, SplitterDistance = 650 };
            split.Panel1.Controls.Add(scanViewer);
            split.Panel2.Controls.Add(widok);
            mainPanel.Controls.Add(split);
            // A missing or vanished PDF file leaves the viewer empty instead of failing.
            if (!string.IsNullOrEmpty(row.DaneFaktury.PdfName) && File.Exists(row.DaneFaktury.PdfName))
                scanViewer.LoadPdf(row.DaneFaktury.PdfName);
        }

        /// <summary>
        /// Widok dokumentu w programie FK, dla którego zalogowano panel.
        /// </summary>
        public ICoreControl Kontrolka { get; }

        public CommitFvatItem CommitItem { get; private set; }

        public string DefaultRejestr => Kontrolka.DefaultRejestr;

        private static ICoreControl UtworzWidok(FkViewParams p, TypRejestru typ, bool zlozony)
        {
            bool zakup = typ == TypRejestru.Zakup;
            switch (ContextApp.PROGRAM_TYP)
            {
                case ProgramFKTyp.Optima:
                    return zakup ? (ICoreControl)new OptimaZakupControl(p) : new OptimaSprzedazControl(p);
                case ProgramFKTyp.Insert:
                    // For Insert, the zlozony flag selects the dekret controls instead of the
                    // plain register ones.
                    if (zlozony)
                        return zakup ? (ICoreControl)new InsertDekretZakupControl(p) : new InsertDekretSprzedazControl(p);
                    return zakup ? (ICoreControl)new InsertZakupControl(p) : new InsertSprzedazControl(p);
                case ProgramFKTyp.Enova:
                    return zakup ? (ICoreControl)new EnovaZakupControl(p) : new EnovaSprzedazControl(p);
                // Symfonia and MojeBiuro each get a single view regardless of the register type.
                case ProgramFKTyp.SymfoniaFiK:
                    return new BaseSymfoniaControl(p);
                case ProgramFKTyp.MojeBiuro:
                    return new MojeBiuroZakupControl(p);
                default:
                    throw new Exception(MainLang.program_unsupport_funct);
            }
        }

        protected override bool IsFormValid()
        {
            return Kontrolka.CheckForm();
        }

        protected override void OnOkClick()
        {
            // W trybie poprawiania poprawiony dokument czeka na zaksięgowanie ("Księguj poprawione"): nic nie trafia do programu FK.
            if (!correction_mode)
            {
                // When the view fails to write the document, returning here keeps the dialog open,
                // and CommitItem stays null.
                if (!Kontrolka.NewDocument())
                    return;
                // Set in memory on the row; in correction mode the row keeps whatever FK
                // identifier it already had.
                row.DaneFaktury.IdDokProgramFK = Kontrolka.IdWpis;
            }
            CommitItem = new CommitFvatItem
            {
                Data = row,
                FaktutaNew = Kontrolka.FakturaNew,
                Edit = edit,
                NrFvat = Kontrolka.NumerFaktury,
                ScanViewerSettings = scanViewerSettings
            };
            DialogResult = DialogResult.OK;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Runs on every close, OK or cancel, before the base handler.
            Kontrolka.OnClose();
            scanViewer.ClosePdf();
            base.OnFormClosed(e);
        }
    }
}
