/*
 * Holds a SlownikiWebService client with a 10000 ms timeout; Dispose only clears the reference, so
 * Slownik is null afterwards.
 */
using System;

using Meltalix.Business.SlownikWS;
using System.ServiceModel;

namespace Meltalix.Business.ExternalApi
{
    public class SOAPSlownik : IDisposable
    {
        public SlownikiWebService Slownik { get; private set; }

        public SOAPSlownik()
        {
            Slownik = new SlownikiWebService
            {
                Timeout = 10000
            };
        }

        public void Dispose()
        {
            Slownik = null;
        }
    }
}
