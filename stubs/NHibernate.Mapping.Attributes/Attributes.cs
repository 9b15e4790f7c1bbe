// Stand-in for the NHibernate.Mapping.Attributes library (no registry serves it): the mapping
// attributes with the named arguments the entity models pass. HbmSerializer turns them into hbm.xml.
using System;

namespace NHibernate.Mapping.Attributes
{
    public enum CollectionLazy
    {
        True,
        False,
        Extra
    }

    public enum CollectionFetchMode
    {
        Subselect
    }

    public enum Laziness
    {
        Proxy
    }

    /// <summary>
    /// Base of every mapping attribute. The position given by the callers orders attributes that
    /// stand together on one member (Bag 0, Key 1, OneToMany 2); the serializer writes the
    /// elements in the order hbm.xml wants, so it is only kept.
    /// </summary>
    public abstract class BaseAttribute : Attribute
    {
        protected BaseAttribute(int position)
        {
            Position = position;
        }

        public int Position { get; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class ClassAttribute : BaseAttribute
    {
        public ClassAttribute() : this(0) { }
        public ClassAttribute(int position) : base(position) { }

        public string Table { get; set; }
        public string RowId { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class IdAttribute : BaseAttribute
    {
        public IdAttribute() : this(0) { }
        public IdAttribute(int position) : base(position) { }

        public string Name { get; set; }
        public string Column { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class GeneratorAttribute : BaseAttribute
    {
        public GeneratorAttribute() : this(0) { }
        public GeneratorAttribute(int position) : base(position) { }

        public string Class { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class PropertyAttribute : BaseAttribute
    {
        public PropertyAttribute() : this(0) { }
        public PropertyAttribute(int position) : base(position) { }

        public string Column { get; set; }
        public string Type { get; set; }
        public string Index { get; set; }
        public string UniqueKey { get; set; }
        /// <summary>0 leaves the length to the type's default.</summary>
        public int Length { get; set; }
        public bool NotNull { get; set; }
        public bool Unique { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class ManyToOneAttribute : BaseAttribute
    {
        public ManyToOneAttribute() : this(0) { }
        public ManyToOneAttribute(int position) : base(position) { }

        /// <summary>The associated class; when not given, the member's own type.</summary>
        public System.Type ClassType { get; set; }
        public string Column { get; set; }
        public string ForeignKey { get; set; }
        public bool NotNull { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class OneToOneAttribute : BaseAttribute
    {
        public OneToOneAttribute() : this(0) { }
        public OneToOneAttribute(int position) : base(position) { }

        public string Cascade { get; set; }
        public string ForeignKey { get; set; }
        public string PropertyRef { get; set; }

        private Laziness? lazy;
        public Laziness Lazy { get { return lazy ?? Laziness.Proxy; } set { lazy = value; } }
        internal bool LazySpecified => lazy.HasValue;
    }

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class BagAttribute : BaseAttribute
    {
        public BagAttribute() : this(0) { }
        public BagAttribute(int position) : base(position) { }

        public string Cascade { get; set; }

        private CollectionLazy? lazy;
        public CollectionLazy Lazy { get { return lazy ?? CollectionLazy.True; } set { lazy = value; } }
        internal bool LazySpecified => lazy.HasValue;

        private CollectionFetchMode? fetch;
        public CollectionFetchMode Fetch { get { return fetch ?? CollectionFetchMode.Subselect; } set { fetch = value; } }
        internal bool FetchSpecified => fetch.HasValue;
    }

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class KeyAttribute : BaseAttribute
    {
        public KeyAttribute() : this(0) { }
        public KeyAttribute(int position) : base(position) { }

        public string Column { get; set; }
        public string ForeignKey { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class OneToManyAttribute : BaseAttribute
    {
        public OneToManyAttribute() : this(0) { }
        public OneToManyAttribute(int position) : base(position) { }

        /// <summary>The element class; when not given, the collection's item type.</summary>
        public System.Type ClassType { get; set; }
    }
}
