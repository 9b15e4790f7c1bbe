using System.Collections.Generic;
using Common.Core.Interfaces;
using Meltalix.Data.ProgramFkItems;

namespace TelteVia.Windykacja.Options
{
    /// <summary>Pozycje preliminarza przekazywane do wysyłki na platformę online.</summary>
    public class PreliminarzOptions : IProgressOption
    {
        public List<PreliminarzItem> Items { get; set; } = new List<PreliminarzItem>();
    }
}
