/*
 * One configuration menu entry: its caption, sort index, group caption, and the type it was
 * registered with.
 */
using System;

namespace Common.Core.Items
{
    public class SubMenuItem
    {
        public string Caption { get; set; } = string.Empty;
        public int Index { get; set; }
        public string MainCaption { get; set; } = string.Empty;
        public Type ObjectType { get; set; }
    }
}
