using Common.Enums;
using Meltalix.Business.Modules;
using System.Xml.Serialization;

namespace Meltalix.Business.Items
{
    /// <summary>
    /// Dostęp grupy użytkowników do jednego modułu; lista takich pozycji jest zapisana jako XML
    /// w Rules.Authority. Moduł jest dołączany po wczytaniu, nie jest zapisywany.
    /// </summary>
    public class UserModuleInfo
    {
        public string Name { get; set; } = string.Empty;
        public ModuleAccess ModuleAccess { get; set; }

        [XmlIgnore]
        public Module Module { get; set; }
    }
}
