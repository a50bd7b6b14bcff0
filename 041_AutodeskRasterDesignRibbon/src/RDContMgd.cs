using System.Collections.Generic;

namespace Autodesk.RasterDesign.Ribbon
{
	/// <summary>
	/// The ribbon items that the ribbon has copied in (CopyFrom), found again by their RDID; an item
	/// with the same RDID replaces the earlier one.
	/// </summary>
	public class RDContMgd
	{
		private static readonly Dictionary<string, IRDRibbonItem> items = new Dictionary<string, IRDRibbonItem>();

		public static void AddItem(IRDRibbonItem item)
		{
			if (item == null || string.IsNullOrEmpty(item.RDID))
				return;
			items[item.RDID] = item;
		}

		/// <summary>
		/// Null when no item has this RDID.
		/// </summary>
		public static IRDRibbonItem GetContByRDID(string rdID)
		{
			IRDRibbonItem item;
			if (rdID != null && items.TryGetValue(rdID, out item))
				return item;
			return null;
		}
	}
}
