using Newtonsoft.Json;
using System;

namespace DalreFen.WyciagBnk.Classes
{
    /// <summary>
    /// Jedna operacja wyciągu. Kwota ze znakiem (obciążenie ujemne), KwotaPo to saldo po operacji,
    /// gdy bank je drukuje.
    /// </summary>
    public class Pozycja
    {
        public DateTime? DataOperacji { get; set; }
        public DateTime DataKsiegowania { get; set; }
        public string TypOperacji { get; set; } = string.Empty;
        public string Opis { get; set; } = string.Empty;
        public decimal Kwota { get; set; }
        public decimal? KwotaPo { get; set; }
        public string NrKontaKontrahenta { get; set; } = string.Empty;
        public string NazwaKontrahenta { get; set; } = string.Empty;
        public string AdresKontrahenta { get; set; } = string.Empty;
        public string NrTransakcji { get; set; } = string.Empty;

        /// <summary>
        /// Kwota nie zgadza się z saldami sąsiednich pozycji.
        /// </summary>
        public bool Warning { get; set; }

        /// <summary>
        /// Numer rachunku kontrahenta w banku (znaki 10-25 numeru NRB); pusty, gdy numeru brak.
        /// </summary>
        [JsonIgnore]
        public string NrRahunkuKontrahenta
        {
            get { return NrKontaKontrahenta != null && NrKontaKontrahenta.Length >= 26 ? NrKontaKontrahenta.Substring(10, 16) : string.Empty; }
        }
    }
}
