using System;

namespace Autodesk.RasterDesign.ApplicationServices
{
	/// <summary>
	/// The value getters and setValue: each setting is the host system variable named by its value name.
	/// </summary>
	public partial class VtVariables
	{
		public int removalMode()
		{
			return AeciVariableStore.GetInt(VAR_REMOVE_MODE);
		}

		public bool panToDecisionPt()
		{
			return AeciVariableStore.GetBool(VAR_PAN_TO_DECISION_POINT);
		}

		public bool autoCloseLoops()
		{
			return AeciVariableStore.GetBool(VAR_AUTO_CLOSE_LOOPS);
		}

		public double closedLoopsTol()
		{
			return AeciVariableStore.GetDouble(VAR_CLOSE_LOOP_TOLERACE);
		}

		public bool stopAtVectorInt()
		{
			return AeciVariableStore.GetBool(VAR_VECTOR_STOP_AT_INTERACTION);
		}

		/// <summary>
		/// Writes a named setting; unknown names are ignored.
		/// </summary>
		public virtual void setValue(String valueName, Object value)
		{
			if( valueName.Equals(VAR_REMOVE_MODE))
				AeciVariableStore.Set(VAR_REMOVE_MODE, (int)value);
			else if( valueName.Equals(VAR_PAN_TO_DECISION_POINT))
				AeciVariableStore.Set(VAR_PAN_TO_DECISION_POINT, (bool)value);
			else if( valueName.Equals(VAR_AUTO_CLOSE_LOOPS))
				AeciVariableStore.Set(VAR_AUTO_CLOSE_LOOPS, (bool)value);
			else if( valueName.Equals(VAR_CLOSE_LOOP_TOLERACE))
				AeciVariableStore.Set(VAR_CLOSE_LOOP_TOLERACE, (double)value);
			else if( valueName.Equals(VAR_VECTOR_STOP_AT_INTERACTION))
				AeciVariableStore.Set(VAR_VECTOR_STOP_AT_INTERACTION, (bool)value);
		}
	}
}
