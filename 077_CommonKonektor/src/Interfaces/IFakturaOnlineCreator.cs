using System;

namespace Common.Konektor.Interfaces
{
    /// <summary>
    /// Downloads one kind of the client's online documents of a month from the web service into
    /// the product database (FakturyOnline with their PozycjeVatOnline).
    /// </summary>
    public interface IFakturaOnlineCreator
    {
        /// <summary>Documents of the month of <paramref name="okres"/>; returns how many new ones were stored.</summary>
        int DownloadInvoices(DateTime okres);
    }
}
