/*
 * Assigns an acceptance scheme chosen in a lookup to one DaneFaktury record. LoadForm binds the
 * schemes from EodSchematAkceptacjiController. On OK, within one database transaction, an
 * EODToAccept row is saved for each user of the scheme and added to the record's DoAkceptacji
 * list. The record's status is then set to DoAkceptacji and the record is updated before the
 * commit.
 */
using Common.CRM.Controllers;
using Common.CRM.Items;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using Meltalix.DB;
using Meltalix.DB.Model;
using NHibernate;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Common.Scan.View.Dialogs
{
    /// <summary>
    /// Przypisuje dokumentowi schemat akceptacji EOD: każdy użytkownik schematu dostaje dokument do akceptacji,
    /// a dokument przechodzi do obiegu.
    /// </summary>
    public class PrzypiszSchematEODDialog : BaseOkCancelDialog
    {
        private readonly DaneFaktury df;
        private readonly LookUpEdit schematEdit;

        public PrzypiszSchematEODDialog(DaneFaktury df)
        {
            this.df = df;
            Text = "Schemat akceptacji";
            Width = 420;
            Height = 140;
            schematEdit = new LookUpEdit { Name = "schematEdit", Dock = DockStyle.Top };
            schematEdit.Properties.DisplayMember = "Nazwa";
            schematEdit.Properties.ValueMember = "Id";
            mainPanel.Controls.Add(schematEdit);
        }

        protected override void LoadForm()
        {
            base.LoadForm();
            // The schemes are loaded when the form loads and are read through Context.
            schematEdit.Properties.DataSource = new EodSchematAkceptacjiController(Context).Source;
        }

        /// <summary>
        /// Null until a scheme row is selected; IsFormValid stops OK in that case, so OnOkClick can
        /// use it directly.
        /// </summary>
        private EodSchematAkceptacjiItem Schemat => schematEdit.GetSelectedDataRow() as EodSchematAkceptacjiItem;

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            if (Schemat == null)
                m_ErrorProvider.SetError(schematEdit, "Wybierz schemat akceptacji");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            using (ITransaction t = Context.DbSession.BeginTransaction())
            {
                // A record without a list gets an empty one first, so the new rows can be added to
                // it.
                if (df.DoAkceptacji == null)
                    df.DoAkceptacji = new List<EODToAccept>();
                // A scheme with no users adds no rows but still moves the record to DoAkceptacji
                // below.
                foreach (var u in Schemat.Uzytkownicy)
                {
                    var doAkceptacji = new EODToAccept { Uzytkownik = u, DaneFaktury = df };
                    Context.DbSession.Save(doAkceptacji);
                    df.DoAkceptacji.Add(doAkceptacji);
                }
                df.StatusEOD = EODStatus.DoAkceptacji;
                Context.DbSession.Update(df);
                // The saved rows and the status change are committed together here.
                t.Commit();
            }
            DialogResult = DialogResult.OK;
        }
    }
}
