/*
 * Lists the messages in the configured IMAP account that have no stored DaneFaktury yet. Call
 * InitImapService first, because GetMails uses ImapService.
 */
using Mailer;
using Meltalix.Business;
using Meltalix.DB.Model;
using System.Collections.Generic;
using System.Linq;

namespace Common.Scan.Helpers
{
	public class ImapDocsImporter
	{
		private readonly ContextApp context;

		public ImapService ImapService { get; private set; }
		public ImapDocsImporter(ContextApp context)
		{
			this.context=context;
		}

		public void InitImapService()
		{
			ImapService = new ImapService(this.context.ImapGlobalSettings);
		}

		public List<MailMessage> GetMails()
		{
			List<MailMessage> resultMails = new List<MailMessage>();

			var mails = ImapService.GetMails();
			foreach (var m in mails)
			{
				// A match needs both the message id, as text, and the account user, so the same id
				// seen in another mailbox still counts as new.
				var docAny = context.DbSession.Query<DaneFaktury>().Any(z => z.EmailId == m.Id.ToString() && z.EmailSource == context.ImapGlobalSettings.User);
				if (!docAny)
				{
					resultMails.Add(m);
				}
			}

			return resultMails;
		}
	}
}
