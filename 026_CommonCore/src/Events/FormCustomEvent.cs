/*
 * Immutable event data reporting a form outcome: an Ok flag plus an untyped item that handlers
 * must cast themselves.
 */
using System;

namespace Common.Core.Events
{
    public class FormCustomEvent : System.EventArgs
    {
        public FormCustomEvent(bool ok, object item)
        {
            this.ok = ok;
            this.item = item;
        }

        private readonly bool ok;
        private readonly object item;

        public bool Ok { get { return this.ok; } }
        public object Item { get { return this.item; } }
    }
}
