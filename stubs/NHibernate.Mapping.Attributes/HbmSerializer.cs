// Stand-in for the NHibernate.Mapping.Attributes library (no registry serves it): writes the
// mapping that the attributes of an assembly's classes describe as one hbm.xml document, the
// form NHibernate's Configuration.AddInputStream reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;

namespace NHibernate.Mapping.Attributes
{
    /// <summary>
    /// Reads the [Class] types of an assembly in order of full name and writes each as a class
    /// element. Its [Id] members come first; then each mapped member, from the base class down,
    /// gives a property, many-to-one, one-to-one or bag element for each of those attributes it
    /// carries. Only these five mappings, with the generator, key and one-to-many inside them, are
    /// ever written. The XmlWriter leaves the stream open, so the stream can be rewound and
    /// returned.
    /// </summary>
    public class HbmSerializer
    {
        public const string MappingNamespace = "urn:nhibernate-mapping-2.2";

        public static readonly HbmSerializer Default = new HbmSerializer();

        /// <summary>
        /// Every class of the assembly that carries [Class], in one hbm.xml document. The stream is
        /// positioned at its start.
        /// </summary>
        public MemoryStream Serialize(Assembly assembly)
        {
            var stream = new MemoryStream();
            var settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true };
            using (var w = XmlWriter.Create(stream, settings))
            {
                w.WriteStartDocument();
                w.WriteStartElement("hibernate-mapping", MappingNamespace);
                foreach (var type in assembly.GetTypes().Where(t => t.IsDefined(typeof(ClassAttribute), false)).OrderBy(t => t.FullName))
                {
                    WriteClass(w, type);
                }
                w.WriteEndElement();
                w.WriteEndDocument();
            }
            stream.Position = 0;
            return stream;
        }

        private static void WriteClass(XmlWriter w, System.Type type)
        {
            var cls = type.GetCustomAttribute<ClassAttribute>(false);
            w.WriteStartElement("class");
            Attr(w, "name", ClassName(type));
            Attr(w, "table", cls.Table);
            Attr(w, "rowid", cls.RowId);

            var members = MappedProperties(type).ToList();
            // hbm.xml wants the identifier before everything else.
            foreach (var p in members.Where(p => p.IsDefined(typeof(IdAttribute), true)))
            {
                WriteId(w, p);
            }
            foreach (var p in members)
            {
                var prop = p.GetCustomAttribute<PropertyAttribute>(true);
                if (prop != null)
                {
                    w.WriteStartElement("property");
                    Attr(w, "name", p.Name);
                    Attr(w, "column", Column(prop.Column));
                    Attr(w, "type", prop.Type);
                    if (prop.Length > 0) Attr(w, "length", prop.Length.ToString());
                    if (prop.NotNull) Attr(w, "not-null", "true");
                    if (prop.Unique) Attr(w, "unique", "true");
                    Attr(w, "unique-key", prop.UniqueKey);
                    Attr(w, "index", prop.Index);
                    w.WriteEndElement();
                }
                var m2o = p.GetCustomAttribute<ManyToOneAttribute>(true);
                if (m2o != null)
                {
                    w.WriteStartElement("many-to-one");
                    Attr(w, "name", p.Name);
                    Attr(w, "class", ClassName(m2o.ClassType ?? p.PropertyType));
                    Attr(w, "column", Column(m2o.Column));
                    if (m2o.NotNull) Attr(w, "not-null", "true");
                    Attr(w, "foreign-key", m2o.ForeignKey);
                    w.WriteEndElement();
                }
                var o2o = p.GetCustomAttribute<OneToOneAttribute>(true);
                if (o2o != null)
                {
                    w.WriteStartElement("one-to-one");
                    Attr(w, "name", p.Name);
                    Attr(w, "class", ClassName(p.PropertyType));
                    Attr(w, "cascade", Cascade(o2o.Cascade));
                    Attr(w, "foreign-key", o2o.ForeignKey);
                    Attr(w, "property-ref", o2o.PropertyRef);
                    if (o2o.LazySpecified) Attr(w, "lazy", "proxy");
                    w.WriteEndElement();
                }
                var bag = p.GetCustomAttribute<BagAttribute>(true);
                if (bag != null)
                {
                    WriteBag(w, p, bag);
                }
            }
            w.WriteEndElement();
        }

        private static void WriteId(XmlWriter w, PropertyInfo p)
        {
            var id = p.GetCustomAttribute<IdAttribute>(true);
            w.WriteStartElement("id");
            Attr(w, "name", id.Name ?? p.Name);
            Attr(w, "column", Column(id.Column));
            var gen = p.GetCustomAttribute<GeneratorAttribute>(true);
            // Without [Generator] NHibernate takes the identifier as assigned by the program.
            if (gen != null)
            {
                w.WriteStartElement("generator");
                Attr(w, "class", gen.Class);
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }

        private static void WriteBag(XmlWriter w, PropertyInfo p, BagAttribute bag)
        {
            var key = p.GetCustomAttribute<KeyAttribute>(true);
            var o2m = p.GetCustomAttribute<OneToManyAttribute>(true);
            if (key == null || o2m == null)
            {
                throw new InvalidOperationException($"{p.DeclaringType.FullName}.{p.Name}: [Bag] needs [Key] and [OneToMany]");
            }
            w.WriteStartElement("bag");
            Attr(w, "name", p.Name);
            if (bag.LazySpecified) Attr(w, "lazy", bag.Lazy.ToString().ToLowerInvariant());
            Attr(w, "cascade", Cascade(bag.Cascade));
            if (bag.FetchSpecified) Attr(w, "fetch", bag.Fetch.ToString().ToLowerInvariant());

            w.WriteStartElement("key");
            Attr(w, "column", Column(key.Column));
            Attr(w, "foreign-key", key.ForeignKey);
            w.WriteEndElement();

            w.WriteStartElement("one-to-many");
            Attr(w, "class", ClassName(o2m.ClassType ?? p.PropertyType.GetGenericArguments().Single()));
            w.WriteEndElement();

            w.WriteEndElement();
        }

        /// <summary>
        /// Mapped properties from the base class down, each class in declaration order.
        /// </summary>
        private static IEnumerable<PropertyInfo> MappedProperties(System.Type type)
        {
            var chain = new List<System.Type>();
            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                chain.Insert(0, t);
            }
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            return chain.SelectMany(t => t.GetProperties(flags).OrderBy(p => p.MetadataToken))
                .Where(p => p.IsDefined(typeof(BaseAttribute), true));
        }

        /// <summary>
        /// NHibernate's cascade styles are lower case ("all-delete-orphan").
        /// </summary>
        private static string Cascade(string cascade)
        {
            return cascade?.ToLowerInvariant();
        }

        /// <summary>
        /// A column quoted the SQL Server way ("[User]") is written with NHibernate's portable
        /// quotes ("`User`"), which each dialect turns into its own.
        /// </summary>
        private static string Column(string column)
        {
            if (column != null && column.Length > 2 && column[0] == '[' && column[column.Length - 1] == ']')
            {
                return "`" + column.Substring(1, column.Length - 2) + "`";
            }
            return column;
        }

        private static string ClassName(System.Type t)
        {
            return t.FullName + ", " + t.Assembly.GetName().Name;
        }

        /// <summary>
        /// An attribute left unset (null or empty) is not written.
        /// </summary>
        private static void Attr(XmlWriter w, string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                w.WriteAttributeString(name, value);
            }
        }
    }
}
