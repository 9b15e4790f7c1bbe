/*
 * Shows sales invoices loaded from the accounting program in a grid grouped by entity name,
 * filtered to invoices at least the spin-edit number of days overdue, and offers a debtor report,
 * an online upload and per-client e-mail or SMS messages. LoadData clicks the login item; LoginFK
 * then connects, fills the binding source through LoadSource and enables the grid, and LogoutFk
 * clears it again. The report works from the binding source list, while the upload and the
 * messages work from the rows ticked in the grid. The context menu items are built once in
 * CreateMenu and added to each row popup.
 */
namespace TelteVia.Windykacja.Modules
{
  using System;
  using System.Data;
  using System.Linq;
  using System.Windows.Forms;
  using Common.Core.Helpers;
  using Common.Core.Interfaces;
  using Common.Core.View.Dialogs;
  using Common.Core.View.Views;
  using Common.Enums;
  using Common.FK.Core;
  using Common.FK.Items;
  using Common.UI;
  using DevExpress.Data.Filtering;
  using DevExpress.Utils.Menu;
  using DevExpress.XtraBars;
  using DevExpress.XtraGrid.Views.Base;
  using DevExpress.XtraGrid.Views.Grid;
  using DevExpress.XtraLayout.Utils;
  using DevExpress.XtraReports.UI;
  using Meltalix.Data.ProgramFkItems;
  using Meltalix.Lang;
  using TelteVia.Analizer;
  using TelteVia.Reports;
  using TelteVia.Reports.Items;
  using TelteVia.Windykacja.Langs;
  using TelteVia.Windykacja.Options;
  using TelteVia.Windykacja.Senders;

  /// <summary>
  /// The preliminarz module.
  /// </summary>
  public partial class PreliminarzModule : BaseGridFkView
  {
    // Fields.
    protected System.Collections.Generic.List<DXMenuItem> menu_items;

    /// <summary>
    /// Initializes a new instance of the <see cref="PreliminarzModule"/> class.
    /// </summary>
    public PreliminarzModule()
    {
      this.view_version = 2;
      this.InitializeComponent();
      this.required_fk = true;
    }

    /// <summary>
    /// The create menu.
    /// </summary>
    /// <param name="module_name">The module name.</param>
    public override void CreateMenu(string module_name)
    {
      // The menu list must be filled here, before any row popup opens, because
      // MainView_PopupMenuShowing reads menu_items without a null check.
      this.CreateMenuItems();
      this.HideChangeFirmItem(true);

      // Group - Raporty.
      var group_actions = this.CreateGroup(Windykacja.Raporty);
      this.CreateButtonItem(
        Windykacja.ListaDluznikow,
        group_actions,
        50,
        this.ListaDluznikow_ItemClick);

      // Group - Platforma online.
      var group_online = this.CreateGroup("Platforma online");
      var barItem = this.CreateButtonItem(
        "Wyślij dane",
        group_online,
        78,
        this.WyslijOnline_ItemClick);
      // The upload button stays visible but can only be clicked when the online licence grants
      // access to this module.
      barItem.Enabled = this.Context.LicencjaOnline.PreliminarzAccess;

      // end.
      base.CreateMenu(module_name);
    }

    /// <summary>
    /// The get selected items.
    /// </summary>
    /// <returns>
    /// The <see cref="List" />.
    /// </returns>
    private System.Collections.Generic.List<PreliminarzItem> GetSelectedItems()
    {
      var result = new System.Collections.Generic.List<PreliminarzItem>();

      // Grouping by entity name makes group rows, whose handles are negative; dropping them keeps
      // only data rows, so a ticked group header adds no item.
      foreach (var row_handle in this.mainView.GetSelectedRows().Where(q => q >= 0).ToArray())
      {
        result.Add(this.mainView.GetRow(row_handle) as PreliminarzItem);
      }

      return result;
    }

    /// <summary>
    /// This method prints a list of debtors.
    /// </summary>
    /// <param name="sender">The parameter "sender".</param>
    /// <param name="e">The parameter "e".</param>
    private void ListaDluznikow_ItemClick(object sender, ItemClickEventArgs e)
    {
      // Reads the whole bound list rather than the grid, so ticked rows and the find panel have no
      // effect here; only the same day threshold as the grid filter is applied.
      var selected_items =
        this.preliminarzItemBindingSource.List.Cast<PreliminarzItem>()
          .Where(q => q.PoTerminie >= this.dniEdit.Value).ToList();

      // Items with no entity code are left out of the report entirely.
      var dluzniki = selected_items.Where(w => w.PodmiotKod != null)
        .Select(q => q.PodmiotKod)
        .Distinct().ToList();

      var model = new System.Collections.Generic.List<DluznikItem>();

      foreach (var dluznik_kod in dluzniki)
      {
        var dluznik = this.Context.DbSession.Query<Meltalix.DB.Model.Kontrahenci>()
          .FirstOrDefault(q => q.BazaBiuraKod == dluznik_kod);

        // Codes with no matching contractor record are skipped silently, so their invoices appear
        // neither in the list nor in the chart totals.
        if (dluznik == null)
        {
          continue;
        }

        var dluznik_item = new DluznikItem
        {
          NazwaKnt = dluznik.OptimaLogin + " (" + dluznik.Nazwa + ")",
          NipKnt = dluznik.NIP,
          Opiekun = dluznik.Users != null ? dluznik.Users.Name : "-----"
        };

        var pozycje_dluznika = selected_items.Where(q => q.PodmiotKod == dluznik_kod).ToList();
        // Brutto carries the remaining unpaid amount, not the invoice total.
        dluznik_item.Pozycje = pozycje_dluznika.Select(r => new PozycjeDluznikItem
        {
          DataWystawienia = r.DataWystawienia.ToString("dd.MM.yyyy"),
          Brutto = r.KwotaPozostalo,
          NumerFaktury = r.NumerFaktury,
          TerminPlatnosci = r.TerminPlatnosci.ToString("dd.MM.yyyy"),
          DniPoTerminie = (DateTime.Now - r.TerminPlatnosci).Days
        }).ToList();

        model.Add(dluznik_item);
      }

      var flat_items = model.SelectMany(q => q.Pozycje).ToList();
      // Buckets split on the recomputed days. A value of 30 falls in the first bucket, 31 in the
      // second and 91 in the last. Zero or negative days, meaning not yet due, also land in the
      // first bucket.
      var chart_model = new System.Collections.Generic.List<ChartItem>
      {
        new ChartItem
        {
          Label = "0-30 dni",
          RazemBrutto =
            flat_items.Where(q => q.DniPoTerminie <= 30).Sum(w => w.Brutto)
        },
        new ChartItem
        {
          Label = "30-60 dni",
          RazemBrutto =
            flat_items.Where(q => q.DniPoTerminie > 30 && q.DniPoTerminie <= 60).Sum(w => w.Brutto)
        },
        new ChartItem
        {
          Label = "60-90 dni",
          RazemBrutto =
            flat_items.Where(q => q.DniPoTerminie > 60 && q.DniPoTerminie <= 90).Sum(w => w.Brutto)
        },
        new ChartItem
        {
          Label = "90 i więcej",
          RazemBrutto =
            flat_items.Where(q => q.DniPoTerminie > 90).Sum(w => w.Brutto)
        }
      };

      var report = new DluznicyReport();
      report.DataSource = model;
      // The report's main source holds one entry per debtor, while the second object data source
      // feeds the four chart buckets.
      report.objectDataSource2.DataSource = chart_model;

      var printTool = new ReportPrintTool(report);
      printTool.ShowPreview();
    }

    /// <summary>
    /// This method sends data to the online platform.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The event args.</param>
    private void WyslijOnline_ItemClick(object sender, ItemClickEventArgs e)
    {
      var dialog = new Dialogs.SendPreliminarzOptionDialog { Context = this.Context };
      if (dialog.ShowDialog() != DialogResult.OK)
      {
        return;
      }

      // The sender gets the print choice made in the dialog, so the dialog has to be confirmed
      // before the sender is built.
      var sender_preliminarz_item = new OnlinePreliminarzSender(this.Context, dialog.Wydruk);

      // The ticked items are captured once, when the options object is built, and the send runs
      // with MultiThread set to false.
      using (var progressDialog = new Common.Core.View.Dialogs.ProgressWithLogDialog(
                 "Wysyłanie danych preliminarza",
                 "Wysyłanie danych preliminarza",
                 sender_preliminarz_item.SendPreliminarzItems,
                 new PreliminarzOptions { Items = this.GetSelectedItems() }) { MultiThread = false })
      {
        progressDialog.ShowDialog();
      }
    }

    /// <summary>
    /// The login fk.
    /// </summary>
    protected override void LoginFK()
    {
      // The base class runs first. The early returns below leave the grid disabled and empty.
      base.LoginFK();

      if (this.Context.BiuroRachunkowe == null)
      {
        CommonDialogs.MessageBoxInfo(MainLang.SetCompanyDefault);
        return;
      }

      // A null result means the firm login did not succeed; this.program is then left null, which
      // LogoutFk checks for.
      this.program = LoginFkCore.LoginFirm(this.Context, this.Context.BiuroRachunkowe.OptimaLogin, "https://pomoc.example/wiedza/preliminarz-platnosci/");
      if (this.program == null)
      {
        return;
      }

      // The order matters: LoadSource calls this.program, so it must run only after a successful
      // login.
      this.EnableDisableControls(false);
      this.LoadSource();
      this.LoginFkSuccess();
    }

    /// <summary>
    /// The logout fk.
    /// </summary>
    protected override void LogoutFk()
    {
      base.LogoutFk();
      this.EnableDisableControls(true);
      // The grid is emptied even when no program session exists; Wyloguj is called only when one
      // does.
      this.preliminarzItemBindingSource.Clear();
      if (this.program == null)
      {
        return;
      }

      this.program.Wyloguj();
    }

    /// <summary>
    /// The add klient_ item click.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The event args.</param>
    private void AddKlient_ItemClick(object sender, ItemClickEventArgs e)
    {
    }

    /// <summary>
    /// The load data.
    /// </summary>
    protected override void LoadData()
    {
      base.LoadData();
      // Clicking the login item here makes the module connect and load as soon as its data is
      // requested.
      this.loginItem.PerformClick();
    }

    /// <summary>
    /// The load source.
    /// </summary>
    private void LoadSource()
    {
      // Re-grouping by entity name and expanding every group shows each client's invoices
      // together. The designer's group summary then totals KwotaPozostalo per client.
      this.preliminarzItemBindingSource.DataSource = this.program.LoadPrzeliminarzData(DokumentTyp.FakturaSprzedazy);
      this.colPodmiotNazwa.GroupIndex = 0;
      this.mainView.ExpandAllGroups();
    }

    /// <summary>
    /// The dni edit_ edit value changed.
    /// </summary>
    /// <param name="sender">The parameter "sender".</param>
    /// <param name="e">The parameter "e".</param>
    private void DniEdit_EditValueChanged(object sender, EventArgs e)
    {
      this.FilterData();
    }

    /// <summary>
    /// The filter data.
    /// </summary>
    private void FilterData()
    {
      var operator_more_than = new BinaryOperator("PoTerminie", this.dniEdit.Value, BinaryOperatorType.GreaterOrEqual);
      // Replaces the view's whole active filter rather than adding to it. With the default of 0,
      // only invoices whose PoTerminie is 0 or more stay visible, so invoices not yet due are
      // hidden.
      this.mainView.ActiveFilterCriteria = new GroupOperator(operator_more_than);
    }

    /// <summary>
    /// The create menu items.
    /// </summary>
    protected virtual void CreateMenuItems()
    {
      this.menu_items = new System.Collections.Generic.List<DXMenuItem>
      {
        new DXMenuItem(Windykacja.WyslijEmail, this.WyslijEmailMenuItem_Click),
        new DXMenuItem(Windykacja.WyslijSMS, this.WyslijSMSMenuItem_Click)
      };
    }

    /// <summary>
    /// The wyslij email menu item_ click.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The event args.</param>
    private void WyslijEmailMenuItem_Click(object sender, EventArgs e)
    {
      this.Send(TypDzialania.Email);
    }

    /// <summary>
    /// The wyslij sms menu item_ click.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The event args.</param>
    private void WyslijSMSMenuItem_Click(object sender, EventArgs e)
    {
      this.Send(TypDzialania.SMS);
    }

    /// <summary>
    /// The send.
    /// </summary>
    /// <param name="typDzialania">The typ dzialania.</param>
    private void Send(TypDzialania typDzialania)
    {
      // An empty selection does nothing and shows no message.
      var selected = this.GetSelectedItems();
      if (!selected.Any())
      {
        return;
      }

      // Messages go to one client at a time, so the selection must hold exactly one distinct code.
      // Items whose code is null count together as one code.
      var clients_code_count = selected.Select(w => w.PodmiotKod).Distinct().Count();
      if (clients_code_count > 1)
      {
        CommonDialogs.MessageBoxInfo(Windykacja.WybierzFaktury1Klienta);
        return;
      }

      var form = new Dialogs.SendCustomMsgDialog(typDzialania, selected) { Context = this.Context };
      if (form.ShowDialog() != DialogResult.OK)
      {
        return;
      }

      // The confirmation appears only when the dialog returns OK.
      CommonDialogs.MessageBoxInfo(Windykacja.WiadomoscZostalaWyslana);
    }

    /// <summary>
    /// The main view_ popup menu showing.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The event args.</param>
    private void MainView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
      // Clicks outside rows, such as on headers or empty space, get no extra items.
      if (!e.HitInfo.InRow)
      {
        return;
      }

      var view = sender as GridView;
      // Focuses the row under the cursor so the clicked row is the focused one when the menu
      // opens.
      view.FocusedRowHandle = e.HitInfo.RowHandle;

      for (int i = 0; i < this.menu_items.Count; i++)
      {
        e.Menu.Items.Add(this.menu_items[i]);
      }
    }
  }
}
