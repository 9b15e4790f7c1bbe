/*
 * Holds the data for one VAT register entry to be inserted: document kind, counterparty, dates,
 * VAT period, currency and rate, posting settings, VAT lines and account lines. The class only
 * stores values and runs no checks of its own, so callers fill it in and other code reads it.
 */
using Common.FK.Items;
using System;
using System.Collections.Generic;
using Meltalix.Data;
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;

namespace Common.Insert.Classes
{
    public class RejestrVatInsertItem : RejestrVatBase, ICloneable
    {
        public DaneClass Rodzaj { get; set; }
        public KontrahentItem Podmiot { get; set; }
        public string Opis { get; set; }
        public string Uwagi { get; set; }
        public DateTime DataOtrzymania { get; set; }
        public DateTime DataWystawienia { get; set; }
        public PrzypadekSzczegolny PrzypadekSzczegolny { get; set; }
        public PrzypadekSzczegolnyPit PrzypadekSzczegolnyPit { get; set; }
        public bool TerminCheck { get; set; }
        public KategoriaKodOpisClass Kategoria { get; set; }
        public int MiesiacVat { get; set; }
        public int RokVat { get; set; }
        public DateTime Termin { get; set; }
        public bool OdliczajVatPoZaplaceniu { get; set; }
        public DateTime? DataZaplaty { get; set; }
        public DateTime DataZakDostawy { get; set; }
        public DateTime? DataKursu { get; set; }
        public int EwidencjaID { get; set; }
        public bool NiePodlegaKsiegowaniu { get; set; }
        public SposobOdliczenia SposobOdliczenia { get; set; }
        public bool VatZwroconyPodroznym { get; set; }
        public string Waluta { get; set; }
        public bool Dekretuj { get; set; }
        public TypDekretu DekretTyp { get; set; }
        public int KontrolaBilansowania { get; set; }
        public DateTime DataDekretacji { get; set; }
        public bool KorygowanieVAT { get; set; }
        public DateTime? TerminKorekty { get; set; }
        public bool VatRozliczanyPrzezUslugobiorce { get; set; }
        public int TransakcjaVat { get; set; }
        public int? DokumentVatId { get; set; }
        public decimal KursWaluty { get; set; }
        public string DokumentKorygowany { get; set; }
        public bool Korekta { get; set; }

        public List<PozycjaVat> Pozycje { get; set; }
        /// <summary>
        /// The constructor does not create this list, so it stays null until a caller assigns one.
        /// </summary>
        public List<KontoItem> PozycjeKontowe { get; set; }
        public string OznaczenieDokumentu { get; set; }
        public bool DodajPowiazania { get; set; }

        public string PowiazaniaId
        {
            get => powiazaniaId;set
            {
                powiazaniaId = value;
            }
        }
        /// <summary>
        /// Starts as an empty string. The setter stores whatever it is given, including null, so
        /// the empty default holds only until the first assignment.
        /// </summary>
        private string powiazaniaId = string.Empty;

        public RejestrVatInsertItem()
        {
            Pozycje = new List<PozycjaVat>();
            // KodyJpkVat comes from RejestrVatBase. Creating it here, along with Pozycje, means a
            // new item never starts with a null VAT line list or code list.
            KodyJpkVat = new List<KodJPKVatItem>();
        }

        public Object Clone()
        {
            // MemberwiseClone makes a shallow copy. Pozycje, PozycjeKontowe, KodyJpkVat and the
            // other reference-type values point at the same objects in both copies, so a line
            // added through one copy also shows in the other.
            return MemberwiseClone();
        }
    }
}
