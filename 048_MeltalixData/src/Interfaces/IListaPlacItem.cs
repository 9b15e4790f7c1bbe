/*
 * Minimal view of each entry returned by IProgramFKClass.GetListyPlac: a closed flag and a name.
 */
namespace Meltalix.Data.Interfaces
{
    public interface IListaPlacItem
    {
        bool Zamknieta { get; set; }
        string Nazwa { get; set; }
    }
}
