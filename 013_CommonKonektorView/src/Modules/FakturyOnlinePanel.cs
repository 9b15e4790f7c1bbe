/*
 * Lists sales invoices held in an online panel service for the logged-in firm, lets the user
 * filter, preview and print them, and imports the new ones into whichever accounting program the
 * login chose. After login, LoadSource asks two creators to download the chosen month's invoices
 * and corrections into the local NHibernate database, then binds the matching rows to the grid.
 * Each save button first opens a program-specific options dialog that fills importParams. DoImport
 * then runs ImportDocs in a progress dialog; for each invoice, AddOne resolves or creates the
 * contractor, builds a program-specific VAT register item, saves it, marks the local row exported
 * and sends a status to the service. The shared state is program, soap (created in CreateMenu, so
 * no service call can come earlier) and importParams (read on the import worker).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Common.Core.Items;
using Common.Core.View.Dialogs;
using Common.Core.View.Views;
using Common.Enova.Logic;
using Common.Enova.Logic.Classes;
using Common.Enums;
using Common.FK.Core;
using Common.FK.Core.Dialogs;
using Common.FK.Items;
using Common.Functions;
using Validators = Common.Functions.Validators;
using Common.Insert;
using Common.Insert.Classes;
using Common.Konektor.Creators;
using Common.Konektor.Interfaces;
using Common.Konektor.View.Dialogs;
using Common.Optima;
using Common.PDF;
using Common.Symfonia;
using Common.Symfonia.Classes;
using KontoItem = Common.Symfonia.Classes.KontoItem;
using KontoItemType = Common.Symfonia.Classes.KontoItemType;
using StronaKonta = Common.Symfonia.Classes.StronaKonta;
using Common.Types;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Meltalix.Business;
using Meltalix.Business.ExternalApi;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using Meltalix.DB;
using Meltalix.DB.Model;
using Meltalix.Lang;
using Common.UI;

namespace Common.Konektor.View.Modules {
    /// <summary>
    /// Ribbon grid view whose main level shows FakturyOnline rows and whose detail level shows each
    /// invoice's VAT lines through pozycjeVatView.
    /// </summary>
    public class FakturyOnlinePanel : BaseGridFkView {
        /// <summary>
        /// Service client used for session keys, status updates and PDF downloads; it is null until
        /// CreateMenu runs.
        /// </summary>
        private SOAPMeltalix soap;
        /// <summary>
        /// Group holding every action button; it is created hidden and shown only after login,
        /// through EnableDisableControls(false).
        /// </summary>
        private RibbonPageGroup g1;
        /// <summary>
        /// Options from the last accepted import dialog. ImportDocs, AddOne and the CreateRVat
        /// methods read it, so it must be assigned before DoImport.
        /// </summary>
        private ImportParams importParams;
        private System.ComponentModel.IContainer components;
        private BindingSource fakturyOnlineBindingSource;
        private GridView pozycjeVatView;
        private GridColumn colIdPoz;
        private GridColumn colNazwaTowaru;
        private GridColumn colIlosc;
        private GridColumn colJednMiary;
        private GridColumn colCenaNetto;
        private GridColumn colCenaZakupu;
        private GridColumn colWartoscNetto;
        private GridColumn colWartoscVat;
        private GridColumn colStawkaVat;
        private GridColumn colWartoscBrutto;
        private GridColumn colPKWIU;
        private GridColumn colID;
        private GridColumn colKontrahenci;
        private GridColumn colId_mob;
        private GridColumn colTyp;
        private GridColumn colNumer;
        private GridColumn colDataWystawienia;
        private GridColumn colDataSprzedazy;
        private GridColumn colTerminPlatnosci;
        private GridColumn colMetodaPlatnosci;
        private GridColumn colMiejsceWystawienia;
        private GridColumn colNazwaKnt;
        private GridColumn colUlicaKnt;
        private GridColumn colNrDomuKnt;
        private GridColumn colNrLokaluKnt;
        private GridColumn colMiejscowoscKnt;
        private GridColumn colKodPocztowyKnt;
        private GridColumn colPocztaKnt;
        private GridColumn colNIPKnt;
        private GridColumn colNettoRazem;
        private GridColumn colVatRazem;
        private GridColumn colBruttoRazem;
        private GridColumn colZaplacono;
        private GridColumn colNotatki;
        private GridColumn colZatwierdzona;
        private LayoutControl layoutControl2;
        private LookUpEdit firmyEdit;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem layoutControlItem1;
        private EmptySpaceItem emptySpaceItem1;
        private EmptySpaceItem emptySpaceItem2;
        private FolderBrowserDialog folderBrowserDialog1;
        private GridColumn colStatus;
        private BarStaticItem loginLabel;
        private CheckEdit zaksiegowanyCheck;
        private CheckEdit nowyCheck;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem5;
        /// <summary>
        /// Month picker whose FirstMonthDay and LastMonthDay bound the download, the database query
        /// and the grid filter alike.
        /// </summary>
        private MonthYearEdit okresEdit;
        private LayoutControlItem layoutControlItem6;

        /// <summary>
        /// Win32 PostMessage declaration; the call places a message in a window's queue and returns
        /// without waiting for it to be handled.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool PostMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

        public FakturyOnlinePanel() {
            InitializeComponent();
            // The default period is the previous month, so a panel opened on 15 March starts on
            // February.
            okresEdit.DateTime = DateTime.Today.AddMonths(-1);
            // A program-specific help page is set only when the program type is
            // ProgramFKTyp.Optima; other types keep the base HelpUrl.
            if (ContextApp.PROGRAM_TYP == ProgramFKTyp.Optima) {
                HelpUrl = "https://help.vendor.example/wiedza/pobieranie-faktur-klienta-z-panelu-online-do-comarch-erp-optima/";
            }
        }

        /// <summary>
        /// Builds the ribbon buttons. The save button's caption, image and click handler depend on
        /// ContextApp.PROGRAM_TYP. For a type outside the switch, the button keeps an empty
        /// caption, image 0 and no handler.
        /// </summary>
        public override void CreateMenu(string module_name) {
            g1 = CreateGroup(Langs.Konektor.Opcje);
            g1.Visible = false;

            CreateButtonItem(Langs.Konektor.PobierzFaktury, g1, 45, GetInvoices_ItemClick);

            // Created without a caption because the switch below supplies the caption, the image
            // and the handler.
            var b_save = CreateButtonItem("", g1, 13);
            string txt = string.Empty;
            int img = 0;
            switch (ContextApp.PROGRAM_TYP) {
                case ProgramFKTyp.Optima:
                case ProgramFKTyp.Enova:
                    txt = Langs.Konektor.DodajDoFk;
                    img = 13;
                    b_save.ItemClick += SaveToFk_ItemClick;
                    break;

                case ProgramFKTyp.Insert:
                    txt = Langs.Konektor.ZapiszDoInsert;
                    img = 13;
                    b_save.ItemClick += SaveToInsert_ItemClick;
                    break;

                case ProgramFKTyp.SymfoniaFiK:
                    txt = Langs.Konektor.ZapiszDoSage;
                    img = 14;
                    b_save.ItemClick += SaveToSage_ItemClick;
                    break;
                case ProgramFKTyp.InsertNexo:
                    txt = "Zapisz do Nexo";
                    img = 13;
                    b_save.ItemClick += SaveToNexo_ItemClick;
                    break;
            }
            b_save.Caption = txt;
            b_save.LargeImageIndex = img;
            b_save.ImageIndex = img;
            // soap is created here rather than in the constructor, so LoadSource, import, unlock
            // and print all depend on CreateMenu having run first.
            soap = new SOAPMeltalix();
            CreateButtonItem(Langs.Konektor.OdblokujFakture, g1, 61, OdblokujFakture_ItemClick);
            CreateButtonItem("Drukuj zaznaczone", g1, 87, DrukujFaktury_ItemClick);
            base.CreateMenu(module_name);
        }

        public override void AfterLoad() {
            base.AfterLoad();
            // Triggers the login flow as soon as the view has loaded, so the user is asked to log
            // in before any data appears.
            loginItem.PerformClick();
        }

        /// <summary>
        /// Collects the rows ticked in the check-box selection. Handles whose row is not a
        /// FakturyOnline are skipped by the as-cast and null check.
        /// </summary>
        private List<FakturyOnline> GetSelectedFaktury() {
            var list = new List<FakturyOnline>();
            foreach (int rowHandle in mainView.GetSelectedRows()) {
                var doc = mainView.GetRow(rowHandle) as FakturyOnline;
                if (doc != null) {
                    list.Add(doc);
                }
            }
            return list;
        }

        /// <summary>
        /// Runs on the progress dialog's worker with that dialog's reporter. Every report is
        /// guarded because progress may be null.
        /// </summary>
        private void ImportDocs(IProgress<ProgressItem> progress, object obj) {
            List<FakturyOnline> list;
            // RodzajZanzacznia 0 takes every row in the binding source, including rows hidden by
            // the grid filter. Any other value takes only the selected rows.
            if (importParams.RodzajZanzacznia == 0) //wszystkie nowe
            {
                list = (from FakturyOnline q in fakturyOnlineBindingSource.List select q).ToList();
            } else {
                list = GetSelectedFaktury();
            }
            //
            list = (from q in list where q.FakturyOnlineFlag == FakturyOnlineFlag.Nowa select q).ToList();
            //
            if (list.Count == 0) {
                // With nothing to import, the user gets a message and the method returns before
                // the progress maximum is set.
                CommonDialogs.MessageBoxInfo(MainLang.doc_no_import);
                return;
            }
            //
            if (progress != null) {
                progress.Report(new ProgressItem(ProgressDialogFlag.MaxValueSet) { MaxValue = list.Count });
            }
            //
            if (progress != null) {
                progress.Report(new ProgressItem(ProgressDialogFlag.ProgressStep) { Value = 0, Label = Langs.Konektor.ZaczynamDzialanie });
            }
            //
            var creator_rvat = MainRejestrVatCreator.GetRvatCreator(program);
            var creator_knt = MainPodmiotCreator.GetPodmiotCreator(program);
            //
            using (var session = DbCore.GetCurrentSession()) {
                int i = 0;
                // One service session key is fetched for the whole batch and passed to every
                // AddOne call.
                string sessionKey = soap.GetSessionKey();
                foreach (var fOnline in list) {
                    // A failure on one invoice, including the unsupported-program exception from
                    // AddOne, is reported with the invoice number, and the loop moves on to the
                    // next invoice.
                    try {
                        AddOne(i++, fOnline, creator_rvat, creator_knt, session, sessionKey, progress);
                    } catch (Exception ex) {
                        if (progress != null) {
                            progress.Report(new ProgressItem(ProgressDialogFlag.ProgressWithError) { Value = i++, Label = Langs.Konektor.BladDodawaniaFaktury + " " + fOnline.Numer + " [" + ex.Message + "]" });
                        }
                    }
                }
                //
                Thread.Sleep(1000);
                //
                if (progress != null) {
                    progress.Report(new ProgressItem(ProgressDialogFlag.End) { Value = i++, Label = Langs.Konektor.KoniecDzialania });
                }
            }
        }

        /// <summary>
        /// Imports one invoice in four steps: build a contractor from the invoice's buyer fields,
        /// find or create that contractor, build and save the register entry for the current
        /// program, then record the export. i is the position used for progress values. A
        /// contractor failure returns early after CreateKnt has reported it, and the invoice stays
        /// Nowa.
        /// </summary>
        public void AddOne(int i, FakturyOnline f, ICreatorItem creator_rvat, ICreatorItem creator_knt, NHibernate.ISession session, string sessionKey, IProgress<ProgressItem> progress) {
            //kontrahent:
            var knt = new KontrahentItem {
                Akronim = f.NIPKnt,
                Ulica = f.UlicaKnt ?? "",
                Miejscowosc = f.MiejscowoscKnt ?? "",
                KodPocztowy = f.KodPocztowyKnt ?? "",
                NrDomu = f.NrDomuKnt ?? "",
                NrLokalu = f.NrLokaluKnt ?? "",
                Poczta = f.PocztaKnt ?? ""
            };
            // NIPKnt is tried in order: as a NIP, then as a PESEL (private person, isFirma false),
            // then, if non-empty, as a foreign tax number with status DaneClass("", 3). An empty
            // value falls back to the akronim from importParams.AkronimOsFizyczna.
            bool isFirma = true;
            if (Validators.NipValidator.IsValidNIP(f.NIPKnt)) {
                knt.NIP = f.NIPKnt;
            } else if (Validators.PeselValidator.ValidatePesel(f.NIPKnt)) {
                knt.PESEL = f.NIPKnt;
                isFirma = false;
            } else if (!string.IsNullOrEmpty(f.NIPKnt)) {
                knt.SetNIPZagraniczny(f.NIPKnt);
                knt.Status = new DaneClass("", 3);
            } else {
                knt.AddByType = AddByType.Akronim;
                knt.Akronim = importParams.AkronimOsFizyczna;
            }
            //
            knt.UstawNazwe(f.NazwaKnt);
            // When the akronim is still empty, for example with an empty NIPKnt and an empty
            // AkronimOsFizyczna, the first name line is used as the akronim.
            if (string.IsNullOrEmpty(knt.Akronim)) {
                knt.Akronim = knt.Nazwa1;
            }
            //
            if (!string.IsNullOrEmpty(knt.NIP)) {
                knt.AddByType = AddByType.NIP;
                var exist = program.KontrahentExistByNip(knt.NIP);
                if (!exist.Exist) {
                    if (!CreateKnt(creator_knt, knt, progress, i)) {
                        return;
                    }
                } else {
                    knt.ID = (int)exist.ItemId;
                }
            } else if (!program.KontrahentKodExist(knt.Akronim)) {
                //jeśli nie isneije kod to import po akronimie
                knt.AddByType = AddByType.Akronim;
                if (!CreateKnt(creator_knt, knt, progress, i)) {
                    return;
                }
            } else if (!isFirma && !string.IsNullOrEmpty(knt.PESEL)) {
                knt.AddByType = AddByType.PESEL;
                if (!program.KontrahentExistByPESEL(knt.PESEL)) {
                    if (!CreateKnt(creator_knt, knt, progress, i)) {
                        return;
                    }
                }
            }
            //
            IAddedObject rvat;
            // The register entry is built by the program-specific method. For the Enova type the
            // contractor is converted first. Any other type throws, and ImportDocs reports that as
            // a failure for this invoice.
            switch (ContextApp.PROGRAM_TYP) {
                case ProgramFKTyp.Optima:
                    rvat = CreateRVatOptima(f, knt);
                    break;

                case ProgramFKTyp.Insert:
                    rvat = CreateRVatInsert(f, knt);
                    break;

                case ProgramFKTyp.SymfoniaFiK:
                    rvat = CreateRVatSage(f, knt);
                    break;

                case ProgramFKTyp.Enova:
                    var enovaKnt = knt.GetKontrahentEnova();
                    rvat = CreateRVatEnova(f, enovaKnt);
                    break;
                case ProgramFKTyp.InsertNexo:
                    rvat = Common.InsertNexo.Extensions.CreateRvatNexo(f, program, knt, importParams);
                    break;
                default:
                    throw new Exception(MainLang.program_unsupport_funct);
            }
            //
            if (creator_rvat.Create(rvat)) {
                // The row is reloaded by ID in the batch session, so the update and commit touch
                // that session's own instance. DoImport later refreshes the grid's copies from
                // Context.DbSession.
                using (var tran = session.BeginTransaction()) {
                    var fakturyOnline = session.Get<FakturyOnline>(f.ID);
                    fakturyOnline.FakturyOnlineFlag = FakturyOnlineFlag.Eskport;
                    fakturyOnline.UserImport = Context.LoginUser.Name;
                    fakturyOnline.IdFk = creator_rvat.IdFk;
                    session.Update(fakturyOnline);
                    tran.Commit();
                    //
                    soap.Service.setInvoiceStatusAsync(sessionKey, ContextApp.API_KEY, f.Id_mob, "1");
                }
                //
                if (progress != null) {
                    progress.Report(new ProgressItem(ProgressDialogFlag.ProgressStep) { Value = i + 1, Label = Langs.Konektor.DodanoFakture + " " + f.Numer });
                }
            } else {
                //
                if (progress != null) {
                    progress.Report(new ProgressItem(ProgressDialogFlag.ProgressWithError) { Value = i, Label = Langs.Konektor.BladDodawaniaFaktury + " " + f.Numer + "\n" + creator_rvat.Error });
                }
            }
        }

        /// <summary>
        /// Opens the sales import dialog. Cancelling leaves importParams and the data unchanged.
        /// </summary>
        private void SaveToFk_ItemClick(object sender, ItemClickEventArgs e) {
            var dlg = new ImportWebDialog(TypTransakcji.Sprzedaz, program);
            if (dlg.ShowDialog() == DialogResult.OK) {
                importParams = dlg.ImportParams;
                DoImport();
            }
        }

        /// <summary>
        /// Builds the Optima register entry. Every .Value on a nullable date or amount throws when
        /// the value is null, and ImportDocs catches that per invoice. The payment date equals the
        /// issue date, and the entry is marked as paid.
        /// </summary>
        private IAddedObject CreateRVatOptima(FakturyOnline f, KontrahentItem k) {
            var rvat = new RejestrVatItem {
                DataZaplaty = f.DataWystawienia.Value,
                DataWystawienia = f.DataWystawienia.Value,
                DataOperacji = f.DataSprzedazy.Value,
                DataPrawaOdliczenia = f.DataSprzedazy.Value,
                Edit = false,
                JPK = true,
                Korekta = f.IsKorekta,
                NumerDokumentu = f.Numer,
                Rejestr = importParams.NazwaRejestru,
                CzyZaplacono = true,
                TypRejestru = TypRejestru.Sprzedaz,
                Kontrahent = k,
                RozliczacWDeklaracjiVat = true,
                FormaPlatnosci = importParams.FormaPlatnosci,
            };
            if (f.DataWystawienia.HasValue) {
                // The VAT period comes from the year and month of the issue date through
                // Converters.RokMiesiac.
                rvat.OkresVatRokMies =
                    Common.Functions.Converters.RokMiesiac(f.DataWystawienia.Value);
            }
            if (f.TerminPlatnosci.HasValue) {
                rvat.Termin = f.TerminPlatnosci.Value;
            }
            AddKodJpk(rvat, f.KodyGTU, f.ProceduryVat);
            KategoriaKodOpisClass kodRejestru = null;
            // The category is looked up by importParams.KategoriaId among the program's sales
            // categories and copied to the header here and to every line below.
            if (importParams.KategoriaId != null) {
                kodRejestru = (from q in ((OptimaClass)program).KategorieListSprzedaz where q.ID == importParams.KategoriaId select q).FirstOrDefault();
                rvat.Kategoria = kodRejestru;
                rvat.KategoriaOpis = kodRejestru.Opis;
            }
            // One register line is made for each online VAT line, with no grouping. The rate ID
            // comes from program.StawkaVatBySymbol for the line's rate symbol.
            foreach (var p in f.PozycjeVatOnline) {
                PozycjaRejestruItem poz = new PozycjaRejestruItem {
                    Brutto = p.WartoscBrutto.Value,
                    IDStawkaVat = Convert.ToInt32(program.StawkaVatBySymbol(p.StawkaVat.Value).ID),
                    Netto = p.WartoscNetto.Value,
                    VAT = p.WartoscVat.Value
                };
                if (kodRejestru != null) {
                    poz.KategoriaKod = kodRejestru.Kod;
                    poz.KategoriaOpis = kodRejestru.Opis;
                    poz.KolumnaKPiR = kodRejestru.KolumnaKPiR;
                    poz.Odliczenia = kodRejestru.Odliczenia;
                }
                // Assigned after the category block, so each line keeps the Odliczenia value from
                // importParams.
                poz.Odliczenia = importParams.Odliczenia;
                rvat.Pozycje.Add(poz);
            }
            return rvat;
        }

        /// <summary>
        /// Each argument holds codes separated by '|'; null or empty arguments are skipped. Each
        /// code is resolved through GetKodJpkPanelOnline, and codes that resolve to null are
        /// dropped. For example, KodyGTU "A|B" with ProceduryVat null leads to lookups of A and B
        /// only.
        /// </summary>
        private void AddKodJpk(IRejestrVat rvat, params string[] list) {
            foreach (var item in list) {
                if (!string.IsNullOrEmpty(item)) {
                    foreach (string code in item.Split('|')) {
                        var kodJpk = program.GetKodJpkPanelOnline(code);
                        if (kodJpk != null) {
                            rvat.KodyJpkVat.Add(kodJpk);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the Enova register entry. The entry date, receipt date and recording date come
        /// from the sale date; the operation date and issue date come from the issue date. Wartosc
        /// is the sum of the lines' gross values. The document definition and the obligation
        /// definition are picked by the IDs in importParams and are null when no definition
        /// matches.
        /// </summary>
        private IAddedObject CreateRVatEnova(FakturyOnline f, KontrahentEnovaItem k) {
            EnovaClass enova = (EnovaClass)program;
            RejestrVatEnovaItem rvat = new RejestrVatEnovaItem {
                Podmiot = k,
                DataEwidencji = f.DataSprzedazy.Value,
                DataOperacji = f.DataWystawienia.Value,
                DataWplywu = f.DataSprzedazy.Value,
                DataWystawienia = f.DataWystawienia.Value,
                DataZaewidencjonowania = f.DataSprzedazy.Value,
                Edit = false,
                Dokument = f.Numer,
                PodlegaVAT = true,
                Typ = TypRejestru.Sprzedaz,
                KorektaNumer = f.NrFvatKorygowanej,
                Wartosc = f.PozycjeVatOnline.Sum(q => q.WartoscBrutto.Value),
                DefinicjaDokumentu = enova.DefinicjeDokSprzedaz.FirstOrDefault(q => q.ID == importParams.DefDokumentuEnova),
                DefinicjaPowstaniaObowiazku = enova.DefinicjePowstaniaObowSprzedaz.FirstOrDefault(q => q.ID == importParams.PowstanieObowiazkuEnova),
                Pozycje = f.PozycjeVatOnline.Select(a =>
                    new PozycjaVatEnova(enova.NazwyStawekVat) {
                        KwotaBrutto = a.WartoscBrutto.Value,
                        KwotaNetto = a.WartoscNetto.Value,
                        KwotaVat = a.WartoscVat.Value,
                        StawkaVat = enova.StawkaVatBySymbol(a.StawkaVat.Value),
                    }).ToList()
            };
            AddKodJpk(rvat, f.KodyGTU, f.ProceduryVat);
            // A single cash payment covers the whole gross amount and falls due on
            // TerminPlatnosci. For example, lines of 123.00 and 24.60 give one payment of 147.60.
            rvat.Platnosci = new List<PlatnoscItem> {
                new PlatnoscItem {
                    Kwota = rvat.Pozycje.Sum(q => q.KwotaBrutto),
                    Rodzaj = PlatnoscRodzaj.GOTOWKA,
                    SposobZaplaty = enova.SposobZaplaty.FirstOrDefault(q=>q.Wartosc==importParams.SposobZaplaty),
                    EwidencjaSP = enova.EwidencjeSP.FirstOrDefault(q => q.Wartosc == importParams.EwidencjaSPEnova),
                    Termin = f.TerminPlatnosci.Value
                }
            };

            return rvat;
        }

        /// <summary>
        /// Creates the contractor through the creator and reports the outcome. On success, knt.ID
        /// is set from the creator's ReturnObject so the register entry can refer to it. Returns
        /// the creator's result.
        /// </summary>
        private bool CreateKnt(ICreatorItem c, KontrahentItem knt, IProgress<ProgressItem> progress, int i) {
            var result = c.Create(knt);
            if (result) {
                if (progress != null) {
                    progress.Report(new ProgressItem(ProgressDialogFlag.ProgressStep) { Value = i, Label = Langs.Konektor.UtworzonoKontrahenta + ", Akronim: " + knt.Akronim });
                }
                knt.ID = Convert.ToInt32(c.ReturnObject);
            } else {
                if (progress != null) {
                    progress.Report(new ProgressItem(ProgressDialogFlag.ProgressWithError) { Value = i, Label = Langs.Konektor.BladDodawaniaKontrahenta + " " + knt.Nazwa + "\n" + c.Error });
                }
            }
            return result;
        }

        private void OdblokujFakture_ItemClick(object sender, ItemClickEventArgs e) {
            // Only selected rows already flagged Eskport can be unlocked; with none, nothing
            // happens.
            var list = GetSelectedFaktury().Where(a => a.FakturyOnlineFlag == FakturyOnlineFlag.Eskport).ToList();
            if (list.Count == 0) {
                return;
            }
            string sessionKey = soap.GetSessionKey();
            Context.ShowWaiter(Langs.Konektor.TrwaOdblokowywanieFaktur);
            // The first exception stops the loop and is shown to the user. Invoices handled before
            // it stay unlocked, and the waiter closes in both cases.
            try {
                foreach (var f in list) {
                    OdblokujJedna(f, sessionKey);
                }
            } catch (Exception ex) {
                CommonDialogs.MessageBoxError(ex);
            }
            Context.CloseWaiter();
        }

        /// <summary>
        /// The service call runs inside the transaction and before the flag changes. If the call
        /// throws, nothing is committed and the in-memory row keeps its flag. A Cofnieta row is not
        /// Nowa, so ImportDocs will not pick it up again.
        /// </summary>
        private void OdblokujJedna(FakturyOnline f, string sessionKey) {
            using (var tran = Context.DbSession.BeginTransaction()) {
                string result = "0";
                soap.Service.setInvoiceStatus(sessionKey, ContextApp.API_KEY, f.Id_mob, ref result);
                f.FakturyOnlineFlag = FakturyOnlineFlag.Cofnieta;
                Context.DbSession.Update(f);
                tran.Commit();
            }
            // The grid is refreshed after each invoice so the changed status shows at once.
            mainView.RefreshData();
        }

        private void SaveToInsert_ItemClick(object sender, ItemClickEventArgs e) {
            Cursor.Current = Cursors.WaitCursor;
            int[] selRows = mainView.GetSelectedRows();
            // The dialog is told whether any rows are selected, which it can use to offer a
            // selected-only import.
            ImportInsertOptionsDlg dlg = new ImportInsertOptionsDlg(program as InsertClass, (selRows.Length != 0)) { Context = Context };
            if (dlg.ShowDialog() != DialogResult.OK) {
                return;
            }
            importParams = dlg.ImportParams;
            DoImport();
        }

        /// <summary>
        /// Builds the Insert register entry. The currency is always PLN. The VAT year and month
        /// come from the issue date. EwidencjaID is 3 for a correction and 1 otherwise, and a
        /// PARAGON invoice gets TransakcjaVat 6.
        /// </summary>
        private IAddedObject CreateRVatInsert(FakturyOnline f, KontrahentItem k) {
            RejestrVatInsertItem rvat = new RejestrVatInsertItem {
                Podmiot = k,
                NumerDokumentu = f.Numer,
                DataOtrzymania = f.DataWystawienia.Value,
                DataWystawienia = f.DataWystawienia.Value,
                DataZakDostawy = f.DataSprzedazy.Value,
                DataZaplaty = f.DataSprzedazy.Value,
                Opis = importParams.Opis,
                Uwagi = f.Notatki,
                Termin = f.TerminPlatnosci.Value,
                Edit = false,
                Typ = TypRejestru.Sprzedaz,
                RokVat = f.DataWystawienia.Value.Year,
                MiesiacVat = f.DataWystawienia.Value.Month,
                Waluta = "PLN",
                Korekta = f.IsKorekta,
                KorygowanieVAT = f.IsKorekta,
                EwidencjaID = f.IsKorekta ? 3 : 1,
                DokumentKorygowany = f.NrFvatKorygowanej,
                Pozycje = new List<PozycjaVat>()
            };
            AddKodJpk(rvat, f.KodyGTU, f.ProceduryVat);
            if (f.Typ == TypeFakturyOnline.PARAGON) {
                rvat.TransakcjaVat = 6;
            }
            KategoriaKodOpisClass kodRejestru = null;
            if (importParams.KategoriaId != null) {
                kodRejestru = (from q in ((InsertClass)program).KategorieList where q.ID == importParams.KategoriaId select q).FirstOrDefault();
                rvat.Kategoria = kodRejestru;
            }
            // Lines are grouped by VAT rate and their amounts summed. For example, 100/23/123 and
            // 50/11.5/61.5 at one rate plus 10/0.8/10.8 at another give two lines: 150/34.5/184.5
            // and 10/0.8/10.8.
            var grouped = from x in f.PozycjeVatOnline
                          group x by x.StawkaVat into g
                          select g;
            foreach (var item in grouped) {
                PozycjaVat poz = new PozycjaVat(((InsertClass)program).NazwyStawekVat) {
                    KwotaBrutto = item.Sum(x => x.WartoscBrutto.Value),
                    IdStawka = ((InsertClass)program).StawkaVatBySymbol(item.Key.Value).ID,
                    KwotaNetto = item.Sum(x => x.WartoscNetto.Value),
                    KwotaVat = item.Sum(x => x.WartoscVat.Value),
                    RodzajID = importParams.Rodzaj,
                };
                rvat.Pozycje.Add(poz);
            }
            return rvat;
        }

        /// <summary>
        /// Opens the Sage import options dialog. Only an OK result sets importParams and starts the
        /// import.
        /// </summary>
        private void SaveToSage_ItemClick(object sender, ItemClickEventArgs e) {
            ImportSageOptionsDlg dlg = new ImportSageOptionsDlg(program as SageFiKClass) { Context = Context };
            if (dlg.ShowDialog() != DialogResult.OK) {
                return;
            }
            importParams = dlg.ImportParams;
            DoImport();
        }

        /// <summary>
        /// Builds the Symfonia register entry. A register number is fetched for each invoice from
        /// GetNumerDokumentu for importParams.Typ, and the template comes from DictDefDocument
        /// under the same key. Each online line becomes one line whose Okres is the date part of
        /// the sale date, with ABCD 1. A single posting set built by AddKontoItem is attached,
        /// using the contractor ID as text.
        /// </summary>
        private IAddedObject CreateRVatSage(FakturyOnline f, KontrahentItem k) {
            var sage = program as SageFiKClass;
            int nr = sage.GetNumerDokumentu(importParams.Typ);
            sage.DictDefDocument.TryGetValue(importParams.Typ, out DokDane doc);
            var rvat = new RejestrVatSymfoniaItem {
                Podmiot = k,
                NumerDokumentu = f.Numer,
                DataDokumentu = f.DataSprzedazy.Value,
                DataOperacjiGosp = f.DataWystawienia.Value,
                DataWplywu = f.DataWystawienia.Value,
                TerminPlatnosci = f.TerminPlatnosci.Value,
                DataWprowadzenia = f.DataWystawienia.Value,
                Edit = false,
                Typ = TypRejestru.Sprzedaz,
                RejestrSkrot = importParams.Typ,
                Wzorzec = doc.Wzor,
                NrEwidencji = nr,
                Pozycje = new List<PozycjaVatFiK>(),
                Konta = new List<KontoItem>()
            };
            AddKodJpk(rvat, f.KodyGTU, f.ProceduryVat);
            foreach (var p in f.PozycjeVatOnline) {
                PozycjaVatFiK poz = new PozycjaVatFiK(sage.NazwyStawekVat, importParams.RejestrId.Value, sage.RejestrySprzedaz) {
                    Okres = new DateTime(f.DataSprzedazy.Value.Year, f.DataSprzedazy.Value.Month, f.DataSprzedazy.Value.Day),
                    KwotaBrutto = p.WartoscBrutto.Value,
                    IdStawka = sage.StawkaVatBySymbol(p.StawkaVat.Value).ID,
                    KwotaNetto = p.WartoscNetto.Value,
                    KwotaVat = p.WartoscVat.Value,
                    ABCD = 1,
                };
                rvat.Pozycje.Add(poz);
            }
            rvat.Konta.Add(AddKontoItem(importParams.Typ, rvat.Pozycje, sage, rvat.Podmiot.ID.ToString()));
            return rvat;
        }

        /// <summary>
        /// Sums the lines, then builds three postings: gross on the WN side to the contractor
        /// account, net on the MA side to KontoNetto, and VAT on the MA side to KontoVat. When the
        /// lines' gross equals net plus VAT, the two sides balance.
        /// </summary>
        private KontoItem AddKontoItem(string typ, List<PozycjaVatFiK> list, SageFiKClass sage, string kntId) {
            decimal kwNetto = 0, kwBrutto = 0, kwVat = 0;
            foreach (var item in list) {
                kwNetto += item.KwotaNetto;
                kwVat += item.KwotaVat;
                kwBrutto += item.KwotaBrutto;
            }
            //księga:
            var ks = new KontoItem();
            MaskaKonta mask = null;
            // If the mask cannot be read, the error is shown and a MaskaKonta(1) is used instead.
            try {
                mask = sage.GetMaskaKonta(typ);
            } catch (Exception ex) {
                CommonDialogs.MessageBoxError(ex);
            }
            if (mask == null) {
                mask = new MaskaKonta(1);
            }
            // For a default mask, the contractor account is the first account 201 whose text ends
            // with "-" plus the ID; ID "57" matches "201-57" but not "201-157". The net account is
            // the first leaf account with the same number as the first account whose name contains
            // "sprzedaż", compared case-insensitively in the current culture.
            if (mask.Default) {
                var kntKonto201 = sage.Konta.Where(x => x.Konto == 201 && x.KontoStr.EndsWith(kntId == null ? "" : "-" + kntId)).FirstOrDefault();
                if (kntKonto201 != null) {
                    mask.kontoKontrahent = kntKonto201.KontoStr;
                }
                var kontoSprzedGlw = sage.Konta.Where(x => !String.IsNullOrEmpty(x.Nazwa) && x.Nazwa.IndexOf("sprzedaż", StringComparison.CurrentCultureIgnoreCase) >= 0).FirstOrDefault();
                if (kontoSprzedGlw != null) {
                    var cn = sage.Konta.Where(x => x.Listek && x.Konto == kontoSprzedGlw.Konto).FirstOrDefault();
                    if (cn != null) {
                        mask.KontoNetto = cn.KontoStr.ToString();
                    }
                }
            }
            // Any "x" in the contractor account pattern is replaced by the contractor ID, so
            // "201-x" becomes "201-57".
            mask.kontoKontrahent = mask.kontoKontrahent.Replace("x", kntId);
            ks.AddElements(mask.kontoKontrahent, kwBrutto, StronaKonta.WN, KontoItemType.KONTRAHENT);
            ks.AddElements(mask.KontoNetto, kwNetto, StronaKonta.MA, KontoItemType.NETTO);
            ks.AddElements(mask.KontoVat, kwVat, StronaKonta.MA, KontoItemType.VAT);
            return ks;
        }

        /// <summary>
        /// Opens the Nexo import dialog. Cancelling leaves importParams unchanged.
        /// </summary>
        private void SaveToNexo_ItemClick(object sender, ItemClickEventArgs e) {
            var dlg = new Common.InsertNexo.Dialogs.ImportFakturyOnlineDialog(program);
            if (dlg.ShowDialog() != DialogResult.OK) {
                return;
            }
            importParams = dlg.ImportParams;
            DoImport();
        }

        private void GetInvoices_ItemClick(object sender, ItemClickEventArgs e) {
            LoadSource();
        }

        protected override void ReLoadData() {
            base.ReLoadData();
            // Reloads after the base reload so the grid matches the current month and firm.
            LoadSource();
        }

        /// <summary>
        /// Finds the local Kontrahenci whose OptimaLogin equals the firm name in the logged-in
        /// program; without one, the user is told and the grid stays empty. Otherwise both creators
        /// download invoices and corrections for the selected month into the database. A download
        /// error is shown, but the rows already stored are still loaded and bound.
        /// </summary>
        private void LoadSource() {
            fakturyOnlineBindingSource.Clear();
            // The stored contractor is matched by its login text, not by ID, so renaming either
            // side breaks the match.
            var knt = Context.DbSession.Query<Kontrahenci>().Where(q => q.OptimaLogin.Equals(program.Firma.NazwaProgramFK)).FirstOrDefault();
            if (knt == null) {
                CommonDialogs.MessageBoxInfo(string.Format(MainLang.customer_name_no_database, program.Firma.Nazwa));
                return;
            }
            // The filter is set before binding so the new rows appear already filtered.
            FilterGrid();
            Context.ShowWaiter(Langs.Konektor.TrwaPobieranieDokumentow);
            List<IFakturaOnlineCreator> creatorList = new List<IFakturaOnlineCreator> {
                new FakturyOnlineCreator(knt, Context, soap),
                new FakturyKorektyOnlineCreator(knt, Context, soap)
            };
            try {
                foreach (var creator in creatorList) {
                    creator.DownloadInvoices(okresEdit.DateTime);
                }
            } catch (Exception ex) {
                CommonDialogs.MessageBoxError(ex);
            }
            var list = LoadFromDb(knt);
            if (list.Count == 0) {
                CommonDialogs.MessageBoxInfo(string.Format(MainLang.customer_no_doc, knt.OptimaLogin));
            }
            fakturyOnlineBindingSource.DataSource = list;
            Context.CloseWaiter();
        }

        /// <summary>
        /// Downloads each selected invoice as a temporary PDF, merges them into one new temporary
        /// file in selection order, prints that file, then deletes every temporary file. Any
        /// exception closes the waiter and is shown to the user.
        /// </summary>
        private void DrukujFaktury_ItemClick(object sender, ItemClickEventArgs e) {
            var selectedRows = GetSelectedFaktury();
            if (selectedRows.Count == 0) {
                return;
            }
            string tempFile = Path.Combine(Path.GetTempPath(), $"{Guid.NewGuid()}.pdf");
            try {
                Context.ShowWaiter("Pobieranie dokumentów do druku");
                //
                List<string> files = new List<string>();
                foreach (var doc in selectedRows) {
                    var fileName = GetOneFile(doc);
                    files.Add(fileName);
                }
                PdfMerger.Merge(files, tempFile);
                //
                var printHelper = new PrintHelper();
                printHelper.MultiPrint(new string[] { tempFile });
                //
                files.ForEach(x => File.Delete(x));
                File.Delete(tempFile);
                //
                Context.CloseWaiter();
            } catch (Exception ex) {
                Context.CloseWaiter();
                CommonDialogs.MessageBoxError(ex);
            }
        }

        /// <summary>
        /// The import runs modally. Afterwards, every bound row is refreshed from Context.DbSession
        /// so that flags and IdFk committed by AddOne's separate session become visible, and the
        /// grid is redrawn.
        /// </summary>
        private void DoImport() {
            //
            using (var dlg = new ProgressWithLogDialog(
                Langs.Konektor.ImportPrograssTitle,
                ImportDocs)) {
                dlg.ShowDialog();
            }
            //
            foreach (var item in fakturyOnlineBindingSource.List) {
                Context.DbSession.Refresh(item);
            }
            mainGrid.RefreshDataSource();
        }

        /// <summary>
        /// A null result means the login was cancelled, and the panel keeps its current state.
        /// Otherwise the new program is stored before AfterLogin reads it.
        /// </summary>
        protected override void LoginFK() {
            base.LoginFK();
            var result = LoginFkCore.LoginFkWithModules(new LoginParams(Context, false, true) { HelpUrl = "https://help.vendor.example/wiedza/pobieranie-faktur-klienta-z-panelu-online/" });
            if (result == null) {
                return;
            }
            program = result.ProgramFK;
            AfterLogin();
            this.LoginFkSuccess();
        }

        private void AfterLogin() {
            // Shows the firm name taken from the program login in the status bar.
            loginLabel.Caption = String.Format(MainLang.ZalogowanoDoKlienta + ": [{0}]", program.Firma.NazwaProgramFK);
            // Passing false puts the panel in the logged-in state, which makes g1 visible.
            EnableDisableControls(false);
            LoadSource();
        }

        /// <summary>
        /// enable true is the logged-out state, so the action group shows only when it is false.
        /// The null check covers calls made before CreateMenu has built g1.
        /// </summary>
        protected override void EnableDisableControls(bool enable) {
            base.EnableDisableControls(enable);
            if (g1 != null) {
                g1.Visible = !enable;
            }
        }

        protected override void LogoutFk() {
            base.LogoutFk();
            // Logs out and hides the actions only when a program is present; the label and the
            // grid are reset in every case.
            if (program != null) {
                program.Wyloguj();
                program = null;
                EnableDisableControls(true);
            }
            loginLabel.Caption = MainLang.ZalogujDoProgramuFk;
            fakturyOnlineBindingSource.Clear();
        }

        protected override void ChangeFirm() {
            base.ChangeFirm();
            var dlg = new ChangeFirmDialog(program, false) { Context = Context };
            // A new firm triggers AfterLogin, which updates the label and reloads the data for
            // that firm.
            if (dlg.ShowDialog() == DialogResult.OK) {
                AfterLogin();
            }
        }

        protected override void LoadData() {
            base.LoadData();
        }

        /// <summary>
        /// Returns the stored invoices of the given contractor whose sale date falls between the
        /// month's first and last day, both bounds inclusive.
        /// </summary>
        private List<FakturyOnline> LoadFromDb(Kontrahenci k) {
            return Context.DbSession.Query<FakturyOnline>().Where(q => q.Kontrahenci.ID == k.ID && q.DataSprzedazy >= okresEdit.FirstMonthDay && q.DataSprzedazy <= okresEdit.LastMonthDay).ToList();
        }

        /// <summary>
        /// Handles value changes of the two status checks and of firmyEdit by rebuilding the grid
        /// filter.
        /// </summary>
        private void FiltrEdit_Click(object sender, EventArgs e) {
            Context.ShowWaiter(Langs.Konektor.FiltowanieZawartosci);
            FilterGrid();
            Context.CloseWaiter();
        }

        /// <summary>
        /// Builds a DevExpress filter string from the checks' Tag values and the month bounds. With
        /// both checks ticked it gives "([FakturyOnlineFlag] = 0 OR [FakturyOnlineFlag] = 1) AND
        /// (...)". With none ticked only the date part remains. An empty result clears the filter.
        /// </summary>
        private void FilterGrid() {
            //filter flags grid
            var checkedEdits = new List<CheckEdit> { nowyCheck, zaksiegowanyCheck }.Where(q => q.Checked);
            List<int> flags = checkedEdits.Select(q => Convert.ToInt32(q.Tag)).ToList();
            string filter = flags.Count > 0 ? "(" : string.Empty;
            for (int i = 0; i < flags.Count; i++) {
                filter += String.Format("[FakturyOnlineFlag] = {0}", flags[i]);
                if (i < flags.Count - 1) {
                    filter += " OR ";
                }
            }
            if (flags.Count > 0) {
                filter += ")";
            }
            //filter date grid
            DateTime first = okresEdit.FirstMonthDay, second = okresEdit.LastMonthDay;
            // The date part is added only when both bounds differ from DateTime.MinValue.
            if (second != DateTime.MinValue && first != DateTime.MinValue) {
                if (filter.Length > 0) {
                    filter += " AND ";
                }
                // The bounds are written with DateTime.ToString(), which uses the current
                // culture's default format.
                filter += String.Format("([DataSprzedazy]>= '{0}' AND [DataSprzedazy]<='{1}')", first.ToString(), second.ToString());
            }
            mainView.ActiveFilterString = filter;
        }

        private void kontrahenciView_MasterRowEmpty(object sender, MasterRowEmptyEventArgs e) {
            // Rows with no VAT lines report an empty detail, so the grid shows no expand button
            // for them.
            var f = (FakturyOnline)mainView.GetRow(e.RowHandle);
            e.IsEmpty = f.PozycjeVatOnline.Count == 0;
        }

        private void kontrahenciView_MasterRowGetRelationCount(object sender, MasterRowGetRelationCountEventArgs e) {
            // Each invoice has exactly one detail relation.
            e.RelationCount = 1;
        }

        private void kontrahenciView_MasterRowGetRelationName(object sender, MasterRowGetRelationNameEventArgs e) {
            // The name must match the RelationName of the GridLevelNode in InitializeComponent so
            // that pozycjeVatView renders the detail.
            e.RelationName = "PozycjeVatOnlines";
        }

        private void kontrahenciView_MasterRowGetChildList(object sender, MasterRowGetChildListEventArgs e) {
            var f = (FakturyOnline)mainView.GetRow(e.RowHandle);
            // The detail receives a list copy of the invoice's VAT lines.
            e.ChildList = f.PozycjeVatOnline.ToList();
        }

        private void simpleButton1_Click(object sender, EventArgs e) {
            // Clears the view's active filter criteria, including the status and date filter from
            // FilterGrid.
            mainView.ActiveFilterCriteria = null;
        }

        private void kontrahenciView_RowCellStyle(object sender, RowCellStyleEventArgs e) {
            var view = sender as GridView;
            // Every cell of the focused row is painted light gray.
            if (e.RowHandle == view.FocusedRowHandle) {
                e.Appearance.BackColor = Color.LightGray;
            }
        }

        /// <summary>
        /// Downloads the focused invoice's PDF, closes the waiter before opening the modal viewer,
        /// then deletes the temporary file. If the focused row is not a FakturyOnline, f is null,
        /// and the resulting exception is caught and shown.
        /// </summary>
        protected override void RowClick() {
            try {
                base.RowClick();
                Context.ShowWaiter(Langs.Konektor.PobieranieDokumentu);
                var f = mainView.GetFocusedRow() as FakturyOnline;
                string file = GetOneFile(f);
                var dlg = new PdfViewDialog(file);
                Context.CloseWaiter();
                dlg.ShowDialog();
                if (File.Exists(file)) {
                    File.Delete(file);
                }
            } catch (Exception ex) {
                Context.CloseWaiter();
                CommonDialogs.MessageBoxError(ex);
            }
        }

        /// <summary>
        /// The service returns the PDF as Base64 text. It is decoded into a new GUID-named file in
        /// the temp folder, and the caller must delete that file. Each call fetches a fresh session
        /// key.
        /// </summary>
        private string GetOneFile(FakturyOnline f) {
            string outString;
            string content = soap.Service.getInvoicePdfById(soap.GetSessionKey(), ContextApp.API_KEY, f.Id_mob, out outString);
            string tempFile = Path.Combine(Path.GetTempPath(), $"{Guid.NewGuid()}.pdf");
            File.WriteAllBytes(tempFile, Convert.FromBase64String(content));
            return tempFile;
        }

        private void pozycjeVatView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e) {
            // The rate column shows the text from Tools.DescriptionAttr for the StawkaVatSymbol
            // value instead of the raw enum name.
            if (e.Column.Name == colStawkaVat.Name) {
                e.DisplayText = Tools.DescriptionAttr<StawkaVatSymbol>((StawkaVatSymbol)e.CellValue);
            }
        }

        private void mainView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e) {
            // The status and payment method columns show enum description text, and empty text for
            // null values.
            if (e.Column == colStatus) {
                e.DisplayText = e.CellValue == null ? string.Empty : Tools.DescriptionAttr<FakturyOnlineFlag>((FakturyOnlineFlag)e.CellValue);
            } else if (e.Column == colMetodaPlatnosci) {
                e.DisplayText = e.CellValue == null ? string.Empty : Tools.DescriptionAttr<MetodaPlatnosciFvatOnline>((MetodaPlatnosciFvatOnline)e.CellValue);
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The grid binds to fakturyOnlineBindingSource with check-box
        /// multi-select. The detail level is tied to pozycjeVatView through the relation
        /// "PozycjeVatOnlines". The status checks carry Tag values "0" and "1", which FilterGrid
        /// reads. The firm lookup item is never visible. okresEdit uses the "y" mask with a year
        /// calendar view, so the user picks a month and year.
        /// </summary>
        private void InitializeComponent() {
            GridLevelNode gridLevelNode1 = new GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FakturyOnlinePanel));
            pozycjeVatView = new GridView();
            colIdPoz = new GridColumn();
            colNazwaTowaru = new GridColumn();
            colIlosc = new GridColumn();
            colJednMiary = new GridColumn();
            colCenaNetto = new GridColumn();
            colCenaZakupu = new GridColumn();
            colWartoscNetto = new GridColumn();
            colWartoscVat = new GridColumn();
            colStawkaVat = new GridColumn();
            colWartoscBrutto = new GridColumn();
            colPKWIU = new GridColumn();
            fakturyOnlineBindingSource = new BindingSource();
            colKontrahenci = new GridColumn();
            colId_mob = new GridColumn();
            colTyp = new GridColumn();
            colNumer = new GridColumn();
            colDataWystawienia = new GridColumn();
            colDataSprzedazy = new GridColumn();
            colTerminPlatnosci = new GridColumn();
            colMetodaPlatnosci = new GridColumn();
            colMiejsceWystawienia = new GridColumn();
            colNazwaKnt = new GridColumn();
            colUlicaKnt = new GridColumn();
            colNrDomuKnt = new GridColumn();
            colNrLokaluKnt = new GridColumn();
            colMiejscowoscKnt = new GridColumn();
            colKodPocztowyKnt = new GridColumn();
            colPocztaKnt = new GridColumn();
            colNIPKnt = new GridColumn();
            colNettoRazem = new GridColumn();
            colVatRazem = new GridColumn();
            colBruttoRazem = new GridColumn();
            colZaplacono = new GridColumn();
            colNotatki = new GridColumn();
            colZatwierdzona = new GridColumn();
            colID = new GridColumn();
            layoutControl2 = new LayoutControl();
            okresEdit = new MonthYearEdit();
            zaksiegowanyCheck = new CheckEdit();
            nowyCheck = new CheckEdit();
            firmyEdit = new LookUpEdit();
            layoutControlGroup2 = new LayoutControlGroup();
            layoutControlItem1 = new LayoutControlItem();
            emptySpaceItem1 = new EmptySpaceItem();
            emptySpaceItem2 = new EmptySpaceItem();
            layoutControlItem2 = new LayoutControlItem();
            layoutControlItem5 = new LayoutControlItem();
            layoutControlItem6 = new LayoutControlItem();
            folderBrowserDialog1 = new FolderBrowserDialog();
            colStatus = new GridColumn();
            loginLabel = new BarStaticItem();
            ((ISupportInitialize)(mainGrid)).BeginInit();
            ((ISupportInitialize)(mainView)).BeginInit();
            ((ISupportInitialize)(groupControl1)).BeginInit();
            groupControl1.SuspendLayout();
            ((ISupportInitialize)(ribbon)).BeginInit();
            ((ISupportInitialize)(ribbonBarManager)).BeginInit();
            ((ISupportInitialize)(pozycjeVatView)).BeginInit();
            ((ISupportInitialize)(fakturyOnlineBindingSource)).BeginInit();
            ((ISupportInitialize)(layoutControl2)).BeginInit();
            layoutControl2.SuspendLayout();
            ((ISupportInitialize)(okresEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(okresEdit.Properties)).BeginInit();
            ((ISupportInitialize)(zaksiegowanyCheck.Properties)).BeginInit();
            ((ISupportInitialize)(nowyCheck.Properties)).BeginInit();
            ((ISupportInitialize)(firmyEdit.Properties)).BeginInit();
            ((ISupportInitialize)(layoutControlGroup2)).BeginInit();
            ((ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(emptySpaceItem1)).BeginInit();
            ((ISupportInitialize)(emptySpaceItem2)).BeginInit();
            ((ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((ISupportInitialize)(layoutControlItem5)).BeginInit();
            ((ISupportInitialize)(layoutControlItem6)).BeginInit();
            SuspendLayout();
            // 
            // mainGrid
            // 
            mainGrid.DataSource = fakturyOnlineBindingSource;
            gridLevelNode1.LevelTemplate = pozycjeVatView;
            gridLevelNode1.RelationName = "PozycjeVatOnlines";
            mainGrid.LevelTree.Nodes.AddRange(new GridLevelNode[] {
            gridLevelNode1});
            mainGrid.Size = new Size(1227, 342);
            mainGrid.TabIndex = 0;
            mainGrid.ViewCollection.AddRange(new BaseView[] {
            pozycjeVatView});
            // 
            // mainView
            // 
            mainView.Appearance.FooterPanel.Font = new Font("Ubuntu Light", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            mainView.Appearance.FooterPanel.Options.UseFont = true;
            mainView.Appearance.HeaderPanel.Font = new Font("Ubuntu Light", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            mainView.Appearance.HeaderPanel.Options.UseFont = true;
            mainView.Appearance.Row.Font = new Font("Ubuntu", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            mainView.Appearance.Row.Options.UseFont = true;
            mainView.Columns.AddRange(new GridColumn[] {
            colID,
            colKontrahenci,
            colId_mob,
            colTyp,
            colNumer,
            colDataWystawienia,
            colDataSprzedazy,
            colTerminPlatnosci,
            colMetodaPlatnosci,
            colMiejsceWystawienia,
            colNazwaKnt,
            colUlicaKnt,
            colNrDomuKnt,
            colNrLokaluKnt,
            colMiejscowoscKnt,
            colKodPocztowyKnt,
            colPocztaKnt,
            colNIPKnt,
            colNettoRazem,
            colVatRazem,
            colBruttoRazem,
            colZaplacono,
            colNotatki,
            colZatwierdzona,
            colStatus});
            mainView.OptionsFind.AlwaysVisible = true;
            mainView.OptionsSelection.MultiSelect = true;
            mainView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
            mainView.OptionsView.ShowAutoFilterRow = true;
            mainView.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            mainView.OptionsView.ShowGroupPanel = false;
            mainView.OptionsView.WaitAnimationOptions = WaitAnimationOptions.Panel;
            mainView.CustomDrawCell += new RowCellCustomDrawEventHandler(mainView_CustomDrawCell);
            mainView.RowCellStyle += new RowCellStyleEventHandler(kontrahenciView_RowCellStyle);
            mainView.MasterRowEmpty += new MasterRowEmptyEventHandler(kontrahenciView_MasterRowEmpty);
            mainView.MasterRowGetChildList += new MasterRowGetChildListEventHandler(kontrahenciView_MasterRowGetChildList);
            mainView.MasterRowGetRelationName += new MasterRowGetRelationNameEventHandler(kontrahenciView_MasterRowGetRelationName);
            mainView.MasterRowGetRelationCount += new MasterRowGetRelationCountEventHandler(kontrahenciView_MasterRowGetRelationCount);
            // 
            // groupControl1
            // 
            groupControl1.AppearanceCaption.Font = new Font("Ubuntu Light", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            groupControl1.AppearanceCaption.Options.UseFont = true;
            groupControl1.CaptionImageOptions.Image = ((Image)(resources.GetObject("groupControl1.CaptionImageOptions.Image")));
            groupControl1.Controls.Add(layoutControl2);
            groupControl1.Location = new Point(12, 373);
            groupControl1.Size = new Size(1227, 89);
            groupControl1.TabIndex = 2;
            // 
            // ribbonStatusBar
            // 
            ribbonStatusBar.ItemLinks.Add(loginLabel);
            ribbonStatusBar.Location = new Point(0, 639);
            ribbonStatusBar.Size = new Size(1251, 23);
            // 
            // ribbon
            // 
            ribbon.ExpandCollapseItem.Id = 0;
            ribbon.Items.AddRange(new BarItem[] {
            loginLabel});
            ribbon.MaxItemId = 2;
            ribbon.SearchEditItem.Alignment = BarItemLinkAlignment.Right;
            ribbon.SearchEditItem.EditWidth = 150;
            ribbon.SearchEditItem.Id = -5000;
            ribbon.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            ribbon.Size = new Size(1251, 165);
            ribbon.Toolbar.ShowCustomizeItem = false;
            // 
            // pozycjeVatView
            // 
            pozycjeVatView.Appearance.HeaderPanel.Font = new Font("Ubuntu Light", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            pozycjeVatView.Appearance.HeaderPanel.Options.UseFont = true;
            pozycjeVatView.Appearance.Row.Font = new Font("Ubuntu", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            pozycjeVatView.Appearance.Row.Options.UseFont = true;
            pozycjeVatView.Appearance.ViewCaption.Font = new Font("Ubuntu Light", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            pozycjeVatView.Appearance.ViewCaption.Options.UseFont = true;
            pozycjeVatView.Columns.AddRange(new GridColumn[] {
            colIdPoz,
            colNazwaTowaru,
            colIlosc,
            colJednMiary,
            colCenaNetto,
            colCenaZakupu,
            colWartoscNetto,
            colWartoscVat,
            colStawkaVat,
            colWartoscBrutto,
            colPKWIU});
            pozycjeVatView.GridControl = mainGrid;
            pozycjeVatView.LevelIndent = 0;
            pozycjeVatView.Name = "pozycjeVatView";
            pozycjeVatView.OptionsView.ShowGroupPanel = false;
            pozycjeVatView.ViewCaption = "Pozycje faktury";
            pozycjeVatView.CustomDrawCell += new RowCellCustomDrawEventHandler(pozycjeVatView_CustomDrawCell);
            // 
            // colIdPoz
            // 
            colIdPoz.Caption = "ID";
            colIdPoz.FieldName = "ID";
            colIdPoz.Name = "colIdPoz";
            colIdPoz.OptionsColumn.AllowEdit = false;
            colIdPoz.OptionsColumn.ReadOnly = true;
            // 
            // colNazwaTowaru
            // 
            colNazwaTowaru.Caption = "Nazwa towaru";
            colNazwaTowaru.FieldName = "NazwaTowaru";
            colNazwaTowaru.Name = "colNazwaTowaru";
            colNazwaTowaru.OptionsColumn.AllowEdit = false;
            colNazwaTowaru.OptionsColumn.ReadOnly = true;
            colNazwaTowaru.Visible = true;
            colNazwaTowaru.VisibleIndex = 0;
            // 
            // colIlosc
            // 
            colIlosc.Caption = "Ilość";
            colIlosc.FieldName = "Ilosc";
            colIlosc.Name = "colIlosc";
            colIlosc.OptionsColumn.AllowEdit = false;
            colIlosc.OptionsColumn.ReadOnly = true;
            colIlosc.Visible = true;
            colIlosc.VisibleIndex = 1;
            // 
            // colJednMiary
            // 
            colJednMiary.Caption = "J. miary";
            colJednMiary.FieldName = "JednMiary";
            colJednMiary.Name = "colJednMiary";
            colJednMiary.OptionsColumn.AllowEdit = false;
            colJednMiary.OptionsColumn.ReadOnly = true;
            colJednMiary.Visible = true;
            colJednMiary.VisibleIndex = 2;
            // 
            // colCenaNetto
            // 
            colCenaNetto.Caption = "Cena netto";
            colCenaNetto.FieldName = "CenaNetto";
            colCenaNetto.Name = "colCenaNetto";
            colCenaNetto.OptionsColumn.AllowEdit = false;
            colCenaNetto.OptionsColumn.ReadOnly = true;
            colCenaNetto.Visible = true;
            colCenaNetto.VisibleIndex = 3;
            // 
            // colCenaZakupu
            // 
            colCenaZakupu.Caption = "Cena zakupu";
            colCenaZakupu.FieldName = "CenaZakupu";
            colCenaZakupu.Name = "colCenaZakupu";
            colCenaZakupu.OptionsColumn.AllowEdit = false;
            colCenaZakupu.OptionsColumn.ReadOnly = true;
            colCenaZakupu.Visible = true;
            colCenaZakupu.VisibleIndex = 4;
            // 
            // colWartoscNetto
            // 
            colWartoscNetto.Caption = "Wartość netto";
            colWartoscNetto.FieldName = "WartoscNetto";
            colWartoscNetto.Name = "colWartoscNetto";
            colWartoscNetto.OptionsColumn.AllowEdit = false;
            colWartoscNetto.OptionsColumn.ReadOnly = true;
            colWartoscNetto.Visible = true;
            colWartoscNetto.VisibleIndex = 5;
            // 
            // colWartoscVat
            // 
            colWartoscVat.Caption = "VAT";
            colWartoscVat.FieldName = "WartoscVat";
            colWartoscVat.Name = "colWartoscVat";
            colWartoscVat.OptionsColumn.AllowEdit = false;
            colWartoscVat.OptionsColumn.ReadOnly = true;
            colWartoscVat.Visible = true;
            colWartoscVat.VisibleIndex = 6;
            // 
            // colStawkaVat
            // 
            colStawkaVat.Caption = "Stawka VAT";
            colStawkaVat.FieldName = "StawkaVat";
            colStawkaVat.Name = "colStawkaVat";
            colStawkaVat.OptionsColumn.AllowEdit = false;
            colStawkaVat.OptionsColumn.ReadOnly = true;
            colStawkaVat.Visible = true;
            colStawkaVat.VisibleIndex = 7;
            // 
            // colWartoscBrutto
            // 
            colWartoscBrutto.Caption = "Wartość brutto";
            colWartoscBrutto.FieldName = "WartoscBrutto";
            colWartoscBrutto.Name = "colWartoscBrutto";
            colWartoscBrutto.OptionsColumn.AllowEdit = false;
            colWartoscBrutto.OptionsColumn.ReadOnly = true;
            colWartoscBrutto.Visible = true;
            colWartoscBrutto.VisibleIndex = 8;
            // 
            // colPKWIU
            // 
            colPKWIU.Caption = "PKWiU";
            colPKWIU.FieldName = "PKWIU";
            colPKWIU.Name = "colPKWIU";
            colPKWIU.OptionsColumn.AllowEdit = false;
            colPKWIU.OptionsColumn.ReadOnly = true;
            colPKWIU.Visible = true;
            colPKWIU.VisibleIndex = 9;
            // 
            // fakturyOnlineBindingSource
            // 
            fakturyOnlineBindingSource.DataSource = typeof(FakturyOnline);
            // 
            // colKontrahenci
            // 
            colKontrahenci.Caption = "Sprzedawca";
            colKontrahenci.FieldName = "Kontrahenci.Nazwa";
            colKontrahenci.Name = "colKontrahenci";
            colKontrahenci.OptionsColumn.AllowEdit = false;
            colKontrahenci.OptionsColumn.ReadOnly = true;
            colKontrahenci.Visible = true;
            colKontrahenci.VisibleIndex = 1;
            colKontrahenci.Width = 93;
            // 
            // colId_mob
            // 
            colId_mob.FieldName = "Id_mob";
            colId_mob.Name = "colId_mob";
            colId_mob.OptionsColumn.AllowEdit = false;
            colId_mob.OptionsColumn.ReadOnly = true;
            // 
            // colTyp
            // 
            colTyp.FieldName = "Typ";
            colTyp.Name = "colTyp";
            colTyp.OptionsColumn.AllowEdit = false;
            colTyp.OptionsColumn.ReadOnly = true;
            // 
            // colNumer
            // 
            colNumer.FieldName = "Numer";
            colNumer.Name = "colNumer";
            colNumer.OptionsColumn.AllowEdit = false;
            colNumer.OptionsColumn.ReadOnly = true;
            colNumer.Visible = true;
            colNumer.VisibleIndex = 2;
            colNumer.Width = 93;
            // 
            // colDataWystawienia
            // 
            colDataWystawienia.Caption = "Data wystawienia";
            colDataWystawienia.FieldName = "DataWystawienia";
            colDataWystawienia.Name = "colDataWystawienia";
            colDataWystawienia.OptionsColumn.AllowEdit = false;
            colDataWystawienia.OptionsColumn.ReadOnly = true;
            colDataWystawienia.Visible = true;
            colDataWystawienia.VisibleIndex = 3;
            colDataWystawienia.Width = 93;
            // 
            // colDataSprzedazy
            // 
            colDataSprzedazy.Caption = "Data sprzedaży";
            colDataSprzedazy.FieldName = "DataSprzedazy";
            colDataSprzedazy.Name = "colDataSprzedazy";
            colDataSprzedazy.OptionsColumn.AllowEdit = false;
            colDataSprzedazy.OptionsColumn.ReadOnly = true;
            colDataSprzedazy.Visible = true;
            colDataSprzedazy.VisibleIndex = 4;
            colDataSprzedazy.Width = 93;
            // 
            // colTerminPlatnosci
            // 
            colTerminPlatnosci.Caption = "Termin płatności";
            colTerminPlatnosci.FieldName = "TerminPlatnosci";
            colTerminPlatnosci.Name = "colTerminPlatnosci";
            colTerminPlatnosci.OptionsColumn.AllowEdit = false;
            colTerminPlatnosci.OptionsColumn.ReadOnly = true;
            colTerminPlatnosci.Visible = true;
            colTerminPlatnosci.VisibleIndex = 5;
            colTerminPlatnosci.Width = 93;
            // 
            // colMetodaPlatnosci
            // 
            colMetodaPlatnosci.FieldName = "MetodaPlatnosci";
            colMetodaPlatnosci.Name = "colMetodaPlatnosci";
            colMetodaPlatnosci.OptionsColumn.AllowEdit = false;
            colMetodaPlatnosci.OptionsColumn.ReadOnly = true;
            // 
            // colMiejsceWystawienia
            // 
            colMiejsceWystawienia.Caption = "Miejsce wystawienia";
            colMiejsceWystawienia.FieldName = "MiejsceWystawienia";
            colMiejsceWystawienia.Name = "colMiejsceWystawienia";
            colMiejsceWystawienia.OptionsColumn.AllowEdit = false;
            colMiejsceWystawienia.OptionsColumn.ReadOnly = true;
            colMiejsceWystawienia.Visible = true;
            colMiejsceWystawienia.VisibleIndex = 6;
            colMiejsceWystawienia.Width = 93;
            // 
            // colNazwaKnt
            // 
            colNazwaKnt.Caption = "Nazwa kontrahenta";
            colNazwaKnt.FieldName = "NazwaKnt";
            colNazwaKnt.Name = "colNazwaKnt";
            colNazwaKnt.OptionsColumn.AllowEdit = false;
            colNazwaKnt.OptionsColumn.ReadOnly = true;
            colNazwaKnt.Visible = true;
            colNazwaKnt.VisibleIndex = 7;
            colNazwaKnt.Width = 93;
            // 
            // colUlicaKnt
            // 
            colUlicaKnt.FieldName = "UlicaKnt";
            colUlicaKnt.Name = "colUlicaKnt";
            colUlicaKnt.OptionsColumn.AllowEdit = false;
            colUlicaKnt.OptionsColumn.ReadOnly = true;
            // 
            // colNrDomuKnt
            // 
            colNrDomuKnt.FieldName = "NrDomuKnt";
            colNrDomuKnt.Name = "colNrDomuKnt";
            colNrDomuKnt.OptionsColumn.AllowEdit = false;
            colNrDomuKnt.OptionsColumn.ReadOnly = true;
            // 
            // colNrLokaluKnt
            // 
            colNrLokaluKnt.FieldName = "NrLokaluKnt";
            colNrLokaluKnt.Name = "colNrLokaluKnt";
            colNrLokaluKnt.OptionsColumn.AllowEdit = false;
            colNrLokaluKnt.OptionsColumn.ReadOnly = true;
            // 
            // colMiejscowoscKnt
            // 
            colMiejscowoscKnt.FieldName = "MiejscowoscKnt";
            colMiejscowoscKnt.Name = "colMiejscowoscKnt";
            colMiejscowoscKnt.OptionsColumn.AllowEdit = false;
            colMiejscowoscKnt.OptionsColumn.ReadOnly = true;
            // 
            // colKodPocztowyKnt
            // 
            colKodPocztowyKnt.FieldName = "KodPocztowyKnt";
            colKodPocztowyKnt.Name = "colKodPocztowyKnt";
            colKodPocztowyKnt.OptionsColumn.AllowEdit = false;
            colKodPocztowyKnt.OptionsColumn.ReadOnly = true;
            // 
            // colPocztaKnt
            // 
            colPocztaKnt.FieldName = "PocztaKnt";
            colPocztaKnt.Name = "colPocztaKnt";
            colPocztaKnt.OptionsColumn.AllowEdit = false;
            colPocztaKnt.OptionsColumn.ReadOnly = true;
            // 
            // colNIPKnt
            // 
            colNIPKnt.Caption = "NIP kontrahenta";
            colNIPKnt.FieldName = "NIPKnt";
            colNIPKnt.Name = "colNIPKnt";
            colNIPKnt.OptionsColumn.AllowEdit = false;
            colNIPKnt.OptionsColumn.ReadOnly = true;
            colNIPKnt.Visible = true;
            colNIPKnt.VisibleIndex = 8;
            colNIPKnt.Width = 93;
            // 
            // colNettoRazem
            // 
            colNettoRazem.Caption = "Netto razem";
            colNettoRazem.FieldName = "NettoRazem";
            colNettoRazem.Name = "colNettoRazem";
            colNettoRazem.OptionsColumn.AllowEdit = false;
            colNettoRazem.OptionsColumn.ReadOnly = true;
            colNettoRazem.Visible = true;
            colNettoRazem.VisibleIndex = 9;
            colNettoRazem.Width = 93;
            // 
            // colVatRazem
            // 
            colVatRazem.Caption = "VAT razem";
            colVatRazem.FieldName = "VatRazem";
            colVatRazem.Name = "colVatRazem";
            colVatRazem.OptionsColumn.AllowEdit = false;
            colVatRazem.OptionsColumn.ReadOnly = true;
            colVatRazem.Visible = true;
            colVatRazem.VisibleIndex = 10;
            colVatRazem.Width = 93;
            // 
            // colBruttoRazem
            // 
            colBruttoRazem.Caption = "Brutto razem";
            colBruttoRazem.FieldName = "BruttoRazem";
            colBruttoRazem.Name = "colBruttoRazem";
            colBruttoRazem.OptionsColumn.AllowEdit = false;
            colBruttoRazem.OptionsColumn.ReadOnly = true;
            colBruttoRazem.Visible = true;
            colBruttoRazem.VisibleIndex = 11;
            colBruttoRazem.Width = 93;
            // 
            // colZaplacono
            // 
            colZaplacono.Caption = "Zapłacono";
            colZaplacono.FieldName = "Zaplacono";
            colZaplacono.Name = "colZaplacono";
            colZaplacono.OptionsColumn.AllowEdit = false;
            colZaplacono.OptionsColumn.ReadOnly = true;
            colZaplacono.Visible = true;
            colZaplacono.VisibleIndex = 13;
            colZaplacono.Width = 104;
            // 
            // colNotatki
            // 
            colNotatki.FieldName = "Notatki";
            colNotatki.Name = "colNotatki";
            colNotatki.OptionsColumn.AllowEdit = false;
            colNotatki.OptionsColumn.ReadOnly = true;
            // 
            // colZatwierdzona
            // 
            colZatwierdzona.FieldName = "Zatwierdzona";
            colZatwierdzona.Name = "colZatwierdzona";
            colZatwierdzona.OptionsColumn.AllowEdit = false;
            colZatwierdzona.OptionsColumn.ReadOnly = true;
            // 
            // colID
            // 
            colID.FieldName = "ID";
            colID.Name = "colID";
            colID.OptionsColumn.AllowEdit = false;
            colID.OptionsColumn.ReadOnly = true;
            // 
            // layoutControl2
            // 
            layoutControl2.Controls.Add(okresEdit);
            layoutControl2.Controls.Add(zaksiegowanyCheck);
            layoutControl2.Controls.Add(nowyCheck);
            layoutControl2.Controls.Add(firmyEdit);
            layoutControl2.Dock = DockStyle.Fill;
            layoutControl2.Location = new Point(2, 21);
            layoutControl2.Name = "layoutControl2";
            layoutControl2.Root = layoutControlGroup2;
            layoutControl2.Size = new Size(1223, 66);
            layoutControl2.TabIndex = 0;
            layoutControl2.Text = "layoutControl2";
            // 
            // okresEdit
            // 
            okresEdit.EditValue = null;
            okresEdit.Location = new Point(392, 12);
            okresEdit.MenuManager = ribbon;
            okresEdit.Name = "okresEdit";
            okresEdit.Properties.Appearance.Font = new Font("Ubuntu", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            okresEdit.Properties.Appearance.Options.UseFont = true;
            okresEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            okresEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            okresEdit.Properties.Mask.EditMask = "y";
            okresEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            okresEdit.Properties.VistaCalendarViewStyle = VistaCalendarViewStyle.YearView;
            okresEdit.Size = new Size(204, 24);
            okresEdit.StyleController = layoutControl2;
            okresEdit.TabIndex = 9;
            // 
            // zaksiegowanyCheck
            // 
            zaksiegowanyCheck.Location = new Point(659, 12);
            zaksiegowanyCheck.MenuManager = ribbon;
            zaksiegowanyCheck.Name = "zaksiegowanyCheck";
            zaksiegowanyCheck.Properties.Appearance.Font = new Font("Ubuntu", 9.75F);
            zaksiegowanyCheck.Properties.Appearance.Options.UseFont = true;
            zaksiegowanyCheck.Properties.Caption = "Zaksięgowany";
            zaksiegowanyCheck.Size = new Size(372, 21);
            zaksiegowanyCheck.StyleController = layoutControl2;
            zaksiegowanyCheck.TabIndex = 8;
            zaksiegowanyCheck.Tag = "1";
            zaksiegowanyCheck.EditValueChanged += new EventHandler(FiltrEdit_Click);
            // 
            // nowyCheck
            // 
            nowyCheck.Location = new Point(600, 12);
            nowyCheck.MenuManager = ribbon;
            nowyCheck.Name = "nowyCheck";
            nowyCheck.Properties.Appearance.Font = new Font("Ubuntu", 9.75F);
            nowyCheck.Properties.Appearance.Options.UseFont = true;
            nowyCheck.Properties.Caption = "Nowy";
            nowyCheck.Size = new Size(55, 21);
            nowyCheck.StyleController = layoutControl2;
            nowyCheck.TabIndex = 7;
            nowyCheck.Tag = "0";
            nowyCheck.EditValueChanged += new EventHandler(FiltrEdit_Click);
            // 
            // firmyEdit
            // 
            firmyEdit.Location = new Point(51, 12);
            firmyEdit.Name = "firmyEdit";
            firmyEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            firmyEdit.Properties.Appearance.Font = new Font("Ubuntu", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            firmyEdit.Properties.Appearance.Options.UseFont = true;
            firmyEdit.Properties.AppearanceDisabled.Font = new Font("Ubuntu", 9.75F);
            firmyEdit.Properties.AppearanceDisabled.Options.UseFont = true;
            firmyEdit.Properties.AppearanceDropDown.Font = new Font("Ubuntu", 9.75F);
            firmyEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            firmyEdit.Properties.AppearanceDropDownHeader.Font = new Font("Ubuntu", 9.75F);
            firmyEdit.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            firmyEdit.Properties.AppearanceFocused.Font = new Font("Ubuntu", 9.75F);
            firmyEdit.Properties.AppearanceFocused.Options.UseFont = true;
            firmyEdit.Properties.AppearanceReadOnly.Font = new Font("Ubuntu", 9.75F);
            firmyEdit.Properties.AppearanceReadOnly.Options.UseFont = true;
            firmyEdit.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            firmyEdit.Properties.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo("OptimaLogin", "Nazwa")});
            firmyEdit.Properties.DisplayMember = "OptimaLogin";
            firmyEdit.Properties.ImmediatePopup = true;
            firmyEdit.Properties.NullText = "[Wybierz firme]";
            firmyEdit.Properties.ShowFooter = false;
            firmyEdit.Properties.ShowHeader = false;
            firmyEdit.Properties.TextEditStyle = TextEditStyles.Standard;
            firmyEdit.Properties.ValueMember = "OptimaLogin";
            firmyEdit.Size = new Size(298, 24);
            firmyEdit.StyleController = layoutControl2;
            firmyEdit.TabIndex = 6;
            firmyEdit.EditValueChanged += new EventHandler(FiltrEdit_Click);
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.AppearanceItemCaption.Font = new Font("Ubuntu Light", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            layoutControlGroup2.AppearanceItemCaption.Options.UseFont = true;
            layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup2.GroupBordersVisible = false;
            layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] {
            layoutControlItem1,
            emptySpaceItem1,
            emptySpaceItem2,
            layoutControlItem2,
            layoutControlItem5,
            layoutControlItem6});
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Size = new Size(1223, 66);
            layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = firmyEdit;
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.MaxSize = new Size(341, 28);
            layoutControlItem1.MinSize = new Size(341, 28);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(341, 28);
            layoutControlItem1.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem1.Text = "Firma:";
            layoutControlItem1.TextSize = new Size(36, 17);
            layoutControlItem1.Visibility = LayoutVisibility.Never;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new Point(0, 28);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new Size(1203, 18);
            emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new Point(1023, 0);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new Size(180, 28);
            emptySpaceItem2.TextSize = new Size(0, 0);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = nowyCheck;
            layoutControlItem2.Location = new Point(588, 0);
            layoutControlItem2.MaxSize = new Size(59, 25);
            layoutControlItem2.MinSize = new Size(59, 25);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(59, 28);
            layoutControlItem2.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem2.TextSize = new Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = zaksiegowanyCheck;
            layoutControlItem5.Location = new Point(647, 0);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new Size(376, 28);
            layoutControlItem5.TextSize = new Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = okresEdit;
            layoutControlItem6.Location = new Point(341, 0);
            layoutControlItem6.MaxSize = new Size(247, 28);
            layoutControlItem6.MinSize = new Size(247, 28);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new Size(247, 28);
            layoutControlItem6.SizeConstraintsType = SizeConstraintsType.Custom;
            layoutControlItem6.Text = "Okres:";
            layoutControlItem6.TextSize = new Size(36, 17);
            // 
            // colStatus
            // 
            colStatus.AppearanceCell.Options.UseTextOptions = true;
            colStatus.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colStatus.AppearanceHeader.Options.UseTextOptions = true;
            colStatus.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colStatus.Caption = "Status";
            colStatus.FieldName = "FakturyOnlineFlag";
            colStatus.Name = "colStatus";
            colStatus.OptionsColumn.AllowEdit = false;
            colStatus.OptionsColumn.ReadOnly = true;
            colStatus.Visible = true;
            colStatus.VisibleIndex = 12;
            // 
            // loginLabel
            // 
            loginLabel.Alignment = BarItemLinkAlignment.Left;
            loginLabel.Caption = "[Zaloguj do firmy...]";
            loginLabel.Id = 1;
            loginLabel.ItemAppearance.Normal.ForeColor = Color.White;
            loginLabel.ItemAppearance.Normal.Options.UseForeColor = true;
            loginLabel.Name = "loginLabel";
            // 
            // FakturyOnlinePanel
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1251, 662);
            IconOptions.ShowIcon = false;
            Name = "FakturyOnlinePanel";
            Text = "Faktury On-Line";
            ((ISupportInitialize)(mainGrid)).EndInit();
            ((ISupportInitialize)(mainView)).EndInit();
            ((ISupportInitialize)(groupControl1)).EndInit();
            groupControl1.ResumeLayout(false);
            ((ISupportInitialize)(ribbon)).EndInit();
            ((ISupportInitialize)(ribbonBarManager)).EndInit();
            ((ISupportInitialize)(pozycjeVatView)).EndInit();
            ((ISupportInitialize)(fakturyOnlineBindingSource)).EndInit();
            ((ISupportInitialize)(layoutControl2)).EndInit();
            layoutControl2.ResumeLayout(false);
            ((ISupportInitialize)(okresEdit.Properties.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(okresEdit.Properties)).EndInit();
            ((ISupportInitialize)(zaksiegowanyCheck.Properties)).EndInit();
            ((ISupportInitialize)(nowyCheck.Properties)).EndInit();
            ((ISupportInitialize)(firmyEdit.Properties)).EndInit();
            ((ISupportInitialize)(layoutControlGroup2)).EndInit();
            ((ISupportInitialize)(layoutControlItem1)).EndInit();
            ((ISupportInitialize)(emptySpaceItem1)).EndInit();
            ((ISupportInitialize)(emptySpaceItem2)).EndInit();
            ((ISupportInitialize)(layoutControlItem2)).EndInit();
            ((ISupportInitialize)(layoutControlItem5)).EndInit();
            ((ISupportInitialize)(layoutControlItem6)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
