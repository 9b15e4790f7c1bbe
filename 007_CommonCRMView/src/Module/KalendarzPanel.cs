/*
 * Hosts a scheduler control supplied by the caller on the first tab of a tab pane, next to three
 * task views. The constructor places the control and sets its start date, and the control's Load
 * event later initializes the task views with its scheduler, the database session and the
 * logged-in user. CreateMenu adds a button that creates an appointment, and it also gives the
 * control its Context. Selecting a task tab reloads that view's list, and closing the view
 * detaches the control.
 */
using Common.Core.View.Views;
using DevExpress.XtraBars;
using System;
using System.Collections.Generic;
using Common.CRM.View.Module;
using Common.CRM.Events;
using Common.CRM.Langs;

namespace Common.CRM.View.Module {
    public partial class KalendarzPanel : BaseModuleView {
        readonly Controls.KalendarzScheluderControlV2 control;

        /// <summary>
        /// Both arguments are cast directly, so p must be a KalendarzScheluderControlV2 and
        /// start_date a boxed DateTime, otherwise an InvalidCastException is thrown.
        /// </summary>
        public KalendarzPanel(object p, object start_date) {
            InitializeComponent();

            control = (Controls.KalendarzScheluderControlV2)p;
            control.Dock = System.Windows.Forms.DockStyle.Fill;
            kalendarzPage.Controls.Add(control);

            DateTime sdate = (DateTime)start_date;
            // DateTime.MinValue is read as no start date, and the control then keeps its own date.
            if (sdate != DateTime.MinValue)
                control.SetStartDate(sdate);

            control.DatesChanges += new EventHandler<ChangeKalendarzDatesEvent>(Control_DatesChanges);

            control.Load += Control_Load;
        }

        /// <summary>
        /// Runs on the control's Load because each view's Init needs the control's Scheduler
        /// together with the session and user from Context.
        /// </summary>
        private void Control_Load(object sender, EventArgs e) {
            new List<Controls.ZadaniaView>() { zadaniaView1, zadaniaView2, windykacjaView }.ForEach(x => {
	            x.Init(control.Scheduler, Context.DbSession, Context.LoginUser);
            });
        }

        private void Control_DatesChanges(object sender, ChangeKalendarzDatesEvent e) {
            
        }

        public override void CreateMenu(string name) {
            base.CreateMenu(name);

            var group = CreateGroup(CRM.Langs.CRM.Opcje);
            CreateButtonItem(CRM.Langs.CRM.DodajZdarzenie, group, 25, Item_ItemClick);

            // Context reaches the control only here, so the control is fully set up only after
            // CreateMenu has run.
            control.Context = Context;
            control.Init(Context.LoginUser);
        }

        private void Item_ItemClick(object sender, ItemClickEventArgs e) {
            control.CreateAppointment();
        }

        protected override void OnCloseView() {
            base.OnCloseView();

            // The control was supplied from outside, and detaching it keeps it from being disposed
            // along with this panel's controls.
            kalendarzPage.Controls.Remove(control);
        }

        private void TabPane1_SelectedPageChanged(object sender, DevExpress.XtraBars.Navigation.SelectedPageChangedEventArgs e) {
            // A tab's list reloads every time that tab is selected, and the calendar tab triggers
            // no load here.
            if (e.Page == mojeZadaniaPage)
                zadaniaView1.LoadZadania();
            else if (e.Page == zleconeZadaniaPage)
                zadaniaView2.LoadZleconeZadania();
            else if (e.Page == vinPAge)
                windykacjaView.LoadWindykacjaZadania();
        }
    }
}
