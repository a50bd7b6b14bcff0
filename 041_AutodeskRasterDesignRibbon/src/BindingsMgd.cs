/*
 * Lazily builds a shared set of six ribbon toggle buttons, each bound to one RD variable by name.
 * Reading a property creates its button on first use, sets VarName, registers it with
 * AeciRibbonEventManager and pulls the current value. Later valueChange notifications under that
 * name then refresh it through the button's own reactor. Callers share the buttons through the
 * static instance; nothing here disposes or unregisters them.
 */
using Autodesk.RasterDesign.ApplicationServices;
using System.Windows;

namespace Autodesk.RasterDesign.Ribbon
{
	public class BindingsMgd
	{
		/// <summary>
		/// Backing fields stay null until their getter runs for the first time.
		/// </summary>
		private RDRibbonToggleButton m_depend_auto_close_loops;

		private RDRibbonToggleButton m_StopAtInt;

		private RDRibbonToggleButton m_StopAtVectorInt;

		private RDRibbonToggleButton m_OverrideSnap;

		private RDRibbonToggleButton m_OverridePolarTracking;

		private RDRibbonToggleButton m_OverrideOrtho;

		public RDRibbonToggleButton depend_auto_close_loops
		{
			get
			{
				// First access only: build the button and name its variable, then register it so
				// change events for that name refresh it. Last, read the current value so it
				// starts in sync. Each getter below repeats this order with its own name.
				if (m_depend_auto_close_loops == null)
				{
					m_depend_auto_close_loops = new RDRibbonToggleButton();
					m_depend_auto_close_loops.VarName = "AutoCloseLoops";
					AeciRibbonEventManager.addListener(m_depend_auto_close_loops, m_depend_auto_close_loops.VarName);
					m_depend_auto_close_loops.GetAllValuesFromRD();
				}
				return m_depend_auto_close_loops;
			}
		}

		public RDRibbonToggleButton StopAtInt
		{
			get
			{
				if (m_StopAtInt == null)
				{
					m_StopAtInt = new RDRibbonToggleButton();
					m_StopAtInt.VarName = "StopAtInt";
					AeciRibbonEventManager.addListener(m_StopAtInt, m_StopAtInt.VarName);
					m_StopAtInt.GetAllValuesFromRD();
				}
				return m_StopAtInt;
			}
		}

		public RDRibbonToggleButton StopAtVectorInt
		{
			get
			{
				if (m_StopAtVectorInt == null)
				{
					m_StopAtVectorInt = new RDRibbonToggleButton();
					m_StopAtVectorInt.VarName = "StopAtVectorInt";
					AeciRibbonEventManager.addListener(m_StopAtVectorInt, m_StopAtVectorInt.VarName);
					m_StopAtVectorInt.GetAllValuesFromRD();
				}
				return m_StopAtVectorInt;
			}
		}

		public RDRibbonToggleButton OverrideSnap
		{
			get
			{
				if (m_OverrideSnap == null)
				{
					m_OverrideSnap = new RDRibbonToggleButton();
					m_OverrideSnap.VarName = "OverrideSnap";
					AeciRibbonEventManager.addListener(m_OverrideSnap, m_OverrideSnap.VarName);
					m_OverrideSnap.GetAllValuesFromRD();
				}
				return m_OverrideSnap;
			}
		}

		public RDRibbonToggleButton OverridePolarTracking
		{
			get
			{
				if (m_OverridePolarTracking == null)
				{
					m_OverridePolarTracking = new RDRibbonToggleButton();
					m_OverridePolarTracking.VarName = "OverridePolarTracking";
					AeciRibbonEventManager.addListener(m_OverridePolarTracking, m_OverridePolarTracking.VarName);
					m_OverridePolarTracking.GetAllValuesFromRD();
				}
				return m_OverridePolarTracking;
			}
		}

		public RDRibbonToggleButton OverrideOrtho
		{
			get
			{
				if (m_OverrideOrtho == null)
				{
					m_OverrideOrtho = new RDRibbonToggleButton();
					m_OverrideOrtho.VarName = "OverrideOrtho";
					AeciRibbonEventManager.addListener(m_OverrideOrtho, m_OverrideOrtho.VarName);
					m_OverrideOrtho.GetAllValuesFromRD();
				}
				return m_OverrideOrtho;
			}
		}

		/// <summary>
		/// Created at type initialization, but the buttons inside are still built only when each
		/// property is first read.
		/// </summary>
		public static BindingsMgd instance = new BindingsMgd();
	}
}
