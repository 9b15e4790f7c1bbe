/*
 * Plain holder for a decimal Kurs with its Data, NrTabeli and Waluta; no defaults are set, so the
 * strings start as null.
 */
using System;

namespace Meltalix.Business.ExternalApiResults
{
    public class NBPApiResult
    {
        public decimal Kurs { get; set; }
        public DateTime Data { get; set; }
        public string NrTabeli { get; set; }
        public string Waluta { get; set; }
    }
}
