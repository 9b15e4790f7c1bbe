/*
 * Base for every entity here, giving an int ID that the database assigns on insert and JSON output
 * omits.
 */
using Newtonsoft.Json;
using NHibernate.Mapping.Attributes;

namespace Meltalix.DB.Model
{
    public class EntityCore : IEntity
    {
        [JsonIgnore]
        [Id(Name = "ID")]
        [Generator(Class = "identity")]
        public virtual int ID { get; set; }
    }
}
