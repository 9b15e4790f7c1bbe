/*
 * Maps STElements with the int ElementId, not Id, as the identity key. ElementKindId is a plain
 * int column, not a reference to STElementKinds, so rows of one kind are found by filtering on it.
 * Active and Position are stored as given: nothing here filters out inactive rows or orders by
 * Position.
 */
using System;

namespace Common.Sage.DB.Model
{
    /// <summary>
    /// Element słownika danego rodzaju (ElementKindId); kontrahent ma swój element z kontem AccountNo.
    /// </summary>
    [NHibernate.Mapping.Attributes.Class(Table = "STElements")]
    public class STElements
    {
        [NHibernate.Mapping.Attributes.Id(Name = "ElementId")]
        [NHibernate.Mapping.Attributes.Generator(Class = "identity")]
        public virtual int ElementId { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual Guid Guid { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int ElementKindId { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string Shortcut { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string Title { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual bool Active { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string AccountNo { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual int Position { get; set; }
    }
}
