/*
 * Wraps a checkVatService client and reduces its checkVat call to a yes/no answer.
 */
using System;

using Meltalix.Business.eu.europa.ec;

namespace Meltalix.Business.ExternalApi
{
    public class SOAPVies : IDisposable
    {
        public checkVatService Vies { get; private set; }

        public SOAPVies()
        {
            Vies = new checkVatService();
        }

        public bool CheckVat(string countryCode, string vatNumber)
        {
            bool valid;
            string name, address;

            // The ref arguments are local copies, and the name and address outputs are discarded;
            // only the valid flag leaves this method.
            Vies.checkVat(ref countryCode, ref vatNumber, out valid, out name, out address);
            return valid;
        }

        public void Dispose()
        {
            Vies = null;
        }
    }
}
