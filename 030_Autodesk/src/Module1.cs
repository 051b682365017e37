/*
 * Keeps a reference-counted lock object for at-exit lists and creates those lists. Each
 * initialiser takes a lock reference and, once the lock exists, allocates 256 bytes of unmanaged
 * memory. It stores the address, encoded with the Win32 EncodePointer, as both the list's start
 * and end, and records a size of 32. Also resolves a method token to a callable function pointer
 * in this module.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Number of references currently held; reaching zero closes the lock object.
	/// </summary>
	[System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int atExitLockRefCount;

	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[SuppressUnmanagedCodeSecurity]
	[ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
	[SecurityCritical]
	public static unsafe extern void* EncodePointer(void* Ptr);

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void AddAtExitLockReference()
	{
		// The first reference creates the lock object and resets the count, which this call then
		// raises to 1.
		if (!IsAtExitLockInitialized())
		{
			SetAtExitLockObject(new object());
			atExitLockRefCount = 0;
		}
		atExitLockRefCount++;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void RemoveAtExitLockReference()
	{
		// Every call must pair with an earlier AddAtExitLockReference; the last one closes the
		// lock object.
		atExitLockRefCount--;
		if (atExitLockRefCount == 0)
		{
			CloseAtExitLockObject();
		}
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void EnterAtExitLock()
	{
		Monitor.Enter(GetAtExitLockObject());
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ExitAtExitLock()
	{
		Monitor.Exit(GetAtExitLockObject());
	}

	/// <summary>
	/// Returns false without locking when no lock object exists yet; otherwise it waits for the
	/// lock.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterAtExitLock()
	{
		bool result = false;
		if (IsAtExitLockInitialized())
		{
			EnterAtExitLock();
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Exits only when a lock object exists, and Monitor.Exit requires the caller to hold it.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryExitAtExitLock()
	{
		bool result = false;
		if (IsAtExitLockInitialized())
		{
			ExitAtExitLock();
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool InitializeAtExitLock()
	{
		AddAtExitLockReference();
		return IsAtExitLockInitialized();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void TerminateAtExitLock()
	{
		RemoveAtExitLockReference();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe int _initatexit_m()
	{
		bool flag = true;
		int result = 0;
		// Returns 1 only when the lock is ready and the list is allocated; otherwise it returns 0
		// and allocates nothing.
		if (InitializeAtExitLock() == flag)
		{
			// 256 bytes hold 32 eight-byte function pointers, which is the size recorded below.
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			dwy = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			dwz = dwy;
			dwx = 32uL;
			result = 1;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe int _initatexit_app_domain()
	{
		bool flag = true;
		if (InitializeAtExitLock() == flag)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32uL;
		}
		// Unlike _initatexit_m, this returns 1 even when the lock setup fails.
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe delegate*<void*> ResolveMethodToken(delegate*<void*> methodToken)
	{
		ModuleHandle moduleHandle = GetThisModuleHandle();
		// The token arrives in the pointer-typed argument and is narrowed to an int metadata token
		// before it is resolved.
		RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)(nint)methodToken);
		IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}
