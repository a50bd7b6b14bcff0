using System.Collections.Generic;
using Autodesk.RasterDesign.ApplicationServices;
using Autodesk.RasterDesign.ManageView;

namespace Autodesk.RasterDesign.Ribbon
{
	/// <summary>
	/// Option group of the image detach mode: the selected option is the setting's value.
	/// </summary>
	public class RDRadioButtonGroup_ImageDetach : RDRibbonItem_ValueInt
	{
		public RDRadioButtonGroup_ImageDetach()
		{
			this.VarName = IbVariables.VAR_DETACH_MODE;
		}
	}

	/// <summary>
	/// Option group of the prompt shown before merged vectors are deleted.
	/// </summary>
	public class RDRadioButtonGroup_PromptOption : RDRibbonItem_ValueBool
	{
		public RDRadioButtonGroup_PromptOption()
		{
			this.VarName = MgVariables.VAR_DISPLAY_DELETE_VECTOR_PROMPT;
		}
	}

	/// <summary>
	/// The merge options, one check box a setting.
	/// </summary>
	public class RDCheckBoxGroup_MergeOptions
	{
		public RDCheckBoxGroup_MergeOptions()
		{
			this.ExpandImage = new RDRibbonToggleButton { VarName = MgVariables.VAR_EXPAND_IMAGE_ON_VECTOR_IMAGE };
			this.RespectDisplayOrder = new RDRibbonToggleButton { VarName = MgVariables.VAR_RESPECT_DISPLAY_ORDER };
			this.CreateNewImage = new RDRibbonToggleButton { VarName = MgVariables.VAR_CREATE_NEW_IMAGE_ON_VECTOR_IMAGE };
		}

		public RDRibbonToggleButton ExpandImage { get; private set; }

		public RDRibbonToggleButton RespectDisplayOrder { get; private set; }

		public RDRibbonToggleButton CreateNewImage { get; private set; }
	}

	/// <summary>
	/// Option group of the vector tools' removal mode.
	/// </summary>
	public class RDRadioButtonGroup_VToolsRemoval : RDRibbonItem_ValueInt
	{
		public RDRadioButtonGroup_VToolsRemoval()
		{
			this.VarName = VtVariables.VAR_REMOVE_MODE;
		}
	}

	/// <summary>
	/// The image insertion choices, one ImageInsertion record an entry.
	/// </summary>
	public class ImageInsertionCombo
	{
		public ImageInsertionCombo()
		{
			this.Items = new List<ImageInsertion>();
		}

		public List<ImageInsertion> Items { get; private set; }
	}
}
