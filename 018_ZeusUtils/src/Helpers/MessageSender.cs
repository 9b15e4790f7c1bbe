/*
 * Base class for the SMS and e-mail senders. Init stores the PlatnikClass, context and session
 * that subclasses use, and it must be called before any sending. AddEvent raises SendEvent with an
 * empty SendMsgEvent; with no subscribers nothing happens.
 */
using Common.SimpleLogger;
using Meltalix.Business;
using Meltalix.DB;
using Meltalix.DB.Model;
using NHibernate;
using Zeus.Utils.Events;

namespace Zeus.Utils.Helpers
{
    public class MessageSender
    {
        public event SendMsgEventHandler SendEvent;

        protected PlatnikClass platnikClass;
        protected ISession session;
        protected ContextApp context;

        public virtual void Init(PlatnikClass platnikClass, ContextApp context, ISession session)
        {
            this.platnikClass = platnikClass;
            this.session = session;
            this.context = context;
        }

        private void OnSendEvent(SendMsgEvent e)
        {
            this.SendEvent?.Invoke(this, e);
        }

        protected void AddEvent()
        {
            OnSendEvent(new SendMsgEvent());
        }

        public virtual void Send()
        {
        }
    }
}
