using System.ComponentModel;

namespace Common.Enums
{
    public enum TypPodmiotu
    {
        /// <summary>
        /// Firma has no Description and is shown by its name.
        /// </summary>
        [Description("Osoba fizyczna")]
        OsobaFizyczna = 0,
        Firma = 1,

        // No NIP (e.g. a receipt); the Optima creator books it to the "!NIEOKREŚLONY!" counterparty.
        Brak = 2,
    }
}
