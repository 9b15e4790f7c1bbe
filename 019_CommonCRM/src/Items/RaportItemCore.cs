/*
 * Shared report fields: a town name, the report day and the client entity.
 */
using System;
using Meltalix.DB.Model;

namespace Common.CRM.Items
{
    public class RaportItemCore
    {
        public string Miejscowosc { get; set; } = string.Empty;
        public DateTime DzienRaportu { get; set; }
        public Kontrahenci Klient { get; set; }
    }
}
