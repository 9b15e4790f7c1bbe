/*
 * Maps a file record for a Kontrahenci (ID_Kontrahent column): creation date, name, category,
 * path, creator, file type and kind. It also holds a description, IdWeb, an Active flag and
 * DaneUsuniecia.
 */
using Common.Enums;
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
    [Class(Table = "PlikiKontrahenta")]
    public class PlikiKontrahenta : EntityCore
    {
        [ManyToOne(ClassType = typeof(Kontrahenci), Column = "ID_Kontrahent")]
        public virtual Kontrahenci Kontrahenci { get; set; }
        [Property]
        public virtual DateTime? DataZalozenia { get; set; }
        [Property(Length = 150)]
        public virtual string Nazwa { get; set; }
        [Property(Length =100)]
        public virtual string Kategoria { get; set; }
        [Property(Length =300)]
        public virtual string SciezkaPliku { get; set; }
        [Property(Length =100)]
        public virtual string Zalozyl { get; set; }
        /// <summary>
        /// TypPliku is nullable, while Rodzaj below is not, so an unset Rodzaj is saved as the
        /// enum's default value.
        /// </summary>
        [Property]
        public virtual TypPliku? TypPliku { get; set; }
        [Property]
        public virtual RodzajPlikuKnt Rodzaj { get; set; }
        [Property(Length =99999)]
        public virtual string Opis { get; set; } = string.Empty;
        [Property(Length =100)]
        public virtual string IdWeb { get; set; } = string.Empty;
        /// <summary>
        /// Starts as true, so new records count as active until set otherwise. The first few
        /// strings have no default and stay null unless set, while the later ones start as
        /// string.Empty.
        /// </summary>
        [Property]
        public virtual bool? Active { get; set; } = true;
        [Property(Length = 100)]
        public virtual string DaneUsuniecia { get; set; } = string.Empty; 

        public PlikiKontrahenta()
        {
        }
    }
}
