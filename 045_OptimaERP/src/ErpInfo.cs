/*
 * Fixes the ERP flavour at compile time and offers shorthand checks against it.
 */
namespace Optima.ERP
{
    public enum ErpType
    {
        Optima,
        XL,
        Altum,
        Enterprise
    }

    public class ErpInfo
    {
        /// <summary>
        /// Being const, this value is baked into callers, so changing it means rebuilding them too.
        /// </summary>
        private const ErpType type = ErpType.Optima;

        public static ErpType Type
        {
            get { return type; }
        }
        public static bool IsOptima
        {
            get { return (Type == ErpType.Optima); }
        }
        public static bool IsXL
        {
            get { return (Type == ErpType.XL); }
        }
        public static bool IsAltum
        {
            get { return (Type == ErpType.Altum); }
        }
        public static bool IsEnterprise
        {
            get { return (Type == ErpType.Enterprise); }
        }
    }
}
