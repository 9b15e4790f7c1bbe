/*
 * A contractor picker: typing in the code editor opens a popup grid over the contractor list,
 * filters it, and selects a contractor by NIP match, ID, acronym, double click or Enter. Every
 * selection path ends in AfterSelectKnt, which raises the change event and colours the editor red
 * (no match) or white. SetKontrahentSource must run before any lookup, and Init before
 * CreateKontrahent, since both the list and program are used directly. Creating a contractor opens
 * a dialog chosen by program type, reloads the list and selects the new entry by ID.
 */
namespace Common.Scan.View.Inputs {
  using BIRService;
  using Common.Enova.Logic;
  using Common.Scan.Events;
  using Common.Insert;
  using Common.Insert.Dialogs;
  using Common.MojeBiuro;
  using Common.MojeBiuro.Dialogs;
  using Common.Scan.View.Dialogs;
  using Common.Symfonia;
  using Common.UI.Dialogs;
  using DevExpress.XtraEditors.Controls;
  using DevExpress.XtraEditors.Repository;
  using DevExpress.XtraGrid.Views.Grid;
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Windows.Forms;
  using Meltalix.Business;
  using Common.Insert.DB;
  using UI;

  public partial class KontrahentInput : InputBase {
    /// <summary>
    /// Aktualne źródło kontrahentów
    /// </summary>
    private List<Meltalix.Data.Interfaces.IKontrahentItem> source;

    /// <summary>
    /// Serwis GUS
    /// </summary>
    private BIRSearchService gus;

    public event KontrahentChangeDelegate KontrahentChangeEventHandler;
    public event KontrahentCreateDelegate KontrahentCreateEventHandler;

    /// <summary>
    /// Reads and writes the raw editor text, which holds whatever the user typed or the selected
    /// contractor's NIP.
    /// </summary>
    public string KontrahentKodNip {
      get { return kntKodEdit.Text; }
      set { kntKodEdit.Text = value; }
    }

    /// <summary>
    /// Null means nothing matched; AfterSelectKnt treats null as "not found".
    /// </summary>
    public Meltalix.Data.Interfaces.IKontrahentItem SelectedKnt { get; private set; }

    /// <summary>
    /// Kod ISO kraju do obsługi NIPu
    /// </summary>
    private readonly string kraj_kod_iso = string.Empty;
    /// <summary>
    /// Set when the create dialog is cancelled, so the next edit of the code editor is reverted
    /// once.
    /// </summary>
    private bool is_old_value;

    /// <summary>
    /// Konstruktor
    /// </summary>
    public KontrahentInput() {
      InitializeComponent();
    }

    /// <summary>
    /// Inicjacja kontrolki danymi
    /// </summary>
    public void Init(Meltalix.Data.Interfaces.IProgramFKClass program, BIRSearchService gus) {
      this.program = program;
      this.gus = gus;
    }

    /// <summary>
    /// Ustawianie aktualnego źródła kontrachentów
    /// </summary>
    public void SetKontrahentSource(List<Meltalix.Data.Interfaces.IKontrahentItem> source) {
      this.source = source;
      // The grid is bound to the same list that lookups search, so visible rows and matches agree.
      kontrahentItemBindingSource.DataSource = source;
    }

    /// <summary>
    /// Ustawia zaznaczonego kontrahenta za pomocą ID
    /// </summary>
    public void SetSelectedKontahent(Int64 id) {
      // No matching ID leaves SelectedKnt null, which AfterSelectKnt shows in red.
      SelectedKnt = this.source.FirstOrDefault(q => q.ID == id);
      AfterSelectKnt();
    }

    public void AddKontrahent(Meltalix.Data.Items.KontrahentItem knt) {
      kontrahentItemBindingSource.Add(knt);
    }

    /// <summary>
    /// Ustawia zaznaczonego kontrahenta z NIP
    /// </summary>
    public void SetSelectedKontahentByNip(string nip) {
      if (!String.IsNullOrEmpty(nip)) {
        // Dashes are stripped on both sides, so "123-45-67-890" matches a stored "1234567890"; the
        // typed text is kept until AfterSelectKnt replaces it on a match.
        SelectedKnt = this.source.FirstOrDefault(q => q.NIP.Replace("-", "") == nip.Replace("-", ""));
        this.kntKodEdit.Text = nip;
      }

      AfterSelectKnt();
    }

    public void SetSelectedKontahentByKod(string kod) {
      if (!String.IsNullOrEmpty(kod)) {
        // The acronym must match exactly, including case.
        SelectedKnt = this.source.FirstOrDefault(q => q.Akronim == kod);
        if (SelectedKnt != null) {
          this.kntKodEdit.Text = SelectedKnt.NIP;
        }
      }

      AfterSelectKnt();
    }

    private void AfterSelectKnt() {
      KontrahentChangeEvent evt = new KontrahentChangeEvent(SelectedKnt);
      OnKontrahentChanege(evt);

      // Button 1 is the add-contractor glyph, usable only while no contractor is selected.
      kntKodEdit.Properties.Buttons[1].Enabled = SelectedKnt == null;

      if (SelectedKnt == null) {
        kntKodEdit.Properties.Appearance.BackColor = System.Drawing.Color.Red;
        nazwaKntEdit.Text = string.Empty;
      }
      else {
        kntKodEdit.Properties.Appearance.BackColor = System.Drawing.Color.White;
        kntKodEdit.Text = SelectedKnt.NIP;
        nazwaKntEdit.Text = SelectedKnt.Nazwa;
      }
    }

    private void KntKodEdit_KeyUp(object sender, KeyEventArgs e) {
      if (e.KeyData == Keys.Return) {
        OnSelectKnt();
      }
      else if (e.KeyData == Keys.Down) {
        clientsView.Focus();
      }
      else {
        if (!kntKodEdit.IsPopupOpen) {
          clientsView.HideFindPanel();
          kntKodEdit.ShowPopup();
        }

        clientsView.ApplyFindFilter(kntKodEdit.Text);

        // With "12" the grid is only filtered; from "123" on, each key also tries an exact NIP
        // match and may turn the editor red.
        if (kntKodEdit.Text.Length < 3) {
          return;
        }

        SetSelectedKontahentByNip(kntKodEdit.Text);
      }
    }

    private void ClientsView_RowClick(object sender, RowClickEventArgs e) {
      // Single clicks only move the grid focus; a double click selects.
      if (e.Clicks != 2) {
        return;
      }

      OnSelectKnt();
    }

    private void OnSelectKnt() {
      // With no focused row, or a row of another type, the cast yields null and the editor turns
      // red.
      SelectedKnt = clientsView.GetFocusedRow() as Meltalix.Data.Items.KontrahentItem;
      AfterSelectKnt();

      kntKodEdit.ClosePopup();
    }

    private void KntKodEdit_ButtonClick(object sender, ButtonPressedEventArgs e) {
      // The combo button has no tag; only the glyph carries "AddKnt".
      if (e.Button.Tag == null) {
        return;
      }

      if (e.Button.Tag.ToString() == "AddKnt") {
        CreateKontrahent();
      }

    }

    public void CreateKontrahent(DalreFen.DaneFaktury.Kontrahent knt) {
      // Creation is refused while a contractor is selected, matching the disabled add button.
      if (SelectedKnt != null) {
        return;
      }

      KontrahentBaseDialog frm;

      // The program object is cast to the class for its type, so program and PROGRAM_TYP must
      // agree or the cast throws.
      switch (ContextApp.PROGRAM_TYP) {
        case Common.Enums.ProgramFKTyp.Insert:
          frm = new KontrahentInsertDialog(kntKodEdit.Text, kraj_kod_iso, (InsertClass)program, gus);
          break;

        case Common.Enums.ProgramFKTyp.MojeBiuro:
          frm = new KontrahentMojeBiuroDialog(kntKodEdit.Text, kraj_kod_iso, (MojeBiuroClass)program, gus);
          break;

        case Common.Enums.ProgramFKTyp.SymfoniaFiK:
          frm = new Common.Scan.View.Dialogs.KontrahentDialog(kntKodEdit.Text, (SageFiKClass)program, gus);
          break;

        default:
          frm = new Common.Scan.View.Dialogs.KontrahentDialog(kntKodEdit.Text, program, gus);
          break;
      }

      ((BaseDialog)frm).Context = Context;

      // A non-null contractor prefills the dialog fields.
      if (knt != null) {
        frm.SetDefault(knt);
      }

      if (frm.ShowDialog() == DialogResult.OK) {
        // SelectedKnt here is still the value from before the dialog.
        KontrahentCreateEvent createEvt = new KontrahentCreateEvent(true, SelectedKnt);
        OnKontrahentCreate(createEvt);

        // The list is reloaded from program so the new contractor can be found by its ID.
        SetKontrahentSource(program.KontrahenciList);
        SetSelectedKontahent(frm.Kontrahent.ID);
        this.is_old_value = false;
        kntKodEdit.Focus();
      }
      else {
        // Cancelling arms the revert, so the next text change keeps the old value.
        this.is_old_value = true;
      }
    }

    public void CreateKontrahent() {
      CreateKontrahent(null);
    }

    private void OnKontrahentChanege(KontrahentChangeEvent e) {
      KontrahentChangeEventHandler?.Invoke(e);
    }

    private void OnKontrahentCreate(KontrahentCreateEvent e) {
      KontrahentCreateEventHandler?.Invoke(e);
    }

    public void ReadOnly() {
      // Disables both the dropdown and the add buttons.
      for (int i = 0; i < kntKodEdit.Properties.Buttons.Count; i++) {
        this.kntKodEdit.Properties.Buttons[i].Enabled = false;
      }

      this.kntKodEdit.Properties.ReadOnly = true;
      this.nazwaKntEdit.Properties.ReadOnly = true;
    }

    private void ClientsView_KeyUp(object sender, KeyEventArgs e) {
      if (e.KeyCode == Keys.Return) {
        OnSelectKnt();
      }
    }

    private void KntKodEdit_EditValueChanging(object sender, ChangingEventArgs e) {
      // The flag is cleared on first use, so only one change is swallowed.
      if (this.is_old_value) {
        this.is_old_value = false;
        e.NewValue = e.OldValue;
      }
    }

    /// <summary>
    /// Ustawia fokus na kontrolce
    /// </summary>
    public void SetStartFocus() {
      this.kntKodEdit.Focus();
    }
  }
}
