/*
 * Shows an integer color variable as the background of a WPF button and runs the IREMCOLOR command
 * when the button is clicked. Setting UIVarValueInt fires PropertyValueChanged, which calls
 * SetColor. SetColor converts the value with TrueColorTransfer, wraps it in an AutoCAD
 * EntityColor, and copies its ARGB channels from a ColorDialog's Color into a SolidColorBrush.
 * UIVarName and RDID are stored here but not read by this class.
 */
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Windows;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Autodesk.RasterDesign.Ribbon
{
	public class RDButtonColor : Button
	{
		/// <summary>
		/// Inherits lets child elements take this value unless they set their own; the other flags
		/// make a change redo layout.
		/// </summary>
		public static readonly DependencyProperty UIVarNameProperty = DependencyProperty.Register("UIVarName", typeof(string), typeof(RDButtonColor), new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange | FrameworkPropertyMetadataOptions.Inherits));

		public static readonly DependencyProperty RDIDProperty = DependencyProperty.Register("RDID", typeof(string), typeof(RDButtonColor), new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange | FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>
		/// The change callback is what keeps the background in step with the value; the default is
		/// 249.
		/// </summary>
		public static readonly DependencyProperty UIVarValueIntProperty = DependencyProperty.Register("UIVarValueInt", typeof(int), typeof(RDButtonColor), new FrameworkPropertyMetadata(249, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange | FrameworkPropertyMetadataOptions.Inherits, new PropertyChangedCallback(RDButtonColor.PropertyValueChanged)));

		private static void PropertyValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			try
			{
				if (args.OldValue != args.NewValue)
				{
					// Any exception, including a sender that is not an RDButtonColor, is swallowed
					// and the old background stays.
					RDButtonColor button = obj as RDButtonColor;
					button.SetColor(button.UIVarValueInt);
				}
			}
			catch (Exception)
			{
			}
		}

		public string UIVarName
		{
			get
			{
				return (string)base.GetValue(RDButtonColor.UIVarNameProperty);
			}
			set
			{
				base.SetValue(RDButtonColor.UIVarNameProperty, value);
			}
		}

		public string RDID
		{
			get
			{
				return (string)base.GetValue(RDButtonColor.RDIDProperty);
			}
			set
			{
				base.SetValue(RDButtonColor.RDIDProperty, value);
			}
		}

		public int UIVarValueInt
		{
			get
			{
				return (int)base.GetValue(RDButtonColor.UIVarValueIntProperty);
			}
			set
			{
				base.SetValue(RDButtonColor.UIVarValueIntProperty, value);
			}
		}

		public void SetColor(int trueColor)
		{
			try
			{
				// Only ACI-method values are rewritten to an RGB true color; values with any other
				// method pass through unchanged.
				trueColor = this.TrueColorTransfer(trueColor);
				EntityColor color = new EntityColor(trueColor);
				ColorDialog colorDialog = new ColorDialog();
				colorDialog.IncludeByBlockByLayer = false;
				colorDialog.Color = Autodesk.AutoCAD.Colors.Color.FromEntityColor(color);
				// Channels, alpha included, are copied one by one from the System.Drawing color
				// into a WPF color.
				System.Windows.Media.Color mediaColor = default(System.Windows.Media.Color);
				mediaColor.A = colorDialog.Color.ColorValue.A;
				mediaColor.R = colorDialog.Color.ColorValue.R;
				mediaColor.G = colorDialog.Color.ColorValue.G;
				mediaColor.B = colorDialog.Color.ColorValue.B;
				SolidColorBrush background = new SolidColorBrush(mediaColor);
				base.Background = background;
			}
			catch (Exception)
			{
			}
		}

		private int TrueColorTransfer(int trueColor)
		{
			// The top byte of the int holds the color method; when that method is ByAci the low
			// byte is the index.
			byte colorMethod = (byte)(trueColor >> 24);
			if (colorMethod == (byte)ColorMethod.ByAci)
			{
				byte colorIndex = (byte)trueColor;
				trueColor = EntityColor.LookUpRgb(colorIndex);
				// LookUpRgb returns just the RGB part, so a fixed constant is ORed into the high
				// bits of the result.
				trueColor |= -1040187392;
			}
			return trueColor;
		}

		protected override void OnClick()
		{
			try
			{
				base.OnClick();
				// The trailing space ends the command as Enter would. Errors, such as having no
				// active document, are swallowed.
				Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.SendStringToExecute("IREMCOLOR ", true, false, true);
			}
			catch (Exception)
			{
			}
		}
	}
}
