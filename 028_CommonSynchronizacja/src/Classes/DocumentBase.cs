using Meltalix.Business;
using Meltalix.Data.Interfaces;
using Mail = Mailer.Model.Mail;

namespace Common.Synchronizacja.Classes
{
    /// <summary>
    /// Has no members.
    /// </summary>
    public class DocumentBase
    {
    }
}
