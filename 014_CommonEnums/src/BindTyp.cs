/*
 * Two binding kinds: Wojewodztwa is 0 and FormaPrawna is 1.
 */
namespace Common.Enums
{
    public enum BindTyp
    {
        Wojewodztwa = 0,
        FormaPrawna = 1
    }
}
