/*
 * A cloneable VAT line with net, VAT and gross decimal amounts, an untyped rate id and a linked
 * PositionItem.
 */
using Meltalix.Data.Items;
using DalreFen.DaneFaktury.HelperItems;
using System;

namespace Meltalix.Data.Interfaces
{
    public interface IPozycjaVat:ICloneable
    {
        decimal KwotaNetto { get; set; }
        decimal KwotaVat { get; set; }
        decimal KwotaBrutto { get; set; }
        /// <summary>
        /// IdStawka is typed as object, so its concrete type depends on the implementation.
        /// </summary>
        object IdStawka { get; set; }
        PositionItem PositionItem { get; set; }
    }
}
