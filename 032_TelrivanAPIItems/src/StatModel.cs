/*
 * Holds a BiuroId and a date range as unparsed strings. StatClientModel inherits these and adds a
 * ClientId.
 */
namespace Telrivan.API.Items
{
    public class StatModel
    {
        public string BiuroId { get; set; }
        public string DataStart { get; set; }
        public string DataStop { get; set; }
    }
    public class StatClientModel : StatModel
    {
        public string ClientId { get; set; }
    }
}
