/*
 * Event label with an id, name and display colour.
 */
using System.Drawing;

namespace Common.CRM.Items
{
    public class EventLabel
    {
        public int Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public Color Color { get; set; }
    }
}
