using System;
using Meltalix.DB.Model;

namespace Aml.Events
{
    public delegate void AddOsobaUpowazEventHandler(object sender, AddOsobaUpowazEvent e);

    /// <summary>
    /// Zmiana listy osób upoważnionych: osoba dodana lub poprawiona, null po usunięciu.
    /// </summary>
    public class AddOsobaUpowazEvent : EventArgs
    {
        public OsobaUpowaznionaAml Osoba { get; private set; }

        public AddOsobaUpowazEvent(OsobaUpowaznionaAml osoba)
        {
            Osoba = osoba;
        }
    }
}
