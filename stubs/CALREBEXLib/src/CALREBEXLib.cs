// Stand-in for the CALREBEXLib interop (Optima host program): the COM base interfaces that the
// MelnoRio classes implement, and the Trace object ScriptRunner.EvalTrace takes.
using System;

namespace CALREBEXLib
{
    public interface IProvideClassInfo
    {
        void GetClassInfo(out Type ppTI);
    }

    public interface IProvideClassInfo2 : IProvideClassInfo
    {
        new void GetClassInfo(out Type ppTI);
        void GetGUID(uint dwGuidKind, out Guid pGUID);
    }

    public interface ISupportErrorInfo
    {
        void InterfaceSupportsErrorInfo(ref Guid riid);
    }

    public interface Trace
    {
    }
}
