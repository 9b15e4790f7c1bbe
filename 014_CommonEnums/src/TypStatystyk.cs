/*
 * Three members numbered 0 to 2, none with Description attributes.
 */
namespace Common.Enums
{
    public enum TypStatystyk { WidokScan = 0, WidokAudyt = 1, WidokScanEva = 2 }
}
