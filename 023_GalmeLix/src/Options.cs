/*
 * Required command-line options: the client id, the connection name to look up, and the log
 * directory.
 */
using CommandLine;

namespace GalmeLix
{
    public class Options
    {
        [Option('k', "klient", Required = true)]
        public int WorkerId { get; set; }
        [Option('c', "conn", Required = true)]
        public string ConnName { get; set; } = string.Empty;
        [Option('l', "log", Required = true)]
        public string LogPath { get; set; } = string.Empty;


    }
}
