// Stand-in for the InterOpModels AsyncEvent: re-raises a model object's change notification on the GUI thread.
using System;
using System.Reflection;
using System.Threading;

namespace Agilent.B1500.InterOpModels
{
    // Subscribes to every public EventHandler event of the source object (the model's "Changed" notifier)
    // and raises Asserted asynchronously through the creating thread's synchronization context.
    public class AsyncEvent : IDisposable
    {
        private object source;
        private readonly SynchronizationContext context;
        private readonly EventHandler handler;
        private EventInfo[] hooked = new EventInfo[0];

        public AsyncEvent(object changedEventSource)
        {
            source = changedEventSource;
            context = SynchronizationContext.Current;
            handler = new EventHandler(OnSourceChanged);
            if (source == null) return;
            var list = new System.Collections.Generic.List<EventInfo>();
            foreach (EventInfo info in source.GetType().GetEvents(BindingFlags.Public | BindingFlags.Instance))
            {
                if (info.EventHandlerType != typeof(EventHandler)) continue;
                info.AddEventHandler(source, handler);
                list.Add(info);
            }
            hooked = list.ToArray();
        }

        public event EventHandler Asserted;

        private void OnSourceChanged(object sender, EventArgs e)
        {
            if (context != null)
                context.Post(delegate { Raise(sender, e); }, null);
            else
                Raise(sender, e);
        }

        private void Raise(object sender, EventArgs e)
        {
            if (source == null) return; // disposed meanwhile
            EventHandler h = Asserted;
            if (h != null) h(sender, e);
        }

        public void Dispose()
        {
            if (source == null) return;
            foreach (EventInfo info in hooked)
                info.RemoveEventHandler(source, handler);
            hooked = new EventInfo[0];
            source = null;
        }
    }
}
