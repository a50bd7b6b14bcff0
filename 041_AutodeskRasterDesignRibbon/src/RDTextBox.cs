/*
 * Text box that edits a string held by an RDTextBoxCont, found through RDContMgd by RDID.
 * m_Content keeps the last accepted text. Return, or losing focus, mouse or stylus capture,
 * commits the edit through OnReturnInput; Escape or Cancel restores m_Content through
 * OnCancelInput. Both UIVarName and RDID must be set, or edits are neither validated nor stored.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Autodesk.RasterDesign.Ribbon
{
	public class RDTextBox : TextBox
	{
		public static readonly DependencyProperty UIVarNameProperty = DependencyProperty.Register("UIVarName", typeof(string), typeof(RDTextBox), new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange | FrameworkPropertyMetadataOptions.Inherits));

		public static readonly DependencyProperty RDIDProperty = DependencyProperty.Register("RDID", typeof(string), typeof(RDTextBox), new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange | FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>
		/// Last committed text; while it is empty, Varify_m_Content loads it from the container.
		/// </summary>
		protected string m_Content = "";

		static RDTextBox()
		{
		}

		public RDTextBox()
		{
			// Four separate loss events all commit, so leaving the box by any route saves the
			// edit; a commit with unchanged text does nothing.
			base.KeyDown += new KeyEventHandler(this.RDTextBox_Int_KeyDown);
			base.LostFocus += new RoutedEventHandler(this.RDTextBox_LostFocus);
			base.LostMouseCapture += new MouseEventHandler(this.RDTextBox_LostMouseCapture);
			base.LostStylusCapture += new StylusEventHandler(this.RDTextBox_LostStylusCapture);
			base.LostKeyboardFocus += new KeyboardFocusChangedEventHandler(this.RDTextBox_LostKeyboardFocus);
		}

		private void RDTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			this.OnReturnInput();
		}

		private void RDTextBox_LostStylusCapture(object sender, StylusEventArgs e)
		{
			this.OnReturnInput();
		}

		private void RDTextBox_LostMouseCapture(object sender, MouseEventArgs e)
		{
			this.OnReturnInput();
		}

		private void RDTextBox_LostFocus(object sender, RoutedEventArgs e)
		{
			this.OnReturnInput();
		}

		public virtual void RDTextBox_Int_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Cancel || e.Key == Key.Escape)
			{
				this.OnCancelInput();
				return;
			}
			if (e.Key == Key.Return)
			{
				this.OnReturnInput();
			}
		}

		public void Varify_m_Content()
		{
			// Loads only when m_Content is empty and both ids are set.
			if (string.IsNullOrEmpty(this.m_Content) && !string.IsNullOrEmpty(this.UIVarName) && !string.IsNullOrEmpty(this.RDID))
			{
				this.m_Content = ((RDTextBoxCont)RDContMgd.GetContByRDID(this.RDID)).VarValueString;
			}
		}

		public virtual void OnCancelInput()
		{
			this.Varify_m_Content();
			base.Text = this.m_Content;
		}

		public virtual void OnReturnInput()
		{
			this.Varify_m_Content();
			// Acts only when the text differs from the last committed value, so repeated commit
			// events for the same text do nothing.
			if (!this.m_Content.Equals(base.Text))
			{
				try
				{
					if (!string.IsNullOrEmpty(this.UIVarName) && !string.IsNullOrEmpty(this.RDID))
					{
						RDTextBoxCont textBoxCont = (RDTextBoxCont)RDContMgd.GetContByRDID(this.RDID);
						// Accepted text is normalized by FormatTextContent, recorded as committed,
						// then handed to the container; rejected text or any exception restores
						// the committed text.
						if (textBoxCont.ValidateTextContent(base.Text))
						{
							base.Text = textBoxCont.FormatTextContent(base.Text);
							this.m_Content = base.Text;
							textBoxCont.VarValueString = base.Text;
						}
						else
						{
							this.OnCancelInput();
						}
					}
				}
				catch (Exception)
				{
					this.OnCancelInput();
				}
			}
		}

		protected override void OnTextChanged(TextChangedEventArgs e)
		{
			base.OnTextChanged(e);
			if (!string.IsNullOrEmpty(this.UIVarName) && !string.IsNullOrEmpty(this.RDID))
			{
				RDTextBoxCont textBoxCont = (RDTextBoxCont)RDContMgd.GetContByRDID(this.RDID);
				// Text that now matches the container's value, such as after an update pushed from
				// RD, becomes the committed baseline; typed text that differs stays uncommitted.
				if (textBoxCont.VarValueString.Equals(base.Text))
				{
					this.m_Content = base.Text;
				}
			}
		}

		public string UIVarName
		{
			get
			{
				return (string)base.GetValue(RDTextBox.UIVarNameProperty);
			}
			set
			{
				base.SetValue(RDTextBox.UIVarNameProperty, value);
			}
		}

		public string RDID
		{
			get
			{
				return (string)base.GetValue(RDTextBox.RDIDProperty);
			}
			set
			{
				base.SetValue(RDTextBox.RDIDProperty, value);
			}
		}
	}
}
