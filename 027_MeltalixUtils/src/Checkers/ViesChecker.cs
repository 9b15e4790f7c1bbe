/*
 * Checks an EU VAT number through the SOAP VIES service and wraps the returned validity flag, name
 * and address in a ViesItem.
 */
using Common.UI;
using Meltalix.Business.ExternalApi;
using Meltalix.Data.Items;
using System;

namespace Meltalix.Utils.Checkers
{
    public class ViesChecker
    {
        public static ViesItem ViesCheck(string code, string nip)
        {
            try
            {
                SOAPVies soap = new SOAPVies();
                string name, address;
                bool valid;
                name = string.Empty;
                address = string.Empty;
                soap.Vies.checkVat(ref code, ref nip, out valid, out name, out address);
                return new ViesItem(valid, name, address);
            }
            catch (Exception ex)
            {
                // On any exception the error is shown and null is returned, so callers must handle
                // a null result.
                CommonDialogs.MessageBoxError(ex);
                return null;
            }
        }
    }
}
