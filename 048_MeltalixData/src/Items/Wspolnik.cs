/*
 * Plain record of one partner: names and parents' names, birthplace, identity document, NIP,
 * PESEL, payer id, bank and ZUS accounts, tax and ZUS type codes, address, notes and an active
 * flag. It has no logic and no initialisers, so every string starts as null rather than empty.
 */
using System;

namespace Meltalix.Data.Items
{
    public class Wspolnik
    {
        public int Type { get; set; }

        public string Imie { get; set; }

        public string Nazwisko { get; set; }

        public string Imie2 { get; set; }

        public string ImieOjca { get; set; }

        public string ImieMatki { get; set; }

        public string NazwiskoRodoweMatki { get; set; }

        public string Narodowosc { get; set; }

        public string MiejsceUrodzenia { get; set; }

        public string RodzajDokumentu { get; set; }

        public string IdDokumentu { get; set; }

        public string Nip { get; set; }

        public string PESEL { get; set; }

        public string PlatnikID { get; set; }

        public string KontoBankowe { get; set; }

        public int TypPitu { get; set; }

        public string KodUS { get; set; }

        public int TypZus { get; set; }

        public int ZusID { get; set; }

        public string KontoZus { get; set; }

        /// <summary>
        /// Non-nullable, so an unset value is DateTime.MinValue.
        /// </summary>
        public DateTime ZusPreferenceEnd { get; set; }

        public string Ulica { get; set; }

        public string NrDomu { get; set; }

        public string NrLokalu { get; set; }

        public string Miasto { get; set; }

        public string KodPocztowy { get; set; }

        public string Gmina { get; set; }

        public string Powiat { get; set; }

        public string Poczta { get; set; }

        public string Wojewodztwo { get; set; }

        public string Notatki { get; set; }

        /// <summary>
        /// False until a caller sets it.
        /// </summary>
        public bool Aktywny { get; set; }
    }
}
