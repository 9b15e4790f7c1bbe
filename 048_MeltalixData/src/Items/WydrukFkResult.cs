/*
 * Printout outcome: a success flag, set at construction, and a file name.
 */
namespace Meltalix.Data.Items
{
    public class WydrukFkResult
    {

        public string FileName { get; set; } = string.Empty;

        public bool Ok { get; set; }

        public WydrukFkResult(bool ok)
        {
            this.Ok = ok;
        }
    }
}
