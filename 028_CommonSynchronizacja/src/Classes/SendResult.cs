/*
 * Holds a send outcome: an error flag plus a message that defaults to empty.
 */
namespace Common.Synchronizacja.Classes
{
    public class SendResult
    {
        public bool IsError { get; set; }

        public string Msg { get; set; } = string.Empty;
    }
}
