using Common.CRM.View.Dialogs;
using Common.Enums;
using Meltalix.DB.Model;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Common.CRM.View.Tests
{
    public class PotwierdzenieTests
    {
        /// <summary>
        /// The receipt-of-documents module from the menu: the dialog records the confirmation of
        /// the chosen client (period, count, completeness, the user who took them); without the
        /// count it stays open and records nothing until it is given.
        /// </summary>
        [Fact]
        public void PotwierdzenieOdbioruZapisujeDopieroPoPodaniuLiczbyDokumentow()
        {
            CrmViewFixture.PrepareDatabase();
            var komunikaty = new List<string>();
            int proba = 0;
            CrmViewFixture.RunUi(() =>
            {
                var main = CrmViewFixture.StartMain(out var ctx);
                using (var tr = ctx.DbSession.BeginTransaction())
                {
                    ctx.DbSession.Save(new Kontrahenci { Nazwa = "Piekarnia Kłos", NIP = "5260001246", OptimaLogin = "KLOS", Aktywny = true, TypPodmiotu = TypPodmiotuDB.Klient });
                    tr.Commit();
                }
                ctx.MailSystem = new Meltalix.Data.Items.MailSytemItem();
                CrmViewFixture.OpenModule(main, Common.CRM.Langs.CRM.PotwierdzenieOdbioruDokumentow);
                main.Close();
            }, f =>
            {
                if (f.Name == "KomunikatForm")
                {
                    komunikaty.Add(CrmViewFixture.CloseMessage(f));
                    return true;
                }
                if (f is PotwOdbDokDialog d && proba < 2)
                {
                    proba++;
                    ((ComboBox)CrmViewFixture.Find(f, "klientEdit")).SelectedIndex = 0;
                    CrmViewFixture.Find(f, "okresEdit").Text = "2026-11";
                    CrmViewFixture.Find(f, "iloscEdit").Text = proba == 1 ? "" : "14";
                    CrmViewFixture.Click(f, "okButton");
                    if (proba == 1)
                    {
                        Assert.Equal(DialogResult.None, f.DialogResult);
                        Assert.Equal("0", CrmViewFixture.QueryScalar("SELECT count(*) FROM potwierdzeniaodbdok"));
                    }
                    return true;
                }
                return false;
            });

            Assert.Empty(komunikaty);
            Assert.Equal(2, proba);
            Assert.Equal("2026-11|14|true|anna", CrmViewFixture.QueryScalar(
                "SELECT p.rokmiesiac || '|' || p.ilosc || '|' || p.kompletne || '|' || u.name FROM potwierdzeniaodbdok p JOIN users u ON u.id = p.id_user"));
        }
    }
}
