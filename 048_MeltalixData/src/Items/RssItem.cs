using System.Text.RegularExpressions;

namespace Meltalix.Data.Items
{
    public class RssItem
    {
        public string DescWithoutHtml
        {
            get
            {
                if (string.IsNullOrEmpty(this.Desc)) return string.Empty;

                // The lazy pattern removes each tag from "<" to the nearest ">". Entities such as
                // &amp; are left as they are.
                string result = System.Text.RegularExpressions.Regex.Replace(Desc, @"<.*?>", string.Empty);

                return result;
            }
        }
        public string Title { get; set; }

        public string Url { get; set; }

        public string Desc { get; set; }
    }
}
