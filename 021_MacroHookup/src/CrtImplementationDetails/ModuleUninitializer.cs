/*
 * Keeps one process-wide stack of event handlers and runs them when the application domain unloads
 * or the process exits. AddHandler pushes handlers under a shared lock, and SingletonDomainUnload
 * takes the same lock to invoke them all.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Collections;
using System.Threading;

namespace CrtImplementationDetails
{
	/// <summary>
	/// Helper class for C++ modules to run unmanaged uninitialization code at module unload time.
	/// </summary>
	class ModuleUninitializer : Stack
	{
        #region ModuleUninitializer members
        internal static ModuleUninitializer _ModuleUninitializer;

        private static object @lock = new Object();

        [System.Security.SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            bool lockTaken = false;
            // Marks the following try/finally as a constrained execution region, so the finally
            // that releases the lock is prepared in advance.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                Monitor.Enter(@lock, ref lockTaken);
                RuntimeHelpers.PrepareDelegate(handler);

                this.Push(handler);
            }
            finally
            {
                // lockTaken is set only when Monitor.Enter actually acquired the lock, so Exit is
                // never called on a lock this thread does not hold.
                if (lockTaken)
                    Monitor.Exit(@lock);
            }
        }

        [System.Security.SecurityCritical]
        static ModuleUninitializer()
        {
            _ModuleUninitializer = new ModuleUninitializer();
        }

        [System.Security.SecuritySafeCritical]
        ModuleUninitializer()
        {
            // One handler is subscribed to both DomainUnload and ProcessExit.
            EventHandler handler = SingletonDomainUnload;
            AppDomain.CurrentDomain.DomainUnload += handler;
            AppDomain.CurrentDomain.ProcessExit += handler;
        }

		[System.Security.SecurityCritical, PrePrepareMethod]
		void SingletonDomainUnload(Object source, EventArgs arguments)
		{
            bool lockTaken = false;

			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
				Monitor.Enter(@lock, ref lockTaken);
				
				// Enumerating a Stack yields the most recently pushed handler first, so handlers
				// run in reverse order of registration.
				foreach (EventHandler handler in this)
				{
					handler.Invoke(source, arguments);
				}
			}
            finally
            {
                if (lockTaken)
                    Monitor.Exit(@lock);
            }
		}
        #endregion
	}
}
