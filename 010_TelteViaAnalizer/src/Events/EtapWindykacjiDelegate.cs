/*
 * Carries the outcome of one collection stage for one client to its subscribers: the addressee,
 * the action type, the stage name, a success flag with error text, and the item's position in the
 * run. CoreWorker.StartWork builds one of these on every call and raises it through this delegate.
 */
using Common.Enums;
using System;

namespace TelteVia.Analizer.Events
{
    public delegate void EtapWindykacjiDelegate(EtapWindykacjiEvent e);

    public class EtapWindykacjiEvent : EventArgs
    {
        public string Adresat { get; private set; }
        public TypDzialania TypDzialania { get; private set; }
        public bool IsOK { get; set; } = true;
        public string Error { get; private set; } = string.Empty;
        public string EtapNazwa { get; set; } = string.Empty;
        public int CurrentIndex { get; set; } = 0;
        public int AllItemsCount { get; set; } = 0;

        /// <summary>
        /// CoreWorker passes the client name as adresat and the caller's index and total as
        /// progress; for example, 3 and 10 for the third of ten clients.
        /// </summary>
        public EtapWindykacjiEvent(string adresat, TypDzialania typDzialania, string etapNazwa, bool is_ok, string error, int curentIndex, int allIndexes)
        {
            this.Adresat = adresat;
            this.TypDzialania = typDzialania;
            this.IsOK = is_ok;
            this.Error = error;
            this.EtapNazwa = etapNazwa;
            this.CurrentIndex = curentIndex;
            this.AllItemsCount = allIndexes;
        }
    }
}
