/*
 * Exposes the creator through ICreatorItem by handing Error, ErrorSource, Program, CreateAsync and
 * the CreatorEvent subscription to the inherited base members, while IdFk, ReturnObject and Optima
 * access come from OptimaBaseCreator.
 */
using ADODB;
using MelnoRio;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;

namespace Common.Optima.Creators
{
    public partial class PodmiotOptimaCreator : OptimaBaseCreator, ICreatorItem
    {
        public PodmiotOptimaCreator(IProgramFKClass program) : base(program)
        {
        }

        string ICreatorItem.Error => base.Error;

        string ICreatorItem.ErrorSource => base.ErrorSource;

        bool ICreatorItem.CreateAsync(IAddedObject add_object)
        {
            return base.CreateAsync(add_object);
        }

        IProgramFKClass ICreatorItem.Program => base.Program;


        /// <summary>
        /// Subscriptions land on the base event, so handlers added through the interface receive
        /// base-raised events.
        /// </summary>
        event CreatorEventHandler ICreatorItem.CreatorEvent
        {
            add { base.CreatorEvent += value; }
            remove { base.CreatorEvent -= value; }
        }
    }
}
