/*
 * Wraps a MeltalixService SOAP client with a one-minute timeout and requests session keys from it.
 * Each request writes the service's time output into the time field, so Time reflects the most
 * recent call. Dispose only drops the client reference.
 */
using System;
using System.Data.Common;
using System.ServiceModel;

using Common.Settings;

namespace Meltalix.Business.ExternalApi
{
    public class SOAPMeltalix : IDisposable
    {
        public MeltalixService.MeltalixService Service
        {
            get { return service;  }
        }

        public string Time
        {
            set { time = value; }
            get { return time; }
        }
 
        string time = string.Empty;

        public SOAPMeltalix()
        {
            // One minute is 60000 ms, the value stored in Timeout.
            TimeSpan t = new TimeSpan(0, 0, 1, 0);

            service = new MeltalixService.MeltalixService
            {
                Timeout = Convert.ToInt32(t.TotalMilliseconds)
            };
        }

        public string GetSessionKey()
        {
            return service.getMeltalixSessionKey(DB.KonfiguracjaTableHelper.KluczMeltalix, ContextApp.API_KEY, out time);
        }

        /// <summary>
        /// This is the same call as GetSessionKey, but it takes the key from the caller instead of
        /// from the configuration table.
        /// </summary>
        public string GetSessionKeyTest(string k)
        {
            return service.getMeltalixSessionKey(k, ContextApp.API_KEY, out time);
        }

        MeltalixService.MeltalixService service;

        public void Dispose()
        {
            service = null;
        }
    }
}
