using System.Collections.Generic;

namespace Zeus.Logic.Interfaces
{
    /// <summary>
    /// Reads of the Płatnik database that the automation needs (users, payers, locks, sets).
    /// </summary>
    public interface IPlatnikClass
    {
        IUzytkownik GetUzytkownik(int id);
        IUzytkownik GetUzytkownik(string login);
        IPlatnIdent GetPlatnikIden(int id);
        IPlatnIdent GetPlatnikIdenBySkr(string skrot);
        void CheckBlokada(int glownyPlatnik, string platnikSkr, int userId);
        bool IsZestawSend(int zestawId);
        List<int> GetWeryfList(int zestawId);
    }
}
