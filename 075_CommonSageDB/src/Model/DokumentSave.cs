namespace Common.Sage.DB.Model
{
    /// <summary>
    /// Nowy nagłówek dokumentu do zapisu; DbCore.Save zapisuje go jako Dokumenty.
    /// </summary>
    public class DokumentSave : Dokumenty
    {
    }
}
