/*
 * Holds one invoice's data as raw XML and text, its Podmiot, counterparty NIP, invoice id, date,
 * number, VAT summary rows and line items. It is a plain container with no logic.
 */
using System;
using System.Collections.Generic;
using Meltalix.DB.Model;

namespace Meltalix.Data.AiItems
{
    public class DaneFakturyPos
    {
        public int Id { get; set; }

        public string DaneXml { get; set; }
        public string DaneTxt { get; set; }
        public PodmiotAi Podmiot { get; set; }

        public string KontrahentNip { get; set; }

        public int FakturaId { get; set; }

        public DateTime Date { get; set; }

        public string NumberDokument { get; set; }

        public List<PozycjaVatAi> PozycjaVats { get; set; }

        public IList<PozycjeFakturyPos> Pozycje { get; set; }
    }
}
