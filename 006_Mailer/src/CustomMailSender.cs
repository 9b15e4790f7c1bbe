/*
 * Hands a message to the SimpleMapi wrapper with the given files attached. Any exception becomes a
 * false result, with its message placed in err instead of propagating.
 */
using System;
using System.Collections.Generic;
using Win32Mapi;

namespace Mailer
{
    public class CustomMailSender
    {
        public bool SendClientMail(List<string> files, ref string err, string title, string body = "", string mail_from = "")
        {
            try
            {
                SimpleMapi easyMapi = new SimpleMapi();
                easyMapi.Logon(IntPtr.Zero);
                // The mail_from argument is added as the message's recipient.
                easyMapi.AddRecipient(mail_from, null, false);
                for (int i = 0; i < files.Count; i++)
                {
                    // Null or empty paths are skipped. A null files list throws inside the try, so
                    // the method returns false with err set.
                    if (!string.IsNullOrEmpty(files[i]))
                    {
                        easyMapi.Attach(files[i]);
                    }
                }

                easyMapi.Send(title, body, true);
                return true;
            }
            catch (Exception ex)
            {
                err = ex.Message;
                return false;
            }
        }
    }
}
