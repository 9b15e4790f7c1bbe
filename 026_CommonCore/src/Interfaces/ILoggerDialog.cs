/*
 * Contract for a logger dialog whose maximum value callers can set.
 */
namespace Common.Core.Interfaces
{
    public interface ILoggerDialog
    {
        void SetMaxValue(int max);
    }
}
