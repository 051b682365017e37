// Stand-in for the CAD host's external events: a raised event waits until the host next gets to
// it, which here is a call to RunPending (the example and the tests do that step).
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public interface IExternalEventHandler
    {
        void Execute(UIApplication app);
        string GetName();
    }

    public enum ExternalEventRequest { Accepted, Pending, Denied, TimedOut }

    public class ExternalEvent : System.IDisposable
    {
        static readonly List<ExternalEvent> pending = new List<ExternalEvent>();
        readonly IExternalEventHandler handler;
        bool disposed;

        ExternalEvent(IExternalEventHandler handler) { this.handler = handler; }

        public static ExternalEvent Create(IExternalEventHandler handler) { return new ExternalEvent(handler); }

        public ExternalEventRequest Raise()
        {
            lock (pending)
            {
                if (disposed) return ExternalEventRequest.Denied;
                if (pending.Contains(this)) return ExternalEventRequest.Pending;
                pending.Add(this);
                return ExternalEventRequest.Accepted;
            }
        }

        public void Dispose()
        {
            lock (pending) { disposed = true; pending.Remove(this); }
        }

        /// <summary>The host's idle step: runs the handler of every raised event once; returns how many ran.</summary>
        public static int RunPending(UIApplication app)
        {
            List<ExternalEvent> raised;
            lock (pending) { raised = new List<ExternalEvent>(pending); pending.Clear(); }
            foreach (ExternalEvent e in raised)
                e.handler.Execute(app);
            return raised.Count;
        }
    }
}
