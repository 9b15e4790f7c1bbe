/*
 * Reads a child element's text: empty for a null node, null when the child is missing.
 */
using System.Xml;

namespace ResourceServer.Helpers
{
  internal static class XmlExtensions
  {
    public static string GetValueText(this XmlNode node, string tagName)
    {
      return node == null ? string.Empty : node[tagName]?.InnerText.ToString();
    }
  }
}
