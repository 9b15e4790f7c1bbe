// Stand-in for the Win32Mapi wrapper over Windows Simple MAPI (MAPISendMail), which hands a
// message to the desktop mail client. No MAPI mail client exists on this system: the message is
// gathered as the callers build it, and Send fails the way MAPI does when no client is installed.
using System;
using System.Collections.Generic;

namespace Win32Mapi
{
    public class SimpleMapi
    {
        private IntPtr winHandle = IntPtr.Zero;
        private readonly List<string> recipients = new List<string>();
        private readonly List<string> attachments = new List<string>();

        public void Logon(IntPtr hwnd)
        {
            winHandle = hwnd;
        }

        public void AddRecipient(string name, string addr, bool cc)
        {
            recipients.Add(string.IsNullOrEmpty(addr) ? name : addr);
        }

        public void Attach(string filepath)
        {
            attachments.Add(filepath);
        }

        public void Send(string sub, string txt, bool revise)
        {
            throw new InvalidOperationException("MAPI: brak domyślnego klienta poczty (" + recipients.Count + " odbiorców, " + attachments.Count + " załączników)");
        }
    }
}
