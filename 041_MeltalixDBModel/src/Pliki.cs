/*
 * Maps a stored file in Pliki: the bytes in Plik, plus Nazwa, Sprawdzil, Rodzaj, Baza, an optional
 * print date, a long Opis and an optional Okres date.
 */
using NHibernate.Mapping.Attributes;
using System;

namespace Meltalix.DB.Model
{
    [Class(Table = "Pliki")]
    public class Pliki : EntityCore
    {
        /// <summary>
        /// 2147483647 is int.MaxValue, the largest length the attribute can take, so the binary
        /// column is sized for large files.
        /// </summary>
        [Property(Length =2147483647)]
        public virtual byte[] Plik { get; set; }
        [Property(Length =100)]
        public virtual string Nazwa { get; set; }
        [Property(Length =100)]
        public virtual string Sprawdzil { get; set; }
        [Property(Length =50)]
        public virtual string Rodzaj { get; set; }
        [Property(Length = 100)]
        public virtual string Baza { get; set; }
        [Property]
        public virtual DateTime? DataWydruku { get; set; }
        [Property(Length =9999999)]
        public virtual string Opis { get; set; }
        [Property]
        public virtual DateTime? Okres { get; set; }

        public Pliki()
        {
        }
    }
}
