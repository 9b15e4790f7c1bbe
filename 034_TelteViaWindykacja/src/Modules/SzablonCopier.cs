/*
 * Creates a new template with all the content fields of the given one under the given name, and
 * saves it in its own transaction.
 */
using Meltalix.DB.Model;
using NHibernate;

namespace TelteVia.Windykacja.Modules
{
    /// <summary>Kopia szablonu windykacji pod nową nazwą, zapisana w bazie.</summary>
    public static class SzablonCopier
    {
        public static SzablonWindykacji CopySzablon(SzablonWindykacji szablon, string nazwa, ISession session)
        {
            var kopia = new SzablonWindykacji
            {
                Typ = szablon.Typ,
                Nazwa = nazwa,
                Nieaktywny = szablon.Nieaktywny,
                Tresc = szablon.Tresc,
                TrescHTML = szablon.TrescHTML,
                StopkaHTML = szablon.StopkaHTML,
                Stopka = szablon.Stopka,
                TypSchematu = szablon.TypSchematu
            };

            using (var transaction = session.BeginTransaction())
            {
                // Save inserts the copy as a new object, so the source template is not modified;
                // the saved copy is returned to the caller.
                session.Save(kopia);
                transaction.Commit();
            }
            return kopia;
        }
    }
}
