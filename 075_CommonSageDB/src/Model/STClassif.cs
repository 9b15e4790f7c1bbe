/*
 * Maps the STClassif table. ElementId is a Guid, not an int, so it cannot be compared with
 * STElements.ElementId, which is an int key.
 */
using System;

namespace Common.Sage.DB.Model
{
    /// <summary>
    /// Klasyfikacja elementu (ElementId: Guid kontrahenta).
    /// </summary>
    [NHibernate.Mapping.Attributes.Class(Table = "STClassif")]
    public class STClassif
    {
        [NHibernate.Mapping.Attributes.Id(Name = "Id")]
        [NHibernate.Mapping.Attributes.Generator(Class = "identity")]
        public virtual int Id { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual Guid Guid { get; set; }

        [NHibernate.Mapping.Attributes.Property]
        public virtual Guid ElementId { get; set; }
    }
}
