/*
 * Holds the data for the document handover protocol. The defaults keep the strings empty and the
 * document list non-null, so the report can count and enumerate it without checks unless a caller
 * assigns null.
 */
using System;
using System.Collections.Generic;
using Meltalix.DB.Model;

namespace Common.CRM.View.Reports
{
    /// <summary>Dane protokołu przekazania dokumentów klientowi lub przez klienta.</summary>
    public class ProtokolPrzekazDokParams
    {
        public Kontrahenci Klient { get; set; }
        public DateTime Data { get; set; } = DateTime.Today;
        public string Okres { get; set; } = string.Empty;
        public string Przekazujacy { get; set; } = string.Empty;
        public string Odbierajacy { get; set; } = string.Empty;
        /// <summary>
        /// Each entry becomes one numbered row in the report, in list order.
        /// </summary>
        public List<string> Dokumenty { get; set; } = new List<string>();
    }
}
