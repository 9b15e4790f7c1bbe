/*
 * Maps web-side invoice data to DaneFakturyWeb: an XML payload, the owning Kontrahenci through
 * ID_Kontrahent, and nullable processing, download date, status, edit, transaction-type and
 * document-id values.
 */
using NHibernate.Mapping.Attributes;

namespace Meltalix.DB.Model
{
    [Class(Table = "DaneFakturyWeb")]
    public class DaneFakturyWeb : EntityCore
    {
        /// <summary>
        /// XML
        /// </summary>
        [Property(Length = 999999)]
        public virtual string Xml { get; set; }

        [ManyToOne(ClassType = typeof(Kontrahenci), Column = "ID_Kontrahent")]
        public virtual Kontrahenci Kontrahent { get; set; }

        /// <summary>
        /// Flaga informująca o tym czy przetworzono plik
        /// </summary>
        [Property]
        public virtual bool? PrzetworzonoPlik { get; set; }
        [Property]
        public virtual System.DateTime? DataPobrania { get; set; }
        /// <summary>
        /// A plain nullable int, not the DaneFakturyStatus enum that DaneFaktury uses for its
        /// Status.
        /// </summary>
        [Property]
        public virtual int? Status { get; set; }
        [Property]
        public virtual bool? Edit { get; set; }
        [Property]
        public virtual int? TypTransakcji { get; set; }
        [Property]
        public virtual int? IdDokumentu { get; set; }
    }
}
