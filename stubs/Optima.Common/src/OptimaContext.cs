// Stand-in for the Optima host program's context (Optima.Common.Logic): one per process, holding
// the company's dictionaries in memory. The host (or a test standing in for it) fills them; the
// services answer from them.
using System.Collections.Generic;

namespace Optima.Common.Logic
{
    public class OptimaContext
    {
        private static OptimaContext instance = new OptimaContext();

        public static OptimaContext Instance => instance;

        public Slowniki Slowniki { get; } = new Slowniki();

        /// <summary>A fresh context (empty dictionaries), as after the host starts again.</summary>
        public static void Reset()
        {
            instance = new OptimaContext();
        }
    }

    /// <summary>The company's dictionaries: key is the stored number, value the name shown.</summary>
    public class Slowniki
    {
        public Dictionary<int, string> KolumnyKPZakup { get; } = new Dictionary<int, string>();
        public Dictionary<int, string> KolumnyKPSprzedaz { get; } = new Dictionary<int, string>();
        public Dictionary<int, string> OdliczeniaVAT { get; } = new Dictionary<int, string>();
        public Dictionary<int, string> RodzajeZakupu { get; } = new Dictionary<int, string>();
        public Dictionary<int, string> RodzajeSprzedazy { get; } = new Dictionary<int, string>();
        public Dictionary<int, string> StatusyKontrahenta { get; } = new Dictionary<int, string>();
        public Dictionary<int, string> StatusyDostawcy { get; } = new Dictionary<int, string>();
        public Dictionary<int, string> StatusyOdbiorcy { get; } = new Dictionary<int, string>();
    }
}
