using System;

namespace Aml
{
    public static class AmlExtensions
    {
        /// <summary>
        /// Czy kod typu podmiotu (słownik Podmioty.xml) oznacza osobę prawną lub jednostkę
        /// organizacyjną, a nie osobę fizyczną (OF) lub osobę fizyczną prowadzącą działalność (OD).
        /// </summary>
        public static bool IsOsobaPrawda(this string kod)
        {
            if (String.IsNullOrEmpty(kod))
                return false;

            return kod != "OF" && kod != "OD";
        }
    }
}
