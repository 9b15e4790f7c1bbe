namespace DalreFen.Core
{
    /// <summary>
    /// Document language. Callers name the same language in several ways (LangPL, Pl, Polish);
    /// the later names are aliases of the first. The zero value is Polish.
    /// </summary>
    public enum Languages
    {
        LangPL = 0,
        Pl = LangPL,
        Polish = LangPL,
        LangENG = 1,
        En = LangENG,
        English = LangENG,
        De = 2,
        German = De,
        Cs = 3,
        Czech = Cs,
        Belgia = 4,
        Unknow = 5
    }

    public static class LanguagesExt
    {
        /// <summary>
        /// Tesseract language data name of the language (package tesseract-ocr-XXX); an unknown
        /// language is read as Polish.
        /// </summary>
        public static string TesseractCode(this Languages lang)
        {
            switch (lang)
            {
                case Languages.LangENG: return "eng";
                case Languages.De: return "deu";
                case Languages.Cs: return "ces";
                case Languages.Belgia: return "fra";
                default: return "pol";
            }
        }
    }
}
