/*
 * Shared base for the Optima creators: holds the saved record's ID text, empty until set, plus a
 * result object, and views Program as OptimaClass.
 */
using ADODB;
using MelnoRio;
using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;

namespace Common.Optima.Creators
{
    public class OptimaBaseCreator : CreatorBaseItem
    {
        public string IdFk { get; protected set; } = string.Empty;
        public object ReturnObject { get; protected set; }

        /// <summary>
        /// The cast throws InvalidCastException when Program is not an OptimaClass.
        /// </summary>
        protected OptimaClass Optima => (OptimaClass)Program;

        public OptimaBaseCreator(IProgramFKClass program) : base(program)
        {
        }
    }
}
