/*
 * Gives shared application context: an NHibernate session, the logged-in Users record, two logging
 * calls and a send call taking two strings.
 */
using Meltalix.DB.Model;
using NHibernate;

namespace Meltalix.Data.Interfaces
{
    public interface IContextApp
    {
        ISession DbSession { get; }
        Users LoginUser { get; }
        void AddLogEx(string msg, System.Exception ex);
        void AddLog(string msg);
        void SendWzorceSoap(string nip, string dok);
    }
}
