/*
 * Parses the five required command-line options and hands them to Print.Wykonaj; if any is missing
 * or invalid, the default parser reports the errors and no print runs.
 */
using CommandLine;

namespace EvsaRo
{
    public class Options
    {
        [Option('l', "login", Required = true)]
        public string Login { get; set; }

        [Option('p', "pass", Required = true)]
        public string Password { get; set; } = string.Empty;

        [Option('k', "klient", Required = true)]
        public string Klient { get; set; } = string.Empty;

        [Option('t', "program", Required = true)]
        public int ProgramFK { get; set; }


        /// <summary>
        /// Path of the JSON parameter file, which Print reads and then deletes.
        /// </summary>
        [Option('f', "file", Required = true)]
        public string FileOpt { get; set; }
    }


    class Program
    {
        static void Main(string[] args)
        {
            Parser.Default.ParseArguments<Options>(args).WithParsed(o =>
            {
                var p = new Print();
                p.Wykonaj(o.Login, o.Password, o.Klient,o.ProgramFK, o.FileOpt);
            });
        }
    }
}
