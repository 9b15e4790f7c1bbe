/*
 * Flat view of one task. It holds the name, an optional deadline, the responsible person, the
 * creator, the client and the status text, along with the numeric status and task ids; its strings
 * start empty.
 */
using System;

namespace Common.CRM.Items
{
    public class ZadanieItem
    {
        public string Nazwa { get; set; } = string.Empty;
        public DateTime? TerminWykonania { get; set; }
        public string OsobaOdpowiedzialna { get; set; } = string.Empty;
        public string UtworzonePrzez { get; set; } = string.Empty;
        public int StatusId { get; set; }
        public int Id { get; set; }
        public string Klient { get; set; } = string.Empty;
        public string Status { get; set; } = string.Empty;
    }
}
