/*
 * Printout outcome: a success flag and a message.
 */
namespace Meltalix.Data.Items
{
    public class WydrukResult
    {
        public bool Ok { get; set; }

        public string Message { get; set; } = string.Empty;
    }
}
