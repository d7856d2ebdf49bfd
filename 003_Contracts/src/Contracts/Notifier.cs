/*
 * Keeps one Changed handler list that subclasses raise through OnChanged. Adding and removing
 * build a new combined delegate and store it with Interlocked.CompareExchange, retrying when
 * another thread changed the field in between, so concurrent subscriptions are not lost.
 */
using System;
using System.Threading;

namespace Contracts
{
    /// <summary>
    /// Base class for parsers that signal when the end of their content has been reached.
    /// </summary>
    public abstract class Notifier
    {
        private EventHandler changed;

        public void AddChanged(EventHandler handler)
        {
            EventHandler current = changed;
            EventHandler original;
            do
            {
                original = current;
                EventHandler combined = (EventHandler)Delegate.Combine(original, handler);
                current = Interlocked.CompareExchange(ref changed, combined, original);
            }
            while (current != original);
        }

        public void RemoveChanged(EventHandler handler)
        {
            EventHandler current = changed;
            EventHandler original;
            do
            {
                original = current;
                EventHandler reduced = (EventHandler)Delegate.Remove(original, handler);
                current = Interlocked.CompareExchange(ref changed, reduced, original);
            }
            while (current != original);
        }

        protected void OnChanged()
        {
            if (changed != null)
            {
                // Handlers run synchronously on the raising thread, with this parser as sender and
                // EventArgs.Empty.
                changed(this, EventArgs.Empty);
            }
        }

        protected Notifier()
        {
        }
    }
}
