using System;
using System.Globalization;
using System.Windows.Forms;
using Common.Enums;
using Common.UI;
using Common.UI.Dialogs;
using DevExpress.XtraEditors;
using Meltalix.DB.Model;

namespace Common.CRM.View.Dialogs
{
    /// <summary>
    /// Aneks do umowy z klientem: nowa opłata miesięczna za obsługę biura od podanej daty. Zapis
    /// dodaje płatność klienta (Biuro) i ustawia jego opłatę miesięczną.
    /// </summary>
    public class AneksDialog : BaseOkCancelDialog
    {
        private readonly Kontrahenci knt;
        private readonly DateEdit dataOdEdit;
        private readonly TextEdit kwotaEdit;

        public AneksDialog(Kontrahenci knt) : base("Zapisz")
        {
            this.knt = knt;
            Text = "Aneks do umowy [" + knt.Nazwa + "]";
            Size = new System.Drawing.Size(460, 200);
            mainPanel.Wiersz("Umowa z dnia", new LabelControl { Name = "umowaLabel", Text = knt.DataPodpisaniaUmowy?.ToString("yyyy-MM-dd") ?? "-" });
            dataOdEdit = mainPanel.Wiersz("Obowiązuje od", new DateEdit { Name = "dataOdEdit" });
            kwotaEdit = mainPanel.Wiersz("Opłata miesięczna", new TextEdit { Name = "kwotaEdit", Text = knt.PlatnoscMs?.ToString(CultureInfo.GetCultureInfo("pl-PL")) ?? "" });
            var d = DateTime.Today.AddMonths(1);
            dataOdEdit.EditValue = new DateTime(d.Year, d.Month, 1);
        }

        private bool Kwota(out decimal v)
        {
            return decimal.TryParse((kwotaEdit.Text ?? "").Replace('.', ','), NumberStyles.Number, CultureInfo.GetCultureInfo("pl-PL"), out v) && v > 0;
        }

        protected override bool IsFormValid()
        {
            m_ErrorProvider.ClearErrors();
            if (!Kwota(out _))
                m_ErrorProvider.SetError(kwotaEdit, "Podaj kwotę opłaty");
            if (dataOdEdit.EditValue == null)
                m_ErrorProvider.SetError(dataOdEdit, "Podaj datę");
            return !m_ErrorProvider.HasErrors;
        }

        protected override void OnOkClick()
        {
            base.OnOkClick();
            Kwota(out var kwota);
            using (var t = Context.DbSession.BeginTransaction())
            {
                try
                {
                    var p = new PlatnosciKnt
                    {
                        Kontrahenci = knt,
                        DataOd = dataOdEdit.DateTime.Date,
                        DataDo = dataOdEdit.DateTime.Date.AddYears(100),
                        Kwota = kwota,
                        PlatnoscKntTyp = PlatnoscKntTyp.Biuro
                    };
                    Context.DbSession.Save(p);
                    knt.PlatnosciKnt.Add(p);
                    knt.PlatnoscMs = kwota;
                    knt.EditUser = Context.LoginUser?.Name;
                    knt.EditDate = DateTime.Now;
                    Context.DbSession.Update(knt);
                    t.Commit();
                    DialogResult = DialogResult.OK;
                }
                catch (Exception ex)
                {
                    t.Rollback();
                    CommonDialogs.MessageBoxError(ex);
                }
            }
        }
    }
}
