/*
 * A named print variable holding an untyped value tagged with its VarType.
 */
using Common.Enums;

namespace Meltalix.Data.Items;

public class WydrukVar
{
    public string Name { get; set; } = string.Empty;

    public object Value { get; set; }

    public VarType VarType { get; set; }
}
