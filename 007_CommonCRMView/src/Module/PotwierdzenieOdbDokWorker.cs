/*
 * Runs the document-receipt confirmation module. A modal dialog collects the period, contractor,
 * completeness, document count and notes. On OK, a PDF report is built and can be e-mailed and
 * sent by SMS, and the contractor's assigned user may be notified. A waiter is shown around the
 * sending steps. StartModule returns null on every path.
 */
using Common.CRM.Langs;
using Common.CRM.View.Dialogs;
using Common.CRM.View.Reports;
using Common.Enums;
using Common.MailClient;
using Common.UI;
using Mailer;
using Meltalix.Business;
using Meltalix.Business.Interfaces;
using Meltalix.Business.Modules;
using Meltalix.Lang;
using Meltalix.Mailing;
using Meltalix.Utils.Senders;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Common.CRM.View.Module
{
    public class PotwierdzenieOdbDokWorker : WorkerModuleCore, IModuleLoader
    {
        public string NazwaModulu
        {
            get { return Langs.CRM.PotwierdzenieOdbioruDokumentow; }
        }

        public Form StartModule()
        {
            PotwOdbDokDialog dlg = new PotwOdbDokDialog
            {
                Context = Context
            };

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // An absent login user leaves the operator name empty rather than failing.
                var opUser = Context.LoginUser != null ? Context.LoginUser.ImieNazwisko : "";

                PotwierdzenieOdbioruDokumentow report = new PotwierdzenieOdbioruDokumentow(dlg.Okres, dlg.Kontrahent.Nazwa, dlg.Kompletne, dlg.IloscDokumentow, opUser, dlg.Uwagi);
                // GetTempFileName creates an empty .tmp file, and ChangeExtension only changes the
                // path string, so the PDF is written to a sibling path ending in .pdf.
                string paths = Path.ChangeExtension(Path.GetTempFileName(), "pdf");
                report.ExportToPdf(paths);
                List<string> attachmententPaths = new List<string>() { paths };

                // The {Okres} and {Data} placeholders are passed to both the e-mail body builder
                // and the SMS sender.
                var replaceStrings = new Dictionary<string, string>
                {
                    {"{Okres}", dlg.Okres},
                    {"{Data}", dlg.DataOdbioru}
                };

                // The waiter stays open through e-mail, SMS and staff notification and is closed
                // in the finally block even when one of them throws.
                Context.ShowWaiter("Dodawanie potwierdzenia odbioru dokumentów", "Proszę czekać");
                try
                {
                if (dlg.SendEmail)
                {
                    // The body is built once from the chosen template, so the fallback sender
                    // below reuses the same text.
                    var msg = SenderCore.GetMessage(dlg.SzablonEmail.Tresc, replaceStrings);
                    try
                    {
                        // Missing user mail settings are thrown as an exception so they reach the
                        // same fallback as a failed send.
                        if (!Context.USER_MAIL_SETTING.IsConfigSet)
                            throw new Exception(MainLang.email_no_setting);
                        new MailSender().SendMessage(Context, Context.USER_MAIL_SETTING,
                            dlg.SzablonEmail.TytulMsg, msg, attachmententPaths, new[] { dlg.Kontrahent.Email });
                    }
                    catch (Exception ex)
                    {
                        // After the failure is reported, the same title, body, attachment and
                        // recipient are retried through CustomMailSender, and its errorMsg is
                        // shown only if that retry also returns false.
                        CommonDialogs.MessageBoxError(string.Format(MainLang.error_send_email, ex.Message) + "\n" +
                                                      MainLang.email_send_default);
                        var ms = new CustomMailSender();
                        string errorMsg = string.Empty;
                        if (!ms.SendClientMail(attachmententPaths, ref errorMsg,
                            dlg.SzablonEmail.TytulMsg, msg, dlg.Kontrahent.Email))
                        {
                            CommonDialogs.MessageBoxError(errorMsg);
                        }
                    }
                }

                if (dlg.SendSms)
                    SmsSender.SendSms(Context, RodzajSzablonu.RaportOdbioruDokumentow,
                        dlg.Kontrahent.Telefon, replaceStrings);

                // Staff notification runs only when the mail-system flag DostarczonoDokumenty is
                // set and the contractor has an assigned user; otherwise it is skipped silently.
                if (Context.MailSystem.DostarczonoDokumenty)
                {
                    if (dlg.Kontrahent.Users != null)
                    {
                        var mail = new RaportOdbDokMail(Context);
                        mail.SendMsg("Powiadomienia Meltalix - firma " + dlg.Kontrahent.OptimaLogin +
                                      " dostarczyła dokumenty", dlg.Kontrahent.Users.ImieNazwisko,
                            dlg.DataOdbioru, dlg.Kompletne, dlg.Kontrahent.Nazwa, dlg.Okres,
                            dlg.Kontrahent.Users.Email);
                    }
                }
                }
                finally
                {
                    Context.CloseWaiter();
                }
            }
            return null;
        }
    }
}
