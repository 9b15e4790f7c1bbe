using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;

namespace Common.MojeBiuro.Creators
{
    /// <summary>
    /// Base of the MojeBiuro creators: they send to the service through the logged-in
    /// MojeBiuroClass.
    /// </summary>
    public class MojeBiuroBaseCreator : CreatorBaseItem, ICreatorItem
    {
        public object ReturnObject { get; protected set; }
        /// <summary>
        /// Service id of the created record as text.
        /// </summary>
        public string IdFk { get; protected set; } = string.Empty;
        protected MojeBiuroClass MojeBiuro { get { return (MojeBiuroClass)Program; } }

        public MojeBiuroBaseCreator(IProgramFKClass program) : base(program)
        {
        }
    }
}
