using System;

namespace Common.FK.Items.Attributes;
/// <summary>
/// Marks a printout class; GroupName selects the WydrukiGrupa and WydrukName must be unique within
/// it.
/// </summary>
public class WydryAttrAttribute : Attribute
{
    public int Id { get; set; }
    /// <summary>
    /// dostępne grupy z programu głównego oraz dawać nowe 
    /// </summary>
    public string GroupName { get; set; } = string.Empty;
    public string WydrukName { get; set; } = string.Empty;
}
