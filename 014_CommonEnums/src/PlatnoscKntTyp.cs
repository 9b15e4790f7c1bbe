/*
 * Biuro is 10 and Kardy is 20, so the default zero names no member.
 */
namespace Common.Enums
{
    public enum PlatnoscKntTyp
    {
        Biuro = 10, 
        Kardy = 20 
    }
}
