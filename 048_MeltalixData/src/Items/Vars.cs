/*
 * Application-wide flags and paths. EvaEnable follows from whether EvaApiID is set.
 */
using System.IO;
using Meltalix.DB;

namespace Meltalix.Data.Items;

public class Vars
{
    public string EvaApiID { get; set; } = string.Empty;

    public bool WymaganeDostarczenieDokumentow { get; set; }

    public bool EvaEnable => !string.IsNullOrEmpty(EvaApiID);

    public bool ZeusEnable { get; set; }

    public bool ZeusAccess { get; set; }

    public decimal KosztPracowniczySek { get; set; }

    public bool RepositoryEnable { get; set; }

    public bool ValidateClient { get; set; } = true;

    /// <summary>
    /// Both paths read KonfiguracjaTableHelper.DocumentsPath on every access; templates sit in its
    /// "SzablonyDocs" subfolder.
    /// </summary>
    public string SzablonyPath => Path.Combine(KonfiguracjaTableHelper.DocumentsPath,  "SzablonyDocs");

    public string DokumentyPath => KonfiguracjaTableHelper.DocumentsPath;
}
