using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;

namespace Common.JpkProgram.Creators
{
    /// <summary>
    /// Base of the JPK program's creators: they write into the product database through the
    /// session of the program's context.
    /// </summary>
    public class JpkMeltalixBaseCreator : CreatorBaseItem
    {
        public object ReturnObject { get; protected set; }
        protected JpkProgramClass Jpk { get { return (JpkProgramClass)Program; } }

        public JpkMeltalixBaseCreator(IProgramFKClass program) : base(program)
        {
        }
    }
}
