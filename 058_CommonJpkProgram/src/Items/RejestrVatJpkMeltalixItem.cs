/*
 * Register entry that extends RejestrVatBase with an ID, a counterparty, an issue date, a
 * correction number that starts empty, and a list of PozycjaRvatJpkItem lines that starts empty,
 * so callers can add lines without a null check.
 */
using Meltalix.Data.Items;
using Meltalix.Data.ProgramFkItems;
using System;
using System.Collections.Generic;

namespace Common.JpkProgram.Items
{
    public class RejestrVatJpkMeltalixItem : RejestrVatBase
    {
        public int ID { get; set; }
        public KontrahentItem Podmiot { get; set; }
        public DateTime DataWystawienia { get; set; }
        public string KorektaNumer { get; set; } = string.Empty;
        public List<PozycjaRvatJpkItem> Pozycje { get; set; } = new List<PozycjaRvatJpkItem>();
    }
}
