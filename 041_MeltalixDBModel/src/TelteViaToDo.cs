/*
 * Maps a row of table TelteViaToDo through NHibernate attributes, linking an EtapWindykacji and a
 * Kontrahenci client with a flag, creation and completion dates, a schema type and the FakturyList
 * text.
 */
using Common.Enums;
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
    [Class(Table = "TelteViaToDo")]
    public class TelteViaToDo : EntityCore
    {
        [ManyToOne(ClassType = typeof(EtapWindykacji), Column = "EtapWinId")]
        public virtual EtapWindykacji EtapWindykacji { get; set; }

        [ManyToOne(ClassType = typeof(Kontrahenci), Column = "KlientId")]
        public virtual Kontrahenci Klient { get; set; }

        /// <summary>
        /// A new object starts at value 0, Nowy, which DoWykonania shares.
        /// </summary>
        [Property]
        public virtual TelteViaToDoFlag Flag { get; set; }

        [Property]
        public virtual DateTime DataUtworzenia { get; set; }

        /// <summary>
        /// Nullable, unlike DataUtworzenia, so this column can hold null.
        /// </summary>
        [Property]
        public virtual DateTime? DataWykonania { get; set; }

        [Property]
        public virtual TypSchematuWindyk TypSchematu { get; set; }

        [Property(Length = 200)]
        public virtual string FakturyList { get; set; } = string.Empty;
    }
}
