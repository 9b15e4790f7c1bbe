/*
 * Holds one message summary as built by ImapService.GetMails: uid, date, subject, sender name,
 * text bodies and attachment file names.
 */
using System;
using System.Collections.Generic;

namespace Mailer
{
    public class MailMessage
    {
        public uint Id { get; set; }
        public DateTime Date { get; set; }
        public string SubjectDisplayText { get { return Subject; } }
        /// <summary>
        /// An integer flag, 1 when any attachment name is present and 0 otherwise, not a count.
        /// </summary>
        public int Attachment { get { return Attachments.Count > 0 ? 1 : 0; } }
        public int Read { get; set; }
        public int Priority { get; set; }
        /// <summary>
        /// GetMails never sets Read, so every message it builds reports as unread.
        /// </summary>
        public bool IsUnread { get { return Read == 0; } }
        public string From { get; set; } = string.Empty;
        public string Email { get; set; } = string.Empty;
        public string Subject { get; set; } = string.Empty;
        public string HtmlText { get; set; } = string.Empty;
        public string PlainText { get; set; } = string.Empty;
        public List<string> Attachments { get; set; } = new List<string>();
    }
}
