/*
 * Asks the user for a date and, on "Tak", fetches the mid rate of every code in WALUTY from
 * NBPRestApi for that date. It stores the rates as one MainKursy header with one KursyWalut row
 * per currency. The table number of the first fetched result is used to look for a stored header.
 * If one exists it is exposed through Tabela and nothing is written. Otherwise the header and rows
 * are saved in one transaction and listed in a message. Any exception, from the API or the
 * database, is shown as an error and leaves the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common.UI;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using Meltalix.Business.ExternalApiResults;
using Meltalix.Business.RESTApi;
using Meltalix.DB.Model;

namespace Aml.View.Dialogs
{
    /// <summary>
    /// Pytanie o pobranie kursów średnich NBP (tabela A) na wybrany dzień. "Tak" pobiera kursy
    /// walut z listy WALUTY przez NBPRestApi (adres w ustawieniach Meltalix.Business) i zapisuje
    /// je jako tabelę kursów (MainKursy z pozycjami KursyWalut) z dnia, z którego NBP podał kurs.
    /// Tabela już zapisana w bazie nie jest pobierana drugi raz.
    /// </summary>
    public class KursyWalutYesNoDialog : BaseDialog
    {
        /// <summary>
        /// Shared list: PrzelicznikWalutDialog fills its currency combo from it and preselects
        /// index 0, so reordering it changes that default and the order of rows saved here.
        /// </summary>
        public static readonly string[] WALUTY = { "EUR", "USD", "GBP", "CHF" };

        private LabelControl pytanieLabel;
        private DateEdit dataEdit;
        private SimpleButton takButton;
        private SimpleButton nieButton;

        public MainKursy Tabela { get; private set; }

        public KursyWalutYesNoDialog()
        {
            InitializeComponent();
        }

        protected override void LoadForm()
        {
            base.LoadForm();
            dataEdit.EditValue = DateTime.Today;
        }

        private void TakButton_Click(object sender, EventArgs e)
        {
            // An empty date only marks the editor and returns before any API call is made.
            if (dataEdit.EditValue == null)
            {
                m_ErrorProvider.SetError(dataEdit, "Podaj datę kursu");
                return;
            }
            try
            {
                var kursy = new List<KeyValuePair<string, NBPApiResult>>();
                // All currencies are fetched before any database work starts, so a failure on any
                // code jumps to the catch with nothing saved.
                using (var api = new NBPRestApi())
                {
                    foreach (var waluta in WALUTY)
                        kursy.Add(new KeyValuePair<string, NBPApiResult>(waluta, api.GetKursFromDate(waluta, dataEdit.DateTime.Date)));
                }

                // NBP publikuje jedną tabelę A dziennie: waluty dzielą datę i numer tabeli.
                var pierwszy = kursy[0].Value;
                // The match uses only the table letter and NrTabeli, not the date, so a second
                // request that resolves to the same NBP table finds the stored header.
                Tabela = Context.DbSession.Query<MainKursy>().FirstOrDefault(x => x.Tabela == "A" && x.NrTabeli == pierwszy.NrTabeli);
                if (Tabela != null)
                {
                    CommonDialogs.MessageBoxInfo($"Tabela kursów {Tabela.NrTabeli} z dnia {Tabela.DataKursu:yyyy-MM-dd} jest już zapisana");
                    // OK is returned for an already stored table as well, so the caller always
                    // gets a usable Tabela after OK.
                    DialogResult = DialogResult.OK;
                    return;
                }

                using (var tx = Context.DbSession.BeginTransaction())
                {
                    // DataKursu is taken from the date NBP returned, which can differ from the
                    // date typed in dataEdit.
                    Tabela = new MainKursy { DataKursu = pierwszy.Data.Date, Tabela = "A", NrTabeli = pierwszy.NrTabeli };
                    Context.DbSession.Save(Tabela);
                    foreach (var k in kursy)
                    {
                        // When the result carries no currency name, the code itself (e.g. "EUR")
                        // is stored as Waluta.
                        var kurs = new KursyWalut { MainKursy = Tabela, KodWaluty = k.Key, Waluta = k.Value.Waluta ?? k.Key, Kurs = k.Value.Kurs };
                        Context.DbSession.Save(kurs);
                        // Rows are also added to the header's collection because the summary
                        // message below reads them from Tabela.KursyWalut.
                        Tabela.KursyWalut.Add(kurs);
                    }
                    // Commit happens only after the header and every row are saved; an exception
                    // before it leaves the transaction uncommitted when the using block disposes
                    // it.
                    tx.Commit();
                }

                CommonDialogs.MessageBoxInfo($"Pobrano kursy z tabeli {Tabela.NrTabeli} z dnia {Tabela.DataKursu:yyyy-MM-dd}:\n"
                    + string.Join("\n", Tabela.KursyWalut.Select(x => $"{x.KodWaluty}: {x.Kurs:0.0000}")));
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // DialogResult stays unset on this path, and takButton has no DialogResult of its
                // own, so the dialog stays open for another try.
                CommonDialogs.MessageBoxError(ex);
            }
        }

        /// <summary>
        /// nieButton carries DialogResult.No and is the CancelButton, so both it and Escape close
        /// the dialog with No, while "Tak" closes only through TakButton_Click.
        /// </summary>
        private void InitializeComponent()
        {
            var panel = new PanelControl { Name = "mainPanel", Dock = DockStyle.Fill };
            pytanieLabel = new LabelControl
            {
                Name = "pytanieLabel",
                Text = "Czy pobrać kursy średnie walut NBP (tabela A) na dzień:",
                AutoSize = false,
                Location = new System.Drawing.Point(12, 12),
                Size = new System.Drawing.Size(400, 20)
            };
            dataEdit = new DateEdit { Name = "dataEdit", Location = new System.Drawing.Point(12, 38), Size = new System.Drawing.Size(160, 24) };
            takButton = new SimpleButton { Name = "takButton", Text = "Tak", Location = new System.Drawing.Point(224, 76), Size = new System.Drawing.Size(90, 26) };
            nieButton = new SimpleButton { Name = "nieButton", Text = "Nie", Location = new System.Drawing.Point(322, 76), Size = new System.Drawing.Size(90, 26), DialogResult = DialogResult.No };
            takButton.Click += TakButton_Click;
            panel.Controls.Add(pytanieLabel);
            panel.Controls.Add(dataEdit);
            panel.Controls.Add(takButton);
            panel.Controls.Add(nieButton);
            Controls.Add(panel);
            panel.BringToFront();
            CancelButton = nieButton;
            Name = "KursyWalutYesNoDialog";
            Text = Meltalix.Lang.MainLang.KursyWalut;
            ClientSize = new System.Drawing.Size(424, 150);
        }
    }
}
