namespace Common.Migrations.JPK.V2
{
    /// <summary>
    /// Plik JPK_VAT(2): the sales rows (SprzedazWiersz) of the published schema (JpkVat).
    /// </summary>
    public class JPK : JpkVat<JPK>
    {
        public static JPK LoadFromFile(string fileName)
        {
            return LoadFromFile(fileName, "http://jpk.mf.gov.pl/wzor/2016/10/26/10261/");
        }
    }
}
