using System;
using Meltalix.DB.Model;

namespace Common.CRM.View.Reports
{
    /// <summary>Dane aneksu do umowy klienta z biurem: nowa opłata miesięczna od podanej daty.</summary>
    public class AneksParams
    {
        public Kontrahenci Klient { get; set; }
        public Kontrahenci Biuro { get; set; }
        public DateTime Data { get; set; } = DateTime.Today;
        public DateTime DataOd { get; set; }
        public decimal Kwota { get; set; }
    }
}
