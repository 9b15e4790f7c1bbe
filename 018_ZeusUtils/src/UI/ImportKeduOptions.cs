namespace Zeus.Utils.UI
{
    /// <summary>
    /// Options of a KEDU import chosen by the user: whether each payer is updated in Płatnik first.
    /// </summary>
    public class ImportKeduOptions
    {
        public bool AktulizacjaPlatnika { get; set; }
    }
}
