/*
 * COM interface offering a resource type setting, lookup of a string by name, and a mapping from
 * collection name to type.
 */
using System.Runtime.InteropServices;

namespace ResourceServer
{
  [ComVisible(true)]
  [Guid("90BE6D9E-0C2F-41ED-9300-4DD6A3E1DE06")]
  public interface IResourceServer
  {
    int ResourceType { get; set; }
    string GetString(string Name);
    int ResourceTypeFromCollectionName(string CollectionName);
  }
}
