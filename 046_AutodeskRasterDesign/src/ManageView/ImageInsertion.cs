/*
 * Holds a name paired with a boxed value for an image insertion; InsertionManage has only an empty
 * constructor.
 */
using System;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.RasterDesign.ManageView
{
	public class InsertionManage
	{
		public InsertionManage(){}
	}

	public class ImageInsertion
	{
		private string name;
		/// <summary>
		/// The field is typed as ValueType, so any struct assigned to it is boxed.
		/// </summary>
		private ValueType valueId;

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public ValueType Value
		{
			get { return valueId; }
			set { valueId = value; }
		}

		public ImageInsertion(){}
	}
}
