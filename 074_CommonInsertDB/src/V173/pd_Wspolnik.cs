/*
 * Holds pw_ columns plus two related objects: a collection of pd_WspolnikPodatek and a single
 * is__Instytucja reference that stays null until assigned.
 */
using System.Collections.Generic;

namespace Common.Insert.DB.V173
{
    public partial class pd_Wspolnik
    {
        public pd_Wspolnik()
        {
            // Starts the collection empty, so callers can Add without a null check; the public
            // setter can still replace it.
            pd_WspolnikPodatek = new HashSet<pd_WspolnikPodatek>();
        }

        public string pw_NIP { get; set; }

        public string pw_Imie { get; set; }

        public string pw_Nazwisko { get; set; }

        public bool pw_Aktywny { get; set; }

        public int pw_Id { get; set; }

        public string pw_Imie2 { get; set; }

        public string pw_MiejsceUrodzenia { get; set; }

        public string pw_Pesel { get; set; }

        public int? pw_IdUS { get; set; }

        public virtual ICollection<pd_WspolnikPodatek> pd_WspolnikPodatek { get; set; }

        public is__Instytucja is__Instytucja { get; set; }
    }
}
