/*
 * Picks the ILang settings for a Core.Languages value: Pl, De, En and Cs each get their own class,
 * and any other value falls back to Polish.
 */
namespace DalreFen.Lang
{
    public class Lang
    {
        /// <summary>
        /// The constructor replaces the initializer's PolishLang; BruttoFinder reads its tables
        /// from Transalte only when it is constructed, so replacing Transalte later does not change
        /// an existing finder.
        /// </summary>
        public ILang Transalte { get; set; } = new PolishLang();
        public Lang(Core.Languages lang)
        {
            switch (lang)
            {
                case Core.Languages.Pl:
                    Transalte = new PolishLang();
                    break;
                case Core.Languages.De:
                    Transalte = new GermanLang();
                    break;
                case Core.Languages.En:
                    Transalte = new EnglishLang();
                    break;
                case Core.Languages.Cs:
                    Transalte = new CzechLang();
                    break;
                default:
                    Transalte = new PolishLang();
                    break;
            }
        }
    }
}
