namespace Meltalix.Data.Interfaces
{
    /// <summary>
    /// An object that an ICreatorItem can add to the accounting program (contractor, VAT register
    /// document, cash/bank entry, ...). Each creator casts it to the type it handles.
    /// </summary>
    public interface IAddedObject
    {
    }
}
