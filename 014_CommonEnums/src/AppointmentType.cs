namespace Common.Enums
{
    public enum AppointmentType
    {
        /// <summary>
        /// Windykacja takes the implicit value 1, one after Normal.
        /// </summary>
        Normal = 0,
        Windykacja,
        // Name the debt-collection worker uses for its appointments (same value).
        UserTask = Windykacja
    }
}
