/*
 * Extension methods read a nexo declaration's fields by number, as text or as a decimal, and build
 * a PIT-5 summary from fields 15, 16, 17 and 40.
 */
using InsERT.Moria.ModelDanych;
using Meltalix.Data.DeklItems;
using System;
using System.Linq;

namespace Common.InsertNexo.Deklaracje
{
    public static class DeklaracjeExt
    {
        public static Pit5Deklaracja GetPit5Dane(this Deklaracja d)
        {
            return new Pit5Deklaracja()
            { 
              Przychod = d.GetPoleDekDec("15"),
              Koszty = d.GetPoleDekDec("16"),
              Dochod = d.GetPoleDekDec("17"),
              Podatek = d.GetPoleDekDec("40"),
            
            };
        }
        public static string GetPoleDek(this Deklaracja d,string pole)
        {
            try
            {
                // If no field has this number, reading Wartosc on null throws and an empty string
                // is returned.
                return d.Pola.FirstOrDefault(a => a.Numer == pole).Wartosc;
            }
            catch
            {
                return string.Empty;
            }
        }
        public static decimal GetPoleDekDec(this Deklaracja d, string pole)
        {
            try
            {
                // Dots become commas before parsing with the current culture, so "1234.50" is read
                // as "1234,50". Missing or unparsable values give zero.
                return Convert.ToDecimal(d.Pola.FirstOrDefault(a => a.Numer == pole).Wartosc.Replace(".",","));
            }
            catch
            {
                return decimal.Zero;
            }
        }
    }
}
