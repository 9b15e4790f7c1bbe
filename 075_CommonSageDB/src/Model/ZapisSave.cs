namespace Common.Sage.DB.Model
{
    /// <summary>
    /// Nowy zapis dokumentu do zapisu; DbCore.Save zapisuje go jako Zapisy.
    /// </summary>
    public class ZapisSave : Zapisy
    {
    }
}
