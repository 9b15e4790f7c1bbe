/*
 * Derives from KontrahentItem and adds no members.
 */
using Meltalix.Data.Items;

namespace Common.InsertNexo.Classes
{
    public class KontrahentInsertNexoItem : KontrahentItem
    {
        public KontrahentInsertNexoItem()
        {

        }


    }
}
