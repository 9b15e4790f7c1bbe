/*
 * Reads and acknowledges ErrorsLog rows for one Kontrahenci record through the DbSession of the
 * given ContextApp. GetErrors returns that client's rows whose IsCheck is false. CheckErrors then
 * marks a list of such rows as checked, stamps them with the logged-in user and updates them
 * inside one transaction.
 */
using Meltalix.Business;
using Meltalix.DB.Model;
using System.Collections.Generic;
using System.Linq;


namespace Common.Scan
{
    public class ClientErrorsItem
    {
        private Kontrahenci _client;

        private ContextApp _context;
        public ClientErrorsItem(Kontrahenci client, ContextApp context)
        {
            _client = client;
            _context = context;
        }

        public List<ErrorsLog> GetErrors()
        {
            return _context.DbSession.Query<ErrorsLog>().Where(a => a.Kontrahenci.ID == _client.ID && !a.IsCheck).ToList();
        }

        public void CheckErrors(List<ErrorsLog> errors)
        {
            // An exception from the updates or the commit is caught and dropped, so the caller
            // cannot tell whether the rows were saved.
            try
            {
                using (var transaction = _context.DbSession.BeginTransaction())
                {
                    // The flags and user are set on the in-memory objects before the commit, so
                    // they stay changed on those objects even if the commit then fails.
                    errors.ForEach(a => a.IsCheck = true);
                    errors.ForEach(a => a.Users = _context.LoginUser);
                    errors.ForEach(a => _context.DbSession.Update(a));
                    transaction.Commit();
                }
            }
            catch
            {

            }
        }
    }
}
