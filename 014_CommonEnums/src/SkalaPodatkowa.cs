/*
 * PodatekLiniowy is 0 and the default; WgSkaliPodatkowej is 1.
 */
namespace Common.Enums
{
    public enum SkalaPodatkowa
    {
        PodatekLiniowy = 0,
        WgSkaliPodatkowej = 1
    }
}
