/*
 * Exposes five settings, among them removal mode and loop closing, under string names and returns
 * each one as a boxed object through getValue.
 */
using System;

namespace Autodesk.RasterDesign.ApplicationServices
{
	public partial class VtVariables:AeciIVariableWapper
	{
		public static String VAR_REMOVE_MODE = "RemovalMode";
		public static String VAR_PAN_TO_DECISION_POINT = "PanToDecisionPt";
		public static String VAR_AUTO_CLOSE_LOOPS = "AutoCloseLoops";
		/// <summary>
		/// The constant is spelled TOLERACE, but the key it holds is "ClosedLoopsTol". Callers must
		/// use the key string, which getValue maps to closedLoopsTol().
		/// </summary>
		public static String VAR_CLOSE_LOOP_TOLERACE = "ClosedLoopsTol";
		public static String VAR_VECTOR_STOP_AT_INTERACTION = "StopAtVectorInt";
		public static String[] VT_VARIABLE_NAMES = { VAR_REMOVE_MODE, VAR_PAN_TO_DECISION_POINT, VAR_AUTO_CLOSE_LOOPS, VAR_CLOSE_LOOP_TOLERACE, VAR_VECTOR_STOP_AT_INTERACTION};

		#region AeciIVariableWapper Members

		public virtual String[] valueNames()
		{
			return VT_VARIABLE_NAMES;
		}

		public virtual Object getValue(String valueName)
		{
			// Unmatched names return null.
			if( valueName.Equals(VAR_REMOVE_MODE))
				return removalMode();
			else if( valueName.Equals(VAR_PAN_TO_DECISION_POINT))
				return panToDecisionPt();
			else if( valueName.Equals(VAR_AUTO_CLOSE_LOOPS))
				return autoCloseLoops();
			else if( valueName.Equals(VAR_CLOSE_LOOP_TOLERACE))
				return closedLoopsTol();
			else if( valueName.Equals(VAR_VECTOR_STOP_AT_INTERACTION))
				return stopAtVectorInt();

			return null;
		}

		#endregion
	}
}
