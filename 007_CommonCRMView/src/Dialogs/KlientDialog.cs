/*
 * Shows one client's data as a set of views in a single dialog and saves them together. Each view
 * receives the client and the shared context and then loads itself when the form loads. The left
 * tile bar switches pages by position. On OK, every view is checked first, and only then are all
 * views saved and the edit stamp written in one database transaction.
 */
using Common.CRM.View.Controls;
using Common.CRM.View.Properties;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Enums;
using System.Windows.Forms;
using Common.UI;
using Common.UI.Dialogs;
using Meltalix.DB.Model;
using NHibernate;

namespace Common.CRM.View.Dialogs
{
    public partial class KlientDialog : BaseOkCancelDialog
    {
        /// <summary>
        /// Each view is loaded, validated and saved through this list, so a new view must be added
        /// here as well as to the designer.
        /// </summary>
        private readonly List<BaseView> views;
        private readonly Kontrahenci knt;

        public KlientDialog(Kontrahenci knt) : base("Zapisz")
        {
            this.knt = knt;
            InitializeComponent();
            views = new List<BaseView>()
            {
                podatkiZusView1,
                rejestryEwidencjeViewControl1,
                biuroView1,
                uzytkoweView1,
                potwierdzeniaOdbDokControl1,
                notesView1,
                kadryView1,
                podmiotyPowiazaneControl1,
                amlView1,
                zeusView1
            };

            // knt is read here, so a null client fails at construction.
            Text += " [" + knt.Nazwa + "]";
        }

        protected override void LoadForm()
        {
            base.LoadForm();
            // Every view gets its client and context before any LoadControl runs, so loading can
            // rely on both.
            views.ForEach(q => q.Kontrahent = knt);
            views.ForEach(q => q.Context = Context);
            views.ForEach(q => q.LoadControl());
            tileBar.SelectedItem = tileBarItem1;

            tileBarItem8.Visible = Context.Vars.ZeusAccess;
            tileBarItem9.Visible = Context.LicencjaOnline.AmlAccess;
        }

        private void TileBar_SelectedItemChanged(object sender, TileItemEventArgs e)
        {
            // The tile's position in the group serves as the index for both image collections and
            // for the page, so all four orders must stay aligned. For example, Kadry is tile 4,
            // which selects white image 4 and page 4, navigationPage3, holding kadryView1.
            var selectedIndex = tileBarGroupTables.Items.IndexOf(e.Item);
            e.Item.Elements[0].Image = imageSelectedList.Images[selectedIndex];
            ChangeSelectedImage(selectedIndex);
            navigationFrame.SelectedPageIndex = selectedIndex;
        }

        private void ChangeSelectedImage(int selectedIndex)
        {
            for (int i = 0; i < tileBarGroupTables.Items.Count; i++)
            {
                if (i != selectedIndex)
                {
                    // Every other tile gets its colored image back, so only the selected tile
                    // shows a white icon.
                    tileBarGroupTables.Items[i].Elements[0].Image = imageCollection1.Images[i];
                }
            }
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();
            using (ITransaction t = Context.DbSession.BeginTransaction())
            {
                try
                {
                    // Any stops at the first view that fails validation. The early return leaves
                    // the transaction uncommitted and the dialog open.
                    if (views.Any(x => !x.ValidateForm()))
                    {
                        CommonDialogs.MessageBoxError("Formularz zwiera błędy, przejrzyj wszystkie formularze i " +
                                                      "zakładki i popraw błędy.");
                        return;
                    }

                    knt.TypPodmiotu = TypPodmiotuDB.KontrahentMob;
                    foreach (var q in views)
                        q.SaveControl();

                    knt.EditUser = Context.LoginUser.Name;
                    knt.EditDate = DateTime.Now;

                    t.Commit();
                    DialogResult = DialogResult.OK;
                }
                catch (Exception ex)
                {
                    // A failed save shows the error and keeps the dialog open, because
                    // DialogResult is not set.
                    t.Rollback();
                    CommonDialogs.MessageBoxError(ex);
                }
            }
        }

        private void KlientDialog_Shown(object sender, EventArgs e)
        {
            Context.CloseWaiter();
        }
    }
}
