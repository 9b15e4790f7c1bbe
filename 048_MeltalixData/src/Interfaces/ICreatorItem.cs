/*
 * Creates something from an IAddedObject, reporting success as bool and exposing error text, its
 * source, an id, the returned object and a creation event.
 */
namespace Meltalix.Data.Interfaces
{
    public interface ICreatorItem
    {
        string Error { get; }
        string ErrorSource { get; }
        string IdFk { get; }
        object ReturnObject { get; }
        bool Create(IAddedObject add_object);
        /// <summary>
        /// CreateAsync returns a plain bool rather than a task, so later results can reach callers
        /// only through CreatorEvent or the properties.
        /// </summary>
        bool CreateAsync(IAddedObject add_object);
        IProgramFKClass Program { get; }
        event Items.CreatorEventHandler CreatorEvent;
    }
}
