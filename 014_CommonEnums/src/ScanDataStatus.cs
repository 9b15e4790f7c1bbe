namespace Common.Enums
{
    /// <summary>
    /// Contractor status of a scan row (ScanDataClass.KontrahentStatus, an int): 0 not found in the
    /// FK program, 1 found, 2 the invoice gave no reliable contractor data.
    /// </summary>
    public enum ScanDataStatus
    {
        NieZnajdzionoInormacjiOKontrahencie = 2
    }
}
