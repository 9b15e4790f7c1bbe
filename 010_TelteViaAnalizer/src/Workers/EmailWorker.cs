/*
 * Stage action that emails the client. It fills the HTML template and footer from the client item,
 * optionally attaches printed invoices, splits and validates the address list, and sends through
 * MailService. A missing or invalid address, or a failing send, surfaces as StartWork's Error. No
 * message record is stored, because SaveMessage is not overridden.
 */
using Common.FK.Core;
using Common.Functions.Validators;
using Common.SimpleLogger;
using Mailer;
using Meltalix.Business;
using Meltalix.Data.Interfaces;
using Meltalix.DB.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TelteVia.Analizer.Helpers;
using TelteVia.Analizer.Items;

namespace TelteVia.Analizer.Workers
{
    public class EmailWorker :CoreWorker
    {
        private readonly MailService mailer = null;
		

		public EmailWorker(ContextApp context, IProgramFKClass program, MailService mailer)
			: base(context, Common.Enums.TypDzialania.Email, program)
		{
            this.mailer = mailer;
        }

        protected override void AfterStartWork(EtapWindykacji et, PodmiotWindykacjaItem p, out bool save)
        {
            // Checked before base.AfterStartWork, so save keeps StartWork's initial true and the
            // failure is logged.
            if (string.IsNullOrEmpty(p.Email))
            {
                WorkDone = true;
                throw new Exception("Brak adresu e-mail dla klienta: " + p.Nazwa + " [" + p.KntKod +"]");
            }

            // generowanie wiadomośći
            base.AfterStartWork(et, p, out save);
            // Lists and breaks inside values use <br/>, because the body is HTML.
            string msg = ItemDescHelper.GenerateMessage(et.SzablonWiadomosci.TrescHTML + "\n" + et.SzablonWiadomosci.StopkaHTML, p, "<br/>");

            // załączniki
            Dictionary<FakturaWindykacjaItem, string> attachemnts = new Dictionary<FakturaWindykacjaItem, string>();
            // Each invoice is printed separately, and only paths that exist on disk become
            // attachments; a missing printout is silently skipped.
            if (et.GenerujWydruk)
            {
                foreach (FakturaWindykacjaItem i in p.Faktury)
                {
                    string docPath = Drukuj(et, i);
                    if (File.Exists(docPath))
                    {
                        attachemnts.Add(i, docPath);
                    }
                }
            }

            // validacja emaili
            string[] emails = p.Email.Replace(" ", "").Split(',');
            // Spaces are stripped and the string is split on commas, so a list of two addresses
            // yields two entries. The first invalid entry aborts the send.
            ValidateEmails(emails);

            // wysyłamy z settings
            mailer.SendMessage(et.Temat, msg, attachemnts.Select(x => x.Value).ToList(), "", emails);
        }

        private void ValidateEmails(string[] emails)
        {
            foreach (string e in emails)
            {
                if(!EmailValidator.IsValidate(e))
                {
                    WorkDone = true;
                    throw new Exception("Nieprawidłowy adres e-mail " + e);
                }
            }
        }
    }
}
