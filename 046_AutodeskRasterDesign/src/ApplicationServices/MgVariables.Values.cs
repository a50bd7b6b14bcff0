/*
 * Reads and writes the merge settings as host system variables, using one getter and setter pair
 * per setting, all through AeciVariableStore. Every getter reads the host again on each call, so
 * nothing is cached here.
 */
using System;

namespace Autodesk.RasterDesign.ApplicationServices
{
	/// <summary>
	/// The merge settings' getters and setters: each setting is the host system variable named by its value name.
	/// </summary>
	public partial class MgVariables
	{
		public VectorOptions deleteVectorOption()
		{
			// The stored value is read as an integer and then cast, and the cast keeps any number,
			// even one that matches no VectorOptions member.
			return (VectorOptions)AeciVariableStore.GetInt(VAR_DELETE_VECTOR_OPTION);
		}

		public void setDeleteVectorOption(VectorOptions value)
		{
			// Set sees an Enum and writes it as a 16-bit integer, so a member whose value is 2 is
			// stored as (short)2.
			AeciVariableStore.Set(VAR_DELETE_VECTOR_OPTION, value);
		}

		public bool displayDeleteVectorPrompt()
		{
			return AeciVariableStore.GetBool(VAR_DISPLAY_DELETE_VECTOR_PROMPT);
		}

		public void setDisplayDeleteVectorPrompt(bool value)
		{
			// Set stores true as (short)1 and false as (short)0.
			AeciVariableStore.Set(VAR_DISPLAY_DELETE_VECTOR_PROMPT, value);
		}

		public bool expandImageOnVectorMerge()
		{
			return AeciVariableStore.GetBool(VAR_EXPAND_IMAGE_ON_VECTOR_IMAGE);
		}

		public void setExpandImageOnVectorMerge(bool value)
		{
			AeciVariableStore.Set(VAR_EXPAND_IMAGE_ON_VECTOR_IMAGE, value);
		}

		public bool respectDisplayOrder()
		{
			return AeciVariableStore.GetBool(VAR_RESPECT_DISPLAY_ORDER);
		}

		public void setRespectDisplayOrder(bool value)
		{
			AeciVariableStore.Set(VAR_RESPECT_DISPLAY_ORDER, value);
		}

		public bool createNewRasterOnVectorMerge()
		{
			return AeciVariableStore.GetBool(VAR_CREATE_NEW_IMAGE_ON_VECTOR_IMAGE);
		}

		public void setCreateNewRasterOnVectorMerge(bool value)
		{
			AeciVariableStore.Set(VAR_CREATE_NEW_IMAGE_ON_VECTOR_IMAGE, value);
		}

	}
}
