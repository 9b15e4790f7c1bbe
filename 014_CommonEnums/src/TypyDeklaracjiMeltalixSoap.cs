/*
 * Members in steps of ten from 10 to 100, so the default value 0 names no member.
 */
namespace Common.Enums
{
    public enum TypyDeklaracjiMeltalixSoap
    {
        PIT5 = 10,
        PIT5L = 20,
        PIT5Kwartalny = 30,
        PIT5LKwartalny = 40,
        PIT5Upr = 50,
        PIT5LUpr = 60,
        PPE = 70,
        PPEKwartalny = 80,
        PIT4R = 90,
        KP = 100
    }
}
