/*
 * Single member, WezwanieDoZaplaty at 0, which is also the default.
 */
namespace Common.Enums
{
    public enum DocumentTyp
    {
        WezwanieDoZaplaty = 0, 
    }
}
