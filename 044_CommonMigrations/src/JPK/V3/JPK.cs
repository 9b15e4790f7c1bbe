namespace Common.Migrations.JPK.V3
{
    /// <summary>
    /// Plik JPK_VAT(3): the sales rows (SprzedazWiersz) of the published schema (JpkVat).
    /// </summary>
    public class JPK : JpkVat<JPK>
    {
        public static JPK LoadFromFile(string fileName)
        {
            return LoadFromFile(fileName, "http://jpk.mf.gov.pl/wzor/2017/11/13/1113/");
        }
    }
}
