/*
 * Holds four settable string fields with no logic.
 */
namespace Telrivan.API.Items
{
    public class BiuroApiModel
    {
        public  string Id { get; set; }
        public string SerialKey { get; set; }
        public string Name { get; set; }
        public string NIP { get; set; }
    }
}
