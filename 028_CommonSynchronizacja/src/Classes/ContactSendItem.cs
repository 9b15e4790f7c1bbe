/*
 * Holds one contact to receive a declaration: the client, its tax item, period, delivery type,
 * contact value and template ID. Status starts as "Do wysłania" until something changes it.
 */
using Common.Enums;
using Meltalix.DB.Model;
using Meltalix.Data.Items;

namespace Common.Synchronizacja.Classes
{
    public class ContactSendItem
    {

        public string KontrahentName { get; set; } = string.Empty;

        public Kontrahenci Klient { get; set; }

        public Podatek Podatek { get; set; }

        public string Status { get; set; } = "Do wysłania";

        public string Okres { get; set; } = string.Empty;

        public TypWysylki TypWysylki { get; set; }

        public string Kontakt { get; set; }

        public int SzablonID { get; set; }

    }
}
