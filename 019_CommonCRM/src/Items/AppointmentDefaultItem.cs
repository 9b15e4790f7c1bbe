/*
 * Defaults for a new appointment, with title, description and attachment path starting empty.
 */
namespace Common.CRM.Items
{
    public class AppointmentDefaultItem
    {
        public string Description { get; set; } = string.Empty;
        public string Title { get; set; } = string.Empty;
        public string AttachmentPath { get; set; } = string.Empty;

        public int KlientId { get; set; }
    }
}
