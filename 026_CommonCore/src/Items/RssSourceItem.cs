/*
 * One feed source with a display name and a URL.
 */
namespace Common.Core.Items
{
    public class RssSourceItem
    {
       
        public string Name { get; set; }
        public string Url { get; set; }
    }
}
