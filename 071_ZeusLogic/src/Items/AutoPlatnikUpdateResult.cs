using System;

namespace Zeus.Logic.Items
{
    /// <summary>
    /// Outcome of updating one payer in Płatnik.
    /// </summary>
    public class AutoPlatnikUpdateResult
    {
        public bool IsUpdate { get; set; }
        public string Error { get; set; } = string.Empty;
        public bool FatalError { get; set; }
        public Exception Exception { get; set; }
    }
}
