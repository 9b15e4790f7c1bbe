/*
 * Casts a clone of a KontrahentItem; this throws InvalidCastException unless the clone is a
 * KontrahentEnovaItem.
 */
using Common.Enova.Logic.Classes;
using Meltalix.Data.Items;

namespace Common.Enova.Logic
{
    public static class Extensions
    {
        public static KontrahentEnovaItem GetKontrahentEnova(this KontrahentItem k)
        {
            return (KontrahentEnovaItem)k.Clone();
        }
    }
}
