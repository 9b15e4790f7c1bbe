/*
 * Wraps a single BiuroId string in a class with no logic.
 */
namespace Telrivan.API.Items
{
    public class BiuroIdModel
    {
        public string BiuroId { get; set; }
    }
}
