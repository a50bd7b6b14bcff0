/*
 * Holds one process-wide instance each of the image-detach, prompt-option, vector-removal radio
 * groups, the merge-options check-box group and the image-insertion combo, so every caller shares
 * the same objects.
 */
namespace Autodesk.RasterDesign.Ribbon
{
	public class RDComboMgd
	{
		public static RDRadioButtonGroup_ImageDetach instance_ImageDetach = new RDRadioButtonGroup_ImageDetach();

		public static RDRadioButtonGroup_PromptOption instance_PromptOption = new RDRadioButtonGroup_PromptOption();

		public static RDCheckBoxGroup_MergeOptions instance_MergeOptions = new RDCheckBoxGroup_MergeOptions();

		public static RDRadioButtonGroup_VToolsRemoval instance_VToolsRemoval = new RDRadioButtonGroup_VToolsRemoval();

		public static ImageInsertionCombo instance_ImageInsertCombo = new ImageInsertionCombo();
	}
}
