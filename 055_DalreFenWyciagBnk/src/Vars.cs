namespace DalreFen.WyciagBnk
{
    /// <summary>
    /// Language item shared process-wide; set by WyciagAnalizer.StartAnalize.
    /// </summary>
    public static class Vars
    {
        public static Langs.ILangItem LangItem { get; set; }
    }
}
