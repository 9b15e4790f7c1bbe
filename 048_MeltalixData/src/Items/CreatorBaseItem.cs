/*
 * Base for objects that add a record to an accounting program. It keeps the program handle given
 * to the constructor, exposes error text, and sends progress messages to CreatorEvent subscribers
 * through AddEvent. Create is the per-program entry point and throws NotSupportedException here.
 * CreateAsync runs it on a worker thread and blocks until it finishes.
 */
using Meltalix.Data;
using Meltalix.Data.Interfaces;
using System;
using System.Threading.Tasks;

namespace Meltalix.Data.Items
{
    public partial class CreatorBaseItem
    {

        public IProgramFKClass Program { get; protected set; }

        public string Error { get; protected set; } = string.Empty;

        public string ErrorSource { get; protected set; } = string.Empty;

        public CreatorBaseItem(IProgramFKClass program)
        {
            this.Program = program;
        }

        public event CreatorEventHandler CreatorEvent;

        protected virtual void OnCreatorEvent(CreatorEvent e)
        {
            // With no subscribers the message is simply dropped.
            if (CreatorEvent != null)
            {
                CreatorEvent(this, e);
            }
        }

        protected void AddEvent(string msg)
        {
            CreatorEvent e = new CreatorEvent(msg);
            OnCreatorEvent(e);
        }



        protected string ErrorText(Exception ex)
    {
        return ex.Message;
    }



    /// <summary>
    /// Adds add_object to the accounting program; each program's creator writes its own.
    /// </summary>
    public virtual bool Create(IAddedObject add_object)
    {
        throw new NotSupportedException();
    }

    public  bool CreateAsync(IAddedObject add_object)
    {
        Task<bool> saveTask = Task.Run<bool>(() => { return Create(add_object); });
        // Wait blocks the calling thread, so the result comes back synchronously; an exception
        // thrown inside Create reaches the caller wrapped in an AggregateException.
        saveTask.Wait();
        return saveTask.Result;
    }

    }
}
