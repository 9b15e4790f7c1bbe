/*
 * Data holder for a client's document-receipt confirmation in one period. Its text fields start
 * empty rather than null, and the receipt date is optional.
 */
using System;
using Meltalix.DB.Model;

namespace Common.CRM.Items
{
    public class PotwierdzeniaOdbDokSource
    {
        public Kontrahenci Kontrahent { get; set; }
        public string Okres { get; set; } = string.Empty;
        public string UserName { get; set; } = string.Empty;
        public string Uwagi { get; set; } = string.Empty;
        public DateTime? DataOdbioru { get; set; }
        public bool Exist { get; set; }
        public bool Kompletne { get; set; }
        public int IloscDok { get; set; }

    }
}
