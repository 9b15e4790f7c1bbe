/*
 * Queries the VAT register service for one tax number, shows the taxpayer's VAT status in a dialog
 * and then records the outcome in the database through the same service object. A waiter covers
 * the whole call and is closed at the end. Any exception, from the query or from the database
 * write, is shown as an error dialog instead of being rethrown.
 */
using Common.Enums;
using Common.UI;
using Meltalix.Business;
using Meltalix.Business.ExternalApi;
using NHibernate;
using System;

namespace Meltalix.Utils.Checkers
{
    public class StatusVatChecker
    {
        public static void CheckStatusVat(string nip, ContextApp context)
        {
            context.ShowWaiter("Łączenie z serwerem", "Proszę czekać");
            try
            {
                RejestrWLApi api = new RejestrWLApi();
                StatusPodatnikVat status = api.StatusVatPodatnika(nip);
                // Any status other than Czynny or Zwolniony gets the negative message.
                switch (status)
                {
                    case StatusPodatnikVat.Czynny:
                        CommonDialogs.InformationMessage("Podatnik jest czynnym płatnikiem VAT", nip);
                        break;
                    case StatusPodatnikVat.Zwolniony:
                        CommonDialogs.InformationMessage("Podatnik jest zwolnionym płatnikiem VAT", nip);
                        break;
                    default:
                        CommonDialogs.InformationMessage("Podatnik NIE jest czynnym płatnikiem VAT", nip);
                        break;
                }
                // Both Czynny and Zwolniony are stored as true here.
                api.AddToDb(nip, (status == StatusPodatnikVat.Czynny || status == StatusPodatnikVat.Zwolniony), context.DbSession);
            }
            catch (Exception ex)
            {
                CommonDialogs.MessageBoxError(ex);
            }
            context.CloseWaiter();
        }
    }
}
