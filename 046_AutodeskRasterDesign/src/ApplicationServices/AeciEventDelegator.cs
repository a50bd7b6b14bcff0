/*
 * Keeps value-change reactors in a singly linked chain, with one reactor per node. New reactors go
 * to the tail. An event is handed down the chain, so every reactor hears it in the order it was
 * added, and a reactor added twice hears it twice.
 */
using System;

namespace Autodesk.RasterDesign.ApplicationServices
{
	internal class AeciEventDelegator
	{
		private AeciIValueReactor m_reactor;
		private AeciEventDelegator next;

		public AeciEventDelegator(AeciIValueReactor reactor)
		{
			m_reactor = reactor;
			next = null;
		}

		/// <summary>
		/// Add more than one reactor to the delegator
		/// </summary>
		/// <param name="reactor">the reactor to add</param>
		public void addReactor(AeciIValueReactor reactor)
		{
			AeciEventDelegator next = this.next;
			if (next == null)
			{
				this.next = new AeciEventDelegator(reactor);
			}
			else
			{
				next.addReactor(reactor);
			}
		}

		public void delegateEvent(String sVarName) 
		{
			m_reactor.valueChange(sVarName);
			AeciEventDelegator next = this.next;
			if (next != null)
			{
				next.delegateEvent(sVarName);
			}
		}
	}
}
