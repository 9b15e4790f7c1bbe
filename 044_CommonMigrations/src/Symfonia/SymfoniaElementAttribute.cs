/*
 * Gives the key name that LoadData looks up in a record's key=value lines for the marked property.
 */
using System;

namespace Common.Migrations.Symfonia
{
    public class SymfoniaElementAttribute : System.Attribute
    {
        public string Name { get; } = string.Empty;

        public SymfoniaElementAttribute(string name)
        {
            Name = name;
        }
    }
}
