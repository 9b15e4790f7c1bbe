namespace Common.Core.Interfaces
{
    /// <summary>
    /// Parameters handed to a progress-tracked run.
    /// </summary>
    public interface IProgressOption
    {
    }
}
