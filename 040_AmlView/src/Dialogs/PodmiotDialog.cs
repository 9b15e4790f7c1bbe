/*
 * Edits an AML party (Kontrahenci): its type from Podmioty.xml, identification and address fields,
 * and two embedded lists, authorised persons and bank accounts. LoadForm loads the type list and
 * hands each list view a copy of the party's collection, or an empty list for a new party.
 * IsFormValid combines the form's own errors with each view's validation; the persons check
 * depends on the selected type. OnOkClick creates the party if needed, copies the fields, saves it
 * and then lets both views save their rows against it, all inside DialogLayout.Zapisz.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Aml.Interfaces;
using Aml.Items;
using Aml.View.Controls;
using Common.Enums;
using Common.Functions.Validators;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using Meltalix.DB.Model;

namespace Aml.View.Dialogs
{
    /// <summary>
    /// Podmiot rejestru AML: typ podmiotu, dane identyfikacyjne i adres, osoby upoważnione,
    /// rachunki bankowe.
    /// Nowy podmiot zapisywany jest jako TypPodmiotuDB.PodmiotAml; zapis do bazy przy OK.
    /// </summary>
    public class PodmiotDialog : BaseOkCancelDialog, IPodmioDialog
    {
        /// <summary>
        /// Fixed at construction: Podmiot changes from null to a new object in OnOkClick, so only
        /// this flag still tells whether the dialog opened on an existing party.
        /// </summary>
        private readonly bool edit;
        private LookUpEdit typPodmiotuEdit;
        private TextEdit nazwaEdit;
        private TextEdit nipEdit;
        private TextEdit regonEdit;
        private TextEdit krsEdit;
        private TextEdit ulicaEdit;
        private TextEdit nrDomuEdit;
        private TextEdit nrLokaluEdit;
        private TextEdit kodPocztowyEdit;
        private TextEdit miejscowoscEdit;
        private TextEdit krajEdit;
        private OsobyUpowaznioneView osobyView;
        private KontaView kontaView;

        public Kontrahenci Podmiot { get; private set; }

        /// <summary>
        /// Null until a type is picked in the lookup; IsFormValid and OnOkClick depend on that.
        /// </summary>
        public RepositoryItems TypPodmiotu => typPodmiotuEdit.GetSelectedDataRow() as RepositoryItems;

        public PodmiotDialog(Kontrahenci podmiot)
        {
            Podmiot = podmiot;
            edit = podmiot != null;
            InitializeComponent();
        }

        protected override void LoadForm()
        {
            base.LoadForm();
            // The data source is set before EditValue is assigned below, so the lookup can find
            // the row for the stored code.
            typPodmiotuEdit.Properties.DataSource = RepositoryHelper.LoadRepository("Podmioty.xml");
            // ToList gives each view its own list instead of the entity's collection.
            osobyView.Init(Context, this, edit ? Podmiot.OsobyUpowaznioneAml.ToList() : new System.Collections.Generic.List<OsobaUpowaznionaAml>());
            kontaView.Init(Context, edit ? Podmiot.KontaAml.ToList() : new System.Collections.Generic.List<KontoAml>());
            if (!edit)
                return;

            // An empty stored type is mapped to null, so the lookup shows its NullText prompt.
            typPodmiotuEdit.EditValue = String.IsNullOrEmpty(Podmiot.TypPodmiotuAml) ? null : Podmiot.TypPodmiotuAml;
            nazwaEdit.Text = Podmiot.Nazwa;
            nipEdit.Text = Podmiot.NIP;
            regonEdit.Text = Podmiot.Regon;
            krsEdit.Text = Podmiot.Krs;
            ulicaEdit.Text = Podmiot.Ulica;
            nrDomuEdit.Text = Podmiot.NrDomu;
            nrLokaluEdit.Text = Podmiot.NrLokalu;
            kodPocztowyEdit.Text = Podmiot.KodPocztowy;
            miejscowoscEdit.Text = Podmiot.Miejscowosc;
            krajEdit.Text = Podmiot.Kraj;
        }

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            if (TypPodmiotu == null)
                m_ErrorProvider.SetError(typPodmiotuEdit, "Typ podmiotu jest wymagany");
            if (String.IsNullOrWhiteSpace(nazwaEdit.Text))
                m_ErrorProvider.SetError(nazwaEdit, "Nazwa jest wymagana");
            // NIP is checked only when filled in, and on the text as typed; saving then strips
            // dashes, e.g. "12-34" is stored as "1234".
            if (!String.IsNullOrEmpty(nipEdit.Text) && !NipValidator.IsValidNIP(nipEdit.Text))
                m_ErrorProvider.SetError(nipEdit, "NIP jest nieprawidłowy");
            // Both views are validated into locals before the combined return, so each marks its
            // own errors even when the form already has some.
            bool osobyOk = osobyView.IsValid(typPodmiotuEdit.EditValue);
            bool kontaOk = kontaView.IsValid();
            return !m_ErrorProvider.HasErrors && osobyOk && kontaOk;
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();
            if (DialogLayout.Zapisz(this, () =>
            {
                if (Podmiot == null)
                {
                    // The party kind and CreateDate are set only for a new party; an edit keeps
                    // them.
                    Podmiot = new Kontrahenci
                    {
                        TypPodmiotu = TypPodmiotuDB.PodmiotAml,
                        CreateDate = DateTime.Now
                    };
                }
                // TypPodmiotu is non-null here because IsFormValid rejects a missing type.
                Podmiot.TypPodmiotuAml = TypPodmiotu.Kod;
                Podmiot.Nazwa = nazwaEdit.Text.Trim();
                Podmiot.NIP = nipEdit.Text.Replace("-", "").Trim();
                Podmiot.Regon = regonEdit.Text.Trim();
                Podmiot.Krs = krsEdit.Text.Trim();
                Podmiot.Ulica = ulicaEdit.Text.Trim();
                Podmiot.NrDomu = nrDomuEdit.Text.Trim();
                Podmiot.NrLokalu = nrLokaluEdit.Text.Trim();
                Podmiot.KodPocztowy = kodPocztowyEdit.Text.Trim();
                Podmiot.Miejscowosc = miejscowoscEdit.Text.Trim();
                Podmiot.Kraj = krajEdit.Text.Trim();
                // EditUser is null when no user is logged in.
                Podmiot.EditUser = Context.LoginUser?.Name;
                Podmiot.EditDate = DateTime.Now;
                Context.DbSession.SaveOrUpdate(Podmiot);
                // The views save after the party, inside the same Zapisz call, so their rows are
                // tied to the saved Podmiot.
                osobyView.Save(Podmiot);
                kontaView.Save(Podmiot);
            }))
                DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The two list views get fixed row heights of 220 and 160; the other rows use the default
        /// height.
        /// </summary>
        private void InitializeComponent()
        {
            var table = DialogLayout.Create(mainPanel);
            typPodmiotuEdit = DialogLayout.AddRow(table, "Typ podmiotu:", new LookUpEdit { Name = "typPodmiotuEdit" });
            typPodmiotuEdit.Properties.DisplayMember = "Wartosc";
            typPodmiotuEdit.Properties.ValueMember = "Kod";
            typPodmiotuEdit.Properties.NullText = "Wybierz typ podmiotu...";
            nazwaEdit = DialogLayout.AddRow(table, "Nazwa:", new TextEdit { Name = "nazwaEdit" });
            nipEdit = DialogLayout.AddRow(table, "NIP:", new TextEdit { Name = "nipEdit" });
            regonEdit = DialogLayout.AddRow(table, "REGON:", new TextEdit { Name = "regonEdit" });
            krsEdit = DialogLayout.AddRow(table, "KRS:", new TextEdit { Name = "krsEdit" });
            ulicaEdit = DialogLayout.AddRow(table, "Ulica:", new TextEdit { Name = "ulicaEdit" });
            nrDomuEdit = DialogLayout.AddRow(table, "Nr domu:", new TextEdit { Name = "nrDomuEdit" });
            nrLokaluEdit = DialogLayout.AddRow(table, "Nr lokalu:", new TextEdit { Name = "nrLokaluEdit" });
            kodPocztowyEdit = DialogLayout.AddRow(table, "Kod pocztowy:", new TextEdit { Name = "kodPocztowyEdit" });
            miejscowoscEdit = DialogLayout.AddRow(table, "Miejscowość:", new TextEdit { Name = "miejscowoscEdit" });
            krajEdit = DialogLayout.AddRow(table, "Kraj:", new TextEdit { Name = "krajEdit" });
            osobyView = DialogLayout.AddRow(table, "Osoby upoważnione:", new OsobyUpowaznioneView { Name = "osobyView" }, 220);
            kontaView = DialogLayout.AddRow(table, "Rachunki bankowe:", new KontaView { Name = "kontaView" }, 160);
            Name = "PodmiotDialog";
            Text = "Podmiot AML";
            ClientSize = new System.Drawing.Size(680, 820);
        }
    }
}
