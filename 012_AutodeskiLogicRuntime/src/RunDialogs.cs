/*
 * Static entry points for rule scripts that show a list-selection dialog or a two-choice radio
 * dialog. The overloads fill in defaults and funnel into one full method per dialog, and both full
 * methods use the prompt as the title when the title is empty and dispose the form through using.
 */
using System.Collections;
using System.Windows.Forms;
using Autodesk.iLogic.Runtime.Properties;
using static Autodesk.iLogic.Runtime.Resources.ExceptionMsgs;

namespace Autodesk.iLogic.Runtime
{
    public static class RunDialogs
    {
        /// <summary>
        /// Returns the chosen item only on OK and null otherwise, so a cancel looks the same as
        /// choosing a null item. Width and Height reach the dialog constructor in the order Width,
        /// Height.
        /// </summary>
        public static object InputListBox(string Prompt, IEnumerable ListItems, object DefaultValue, string Title = "", string ListName = "", int Height = 0, int Width = 0)
        {
            if (string.IsNullOrEmpty(Title))
            {
                Title = Prompt;
            }
			using (var d = new InputListBoxDialog(Title, ListName, Prompt, ListItems, DefaultValue, Width, Height)) {
				if (d.ShowDialog() == DialogResult.OK) {
					return d.ChosenItem;
				}
			}

            return null;
        }

        /// <summary>
        /// The shorter overloads chain into this one: no default becomes null, the title becomes
        /// empty, ListName becomes Properties.Resources.List, and the size becomes 0 by 0.
        /// </summary>
        public static object InputListBox(string Prompt, IEnumerable ListItems, object DefaultValue, string Title, string ListName)
        {
            return InputListBox(Prompt, ListItems, DefaultValue, Title, ListName, 0, 0);
        }
        public static object InputListBox(string Prompt, IEnumerable ListItems)
        {
            return InputListBox(Prompt, ListItems, null);
        }

        public static object InputListBox(string Prompt, IEnumerable ListItems, object DefaultValue)
        {
            return InputListBox(Prompt, ListItems, DefaultValue, string.Empty);
        }

        public static object InputListBox(string Prompt, IEnumerable ListItems, object DefaultValue, string Title)
        {
            return InputListBox(Prompt, ListItems, DefaultValue, Title, Properties.Resources.List);
        }

        public static bool InputRadioBox(string Prompt, string Button1Label, string Button2Label, bool ChooseButton1, string Title)
        {
            if (string.IsNullOrEmpty(Title))
            {
                Title = Prompt;
            }
            // The result only reports whether the first button is checked, so identical labels,
            // compared case-sensitively, would be indistinguishable and are rejected.
            if (Button1Label == Button2Label)
            {
                throw new System.ArgumentException(string.Format(SecondRadioBoxLabelIsTheSame, Button2Label));
            }
			using (GenericRadioButtonBox d = new GenericRadioButtonBox(Title, Prompt, Button1Label, Button2Label, ChooseButton1)) {
				// The dialog result is ignored; however the box closes, the return value is the
				// first button's checked state.
				d.ShowDialog();
				return d.RadioButton1.Checked;
			}
        }

        public static bool InputRadioBox(string Prompt, string Button1Label, string Button2Label)
        {
            return InputRadioBox(Prompt, Button1Label, Button2Label, ChooseButton1: true);
        }

        public static bool InputRadioBox(string Prompt, string Button1Label, string Button2Label, bool ChooseButton1)
        {
			return InputRadioBox(Prompt, Button1Label, Button2Label, ChooseButton1, Title: string.Empty);
        }
    }
}
