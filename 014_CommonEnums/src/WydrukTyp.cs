using System.ComponentModel;

namespace Common.Enums
{
    /// <summary>
    /// Members sit at 10, 20, 21 and 22; all but Raport carry Description labels.
    /// </summary>
    public enum WydrukTyp
    {
        [Description("Lista płac")]
        ListaPlac = 10,
        Raport = 20,
        [Description("Lista pracowników")]
        ListaPracowników = 21,
        [Description("Dowolne dokumenty")]
        DowolneDokumenty = 22
    }
}
