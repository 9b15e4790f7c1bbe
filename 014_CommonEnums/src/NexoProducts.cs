using System.ComponentModel;

namespace Common.Enums
{
    public enum NexoProducts
    {
        /// <summary>
        /// Rachmistrz takes the implicit value 1.
        /// </summary>
        Rewizor = 0,
        Rachmistrz,

        // Names the Nexo adapter uses for the products above (same values).
        [Description("Rewizor")]
        REWIZOR_PRO = Rewizor,
        [Description("Rachmistrz")]
        RACHMISTRZ_PRO = Rachmistrz
    }
}
