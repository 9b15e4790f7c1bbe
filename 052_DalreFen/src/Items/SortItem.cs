/*
 * Pairs an AnalizeDataType with an integer index that defaults to 0.
 */
using DalreFen.DaneFaktury;
using Newtonsoft.Json;

namespace DalreFen.Items
{
    public class SortItem
    {
        public AnalizeDataType DataType { get; set; }
        public int Index { get; set; } = 0;
    }
}
