using Common.Settings;

namespace SpyService
{
    /// <summary>
    /// Process-wide state shared between the service host and the scheduled OCR job.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Set true while RunByConfig is running and false once it finishes; it stays true if that
        /// method throws before the end.
        /// </summary>
        public static bool WORKING { get; set; }

        public static SpyServiceSetting SpyServiceSetting { get; set; }

        /// <summary>
        /// Both jobs open the database through the one DbCore factory, so they run one at a time.
        /// </summary>
        public static readonly object DB_LOCK = new object();
    }
}
