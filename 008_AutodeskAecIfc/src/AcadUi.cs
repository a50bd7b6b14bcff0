using System;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.GraphicsSystem;
using Autodesk.AutoCAD.Geometry;
using AcadApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;


namespace Autodesk.Aec.Ifc
{
	/// <summary>
	/// Utility class for commonly used AutoCAD UI functions
	/// </summary>

	public class AcadUi
	{
		/// <summary>
		/// All members are static, and every prompt and output helper works on the document that is
		/// active at the moment of the call.
		/// </summary>
		public AcadUi()
		{
		}

		/// <summary>
		/// Prints a string to the AutoCAD command window
		/// </summary>
		/// <param name="str">The string to be printed</param>
		public static void PrintToCmdLine(string str)
		{
			// Needs an active document; the text is written as given, so callers supply their own
			// line breaks.
			Editor ed = AcadApp.DocumentManager.MdiActiveDocument.Editor;
			ed.WriteMessage(str);
		}

		/// <summary>
		/// Sends a string as a command to the AutoCAD command line
		/// </summary>
		/// <param name="str">The string to be sent</param>
		public static void SendCommandLine(string str)
		{
			Document doc = AcadApp.DocumentManager.MdiActiveDocument;
			// The trailing space ends the command as Enter would. The string is queued, not run at
			// once, so it executes only after the current command returns control.
			doc.SendStringToExecute(str + " ", true, false, true);
		}

		/// <summary>
		/// Zooms the current viewport's extents to the specified dimensions 
		/// </summary>
		/// <param name="doc">The AutoCAD Document</param>
		/// <param name="minExtent">The lower left X,Y,Z of the bounding box we're zooming to (VCS)</param>
		/// <param name="maxExtent">The upper right X,Y,Z of the bounding box we're zooming to (VCS)</param>
		public static void ZoomExtent(Document doc, Point3d minExtent, Point3d maxExtent)
		{
			// Zooms only the viewport whose number is passed to both calls below; the two numbers
			// must stay equal so the zoomed view is written back to the viewport it came from.
			Manager gsm = doc.GraphicsManager;
			ulong guidKey = Autodesk.AutoCAD.UniqueString.Intern("3D Drawing");
			KernelDescriptor desc = new KernelDescriptor();
			// The view is obtained from a kernel that meets the "3D Drawing" requirement.
			desc.addRequirement(guidKey);
			Autodesk.AutoCAD.GraphicsSystem.View curView = gsm.ObtainAcGsView((short)2, desc);
			// This only changes the graphics view. The drawing's viewport keeps its old extents
			// until the next call copies the view back.
			curView.ZoomExtents(minExtent, maxExtent);
			gsm.SetViewportFromView((short)2, curView, true, true, true);
		}

		/// <summary>
		/// Converts a 3D point to a string value
		/// </summary>
		/// <param name="pt">The 3D point to convert</param>
		/// <param name="unitType">The units with which to represent the value</param>
		/// <param name="prec">The precision of the value (number of decimal places)</param>
		/// <returns>string representation of 3D point</returns>
		public static string PtToStr(Point3d pt, DistanceUnitFormat unitType, int prec)
		{
			// Each coordinate goes through the distance converter, so the result has the shape
			// "(X, Y, Z)" in the requested unit format and precision.
			String xStr = Converter.DistanceToString(pt.X, unitType, prec);
			String yStr = Converter.DistanceToString(pt.Y, unitType, prec);
			String zStr = Converter.DistanceToString(pt.Z, unitType, prec);
			return string.Format ("({0}, {1}, {2})", xStr, yStr, zStr);
		}

		/// <summary>
		/// Converts a 3D point to a string value
		/// </summary>
		/// <param name="pt">The 3D Point to convert</param>
		/// <returns>string representation of 3D point</returns>
		public static string PtToStr(Point3d pt)
		{
			// All the short overloads pass DistanceUnitFormat.Current and -1, so default
			// formatting stays in one code path.
			return PtToStr(pt, DistanceUnitFormat.Current, -1);
		}

		/// <summary>
		/// Converts a 2D point to a string value
		/// </summary>
		/// <param name="pt">The 2D point to convert</param>
		/// <param name="unitType">The units with which to represent the value</param>
		/// <param name="prec">The precision of the value</param>
		/// <returns>string representation of 2D point</returns>
		public static string PtToStr(Point2d pt, DistanceUnitFormat unitType, int prec)
		{
			String xStr = Converter.DistanceToString(pt.X, unitType, prec);
			String yStr = Converter.DistanceToString(pt.Y, unitType, prec);
			return string.Format ("({0}, {1})", xStr, yStr);
		}

		/// <summary>
		/// Converts a 2D point to a string value
		/// </summary>
		/// <param name="pt">The 2D point to convert</param>
		/// <returns>string representation of 2D point</returns>
		public static string PtToStr(Point2d pt)
		{
			return PtToStr(pt, DistanceUnitFormat.Current, -1);
		}


		/// <summary>
		/// Converts a 2D scale to a string value
		/// </summary>
		/// <param name="sc">The 2D scale to convert</param>
		/// <param name="unitType">The units with which to represent the value</param>
		/// <param name="prec">The precision of the value</param>
		/// <returns>string representation of 2D scale</returns>
		public static string ScaleToStr(Scale2d sc, DistanceUnitFormat unitType, int prec)
		{
			// Scale factors are formatted as distances, so the unit format also applies to these
			// dimensionless values.
			String xStr = Converter.DistanceToString(sc.X, unitType, prec);
			String yStr = Converter.DistanceToString(sc.Y, unitType, prec);
			return string.Format("({0}, {1})", xStr, yStr);
		}

		/// <summary>
		/// Converts a 2D scale to a string value
		/// </summary>
		/// <param name="sc">The 2D scale to convert</param>
		/// <returns>string representation of 2D scale</returns>
		public static string ScaleToStr(Scale2d sc)
		{
			return ScaleToStr(sc, DistanceUnitFormat.Current, -1);
		}

		/// <summary>
		/// Converts 3D scale to a string value
		/// </summary>
		/// <param name="sc">The 3D scale to convert</param>
		/// <param name="unitType">The units with which to represent the value</param>
		/// <param name="prec">The precision of the value</param>
		/// <returns>string representation of 3D scale</returns>
		public static string ScaleToStr(Scale3d sc, DistanceUnitFormat unitType, int prec)
		{
			String xStr = Converter.DistanceToString(sc.X, unitType, prec);
			String yStr = Converter.DistanceToString(sc.Y, unitType, prec);
			String zStr = Converter.DistanceToString(sc.Z, unitType, prec);
			return string.Format("({0}, {1}, {2})", xStr, yStr, zStr);
		}

		/// <summary>
		/// Converts 3D scale to a string value
		/// </summary>
		/// <param name="sc">The 3D scale to convert</param>
		/// <returns>string representation of 3D scale</returns>
		public static string ScaleToStr(Scale3d sc)
		{
			return ScaleToStr(sc, DistanceUnitFormat.Current, -1);
		}

		/// <summary>
		/// Converts a 3D vector to a string value
		/// </summary>
		/// <param name="v">The 3D vector to convert</param>
		/// <param name="unitType">The units with which to represent the value</param>
		/// <param name="prec">The precision of the value</param>
		/// <returns>string representation of 3D vector</returns>
		public static string VecToStr(Vector3d v, DistanceUnitFormat unitType, int prec)
		{
			// Vector components are formatted as distances, like point coordinates.
			String xStr = Converter.DistanceToString(v.X, unitType, prec);
			String yStr = Converter.DistanceToString(v.Y, unitType, prec);
			String zStr = Converter.DistanceToString(v.Z, unitType, prec);
			return string.Format("({0}, {1}, {2})", xStr, yStr, zStr);
		}

		/// <summary>
		/// Converts a 3D vector to a string value
		/// </summary>
		/// <param name="v">The 3D vector to convert</param>
		/// <returns>string representation of 3D vector</returns>
		public static string VecToStr(Vector3d v)
		{
			return VecToStr(v, DistanceUnitFormat.Current, -1);
		}

		/// <summary>
		/// Converts a 2D vector to a string value
		/// </summary>
		/// <param name="v">The 2D vector to convert</param>
		/// <param name="unitType">The units with which to represent the value</param>
		/// <param name="prec">The precision of the value</param>
		/// <returns>string representation of the 2D vector</returns>
		public static string VecToStr(Vector2d v, DistanceUnitFormat unitType, int prec)
		{
			String xStr = Converter.DistanceToString(v.X, unitType, prec);
			String yStr = Converter.DistanceToString(v.Y, unitType, prec);
			return string.Format("({0}, {1})", xStr, yStr);
		}

		/// <summary>
		/// Converts a 2D vector to a string value
		/// </summary>
		/// <param name="v">The 2D vector to convert</param>
		/// <returns>string representation of the 2D vector</returns>
		public static string VecToStr(Vector2d v)
		{
			return VecToStr(v, DistanceUnitFormat.Current, -1);
		}

		/// <summary>
		/// Converts the RXObject into a string value
		/// </summary>
		/// <param name="obj">The RXObject to convert</param>
		/// <returns>string representation of the RXObject</returns>
		public static string ObjToRxClassStr(RXObject obj)
		{
			// A null obj throws here before any message is shown.
			RXClass rxClass = obj.GetRXClass();
			if (rxClass == null) 
			{
				// Shows a modal message box, so this formatter can block the UI whenever a class
				// is not registered.
				System.Windows.Forms.MessageBox.Show("AcRxObject class has not called rxInit()!");
				return "*Unknown*";
			}
			return rxClass.Name;
		}

		/// <summary>
		/// Converts a DBObject into the formatted string Class<handle>
		/// </summary>
		/// <param name="dbObj">The DBObject to be converted</param>
		/// <returns>string representation of the DBObject</returns>
		public static string ObjToRxClassAndHandleStr(DBObject dbObj)
		{
			// The class name is left-aligned and padded to 25 characters, and the handle is
			// right-aligned to 4. A class "AcDbLine" with handle "2A" gives "< AcDbLine", 17
			// spaces, one separator space, then "  2A >". Longer values widen the field and are
			// not cut.
			string str = ObjToRxClassStr(dbObj);
			return string.Format("< {0,-25} {1,4} >", str, dbObj.Handle.ToString());
		}

		/// <summary>
		/// Converts an ObjectId into the formatted string Class<handle>
		/// </summary>
		/// <param name="objId">The ObjectId to be converted</param>
		/// <returns>string representation of the DBObject</returns>
		public static string ObjToRxClassAndHandleStr(ObjectId objId)
		{
			// Checked first because a null id has no database to start a transaction in.
			if (objId.IsNull)
				return "(null)";

			// Uses the id's own database, so this works for objects outside the active drawing.
			Autodesk.AutoCAD.DatabaseServices.TransactionManager tm = objId.Database.TransactionManager;
			string str;

			using (Transaction trans = tm.StartTransaction())
			{
				// Passing true also opens erased objects, so erased ids still format instead of
				// throwing.
				DBObject dbObj = trans.GetObject(objId, OpenMode.ForRead, true);
				str = ObjToRxClassAndHandleStr(dbObj);
				// The object was only read; committing just ends the transaction.
				trans.Commit();
			}

			return str;
		}

		/// <summary>
		/// Converts a DBObject into the formatted string "Type<handle>"
		/// </summary>
		/// <param name="dbObj">The DBObject to convert</param>
		/// <returns>string representation of the DBObject</returns>
		public static string ObjToTypeAndHandleStr(DBObject dbObj)
		{
			// Uses the .NET wrapper type name, not the RX class name, with a 20-character column
			// instead of 25.
			string str = dbObj.GetType().Name;
			return string.Format("< {0,-20} {1,4} >", str, dbObj.Handle.ToString());
		}

		/// <summary>
		/// Converts an ObjectId into the formatted string "Type<handle>"
		/// </summary>
		/// <param name="objId">The ObjectId to convert</param>
		/// <returns>string representation of the DBObject</returns>
		public static string ObjToTypeAndHandleStr(ObjectId objId)
		{
			if (objId.IsNull)
				return "(null)";

			Autodesk.AutoCAD.DatabaseServices.TransactionManager tm = objId.Database.TransactionManager;
			string str;

			using (Transaction trans = tm.StartTransaction())
			{
				// Erased objects are opened too, as in the RX class overload.
				DBObject dbObj = trans.GetObject(objId, OpenMode.ForRead, true);
				str = ObjToTypeAndHandleStr(dbObj);
				trans.Commit();
			}

			return str;
		}

		/// <summary>
		/// Converts a color index to a string value
		/// </summary>
		/// <param name="color">The color index to convert</param>
		/// <param name="convertStandard">Whether or not to convert standard color indexes (1-7)</param>
		/// <returns>Color name as a string</returns>
		public static string ColorIndexToStr(int color, bool convertStandard)
		{
			string colorStr;
			// Negative indexes are reported by their magnitude, so -3 and 3 give the same text.
			// Math.Abs throws OverflowException for int.MinValue.
			color = Math.Abs(color);
			// 0 and 256 are named whatever convertStandard is. So (256, false) gives "ByLayer",
			// (3, true) gives "3-Green", and (3, false) gives "3".
			if (color == 0)
				colorStr = "ByBlock";
			else if (color == 256)
				colorStr = "ByLayer";
			else if (convertStandard)
			{
				if (color == 1)
					colorStr = "1-Red";
				else if (color == 2)
					colorStr = "2-Yellow";
				else if (color == 3)
					colorStr = "3-Green";
				else if (color == 4)
					colorStr = "4-Cyan";
				else if (color == 5)
					colorStr = "5-Blue";
				else if (color == 6)
					colorStr = "6-Magenta";
				else if (color == 7)
					colorStr = "7-White";
				else
					colorStr = color.ToString();
			}
			else
				colorStr = color.ToString();

			return (colorStr);
		}

		/// <summary>
		/// Converts a database to a string value
		/// </summary>
		/// <param name="db">The database to convert</param>
		/// <returns>string representation of the database</returns>
		public static string DbToStr(Database db)
		{
			if (db == null)
			{
				return "(null)";
			}
			else
			{
				// Returns the database's Filename as it stands; only a null database gets the
				// "(null)" text.
				return db.Filename;
			}
		}

		/// <summary>
		/// Prompt the user with a Yes/No prompt, and return user input
		/// </summary>
		/// <param name="prmpt">Prompt</param>
		/// <param name="def">Default value</param>
		/// <param name="answer">User input</param>
		/// <returns>PromptStatus of the prompt</returns>
		/// <example>
		/// <code>
		/// bool bAns;
		/// PromptStatus proStat = AcadUi.PromptYesNo("Are you happy?", false, out bAns)
		/// </code>
		/// </example>
		public static PromptStatus PromptYesNo(string prmpt, bool def, out bool answer)
		{
			Editor ed = AcadApp.DocumentManager.MdiActiveDocument.Editor;
			// answer is true only when the prompt returns OK and the keyword is "Yes". Callers
			// must check the returned status to tell a "No" from a cancel.
			answer = false;
			string strDef = def ? "Yes" : "No";

			// Prompt the user for YesNo input
			PromptKeywordOptions optKw = new PromptKeywordOptions(prmpt);
			// The "Yes" literal here must match the comparison below, or answer can never become
			// true.
			optKw.Keywords.Add("Yes");
			optKw.Keywords.Add("No");
			// strDef is always one of the two keywords added above.
			optKw.Keywords.Default = strDef;
			PromptResult resKw = ed.GetKeywords(optKw);

			// If successful, return the user input
			if (resKw.Status == PromptStatus.OK)
				if (resKw.StringResult == "Yes")
					answer = true;

			return resKw.Status;
		}

		/// <summary>
		/// Prompt the user for integer input
		/// </summary>
		/// <param name="prmpt">Prompt</param>
		/// <param name="bIntAllowArbitraryInput">Allow input other than that specified</param>
		/// <param name="bIntAllowNone">Allow 'null' user response (pressing enter)</param>
		/// <param name="bIntAllowZero">Allow user input to be zero</param>
		/// <param name="bIntAllowNegative">Allow user input to be negative</param>
		/// <param name="bIntUseDefault">Use the default specified</param>
		/// <param name="def">Default value</param>
		/// <param name="answer">User response</param>
		/// <returns>PromptStatus of the prompt</returns>
		public static PromptStatus PromptInteger(string prmpt, bool bIntAllowArbitraryInput, bool bIntAllowNone,
												bool bIntAllowZero, bool bIntAllowNegative, bool bIntUseDefault, int def, out int answer)
		{
			PromptIntegerOptions prmptIntOpt = new PromptIntegerOptions(prmpt);
			prmptIntOpt.AllowArbitraryInput = bIntAllowArbitraryInput;
			prmptIntOpt.AllowNone = bIntAllowNone;
			prmptIntOpt.AllowZero = bIntAllowZero;
			prmptIntOpt.AllowNegative = bIntAllowNegative;
			prmptIntOpt.UseDefaultValue = bIntUseDefault;
			// DefaultValue is only set when the default is in use, so def is ignored otherwise.
			if (bIntUseDefault)
				prmptIntOpt.DefaultValue = def;
			Editor ed = AcadApp.DocumentManager.MdiActiveDocument.Editor;
			PromptIntegerResult prmptIntResult = ed.GetInteger(prmptIntOpt);
			// Any status other than OK yields 0. When zero is allowed, a 0 answer means nothing
			// without the returned status.
			if (prmptIntResult.Status == PromptStatus.OK)
				answer = prmptIntResult.Value;
			else
				answer = 0;

			return prmptIntResult.Status;
		}

		/// <summary>
		/// Prompt the user for string input
		/// </summary>
		/// <param name="prmpt">Prompt</param>
		/// <param name="bStringAllowSpaces">Allow input with spaces</param>
		/// <param name="bStringUseDefault">Use the default value provided</param>
		/// <param name="def">Default value</param>
		/// <param name="result">User string response</param>
		/// <returns>PromptStatus of the prompt</returns>
		public static PromptStatus PromptString(string prmpt, bool bStringAllowSpaces, bool bStringUseDefault, string def, out string result)
		{
			PromptStringOptions prmptStrOpt = new PromptStringOptions(prmpt);
			// With spaces disallowed, a space ends the input the same way Enter does.
			prmptStrOpt.AllowSpaces = bStringAllowSpaces;
			prmptStrOpt.UseDefaultValue = bStringUseDefault;
			if (bStringUseDefault)
				prmptStrOpt.DefaultValue = def;
			Editor ed = AcadApp.DocumentManager.MdiActiveDocument.Editor;
			PromptResult prmptStrResult = ed.GetString(prmptStrOpt);
			// A non-OK status yields an empty string, which cannot be told apart from an empty
			// entry without the status.
			if (prmptStrResult.Status == PromptStatus.OK)
				result = prmptStrResult.StringResult;
			else
				result = "";

			return prmptStrResult.Status;
		}

		/// <summary>
		/// Present the user with a Save file dialog
		/// </summary>
		/// <param name="sCaption">Dialog caption</param>
		/// <param name="sDialogName">Root name for storing/restoring last location of dialog (i.e. ModelExport, ModelImport)</param>
		/// <param name="sFilter">file filter list</param>
		/// <param name="nFilterIndex">file filter index</param>
		/// <param name="sInitialDirectory">Default location of file</param>
		/// <param name="sInitialFileName">Default file</param>
		/// <returns>PromptFileNameResult Status and Data</returns>
		public static PromptFileNameResult PromptSaveFileDialog(string sCaption, string sDialogName, string sFilter, int nFilterIndex,
															string sInitialDirectory, string sInitialFileName)
		{
			Editor ed = AcadApp.DocumentManager.MdiActiveDocument.Editor;
			PromptSaveFileOptions optFS = new PromptSaveFileOptions(sCaption);
			// DialogName is the key under which the last dialog location is stored and restored.
			optFS.DialogName = sDialogName;
			optFS.Filter = sFilter;
			optFS.FilterIndex = nFilterIndex;
			optFS.InitialDirectory = sInitialDirectory;
			optFS.InitialFileName = sInitialFileName;
			PromptFileNameResult resFS = PromptFileDialog(optFS);

			return resFS;
		}



		/// <summary>
		/// Present the user with a Save file dialog
		/// </summary>
		/// <param name="sCaption">Dialog caption</param>
		/// <param name="sDialogName">Root name for storing/restoring last location of dialog (i.e. ModelExport, ModelImport)</param>
		/// <param name="sFilter">file filter list</param>
		/// <param name="sInitialDirectory">Default location of file</param>
		/// <param name="sInitialFileName">Default file</param>
		/// <returns>PromptFileNameResult Status and Data</returns>
		public static PromptFileNameResult PromptSaveFileDialog(string sCaption, string sDialogName, string sFilter, 
															string sInitialDirectory, string sInitialFileName)
		{
			Editor ed = AcadApp.DocumentManager.MdiActiveDocument.Editor;
			PromptSaveFileOptions optFS = new PromptSaveFileOptions(sCaption);
			optFS.DialogName = sDialogName;
			// FilterIndex is left at its option default in this overload.
			optFS.Filter = sFilter;
			optFS.InitialDirectory = sInitialDirectory;
			optFS.InitialFileName = sInitialFileName;
			PromptFileNameResult resFS = PromptFileDialog(optFS);

			return resFS;
		}

		/// <summary>
		/// Present the user with a Save file dialog
		/// </summary>
		/// <param name="sCaption">Dialog caption</param>
		/// <param name="sDialogName">Root name for storing/restoring last location of dialog (i.e. ModelExport, ModelImport)</param>
		/// <param name="sFilter">file filter list</param>
		/// <param name="sInitialDirectory">Default location of file</param>
		/// <param name="sInitialFileName">Default file</param>
		/// <param name="bAllowURL">Specifies whether URLs are allowed in the dialog.</param>
		/// <returns>PromptFileNameResult Status and Data</returns>
		public static PromptFileNameResult PromptSaveFileDialog(string sCaption, string sDialogName, string sFilter, string sInitialDirectory,
												string sInitialFileName, bool bAllowURL)
		{
			Editor ed = AcadApp.DocumentManager.MdiActiveDocument.Editor;
			PromptSaveFileOptions optFS = new PromptSaveFileOptions(sCaption);
			// Apart from AllowUrls, this overload sets the same options as the one without a
			// filter index.
			optFS.AllowUrls = bAllowURL;
			optFS.DialogName = sDialogName;
			optFS.Filter = sFilter;
			optFS.InitialDirectory = sInitialDirectory;
			optFS.InitialFileName = sInitialFileName;
			PromptFileNameResult resFS = PromptFileDialog(optFS);

			return resFS;
		}


		/// <summary>
		/// Present the user with an Open file dialog
		/// </summary>
		/// <param name="sCaption">Dialog caption</param>
		/// <param name="sDialogName">Root name for storing/restoring last location of dialog (i.e. ModelExport, ModelImport)</param>
		/// <param name="sFilter">file filter list</param>
		/// <param name="nFilterIndex">file filter index</param>
		/// <param name="sInitialDirectory">Default location of file</param>
		/// <param name="sInitialFileName">Default file</param>
		/// <param name="bSearchPath">Searches for the files using OpenFileOptions.SearchPath</param>
		/// <param name="bTransferRemoteFiles">Transfers the files from the server to their local path if not set, otherwise returns local path missing which causes editor to return new path</param>
		/// <returns>PromptFileNameResult Status and Data</returns>
		public static PromptFileNameResult PromptOpenFileDialog(string sCaption, string sDialogName, string sFilter, int nFilterIndex, 
													string sInitialDirectory, string sInitialFileName, bool bSearchPath, bool bTransferRemoteFiles)
		{
			Editor ed = AcadApp.DocumentManager.MdiActiveDocument.Editor;
			PromptOpenFileOptions optFS = new PromptOpenFileOptions(sCaption);
			optFS.DialogName = sDialogName;
			optFS.Filter = sFilter;
			optFS.FilterIndex = nFilterIndex;
			optFS.InitialDirectory = sInitialDirectory;
			optFS.InitialFileName = sInitialFileName;
			// SearchPath and TransferRemoteFiles are passed through unchanged to the open options.
			optFS.SearchPath = bSearchPath;
			optFS.TransferRemoteFiles = bTransferRemoteFiles;
			PromptFileNameResult resFS = PromptFileDialog(optFS);

			return resFS;
		}


		/// <summary>
		/// Present the user with an Open file dialog
		/// </summary>
		/// <param name="sCaption">Dialog caption</param>
		/// <param name="sDialogName">Root name for storing/restoring last location of dialog (i.e. ModelExport, ModelImport)</param>
		/// <param name="sFilter">file filter list</param>
		/// <param name="sInitialDirectory">Default location of file</param>
		/// <param name="sInitialFileName">Default file</param>
		/// <param name="bSearchPath">Searches for the files using OpenFileOptions.SearchPath</param>
		/// <param name="bTransferRemoteFiles">Transfers the files from the server to their local path if not set, otherwise returns local path missing which causes editor to return new path</param>
		/// <param name="bAllowURL">Specifies whether URLs are allowed in the dialog.</param>
		/// <returns>PromptFileNameResult Status and Data</returns>
		public static PromptFileNameResult PromptOpenFileDialog(string sCaption, string sDialogName, string sFilter, 
													string sInitialDirectory, string sInitialFileName, bool bSearchPath, bool bTransferRemoteFiles, bool bAllowURL)
		{
			Editor ed = AcadApp.DocumentManager.MdiActiveDocument.Editor;
			PromptOpenFileOptions optFS = new PromptOpenFileOptions(sCaption);
			// Same options as the open overload without a filter index, plus AllowUrls.
			optFS.AllowUrls = bAllowURL;
			optFS.DialogName = sDialogName;
			optFS.Filter = sFilter;
			optFS.InitialDirectory = sInitialDirectory;
			optFS.InitialFileName = sInitialFileName;
			optFS.SearchPath = bSearchPath;
			optFS.TransferRemoteFiles = bTransferRemoteFiles;
			PromptFileNameResult resFS = PromptFileDialog(optFS);

			return resFS;
		}


		/// <summary>
		/// Present the user with an Open file dialog
		/// </summary>
		/// <param name="sCaption">Dialog caption</param>
		/// <param name="sDialogName">Root name for storing/restoring last location of dialog (i.e. ModelExport, ModelImport)</param>
		/// <param name="sFilter">file filter list</param>
		/// <param name="sInitialDirectory">Default location of file</param>
		/// <param name="sInitialFileName">Default file</param>
		/// <param name="bSearchPath">Searches for the files using OpenFileOptions.SearchPath</param>
		/// <param name="bTransferRemoteFiles">Transfers the files from the server to their local path if not set, otherwise returns local path missing which causes editor to return new path</param>
		/// <returns>PromptFileNameResult Status and Data</returns>
		public static PromptFileNameResult PromptOpenFileDialog(string sCaption, string sDialogName, string sFilter, 
													string sInitialDirectory, string sInitialFileName, bool bSearchPath, bool bTransferRemoteFiles)
		{
			Editor ed = AcadApp.DocumentManager.MdiActiveDocument.Editor;
			PromptOpenFileOptions optFS = new PromptOpenFileOptions(sCaption);
			optFS.DialogName = sDialogName;
			optFS.Filter = sFilter;
			optFS.InitialDirectory = sInitialDirectory;
			optFS.InitialFileName = sInitialFileName;
			optFS.SearchPath = bSearchPath;
			optFS.TransferRemoteFiles = bTransferRemoteFiles;
			PromptFileNameResult resFS = PromptFileDialog(optFS);

			return resFS;
		}

		/// <summary>
		/// Present the user with an Open file dialog
		/// </summary>
		/// <param name="sCaption">Dialog caption</param>
		/// <param name="sDialogName">Root name for storing/restoring last location of dialog (i.e. ModelExport, ModelImport)</param>
		/// <param name="sFilter">file filter list</param>
		/// <param name="sInitialDirectory">Default location of file</param>
		/// <param name="sInitialFileName">Default file</param>
		/// <returns>PromptFileNameResult Status and Data</returns>
		public static PromptFileNameResult PromptOpenFileDialog(string sCaption, string sDialogName, string sFilter, 
													string sInitialDirectory, string sInitialFileName)
		{
			Editor ed = AcadApp.DocumentManager.MdiActiveDocument.Editor;
			PromptOpenFileOptions optFS = new PromptOpenFileOptions(sCaption);
			optFS.DialogName = sDialogName;
			optFS.Filter = sFilter;
			optFS.InitialDirectory = sInitialDirectory;
			optFS.InitialFileName = sInitialFileName;
			PromptFileNameResult resFS = PromptFileDialog(optFS);

			return resFS;
		}

		/// <summary>
		/// Present the user with an Open file dialog
		/// </summary>
		/// <param name="sCaption">Dialog caption</param>
		/// <param name="sDialogName">Root name for storing/restoring last location of dialog (i.e. ModelExport, ModelImport)</param>
		/// <param name="sFilter">file filter list</param>
		/// <param name="sInitialDirectory">Default location of file</param>
		/// <param name="sInitialFileName">Default file</param>
		/// <param name="bAllowURL">Specifies whether URLs are allowed in the dialog.</param>
		/// <returns>PromptFileNameResult Status and Data</returns>
		public static PromptFileNameResult PromptOpenFileDialog(string sCaption, string sDialogName, string sFilter, 
			string sInitialDirectory, string sInitialFileName, bool bAllowURL)
		{
			Editor ed = AcadApp.DocumentManager.MdiActiveDocument.Editor;
			PromptOpenFileOptions optFS = new PromptOpenFileOptions(sCaption);
			// SearchPath and TransferRemoteFiles keep their option defaults here.
			optFS.DialogName = sDialogName;
			optFS.Filter = sFilter;
			optFS.InitialDirectory = sInitialDirectory;
			optFS.InitialFileName = sInitialFileName;
			optFS.AllowUrls = bAllowURL;
			PromptFileNameResult resFS = PromptFileDialog(optFS);

			return resFS;
		}


		/// <summary>
		/// Present the user with an Open or Save file dialog
		/// </summary>
		/// <param name="pfOpt">The PromptFileOption object which is cast as an OpenFileOptions or SaveFileOptions class to get the results</param>
		/// <returns>PromptFileNameResult Status and Data</returns>
		private static PromptFileNameResult PromptFileDialog(PromptFileOptions pfOpt)
		{
			Editor ed = AcadApp.DocumentManager.MdiActiveDocument.Editor;

			// set filedia variable to value of 1 if it is 0 otherwise ignore it
			object osysvar = AcadApp.GetSystemVariable("FILEDIA");
			// The system variable comes back as a boxed value, so it is compared as text; only an
			// exact "0" counts as off.
			string st = osysvar.ToString();
			if (st == "0")
			{
				// With FILEDIA at 0 the file prompt would be asked on the command line. Forcing 1
				// makes a dialog appear.
				AcadApp.SetSystemVariable("FILEDIA", 1);
			}
	
			// get results of dialog
			PromptFileNameResult file = null;
			// Options of any other type leave file null, and callers receive null instead of a
			// result.
			if(pfOpt is PromptOpenFileOptions)
				file = ed.GetFileNameForOpen(pfOpt as PromptOpenFileOptions);
			else if(pfOpt is PromptSaveFileOptions)
				file = ed.GetFileNameForSave(pfOpt as PromptSaveFileOptions);

			// reset the file dialog value if it was orignially 0
			if (st == "0")
			{
				// Restores the user's setting so forcing the dialog does not outlast this prompt.
				AcadApp.SetSystemVariable("FILEDIA", 0);
			}

			return file;
		}

		/// <summary>
		/// Get the specified dialogs initial directory
		/// </summary>
		/// <param name="sDialogName">The specified dialog name</param>
		/// <returns>Specified dialogs initial directory</returns>
		public static string GetDialogsInitialDirectory(string sDialogName)
		{
			// Only AutoCAD runtime exceptions are swallowed; any other exception reaches the
			// caller.
			try
			{	
				UserConfigurationManager ucMngr = AcadApp.UserConfigurationManager;
				Autodesk.AutoCAD.Runtime.IConfigurationSection iProfSect = ucMngr.OpenCurrentProfile();
				Autodesk.AutoCAD.Runtime.IConfigurationSection iDialogsSect = iProfSect.OpenSubsection("Dialogs");
				// A dialog that never stored a location has no subsection, and this returns an
				// empty string.
				if (!iDialogsSect.ContainsSubsection(sDialogName)) return string.Empty;
				Autodesk.AutoCAD.Runtime.IConfigurationSection iSpecDialogSect = iDialogsSect.OpenSubsection(sDialogName);
				object sgetInitDir = iSpecDialogSect.ReadProperty("InitialDirectory", string.Empty);
				// Convert.ToString turns a null property value into an empty string, so this path
				// never returns null.
				string sReturnVal = Convert.ToString(sgetInitDir);
				return sReturnVal;
			}
			catch (Autodesk.AutoCAD.Runtime.Exception)
			{
			}
			return string.Empty;
		}

		/// <summary>
		/// Prompts the user to select entities, and returns them in a selection set
		/// </summary>
		/// <param name="selSet">The selection set of entites chosen by the user</param> 
		/// <returns>Successful or not</returns>
		public static bool GetSelSetFromUser(out ObjectIdCollection selSet)
		{
			// selSet stays null whenever false is returned.
			selSet = null;
			Editor ed = AcadApp.DocumentManager.MdiActiveDocument.Editor;

			// Prompt the user to select entities
			PromptSelectionResult selResult = ed.GetSelection();
			// Cancel and every other non-OK status return false without building a collection.
			if (selResult.Status != PromptStatus.OK)
				return false;
			SelectionSet curSelSet = selResult.Value;
			ObjectId[] selObj = curSelSet.GetObjectIds();

			// Convert from an object ID array to an object ID collection
			selSet = new ObjectIdCollection(selObj);

			return true;
		}

		/// <summary>
		/// Get from the AutoCAD software the location of the Help File
		/// </summary>
		/// <returns>Help file name</returns>
		public static string GetHelpFileName()
		{
			// Unlike GetDialogsInitialDirectory, nothing here is caught, so profile errors reach
			// the caller.
			UserConfigurationManager ucMngr= AcadApp.UserConfigurationManager;
			Autodesk.AutoCAD.Runtime.IConfigurationSection iProfSect = ucMngr.OpenCurrentProfile();
			Autodesk.AutoCAD.Runtime.IConfigurationSection iConfigSect = iProfSect.OpenSubsection("General");
			object objTxt= iConfigSect.ReadProperty("ACADHELP", string.Empty);
			// A value that is not a string gives null, while a missing property gives the empty
			// default.
			string sHelpFileName = objTxt as string;
			return sHelpFileName;
		}

		/// <summary>
		/// This function returns the state of an AutoCAD User Profile.  
		/// This determines if the AutoCAD concept of profile 
		/// protection is being used.  Protected profiles inhibit changes being 
		/// made to them.
		/// </summary>
		/// <returns>Returns true if there are no modifications</returns>
		public static bool IsPureAcadProfile()
		{
			bool bIsPureProfile = false;
			try
			{
				// The key read is HKEY_CURRENT_USER\<product root>\Profiles\<CPROFILE>.
				string sSubRoot = HostApplicationServices.Current.UserRegistryProductRootKey;
				string sCurProfile = AcadApp.GetSystemVariable("CPROFILE").ToString();
				sCurProfile = sSubRoot + "\\Profiles\\" + sCurProfile;
				Microsoft.Win32.RegistryKey keyCurHKCU = Microsoft.Win32.Registry.CurrentUser;
				// OpenSubKey returns null for a missing profile key. The next line then throws,
				// and the catch below returns false.
				Microsoft.Win32.RegistryKey keyCurProf = keyCurHKCU.OpenSubKey(sCurProfile);
				// A missing value falls back to 0, which gives false.
				object oVal = keyCurProf.GetValue("IsPureAcadProfile", 0);
				// Going through double accepts both numeric and numeric-string values. 1 or "1"
				// give true, 0 gives false, and a non-numeric string throws FormatException, which
				// returns false.
				double dKeyVal = Convert.ToDouble(oVal);
				bIsPureProfile = Convert.ToBoolean(dKeyVal);
			}
			catch (System.Exception)
			{
				bIsPureProfile = false;
			}
			return bIsPureProfile;
		}
	} 
}
