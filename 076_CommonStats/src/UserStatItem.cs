namespace Common.Stats
{
    /// <summary>
    /// Statystyka jednego użytkownika dla jednego klienta: ilości zatwierdzonych dokumentów według
    /// sposobu wprowadzenia i czasy ich wprowadzania (milisekundy, jak zapisuje je DaneFaktury).
    /// </summary>
    public class UserStatItem
    {
        public int IdKontrahenta { get; set; }
        public string Kontrahent { get; set; } = string.Empty;

        /// <summary>
        /// Dokumenty ze skanu zatwierdzone bez wcześniejszego poprawiania.
        /// </summary>
        public int IloscDokMeltalix { get; set; }
        public long CzasMeltalix { get; set; }

        /// <summary>
        /// Dokumenty zatwierdzone po wcześniejszym poprawieniu (tryb asystencki).
        /// </summary>
        public int IloscDokWczesniejPoprawionych { get; set; }
        public long CzasWczesniejPoprawionych { get; set; }

        /// <summary>
        /// Faktury z EVA zatwierdzone przez użytkownika.
        /// </summary>
        public int IloscDokEva { get; set; }
        public long CzasEva { get; set; }

        /// <summary>
        /// Dokumenty poprawione przez użytkownika i czas poprawiania.
        /// </summary>
        public int IloscDokPoprawionych { get; set; }
        public long CzasPoprawiania { get; set; }
    }
}
