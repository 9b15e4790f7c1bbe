namespace Zeus.Utils
{
    /// <summary>
    /// States of a KEDU file as the file list shows them, on the stored numbers of KeduStatusDb:
    /// a new file, one imported into Płatnik (active) and one sent (archive).
    /// </summary>
    public enum KeduStatus { NowyPlik = 0, Aktywny = 1, Archiwum = 10 }
}
