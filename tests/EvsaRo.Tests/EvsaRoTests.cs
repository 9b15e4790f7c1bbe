/*
 * Checks EvsaRo's one-line answer on standard output: "OK|" plus the path of the PDF it wrote, or
 * "ERR|" plus a message. Each test gets a fresh temporary folder, made the working directory, that
 * holds the printout definition and a JSON print request with one variable and two selected ids.
 * Dispose puts the old working directory back and deletes the folder. A run goes either through
 * the assembly's entry point inside this process, with descriptor 1 captured to a file, or through
 * a separate mono process started in the folder.
 */
using Common.Optima.Tests;
using System;
using System.IO;
using Xunit;

namespace EvsaRo.Tests
{
    /// <summary>
    /// EvsaRo's command line (-l -p -k -t -f) run through its Main on the Optima host stand-in, and
    /// as a process of its own over the stand-in's files; the printout definition with id 7 is the
    /// file "7" in the working folder.
    /// </summary>
    public class EvsaRoTests : IDisposable
    {
        /// <summary>
        /// A GUID in the folder name keeps each test instance's files apart from other runs and
        /// from leftovers.
        /// </summary>
        private readonly string katalog = Path.Combine(Path.GetTempPath(), "evsaro-test-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The working directory is process-wide state, so it is saved here for Dispose to restore.
        /// </summary>
        private readonly string poprzedni = Environment.CurrentDirectory;
        private readonly string zlecenie;

        public EvsaRoTests()
        {
            // The host is filled before anything else, so both the in-process runs and the
            // separate-process runs find it.
            OptimaFixture.FillHost();
            Directory.CreateDirectory(katalog);
            // EvsaRo looks up definition id 7 as a file in the working folder, so the folder must
            // be current before any run.
            Environment.CurrentDirectory = katalog;
            File.WriteAllLines(Path.Combine(katalog, "7"), new[] { "Lista płac", "Pracownicy firmy" });
            zlecenie = Path.Combine(katalog, "zlecenie.json");
            // The request asks for definition 7, sets OKRES and selects ids 3 and 5; the first
            // test reads all three back from the PDF text.
            File.WriteAllText(zlecenie, "{\"IdWydruk\":7,\"Vars\":{\"OKRES\":{\"Name\":\"OKRES\",\"Value\":\"2024-03\"}},\"Zaznaczenia\":[3,5]}");
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = poprzedni;
            // The recursive delete also removes the stdout capture file and the request copies.
            Directory.Delete(katalog, true);
        }

        /// <summary>
        /// These bind to libc, so the in-process tests need a host that has that library.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libc")] private static extern int dup(int fd);
        [System.Runtime.InteropServices.DllImport("libc")] private static extern int dup2(int fd, int fd2);
        [System.Runtime.InteropServices.DllImport("libc")] private static extern int close(int fd);

        /// <summary>
        /// Runs EvsaRo's Main; its line goes to the process's standard output (EvsaRo sets the
        /// console's encoding, which on Mono reopens it), so descriptor 1 is pointed at a file.
        /// </summary>
        private string Uruchom(params string[] args)
        {
            string wyjscie = Path.Combine(katalog, "stdout.txt");
            // Text already buffered for the real stdout is flushed first, so it does not end up in
            // the capture file.
            Console.Out.Flush();
            // Keeps a spare copy of the real stdout descriptor for the restore in finally.
            int zapas = dup(1);
            using (var fs = new FileStream(wyjscie, FileMode.Create))
            {
                // From here on, descriptor 1 writes into the capture file.
                dup2((int)fs.SafeFileHandle.DangerousGetHandle(), 1);
                try
                {
                    // Main takes a string array, so the array is wrapped as the single invocation
                    // argument.
                    typeof(Print).Assembly.EntryPoint.Invoke(null, new object[] { args });
                    // Flushing before the restore makes EvsaRo's buffered line land in the file
                    // and not in the real stdout.
                    Console.Out.Flush();
                }
                finally
                {
                    // The restore is in finally, so a Main that throws does not leave the test
                    // runner writing into the file; the spare descriptor is then closed.
                    dup2(zapas, 1);
                    close(zapas);
                }
            }
            // Trim drops the line ending and leaves just "OK|" or "ERR|" followed by its text.
            return File.ReadAllText(wyjscie).Trim();
        }

        [Fact]
        public void Prints_TheDocumentIntoAFile_AndSaysOk()
        {
            string wynik = Uruchom("-l", OptimaFixture.Operator, "-p", OptimaFixture.Haslo, "-k", OptimaFixture.Firma, "-t", "0", "-f", zlecenie);

            Assert.StartsWith("OK|", wynik);
            // Everything after the three characters "OK|" is the PDF path.
            string plik = wynik.Substring(3);
            Assert.True(File.Exists(plik));
            // A successful run deletes the request file it was given.
            Assert.False(File.Exists(zlecenie));
            // pdftotext with "-" as its output writes the extracted text to standard output, which
            // is read here.
            var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + plik + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            string tekst = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            Assert.Contains("Lista płac", tekst);
            // The variable is rendered as its name, a colon and its value.
            Assert.Contains("OKRES: 2024-03", tekst);
            // The selected ids 3 and 5 become an IN list on PRI_PraId.
            Assert.Contains("PRI_PraId IN (3,5)", tekst);
            File.Delete(plik);
        }

        /// <summary>EvsaRo started on its own (mono EvsaRo.exe) reads the host that FillHost wrote to its files.</summary>
        [Fact]
        public void AsItsOwnProcess_PrintsFromTheHostFiles_AndRefusesAWrongPassword()
        {
            // A successful run deletes the request, so each call copies it afresh to
            // zlecenie2.json.
            Func<string, string> uruchom = haslo =>
            {
                File.WriteAllText(Path.Combine(katalog, "zlecenie2.json"), File.ReadAllText(zlecenie));
                // The assembly's CodeBase URI is turned into a local path for mono. The other
                // arguments go unquoted, so the values must not contain spaces.
                var psi = new System.Diagnostics.ProcessStartInfo("mono", $"\"{new Uri(typeof(Print).Assembly.CodeBase).LocalPath}\" -l {OptimaFixture.Operator} -p {haslo} -k {OptimaFixture.Firma} -t 0 -f zlecenie2.json")
                { RedirectStandardOutput = true, UseShellExecute = false, WorkingDirectory = katalog, StandardOutputEncoding = new System.Text.UTF8Encoding(false) };
                using (var p = System.Diagnostics.Process.Start(psi))
                {
                    // Output is decoded as UTF-8 without expecting a byte-order mark, and a
                    // leading one is trimmed along with spaces and line ends.
                    string linia = p.StandardOutput.ReadToEnd().Trim('\uFEFF', ' ', '\r', '\n');
                    p.WaitForExit();
                    return linia;
                }
            };

            string wynik = uruchom(OptimaFixture.Haslo);
            Assert.StartsWith("OK|", wynik);
            Assert.True(File.Exists(wynik.Substring(3)));
            File.Delete(wynik.Substring(3));
            // The second call reuses a fresh copy of the request; the wrong password gives the
            // login error.
            Assert.StartsWith("ERR|Nieprawidłowy identyfikator operatora lub hasło", uruchom("zle"));
        }

        [Fact]
        public void WrongPassword_SaysErr()
        {
            string wynik = Uruchom("-l", OptimaFixture.Operator, "-p", "zle", "-k", OptimaFixture.Firma, "-t", "0", "-f", zlecenie);

            Assert.StartsWith("ERR|", wynik);
            Assert.Contains("hasło", wynik);
        }

        [Fact]
        public void ProgramThatDoesNotPrint_SaysErr()
        {
            // Type 1 names another program, so the credentials are arbitrary; the answer concerns
            // only the program type.
            string wynik = Uruchom("-l", "a", "-p", "b", "-k", "c", "-t", "1", "-f", zlecenie);

            Assert.Equal("ERR|Program INSERT GT nie posiada opcja prostego logowania", wynik);
        }
    }
}
