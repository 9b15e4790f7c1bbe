/*
 * Writes three package archives into the shared packages folder, then checks that
 * InsertNexoWrapper picks the one with the highest released version and extracts only its library.
 * GetMoriaFile runs before ImportLibs because the test reads wrapper.File afterwards. Everything
 * the test creates is removed in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common.Core.Events;
using Common.Core.Helpers;
using Common.Enums;
using Ionic.Zip;
using Xunit;

namespace Common.Core.Tests
{
    public class InsertNexoWrapperTests
    {
        [Fact]
        public void ImportLibsRozpakowujeNajnowszaPaczkeBezPominietych()
        {
            // The folder the program reads (/usr/share/InsERT/Packages under Mono).
            string pakiety = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "InsERT", "Packages");
            // Records whether the parent folder was missing, so cleanup deletes it only when this
            // test made it.
            bool nowy = !Directory.Exists(Path.GetDirectoryName(pakiety));
            Directory.CreateDirectory(pakiety);
            // As text, 1.9.9 sorts after 1.10.0, so picking 1.10.0 needs a comparison by version
            // numbers, and 2.0-beta must lose despite its higher number.
            string[] wersje = { "1.9.9", "1.10.0", "2.0-beta" };
            foreach (string v in wersje)
            {
                using (var zip = new ZipFile())
                {
                    // Each archive holds the versioned library and two logging DLLs, and the check
                    // on cel expects only the versioned one to be extracted.
                    zip.AddEntry("Lib-" + v + ".dll", v);
                    zip.AddEntry("NLog.dll", "log");
                    zip.AddEntry("log4net.dll", "log");
                    zip.Save(Path.Combine(pakiety, "Moria-" + v + ".zip"));
                }
            }
            string cel = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            try
            {
                var wrapper = new InsertNexoWrapper();
                var flagi = new List<ImportInsertLibsEventFlag>();
                wrapper.ImportNexoLibsEvent += e => flagi.Add(e.Flag);

                wrapper.GetMoriaFile();
                wrapper.ImportLibs(cel);

                Assert.Equal("Moria-1.10.0.zip", Path.GetFileName(wrapper.File));
                Assert.Equal(new[] { "Lib-1.10.0.dll" }, Directory.GetFiles(cel).Select(Path.GetFileName).ToArray());
                // There are three Progress flags for the three entries, so the test expects
                // Progress also for the two entries left out.
                Assert.Equal(new[] { ImportInsertLibsEventFlag.Start, ImportInsertLibsEventFlag.Progress, ImportInsertLibsEventFlag.Progress, ImportInsertLibsEventFlag.Progress, ImportInsertLibsEventFlag.Stop }, flagi.ToArray());
            }
            finally
            {
                foreach (string v in wersje)
                {
                    File.Delete(Path.Combine(pakiety, "Moria-" + v + ".zip"));
                }
                if (nowy)
                {
                    Directory.Delete(Path.GetDirectoryName(pakiety), true);
                }
                if (Directory.Exists(cel))
                {
                    Directory.Delete(cel, true);
                }
            }
        }
    }
}
