using System.Linq;
using System.Xml;

namespace Meltalix.Business.Xml
{
    /// <summary>
    /// Czyta plik XML krokami: Read ustawia się na pierwszym węźle o podanej nazwie (w dowolnym
    /// miejscu dokumentu, bez względu na przestrzeń nazw), ReadNode schodzi do dziecka bieżącego
    /// węzła, Value zwraca tekst dziecka bieżącego węzła (pusty, gdy go brak).
    /// </summary>
    public class XmlNodeReader
    {
        private readonly string fileName;
        private readonly string nodeName;
        private XmlDocument document;
        private XmlNode current;

        public XmlNodeReader(string fileName, string nodeName)
        {
            this.fileName = fileName;
            this.nodeName = nodeName;
        }

        public virtual void Read()
        {
            if (document == null)
            {
                document = new XmlDocument();
                document.Load(fileName);
            }

            current = document.SelectSingleNode("//*[local-name()='" + nodeName + "']");
            if (current == null)
            {
                throw new XmlException("Brak węzła " + nodeName + " w pliku " + fileName);
            }
        }

        protected void ReadNode(string name)
        {
            current = Child(name) ?? throw new XmlException("Brak węzła " + name + " w węźle " + current.LocalName);
        }

        protected string Value(string name)
        {
            return Child(name)?.InnerText ?? string.Empty;
        }

        private XmlNode Child(string name)
        {
            return current.ChildNodes.OfType<XmlElement>().FirstOrDefault(q => q.LocalName == name);
        }
    }
}
