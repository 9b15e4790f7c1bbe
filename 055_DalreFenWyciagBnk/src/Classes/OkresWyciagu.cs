using System;

namespace DalreFen.WyciagBnk.Classes
{
    /// <summary>
    /// Okres, za który bank wystawił wyciąg; DateTime.MinValue, dopóki go nie odczytano.
    /// </summary>
    public class OkresWyciagu
    {
        public DateTime OkresOd { get; set; }
        public DateTime OkresDo { get; set; }
    }
}
