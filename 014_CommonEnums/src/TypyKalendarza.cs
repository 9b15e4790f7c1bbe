namespace Common.Enums
{
    /// <summary>
    /// Calendar kinds; the debt-collection CRM worker files its visits under KLIEN.
    /// </summary>
    public enum TypyKalendarza
    {
        KLIEN
    }
}
