using System;
using System.Linq;
using Inventor;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using Autodesk.iLogic.Runtime;
using Autodesk.iLogic.Runtime.Resources;

namespace Autodesk.iLogic.Runtime
{
	/// <summary>
	/// Moves hidden items to a hidden layer.
	/// </summary>
	class HiddenLayerMover
	{
		Inventor.DrawingDocument m_drawingDoc;

		/// <summary>
		/// Any layer whose name contains this text, anywhere in the name, counts as hidden; every
		/// other layer counts as "OK".
		/// </summary>
		const string HiddenLayerPrefix = "X iLogicHidden";

		public HiddenLayerMover(DrawingDocument doc)
		{
			m_drawingDoc = doc;
		}

		public void MoveBalloons(Sheet sheet)
		{
			foreach (Balloon balloon in sheet.Balloons)
			{
				// If a balloon is attached and is hidden, move it to an "OK" layer.
				// If a balloon is not attached and is on an "OK" layer, move it to a hidden layer.
				if (balloon.Attached && !IsOkLayer(balloon.Layer))
				{
					Layer newLayer = GetOkLayer(balloon.Layer);
					// If no matching OK layer is found, the balloon stays on its hidden layer.
					if (newLayer != null)
					{
						balloon.Layer = newLayer;
					}
				}
				else if (!balloon.Attached && IsOkLayer(balloon.Layer))
				{
					Layer newLayer = GetHiddenLayer(balloon.Layer);
					if (newLayer != null)
					{
						balloon.Layer = newLayer;
					}
				}
			}
		}

		/// <summary>
		/// Copies an existing layer and sets the visibility of the copy.
		/// </summary>
		/// <param name="layerName"></param>
		/// <param name="sourceLayer"></param>
		/// <param name="visible"></param>
		/// <returns></returns>
		public static Layer CreateLayer(string layerName, Layer sourceLayer, bool visible)
		{
			// Copy the original layer
			Layer newLayer = sourceLayer.Copy(layerName);
			newLayer.Visible = visible;
			return newLayer;
		}

		/// <summary>
		/// Returns true if the given layer is an "OK" layer that shows
		/// unattached geometry.
		/// </summary>
		/// <param name="layer"></param>
		/// <returns></returns>
		private static bool IsOkLayer(Layer layer)
		{
			return (layer.Name.Contains(HiddenLayerPrefix) == false);
		}

		/// <summary>
		/// Returns the original ("OK") layer used by the given hidden layer.
		/// If the original layer cannot be determined, returns null.
		/// </summary>
		/// <param name="layer"></param>
		/// <returns></returns>
		private Layer GetOkLayer(Layer layer)
		{
			// The layer name should be of the form "X iLogicHidden Layer 1".
			string layerName = layer.Name;

			// The name must be longer than the prefix plus its space plus two characters, or no OK
			// name is derived. The 14-character prefix therefore needs names of at least 18
			// characters.
			if (layerName.Length <= HiddenLayerPrefix.Length + 3)
				return null;

			// The simplest way to find the OK layer name is to remove
			// the "X iLogicHidden" prefix and the following space.
			string okLayerName = "1:" + layerName.Substring(HiddenLayerPrefix.Length + 1) + '\n';

			// The name is rebuilt in internal form so that Layer() matches it on InternalName. For
			// example, "X iLogicHidden Layer 1" becomes "1:Layer 1\n".
			return Layer(okLayerName, false);
		}


		/// <summary>
		/// Returns a hidden version of the given layer.
		/// </summary>
		/// <param name="layer"></param>
		/// <returns></returns>
		private Layer GetHiddenLayer(Layer layer)
		{
			// The layer names are of the form "1:Layer 1\n"
			// Replace the leading "1:" and the trailing "\n" with the hidden prefix.

			string okLayerName = layer.InternalName;
			// A usable internal name needs the two leading characters, at least one name character
			// and one trailing character.
			if (okLayerName.Length < 4)
				return null;

			// This drops the first two characters and the last one. For example, "1:Layer 1\n"
			// becomes "Layer 1", which gives "X iLogicHidden Layer 1".
			string hiddenLayerName = HiddenLayerPrefix + " " + okLayerName.Substring(2, okLayerName.Length - 3);
			Layer newLayer = Layer(hiddenLayerName, false);
			if (newLayer == null)
			{
				// A hidden layer is created only when none with this name exists, so repeated
				// calls reuse one hidden layer per OK layer.
				newLayer = CreateLayer(hiddenLayerName, layer, false);
			}
			return newLayer;
		}


		/// <summary>
		/// Given a layer in the drawing, return the layer object for
		/// that layer. If a layer is not found, return null.
		/// Layers in use may have an internal name of the form: 1:Layer 1\n.
		/// This is why the name may not match.
		/// </summary>
		/// <param name="layerName"></param>
		/// <returns></returns>
		public Layer Layer(string layerName, bool throwException)
		{
			// With no document this returns null, even when throwException is true.
			if (m_drawingDoc == null)
				return null;

			// The first layer in collection order wins. A layer matches on exact internal name,
			// then exact name, then, only for layers in use, an internal name starting with "1:"
			// plus the given name.
			foreach (Layer layer in m_drawingDoc.StylesManager.Layers)
			{
				if (layer.InternalName == layerName)
					return layer;
				if (layer.Name == layerName)
					return layer;

				if (layer.InUse == true)
				{
					string strInternal = layer.InternalName;
					if (strInternal.StartsWith("1:" + layerName, StringComparison.Ordinal))
						return layer;
				}
			}

			// Only when throwException is set does the indexer lookup run. Any failure there
			// becomes an ArgumentException.
			if (throwException == false)
				return null;

			Layer foundLayer;
			try
			{
				foundLayer = m_drawingDoc.StylesManager.Layers[layerName];
			}
			catch
			{
				throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
					ExceptionMsgs.DrawingLayerNotFound, layerName));
			}
			return foundLayer;
		}
	}
}
