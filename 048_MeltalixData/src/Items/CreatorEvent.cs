/*
 * Event arguments carrying one read-only message string, set once by the constructor.
 */
using System;

namespace Meltalix.Data.Items
{
    public class CreatorEvent: EventArgs
    {


        public string Message { get; } = string.Empty;

        public CreatorEvent(string message)
        {
            Message = message;
        }
    }
}
