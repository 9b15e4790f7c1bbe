using System;

namespace Common.Sage.DB.Model
{
    /// <summary>
    /// Rodzaj elementu słownika (kontrahenci, grupy towarowe JPK_V7, atrybuty dokumentu JPK_V7...).
    /// </summary>
    [NHibernate.Mapping.Attributes.Class(Table = "STElementKinds")]
    public class STElementKinds
    {
        [NHibernate.Mapping.Attributes.Id(Name = "ElementKindId")]
        [NHibernate.Mapping.Attributes.Generator(Class = "identity")]
        public virtual int ElementKindId { get; set; }

        [NHibernate.Mapping.Attributes.Property(Length = 250)]
        public virtual string Title { get; set; }
    }
}
