/*
 * Declares one parameterless Init contract for implementers to expose.
 */
namespace Meltalix.Data.Interfaces
{
    public interface IControllerCore
    {
        void Init();
    }
}
