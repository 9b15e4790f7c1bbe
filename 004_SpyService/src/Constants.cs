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
    }
}
