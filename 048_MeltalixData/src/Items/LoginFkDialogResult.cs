/*
 * Carries a chosen IProgramFKClass, the DataOd to DataDo range, OkresRoboczy, TypDokumentu and
 * several flags. Every flag starts false except Niezatwierdzone, which starts true. TypDokumentu
 * starts empty rather than null.
 */
using Common.Functions;
using Meltalix.Data.Interfaces;
using System;

namespace Meltalix.Data.Items
{
    public class LoginFkDialogResult
    {
        #region Settings
        public bool OdwzorowanieKategorii { get; set; } = false;
        public bool FasterInput { get; set; } = false;
        public bool TrybPoprawiania { get; set; } = false;
        public bool ZakupSprzedazZlozona { get; set; } = false;
        #endregion
        public IProgramFKClass ProgramFK { get; set; }
        public DateTime DataOd { get; set; }
        public DateTime DataDo { get; set; }
        public DateTime OkresRoboczy { get; set; }
        public bool EodMode { get; set; } = false;
        public string TypDokumentu { get; set; } = string.Empty;
        public bool Niezatwierdzone { get; set; } = true;

    }
}
