/*
 * Contract for sending a subject, body and attachment paths to any number of addresses, optionally
 * with one bcc.
 */
using System.Collections.Generic;

namespace Mailer
{
    public interface IMailer
    {
        void Send(string subject, string body, List<string> attach, params string[] dest);
        void SendMessage(string subject, string body, List<string> attach, string mail_bcc, params string[] dest);
    }
}
