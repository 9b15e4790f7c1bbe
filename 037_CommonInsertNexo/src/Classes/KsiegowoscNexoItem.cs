/*
 * Holds a document's accounting settings: category, description, status and VAT-related
 * identifiers, with nullable IDs left null when nothing is chosen.
 */
using System;

namespace Common.InsertNexo.Classes
{
    public class KsiegowoscNexoItem
    {
        public Object KategoriaKsiegowaId { get; set; }

        public string OpisKsiegowy { get; set; } = String.Empty;

        public Int32? StatusKsiegowyId { get; set; }
        public Int32? TransakcjaVatId { get; set; }
        public Object StawkaRyczaltuId { get; set; }
        public Int32? RodzajZakupuId { get; set; }
        public Int32? RodzajOdliczeniaId { get; set; }
        public Int32? CelZakupuId { get; set; }

    }
}
