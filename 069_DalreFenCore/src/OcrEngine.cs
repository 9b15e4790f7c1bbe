using System.ComponentModel;

namespace DalreFen.Core
{
    /// <summary>
    /// Recognition engines: Tesseract reads page images, PdfOcrConvert reads the text layer of the
    /// PDF.
    /// </summary>
    public enum OcrEngine
    {
        [Description("Tesseract")]
        Tesseract = 0,
        [Description("Warstwa tekstowa PDF")]
        PdfOcrConvert = 1
    }

    /// <summary>
    /// How an engine runs one pass. InverseQuality lets Tesseract also try inverted (light on
    /// dark) text; NoSave drops the engine's output files once read; Default, MedQuality and NONE
    /// run it as it is.
    /// </summary>
    public enum OcrParamFlag
    {
        NONE = 0,
        Default = 1,
        InverseQuality = 2,
        MedQuality = 3,
        NoSave = 4
    }

    /// <summary>
    /// Filter applied to rendered pages by PdfConverter.DoConvert.
    /// </summary>
    public enum RodzajFiltrowania
    {
        Brak = 0,
        SkalaSzarosci = 1,
        Progowanie = 2
    }
}
