/*
 * Groups one Rok/Miesiac period's JPK rows with a file name, creation time, CelZlozenia and a
 * linked JpkFile. Items starts as an empty list, not null.
 */
using Common.Enums;
using Meltalix.Data.Interfaces;
using System;
using System.Collections.Generic;

namespace Meltalix.Data.Items
{
    public class JpkItem
    {
        public int Rok { get; set; }
        public int Miesiac { get; set; }
        public JpkCelZlozenia CelZlozenia { get; set; }
        public string NazwaPliku { get; set; } = string.Empty;
        public DateTime DataUtworzeniaPliku { get; set; }
        public Meltalix.DB.Model.JpkFile JpkFile { get; set; }

        public List<JpkRowItem> Items { get; set; } = new List<JpkRowItem>();
    }
}
