/*
 * Extends DaneIdKodClass with a Zamknieta flag. The four-argument constructor forwards every value
 * to the base constructor unchanged.
 */
using Meltalix.Data.Interfaces;

namespace Meltalix.Data.Items
{
    public class ListaPlacItem : DaneIdKodClass, IListaPlacItem
    {
        public ListaPlacItem(int id, string kod, string nazwa, object wartosc) : base(id, kod, nazwa, wartosc)
        {
        }

        public ListaPlacItem()
        {
        }

        public bool Zamknieta { get; set; }
    }
}
