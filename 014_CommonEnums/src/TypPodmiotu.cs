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
        Firma = 1
    }
}
