/*
 * StartStop is 0, Warning 1 and OK 2 implicitly; Blad is set explicitly to 3.
 */
namespace Common.Enums
{
    public enum TypIkony
    {
        StartStop = 0,
        Warning,
        OK,

        Blad = 3,
    }
}
