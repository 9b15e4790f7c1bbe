/*
 * Parameter bundle holding an optional date, a company name and a list of positions that starts
 * empty, so entries can be added directly.
 */
using System;
using System.Collections.Generic;

namespace Common.CRM.Items
{
    public class ProtokolPrzekazDokParam
    {
        public DateTime? Data { get; set; }
        public string NazwaFirmy { get; set; }
        public List<ProtokolPrzekDokPozycja> Pozycje { get; set; } = new List<ProtokolPrzekDokPozycja>();
    }
}
