/*
 * Base for Symfonia creators: exposes Program cast to SageFiKClass as Sage, plus ReturnObject and
 * IdFk, which derived creators fill after saving.
 */
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;

namespace Common.Symfonia.Creators
{
    public class SageSymfoniaBaseCreator : CreatorBaseItem
    {
        public object ReturnObject { get; protected set; }
        protected SageFiKClass Sage { get { return ((SageFiKClass)Program); } }
        public string IdFk { get; set; } = string.Empty;

        public SageSymfoniaBaseCreator(IProgramFKClass program) : base(program)
        {

        }

    }
}
