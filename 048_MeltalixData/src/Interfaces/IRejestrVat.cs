/*
 * A VAT register entry that serves as an IAddedObject, carrying a document number and its JPK VAT
 * codes.
 */
using Meltalix.Data.Items;
using System.Collections.Generic;

namespace Meltalix.Data.Interfaces
{
    public interface IRejestrVat:IAddedObject
    {
        string NumerDokumentu { get; set; }
        List<KodJPKVatItem> KodyJpkVat { get; set; }
    }
}
