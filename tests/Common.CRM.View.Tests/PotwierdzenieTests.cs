/*
 * Drives the document-receipt confirmation dialog through RunUi and checks both the stored
 * confirmation and the messages sent out. The first test submits the dialog once without a
 * document count and once with it, and checks that only the second attempt writes a row. The
 * second test saves a client, e-mail and SMS templates, and SMS and SMTP configuration, then
 * re-initialises the login user so the mail settings take effect. It then ticks both notifications
 * and checks the mail received by a local SMTP listener and the request received by a local HTTP
 * server.
 */
using Common.CRM.View.Dialogs;
using Common.Enums;
using Common.Functions;
using Meltalix.DB;
using Meltalix.DB.Model;
using System;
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
            // Counts dialog attempts; the `< 2` cap stops a third appearance from being filled.
            int proba = 0;
            CrmViewFixture.RunUi(() =>
            {
                var main = CrmViewFixture.StartMain(out var ctx);
                using (var tr = ctx.DbSession.BeginTransaction())
                {
                    ctx.DbSession.Save(new Kontrahenci { Nazwa = "Piekarnia Kłos", NIP = "5260001246", OptimaLogin = "KLOS", Aktywny = true, TypPodmiotu = TypPodmiotuDB.KontrahentMob });
                    tr.Commit();
                }
                // A fresh mail-system item is set on the context before the module opens.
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
                    // The first attempt leaves the count empty and the second gives 14.
                    CrmViewFixture.Find(f, "iloscEdit").Text = proba == 1 ? "" : "14";
                    CrmViewFixture.Click(f, "okButton");
                    if (proba == 1)
                    {
                        // DialogResult.None means the dialog refused to close, and the empty table
                        // shows nothing was recorded.
                        Assert.Equal(DialogResult.None, f.DialogResult);
                        Assert.Equal("0", CrmViewFixture.QueryScalar("SELECT count(*) FROM potwierdzeniaodbdok"));
                    }
                    return true;
                }
                return false;
            });

            Assert.Empty(komunikaty);
            Assert.Equal(2, proba);
            // The stored completeness flag is expected to be true, although the handler never sets
            // it. The join on id_user shows the logged-in user was recorded.
            Assert.Equal("2026-11|14|true|anna", CrmViewFixture.QueryScalar(
                "SELECT p.rokmiesiac || '|' || p.ilosc || '|' || p.kompletne || '|' || u.name FROM potwierdzeniaodbdok p JOIN users u ON u.id = p.id_user"));
        }

        /// <summary>
        /// Confirming receipt with e-mail and SMS: the client gets the template mail with the PDF
        /// confirmation (SMTP stand-in) and the SMS template filled with the period (SMS endpoint
        /// stand-in).
        /// </summary>
        [Fact]
        public void PotwierdzenieOdbioruWysylaMailZPdfISmsDoKlienta()
        {
            CrmViewFixture.PrepareDatabase();
            // The listener collects the sent mail in Messages and is stopped in the finally block.
            var smtp = new SmtpListener();
            var komunikaty = new List<string>();
            int dialogow = 0, smsow = 0;
            // The local server answers every request with status 200, text/plain and the same
            // body, ignoring path and body; its Requests are checked afterwards.
            using (var sms = new LocalHttpStandIn((path, body) => Tuple.Create(200, "text/plain", "OK:1:0.16")))
            {
                // The environment variable points SMS sending at the local server's "sms.do" path,
                // and the finally block clears it again.
                Environment.SetEnvironmentVariable("SMSAPI_ENDPOINT", sms.Url + "sms.do");
                try
                {
                    CrmViewFixture.RunUi(() =>
                    {
                        var main = CrmViewFixture.StartMain(out var ctx);
                        using (var tr = ctx.DbSession.BeginTransaction())
                        {
                            ctx.DbSession.Save(new Kontrahenci { Nazwa = "Piekarnia Kłos", NIP = "5260001246", OptimaLogin = "KLOS", Aktywny = true, TypPodmiotu = TypPodmiotuDB.KontrahentMob, Email = "klos@example.com", Telefon = "600100200" });
                            // The e-mail template is marked as default and uses the {Okres} and
                            // {Data} placeholders. The SMS template uses only {Okres}.
                            ctx.DbSession.Save(new Szablony { Typ = "E-mail", Rodzaj = "Potwierdzenie odbioru faktur", Nazwa = "Potwierdzenie", Tresc = "Odebraliśmy dokumenty za {Okres} w dniu {Data}.", TytulMsg = "Potwierdzenie odbioru", Domyslny = true });
                            ctx.DbSession.Save(new Szablony { Typ = "SMS", Rodzaj = "Potwierdzenie odbioru faktur", Nazwa = "SMS potwierdzenie", Tresc = "Dokumenty za {Okres} odebrane", TytulMsg = "" });
                            tr.Commit();
                        }
                        ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.MELTALIXSynchronizationConfig, "{}", ctx.DbSession);
                        ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.SmsUser, "biuro", ctx.DbSession);
                        // The SMS password is stored through the Encrypt extension, not as plain
                        // text.
                        ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.SmsPass, "tajne".Encrypt(), ctx.DbSession);
                        ConfiguractionWrapper.SaveConfigValue(KonfiguracjaField.SmsFrom, "Biuro", ctx.DbSession);
                        ctx.MailSystem = new Meltalix.Data.Items.MailSytemItem();
                        // Anna's own mail server (her user configuration), read when she logs in.
                        ctx.DbSession.SaveUserConfigValue(UserConfigKey.SMTPServer, ctx.LoginUser, "127.0.0.1");
                        ctx.DbSession.SaveUserConfigValue(UserConfigKey.SMTPPort, ctx.LoginUser, smtp.Port);
                        ctx.DbSession.SaveUserConfigValue(UserConfigKey.SMTPUser, ctx.LoginUser, "biuro@example.com");
                        ctx.DbSession.SaveUserConfigValue(UserConfigKey.SMTPPass, ctx.LoginUser, "haslo".Encrypt());
                        // Called after the user's SMTP values are saved, so the login user is
                        // initialised with them.
                        ctx.InitLoginUser(ctx.LoginUser);
                        CrmViewFixture.OpenModule(main, Common.CRM.Langs.CRM.PotwierdzenieOdbioruDokumentow);
                        main.Close();
                    }, f =>
                    {
                        if (f.Name == "KomunikatForm")
                        {
                            komunikaty.Add(CrmViewFixture.CloseMessage(f));
                            return true;
                        }
                        // Only the first appearance of the dialog is filled and confirmed.
                        if (f is PotwOdbDokDialog && dialogow == 0)
                        {
                            dialogow++;
                            ((ComboBox)CrmViewFixture.Find(f, "klientEdit")).SelectedIndex = 0;
                            CrmViewFixture.Find(f, "okresEdit").Text = "2026-11";
                            CrmViewFixture.Find(f, "iloscEdit").Text = "14";
                            ((DevExpress.XtraEditors.CheckEdit)CrmViewFixture.Find(f, "emailCheck")).Checked = true;
                            ((DevExpress.XtraEditors.CheckEdit)CrmViewFixture.Find(f, "smsCheck")).Checked = true;
                            CrmViewFixture.Click(f, "okButton");
                            return true;
                        }
                        // The SMS dialog is matched by form name or type name rather than by type,
                        // and the count of 1 checked later shows it appeared once.
                        if (f.Name == "SmsDialog" || f.GetType().Name == "SmsDialog")
                        {
                            smsow++;
                            CrmViewFixture.Click(f, "okButton");
                            return true;
                        }
                        return false;
                    });
                }
                finally
                {
                    Environment.SetEnvironmentVariable("SMSAPI_ENDPOINT", null);
                    smtp.Stop();
                }

                Assert.Equal(1, smsow);
                // The only message allowed is the message-sent notice.
                Assert.Equal(new[] { Meltalix.Lang.MainLang.message_sent }, komunikaty);
                var mail = smtp.Messages.Single();
                Assert.Equal("klos@example.com", mail.To.Mailboxes.Single().Address);
                Assert.Equal("Potwierdzenie odbioru", mail.Subject);
                // {Okres} must be replaced by the period and {Data} by today's date in yyyy-MM-dd.
                Assert.Contains("Odebraliśmy dokumenty za 2026-11 w dniu " + DateTime.Today.ToString("yyyy-MM-dd"), mail.HtmlBody);
                Assert.Single(mail.Attachments);
                var zapytanie = sms.Requests.Single();
                Assert.Contains("to=600100200", zapytanie);
                // Spaces are normalised to "+" on both sides, so the check passes whether the
                // request encoded spaces as "%20" or "+".
                Assert.Contains(Uri.EscapeDataString("Dokumenty za 2026-11 odebrane").Replace("%20", "+"), zapytanie.Replace("%20", "+"));
            }
        }

    }
}
