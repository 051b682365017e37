namespace CrtImplementationDetails {
using System.Collections;
using System.Diagnostics.Contracts;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;
using System;
using System.Threading;

    internal class ModuleUninitializer : Stack
    {
        internal static ModuleUninitializer _ModuleUninitializer;
        static readonly Object @lock;

	/* This class registers itself as a handler for AppDomain.CurrentDomain.DomainUnload and ProcessExit.
	 * Upon either event, it will invoke every handler held in it.
	 */
	[SecuritySafeCritical]
	internal void AddHandler(EventHandler handler)
	{
        bool lockTaken = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            RuntimeHelpers.PrepareConstrainedRegions(); // required for constrained regions
            Monitor.Enter(@lock, ref lockTaken);
            RuntimeHelpers.PrepareDelegate(handler);
		    Push(handler);
		}finally {
		    if(lockTaken)
                Monitor.Exit(@lock); // release lock even it we blow-chunks out
        }
	}

	[SecurityCritical]
	static ModuleUninitializer()
	{
		@lock = new object();
        _ModuleUninitializer = new ModuleUninitializer();
	}
	[SecuritySafeCritical]
	private ModuleUninitializer() : base()
	{
		EventHandler OnDomainUnload = new EventHandler(SingletonDomainUnload);
		System.AppDomain.CurrentDomain.DomainUnload += OnDomainUnload;
		System.AppDomain.CurrentDomain.ProcessExit += OnDomainUnload;
	}

	[PrePrepareMethod]
    [SecurityCritical]
    private void SingletonDomainUnload(Object source, EventArgs arguments)
	{
        bool lockTaken = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            RuntimeHelpers.PrepareConstrainedRegions(); // required for constrained regions
            Monitor.Enter(@lock, ref lockTaken);
		    var enumerator = this.GetEnumerator();
		    try
		    {
			    while(enumerator.MoveNext())
			    {
				    ((EventHandler)enumerator.Current)(source, arguments);
			    }
		    }
		    finally
		    {
			    IDisposable disposable = enumerator as IDisposable;
			    if(disposable != null)
				    disposable.Dispose();
		    }
        }
        finally
        {
            if (lockTaken)
                Monitor.Exit(@lock); // release lock even it we blow-chunks out
        }
	}
    }
}
