/*
 * Relays IDE events to one DesignTime instance. Each Add method hooks an IDE event to a forwarding
 * method of an SDACommon.SharpDevelopIDEEventWrapper, and hooks that wrapper's matching event to a
 * handler here. The handler then calls the DesignTime's On* method, and the Remove methods undo
 * both links. The class derives from MarshalByRefObject and returns no lifetime lease, so a
 * remoting proxy to it is not dropped when a lease expires.
 */
namespace MacroHookup
{
    using System;

    public class DesignTimeEventHandlerWrapper : MarshalByRefObject
    {
        /// <summary>
        /// The DesignTime whose On* methods receive the events. The Add and Remove methods also
        /// read its SharpDevelopIDE, so they need the IDE to be open; DesignTime calls them only
        /// when it is.
        /// </summary>
        DesignTime m_dt;

        /// <summary>
        /// Sits between the IDE and this object: the IDE's events invoke its StartBuild, EndBuild,
        /// StartDebug, StopDebug and CloseIDE, and its own events invoke the handlers below.
        /// </summary>
        SDACommon.SharpDevelopIDEEventWrapper m_sdEventWrapper;

        public DesignTimeEventHandlerWrapper(DesignTime dt)
        {
            this.m_dt = dt;
            this.m_sdEventWrapper = new SDACommon.SharpDevelopIDEEventWrapper();
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }

        public SDACommon.SharpDevelopIDEEventWrapper GetSharpDevelopIDEEventWrapper()
        {
            return this.m_sdEventWrapper;
        }

        /// <summary>
        /// Each handler only forwards to the matching DesignTime method and adds no logic of its
        /// own.
        /// </summary>
        public void BuildStarted()
        {
            this.m_dt.OnBuildStarted();
        }

        public void BuildFinished(bool success)
        {
            this.m_dt.OnBuildFinished(success);
        }

        public void DebugStarting()
        {
            this.m_dt.OnDebugStarting();
        }

        public void DebugStopped()
        {
            this.m_dt.OnDebugStopping();
        }

        public void IDEClosed()
        {
            this.m_dt.OnIDEClosed();
        }

        public void AddBuildStartedEvent()
        {
            // Both links are needed: without the first the wrapper's event reaches nothing, and
            // without the second the IDE never raises it.
            this.m_sdEventWrapper.BuildStarted += new SDACommon.BuildStartedEventHandler(this.BuildStarted);
            this.m_dt.SharpDevelopIDE.BuildStarted += new SDACommon.BuildStartedEventHandler(this.m_sdEventWrapper.StartBuild);
        }

        public void RemoveBuildStartedEvent()
        {
            // Removal builds new delegates on the same target and method, and delegate equality
            // makes them match the ones added.
            this.m_sdEventWrapper.BuildStarted -= new SDACommon.BuildStartedEventHandler(this.BuildStarted);
            this.m_dt.SharpDevelopIDE.BuildStarted -= new SDACommon.BuildStartedEventHandler(this.m_sdEventWrapper.StartBuild);
        }

        public void AddBuildFinishedEvent()
        {
            this.m_sdEventWrapper.BuildFinished += new SDACommon.BuildFinishedEventHandler(this.BuildFinished);
            this.m_dt.SharpDevelopIDE.BuildFinished += new SDACommon.BuildFinishedEventHandler(this.m_sdEventWrapper.EndBuild);
        }

        public void RemoveBuildFinishedEvent()
        {
            this.m_sdEventWrapper.BuildFinished -= new SDACommon.BuildFinishedEventHandler(this.BuildFinished);
            this.m_dt.SharpDevelopIDE.BuildFinished -= new SDACommon.BuildFinishedEventHandler(this.m_sdEventWrapper.EndBuild);
        }

        public void AddDebugStartingEvent()
        {
            this.m_sdEventWrapper.DebugStarting += new SDACommon.DebugStartingEventHandler(this.DebugStarting);
            this.m_dt.SharpDevelopIDE.DebugStarting += new SDACommon.DebugStartingEventHandler(this.m_sdEventWrapper.StartDebug);
        }

        public void RemoveDebugStartingEvent()
        {
            this.m_sdEventWrapper.DebugStarting -= new SDACommon.DebugStartingEventHandler(this.DebugStarting);
            this.m_dt.SharpDevelopIDE.DebugStarting -= new SDACommon.DebugStartingEventHandler(this.m_sdEventWrapper.StartDebug);
        }

        public void AddDebugStoppedEvent()
        {
            this.m_sdEventWrapper.DebugStopped += new SDACommon.DebugStoppedEventHandler(this.DebugStopped);
            this.m_dt.SharpDevelopIDE.DebugStopped += new SDACommon.DebugStoppedEventHandler(this.m_sdEventWrapper.StopDebug);
        }

        public void RemoveDebugStoppedEvent()
        {
            this.m_sdEventWrapper.DebugStopped -= new SDACommon.DebugStoppedEventHandler(this.DebugStopped);
            this.m_dt.SharpDevelopIDE.DebugStopped -= new SDACommon.DebugStoppedEventHandler(this.m_sdEventWrapper.StopDebug);
        }

        public void AddIDEClosedEvent()
        {
            this.m_sdEventWrapper.IDEClosed += new SDACommon.IDEClosedEventHandler(this.IDEClosed);
            this.m_dt.SharpDevelopIDE.IDEClosed += new SDACommon.IDEClosedEventHandler(this.m_sdEventWrapper.CloseIDE);
        }
    }
}
