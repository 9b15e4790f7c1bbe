/*
 * Declares a creator for cash/bank reports that adds no behaviour of its own: its one constructor
 * passes the program object to OptimaBaseCreator.
 */
using MelnoRio;
using CDNHeal;
using Common.FK.Items;
using Meltalix.Data;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;
using OP_KASBOLib;
namespace Common.Optima.Creators
{
    public class RaportKBOptimaCreator : OptimaBaseCreator, ICreatorItem
    {
        public RaportKBOptimaCreator(IProgramFKClass program) : base(program)
        {
        }
    }
}
