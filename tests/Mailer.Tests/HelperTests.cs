/*
 * Checks that LoadHtmlContent reads a named template from a folder and replaces every key of the
 * dictionary in it, and that a template missing from the folder makes it throw.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Mailer.Tests
{
    public class HelperTests
    {
        [Fact]
        public void LoadHtmlContent_WypelniaSzablon()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "Raport.html"), "<p>[_FIRMA_]</p><table>[_ROWS_]</table><i>[_FIRMA_]</i>");

            string html = Helper.LoadHtmlContent(dir, "Raport.html", new Dictionary<string, string> { { "[_FIRMA_]", "Biuro" }, { "[_ROWS_]", "<tr><td>Wysłano</td></tr>" } });

            // [_FIRMA_] occurs twice and both occurrences are replaced, so the replacement is
            // global, not first-match.
            Assert.Equal("<p>Biuro</p><table><tr><td>Wysłano</td></tr></table><i>Biuro</i>", html);
            // Assert.Throws matches the exact type, so the missing template raises a plain
            // Exception and not a subclass.
            Assert.Throws<System.Exception>(() => Helper.LoadHtmlContent(dir, "Brak.html", new Dictionary<string, string>()));
        }
    }
}
