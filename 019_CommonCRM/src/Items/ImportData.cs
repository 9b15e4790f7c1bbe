/*
 * Holds a login and a name, with no logic of its own.
 */
namespace Common.CRM.Items
{
    public class ImportData
    {
        public string LoginOptima { get; set; }
        public string Nazwa { get; set; }
    }
}
