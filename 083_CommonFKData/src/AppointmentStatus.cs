namespace Common.FK.Data
{
    /// <summary>
    /// Status zdarzenia kalendarza (kolumna Appointments.Status): numer to pozycja statusu w
    /// kalendarzu (Do realizacji, W trakcie, Zakończone).
    /// </summary>
    public enum AppointmentStatus
    {
        DoRealizacji = 0,
        WTrakcie = 1,
        Zakończone = 2
    }
}
