/*
 * Keeps one shared stack of EventHandler callbacks that run when the current AppDomain unloads or
 * the process exits. The static constructor creates the lock and the instance, whose constructor
 * subscribes SingletonDomainUnload to both events. AddHandler prepares each delegate and pushes it
 * under the lock; SingletonDomainUnload then calls the handlers under the same lock in stack
 * order, so the last one added runs first.
 */
using System;
using System.Collections;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

namespace CrtImplementationDetails
{
	internal class ModuleUninitializer : Stack
	{
		private static object @lock;

		[SecurityCritical] static ModuleUninitializer() { @lock = new object(); _ModuleUninitializer = new ModuleUninitializer(); }
		[SecuritySafeCritical] private ModuleUninitializer() { EventHandler handler = new EventHandler(SingletonDomainUnload); AppDomain.CurrentDomain.DomainUnload += handler; AppDomain.CurrentDomain.ProcessExit += handler; }

		[PrePrepareMethod]
		[SecurityCritical] private void SingletonDomainUnload(object source, EventArgs arguments)
		{ lock (@lock) { foreach(EventHandler handler in this) { handler(source, arguments); } } }

		[SecuritySafeCritical] internal void AddHandler(EventHandler handler) { lock (@lock) { RuntimeHelpers.PrepareDelegate(handler); this.Push(handler); } }

		internal static ModuleUninitializer _ModuleUninitializer;
	}
}
