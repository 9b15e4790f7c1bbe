/*
 * Statuses 0 to 3, plus WyslanaPrzezPoczte at 30; Nowa and Anulowana have no Description.
 */
using System.ComponentModel;

namespace Common.Enums
{
    public enum PrzesylkaStatus
    {
        Nowa = 0,
        [Description("Wydrukowano etykiete")]
        DrukEtykiety = 1,
        [Description("Wysłana do e-Nadawcy")]
        Wyslana = 2,
        Anulowana = 3,
        [Description("Wysłana na poczcie")]
        WyslanaPrzezPoczte = 30
    }
}
