namespace Common.Enums
{
    public enum PlatnoscKntTyp
    {
        /// <summary>
        /// The values are 10 and 20, so 0 names no member.
        /// </summary>
        Biuro = 10, 
        Kardy = 20,

        // Names the other parts use for the kinds above (same stored numbers).
        Miesieczna = Biuro,
        Kadry = Kardy,
        Kadrowa = Kardy,
        ABONAMENT_ZA_OBSLUGE_KADRY = Kardy
    }
}
