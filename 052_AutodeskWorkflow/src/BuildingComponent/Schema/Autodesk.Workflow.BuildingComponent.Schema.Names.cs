/*
 * Exposes five category names as static string properties; each read builds a new managed String
 * from the null-terminated characters that a Module1 call returns.
 */
using System;

namespace Autodesk.Workflow.BuildingComponent.Schema
{
	public class Names
	{
		public static unsafe String CategoryElectrical
		{
			get
			{
				return new String(Module1.cao());
			}
		}
		public static unsafe String CategoryPipe
		{
			get
			{
				return new String(Module1.cap());
			}
		}
		public static unsafe String CategoryDuct
		{
			get
			{
				return new String(Module1.caq());
			}
		}
		public static unsafe String CategoryConduit
		{
			get
			{
				return new String(Module1.car());
			}
		}
		public static unsafe String CategoryCableTray
		{
			get
			{
				return new String(Module1.cas());
			}
		}
		/// <summary>
		/// Private, so the class is used only through its static members.
		/// </summary>
		private Names()
		{
		}
	};
};
