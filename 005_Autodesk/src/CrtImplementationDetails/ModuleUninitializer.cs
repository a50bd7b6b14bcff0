/*
 * A single static instance, built in the static constructor, subscribes to DomainUnload and
 * ProcessExit. AddHandler pushes handlers onto the inherited Stack under a shared lock. When
 * either event fires, every stored handler runs under that same lock. Stack enumeration yields the
 * newest item first, so handlers run in reverse order of registration.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Threading;

namespace CrtImplementationDetails;

internal class ModuleUninitializer : Stack
{
	private static object @lock;

	internal static ModuleUninitializer _ModuleUninitializer;

	[SecurityCritical]
	static ModuleUninitializer()
	{
		// The lock is created before the instance, so it already exists when a handler is added or
		// an event fires.
		@lock = new object();
		_ModuleUninitializer = new ModuleUninitializer();
	}

	[SecuritySafeCritical]
	private ModuleUninitializer()
	{
		EventHandler value = SingletonDomainUnload;
		AppDomain.CurrentDomain.DomainUnload += value;
		AppDomain.CurrentDomain.ProcessExit += value;
	}

	[SecuritySafeCritical]
	internal void AddHandler(EventHandler handler)
	{
		bool lockTaken = false;
		try
		{
			Monitor.Enter(@lock, ref lockTaken);
			// Prepares the delegate ahead of time so that calling it during shutdown needs no
			// further preparation.
			RuntimeHelpers.PrepareDelegate(handler);
			Push(handler);
		}
		finally
		{
			if (lockTaken)
			{
				Monitor.Exit(@lock);
			}
		}
	}

	[SecurityCritical]
	[PrePrepareMethod]
	private void SingletonDomainUnload(object source, EventArgs arguments)
	{
		lock (@lock)
		{
			IEnumerator enumerator = GetEnumerator();
			try
			{
				// The handlers are enumerated but never popped, so the stack is left unchanged
				// after the calls.
				while (enumerator.MoveNext())
				{
					((EventHandler)enumerator.Current)(source, arguments);
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}
	}
}
