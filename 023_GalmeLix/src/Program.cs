/*
 * Entry point. Only when the arguments parse into Options does it set the log directory and run
 * OcrClientWork for the given client and connection.
 */
using Common.SimpleLogger;
using CommandLine;
using Meltalix.Business;

namespace GalmeLix
{
    class Program
    {
        static void Main(string[] args)
        {

            Parser.Default.ParseArguments<Options>(args)
                            .WithParsed(o =>
                            {
                                // Set before Work runs, so its log lines go to this directory.
                                LogFile.LOGS_DIR = o.LogPath;
                                OcrClientWork proc = new OcrClientWork();
                                proc.Work(o.WorkerId, o.ConnName);
                            });

        }
    }
}
