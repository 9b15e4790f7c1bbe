/*
 * Edits an AML register transaction in three modes set by the constructor. New has no source
 * transaction. Edit changes the source in place. Correction only copies the source into the form
 * and saves a separate Transakcja. LoadForm loads transaction kinds and parties from the
 * controllers, then copies the source fields; choosing a client reloads the authorised-person
 * list. IsFormValid refuses a locked source outside correction and checks required fields.
 * OnOkClick numbers a new transaction as the current maximum plus one, copies every editor and
 * saves through DialogLayout.Zapisz.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Aml.Controllers;
using Aml.Items;
using Common.Enums;
using Common.UI;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using Meltalix.DB.Model;

namespace Aml.View.Dialogs
{
    /// <summary>
    /// Transakcja rejestru AML. Nowa transakcja dostaje kolejny numer i status Złożenie; korekta
    /// zapisuje nową transakcję o statusie Korekta z numerem ewidencyjnym korygowanej.
    /// Transakcji zablokowanej nie można zmienić inaczej niż korektą.
    /// </summary>
    public class TransakcjaDialog : BaseOkCancelDialog
    {
        private readonly TransakcjeController controller;
        private readonly PodmiotyController podmiotyController;
        private readonly bool korekta;
        /// <summary>
        /// zrodlo keeps the passed transaction in every mode, while Transakcja is null for a new
        /// entry or a correction until OnOkClick creates one.
        /// </summary>
        private readonly Transakcja zrodlo;

        private TextEdit nrEwidencyjnyEdit;
        private DateEdit dataRealizacjiEdit;
        private TextEdit miejsceRealizacjiEdit;
        private LookUpEdit rodzajEdit;
        private TextEdit typEdit;
        private SpinEdit kwotaEdit;
        private TextEdit jednostkaEdit;
        private SpinEdit kwotaWalutaEdit;
        private TextEdit jednostkaWalutaEdit;
        private TextEdit rachunek1Edit;
        private TextEdit rachunek2Edit;
        private LookUpEdit zleceniodawcaEdit;
        private LookUpEdit osobaEdit;
        private LookUpEdit beneficjentEdit;
        private TextEdit tytulEdit;
        private MemoEdit uwagiEdit;

        public Transakcja Transakcja { get; private set; }

        public TransakcjaDialog(TransakcjeController controller, PodmiotyController podmiotyController, bool korekta, Transakcja transakcja = null)
        {
            this.controller = controller;
            this.podmiotyController = podmiotyController;
            this.korekta = korekta;
            zrodlo = transakcja;
            // Przy korekcie powstaje nowa transakcja, przy edycji zmieniana jest przekazana.
            Transakcja = korekta ? null : transakcja;
            InitializeComponent();
        }

        protected override void LoadForm()
        {
            base.LoadForm();
            // Items are loaded before Podmioty is read for the two lookups.
            podmiotyController.LoadItems();
            rodzajEdit.Properties.DataSource = controller.Rodzaje;
            zleceniodawcaEdit.Properties.DataSource = podmiotyController.Podmioty;
            // The beneficiary lookup gets a separate list built by ToList, while the client lookup
            // is bound to Podmioty directly.
            beneficjentEdit.Properties.DataSource = podmiotyController.Podmioty.ToList();

            if (zrodlo == null)
            {
                dataRealizacjiEdit.EditValue = DateTime.Today;
                // Defaults apply only with no source; a correction takes the source's values.
                jednostkaEdit.Text = "PLN";
                return;
            }

            Text = korekta ? "Korekta transakcji nr " + zrodlo.Numer : "Transakcja nr " + zrodlo.Numer;
            nrEwidencyjnyEdit.Text = zrodlo.NrEwidencyjny;
            // In a correction the evidence number is copied from the source and locked, so the
            // correction keeps the corrected transaction's number.
            nrEwidencyjnyEdit.ReadOnly = korekta;
            dataRealizacjiEdit.EditValue = zrodlo.DataRealizacji;
            miejsceRealizacjiEdit.Text = zrodlo.MiejsceRealizacji;
            // An empty stored kind is mapped to null, so the lookup shows as unselected.
            rodzajEdit.EditValue = String.IsNullOrEmpty(zrodlo.Rodzaj) ? null : zrodlo.Rodzaj;
            typEdit.Text = zrodlo.Typ;
            kwotaEdit.Value = zrodlo.KwotaTransakcji;
            jednostkaEdit.Text = zrodlo.Jednostka;
            kwotaWalutaEdit.Value = zrodlo.KwotaWaluta;
            jednostkaWalutaEdit.Text = zrodlo.JednostkaWaluta;
            rachunek1Edit.Text = zrodlo.Rachunek1;
            rachunek2Edit.Text = zrodlo.Rachunek2;
            // Setting the client fires ZleceniodawcaEdit_EditValueChanged, which clears the person
            // and reloads its list, so the person must be set after this line.
            zleceniodawcaEdit.EditValue = zrodlo.Zleceniodawca?.ID;
            osobaEdit.EditValue = zrodlo.OsobaUpowazniona?.ID;
            beneficjentEdit.EditValue = zrodlo.Beneficjent?.ID;
            tytulEdit.Text = zrodlo.Tytul;
            uwagiEdit.Text = zrodlo.Uwagi;
        }

        private void ZleceniodawcaEdit_EditValueChanged(object sender, EventArgs e)
        {
            var zleceniodawca = zleceniodawcaEdit.GetSelectedDataRow() as Kontrahenci;
            // Changing the client always clears the chosen person; with no client the list is
            // empty.
            osobaEdit.EditValue = null;
            osobaEdit.Properties.DataSource = zleceniodawca == null ? new List<OsobaUpowaznionaAml>() : zleceniodawca.OsobyUpowaznioneAml.ToList();
        }

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            // A locked source blocks only plain editing; it returns false with a message and no
            // field errors.
            if (!korekta && zrodlo != null && zrodlo.Zablokowana)
            {
                CommonDialogs.MessageBoxInfo("Transakcja jest zablokowana. Zmiany wprowadź korektą transakcji.");
                return false;
            }
            if (dataRealizacjiEdit.EditValue == null)
                m_ErrorProvider.SetError(dataRealizacjiEdit, "Data realizacji jest wymagana");
            // Requires an actual selected row, not just a non-empty EditValue.
            if (!(rodzajEdit.GetSelectedDataRow() is RepositoryItems))
                m_ErrorProvider.SetError(rodzajEdit, "Rodzaj transakcji jest wymagany");
            if (kwotaEdit.Value <= 0)
                m_ErrorProvider.SetError(kwotaEdit, "Kwota transakcji musi być większa od zera");
            if (String.IsNullOrWhiteSpace(jednostkaEdit.Text))
                m_ErrorProvider.SetError(jednostkaEdit, "Waluta transakcji jest wymagana");
            if (!(zleceniodawcaEdit.GetSelectedDataRow() is Kontrahenci))
                m_ErrorProvider.SetError(zleceniodawcaEdit, "Zleceniodawca jest wymagany");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();
            if (DialogLayout.Zapisz(this, () =>
            {
                if (Transakcja == null)
                {
                    // Max is null on an empty table, so the first transaction gets number 1; a
                    // correction also receives its own new number.
                    int? ostatni = Context.DbSession.Query<Transakcja>().Max(x => x.Numer);
                    Transakcja = new Transakcja
                    {
                        Numer = (ostatni ?? 0) + 1,
                        Status = korekta ? TransakcjaStatus.Korekta : TransakcjaStatus.Zlozenie
                    };
                }
                Transakcja.NrEwidencyjny = nrEwidencyjnyEdit.Text.Trim();
                Transakcja.DataRealizacji = dataRealizacjiEdit.DateTime;
                Transakcja.MiejsceRealizacji = miejsceRealizacjiEdit.Text.Trim();
                // EditValue is non-null here because IsFormValid requires a selected kind.
                Transakcja.Rodzaj = rodzajEdit.EditValue.ToString();
                Transakcja.Typ = typEdit.Text.Trim();
                Transakcja.KwotaTransakcji = kwotaEdit.Value;
                Transakcja.Jednostka = jednostkaEdit.Text.Trim();
                Transakcja.KwotaWaluta = kwotaWalutaEdit.Value;
                Transakcja.JednostkaWaluta = jednostkaWalutaEdit.Text.Trim();
                Transakcja.Rachunek1 = rachunek1Edit.Text.Trim();
                Transakcja.Rachunek2 = rachunek2Edit.Text.Trim();
                // The client is required, while the person and beneficiary are optional and may be
                // stored as null.
                Transakcja.Zleceniodawca = zleceniodawcaEdit.GetSelectedDataRow() as Kontrahenci;
                Transakcja.OsobaUpowazniona = osobaEdit.GetSelectedDataRow() as OsobaUpowaznionaAml;
                Transakcja.Beneficjent = beneficjentEdit.GetSelectedDataRow() as Kontrahenci;
                Transakcja.Tytul = tytulEdit.Text.Trim();
                // Uwagi is stored untrimmed, unlike the text fields above.
                Transakcja.Uwagi = uwagiEdit.Text;
                Context.DbSession.SaveOrUpdate(Transakcja);
            }))
                DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The handler is attached here, in the constructor, so it also fires when LoadForm sets
        /// the client. Both amounts allow two decimals, and the party lookups show Nazwa while
        /// keeping ID.
        /// </summary>
        private void InitializeComponent()
        {
            var table = DialogLayout.Create(mainPanel);
            nrEwidencyjnyEdit = DialogLayout.AddRow(table, "Nr ewidencyjny:", new TextEdit { Name = "nrEwidencyjnyEdit" });
            dataRealizacjiEdit = DialogLayout.AddRow(table, "Data realizacji:", new DateEdit { Name = "dataRealizacjiEdit" });
            miejsceRealizacjiEdit = DialogLayout.AddRow(table, "Miejsce realizacji:", new TextEdit { Name = "miejsceRealizacjiEdit" });
            rodzajEdit = DialogLayout.AddRow(table, "Rodzaj transakcji:", new LookUpEdit { Name = "rodzajEdit" });
            rodzajEdit.Properties.DisplayMember = "Wartosc";
            rodzajEdit.Properties.ValueMember = "Kod";
            typEdit = DialogLayout.AddRow(table, "Typ transakcji:", new TextEdit { Name = "typEdit" });
            kwotaEdit = DialogLayout.AddRow(table, "Kwota transakcji:", new SpinEdit { Name = "kwotaEdit" });
            jednostkaEdit = DialogLayout.AddRow(table, "Waluta transakcji:", new TextEdit { Name = "jednostkaEdit" });
            kwotaWalutaEdit = DialogLayout.AddRow(table, "Kwota w walucie:", new SpinEdit { Name = "kwotaWalutaEdit" });
            jednostkaWalutaEdit = DialogLayout.AddRow(table, "Waluta:", new TextEdit { Name = "jednostkaWalutaEdit" });
            foreach (var kwota in new[] { kwotaEdit, kwotaWalutaEdit })
            {
                kwota.DecimalPlaces = 2;
                kwota.Maximum = 999999999999m;
            }
            rachunek1Edit = DialogLayout.AddRow(table, "Rachunek zleceniodawcy:", new TextEdit { Name = "rachunek1Edit" });
            rachunek2Edit = DialogLayout.AddRow(table, "Rachunek beneficjenta:", new TextEdit { Name = "rachunek2Edit" });
            zleceniodawcaEdit = DialogLayout.AddRow(table, "Zleceniodawca:", new LookUpEdit { Name = "zleceniodawcaEdit" });
            osobaEdit = DialogLayout.AddRow(table, "Osoba upoważniona:", new LookUpEdit { Name = "osobaEdit" });
            beneficjentEdit = DialogLayout.AddRow(table, "Beneficjent:", new LookUpEdit { Name = "beneficjentEdit" });
            foreach (var podmiot in new[] { zleceniodawcaEdit, beneficjentEdit })
            {
                podmiot.Properties.DisplayMember = "Nazwa";
                podmiot.Properties.ValueMember = "ID";
            }
            osobaEdit.Properties.DisplayMember = "Nazwisko";
            osobaEdit.Properties.ValueMember = "ID";
            zleceniodawcaEdit.EditValueChanged += ZleceniodawcaEdit_EditValueChanged;
            tytulEdit = DialogLayout.AddRow(table, "Tytuł:", new TextEdit { Name = "tytulEdit" });
            uwagiEdit = DialogLayout.AddRow(table, "Uwagi:", new MemoEdit { Name = "uwagiEdit" }, 48);
            Name = "TransakcjaDialog";
            Text = "Transakcja";
            ClientSize = new System.Drawing.Size(640, 660);
        }
    }
}
