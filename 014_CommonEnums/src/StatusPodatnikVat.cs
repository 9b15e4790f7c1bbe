namespace Common.Enums
{
    public enum StatusPodatnikVat
    {
        /// <summary>
        /// Czynny is 0, the default.
        /// </summary>
        Czynny = 0,
        Zwolniony = 1,
        Niezarejestrowany = 2,

        // Names the white-list API client uses for the states above (same values).
        ACTIVE = Czynny,
        RELEASED = Zwolniony,
        INACTIVE = Niezarejestrowany
    }
}
