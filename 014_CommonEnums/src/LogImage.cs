/*
 * StartFirma, OK, Error and Info, valued 0 to 3; StartFirma is the default.
 */
namespace Common.Enums
{
    public enum LogImage
    {
        StartFirma = 0,
        OK = 1,
        Error = 2,
        Info = 3
    }
}
