/*
 * Maps five vector-merge settings to string names and reads or writes each one through a typed
 * getter or setter, so a name-keyed table can reach them with plain objects. Both getValue and
 * setValue pick the accessor by comparing the name against the same constants that valueNames
 * returns.
 */
using System;

namespace Autodesk.RasterDesign.ApplicationServices
{
	public partial class MgVariables:AeciIVariableWapper
	{
		public static String VAR_DELETE_VECTOR_OPTION = "DeleteVectorOption";
		public static String VAR_DISPLAY_DELETE_VECTOR_PROMPT = "DisplayDeleteVectorPrompt";
		public static String VAR_EXPAND_IMAGE_ON_VECTOR_IMAGE = "ExpandImageOnVectorMerge";
		public static String VAR_RESPECT_DISPLAY_ORDER = "RespectDisplayOrder";
		public static String VAR_CREATE_NEW_IMAGE_ON_VECTOR_IMAGE = "CreateNewRasterOnVectorMerge";
		/// <summary>
		/// These strings become keys in the shared wrapper table, so none may repeat a name that
		/// another wrapper already uses.
		/// </summary>
		public static String[] MG_VARIABLE_NAMES = { VAR_DELETE_VECTOR_OPTION, VAR_DISPLAY_DELETE_VECTOR_PROMPT, VAR_EXPAND_IMAGE_ON_VECTOR_IMAGE, VAR_RESPECT_DISPLAY_ORDER, VAR_CREATE_NEW_IMAGE_ON_VECTOR_IMAGE};

		#region AeciIVariableWapper Members

		public virtual String[] valueNames()
		{
			return MG_VARIABLE_NAMES;
		}

		public virtual Object getValue(String valueName)
		{
			if( valueName.Equals(VAR_DELETE_VECTOR_OPTION))
				return deleteVectorOption();
			else if( valueName.Equals(VAR_DISPLAY_DELETE_VECTOR_PROMPT))
				return displayDeleteVectorPrompt();
			else if( valueName.Equals(VAR_EXPAND_IMAGE_ON_VECTOR_IMAGE))
				return expandImageOnVectorMerge();
			else if( valueName.Equals(VAR_RESPECT_DISPLAY_ORDER))
				return respectDisplayOrder();
			else if( valueName.Equals(VAR_CREATE_NEW_IMAGE_ON_VECTOR_IMAGE))
				return createNewRasterOnVectorMerge();

			return null;
		}

		/// <summary>
		/// Values are unboxed to the exact type, so passing a boxed int for "RespectDisplayOrder"
		/// throws InvalidCastException, and "DeleteVectorOption" needs a VectorOptions value. An
		/// unknown name changes nothing.
		/// </summary>
		public virtual void setValue(String valueName, Object value)
		{
			if( valueName.Equals(VAR_DELETE_VECTOR_OPTION))
				setDeleteVectorOption((VectorOptions)value);
			else if( valueName.Equals(VAR_DISPLAY_DELETE_VECTOR_PROMPT))
				setDisplayDeleteVectorPrompt((bool)value);
			else if( valueName.Equals(VAR_EXPAND_IMAGE_ON_VECTOR_IMAGE))
				setExpandImageOnVectorMerge((bool)value);
			else if( valueName.Equals(VAR_RESPECT_DISPLAY_ORDER))
				setRespectDisplayOrder((bool)value);
			else if( valueName.Equals(VAR_CREATE_NEW_IMAGE_ON_VECTOR_IMAGE))
				setCreateNewRasterOnVectorMerge((bool)value);
		}

		#endregion
	}
}
