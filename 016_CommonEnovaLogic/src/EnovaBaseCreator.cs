/*
 * Extends CreatorBaseItem with a result object that only derived creators set, plus an IdFk
 * string.
 */
using Meltalix.Data.Items;
using Meltalix.Data.Interfaces;

namespace Common.Enova.Logic;

public class EnovaBaseCreator : CreatorBaseItem
{
    public object ReturnObject { get; protected set; }

    /// <summary>
    /// Defaults to empty rather than null.
    /// </summary>
    public string IdFk { get; set; } = string.Empty;

    public EnovaBaseCreator(IProgramFKClass program) : base(program)
    {
    }

}
