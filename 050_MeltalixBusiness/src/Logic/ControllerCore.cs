/*
 * Base for controllers. It keeps the ContextApp passed to its constructor and exposes that
 * context's DbSession as Session, fetched again on every access.
 */
using Common.Enums;
using Common.Functions;
using NHibernate;

namespace Meltalix.Business.Logic
{
    public class ControllerCore : Data.Interfaces.IControllerCore
    {
        protected ContextApp Context { get; private set; }
        protected ISession Session
        {
            get
            {
                return Context.DbSession;
            }
        }

        public ControllerCore(ContextApp context)
        {
            Context = context;
        }

        public virtual void Init()
        {

        }
    }
}
