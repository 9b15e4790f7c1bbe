using Meltalix.Data.Interfaces;
using Meltalix.Data.Items;

namespace Common.JpkProgram.Creators
{
    /// <summary>
    /// Base of the JPK program's creators: they write into the product database through the
    /// session of the program's context.
    /// </summary>
    public class JpkMeltalixBaseCreator : CreatorBaseItem, ICreatorItem
    {
        public object ReturnObject { get; protected set; }
        /// <summary>
        /// ID of the saved row as text.
        /// </summary>
        public string IdFk { get; protected set; } = string.Empty;
        protected JpkProgramClass Jpk { get { return (JpkProgramClass)Program; } }

        public JpkMeltalixBaseCreator(IProgramFKClass program) : base(program)
        {
        }
    }
}
