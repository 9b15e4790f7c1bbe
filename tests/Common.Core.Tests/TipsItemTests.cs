/*
 * Checks that TipsItem.ReadTipFile reads docs/tips.csv under the folder it is given and splits
 * each line at the semicolon into Note and Url.
 */
using System.IO;
using Common.Core.Items;
using Xunit;

namespace Common.Core.Tests
{
    public class TipsItemTests
    {
        [Fact]
        public void ReadTipFileCzytaPoradyZDocsTipsCsv()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(dir, "docs"));
            // The first note shows [line] turning into a newline, and the second, quoted, keeps
            // its semicolon inside the note.
            File.WriteAllText(Path.Combine(dir, "docs", "tips.csv"), "Pierwsza[line]porada;http://localhost/1\n\"Druga; ze średnikiem\";http://localhost/2\n");
            try
            {
                var tips = new TipsItem();
                tips.ReadTipFile(dir);

                Assert.Equal(2, tips.Tips.Count);
                Assert.Equal("Pierwsza\nporada", tips.Tips[0].Note);
                Assert.Equal("http://localhost/1", tips.Tips[0].Url);
                Assert.Equal("Druga; ze średnikiem", tips.Tips[1].Note);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
