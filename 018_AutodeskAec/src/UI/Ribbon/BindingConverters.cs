using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Autodesk.Aec.UI.Ribbon.Data;
using ADWindowsDataServices = Autodesk.AutoCAD.Windows.Data;
using Autodesk.Aec.UI.Ribbon.ApplicationServices;

namespace Autodesk.Aec.UI.Ribbon
{
    /// <summary>
    /// All values but the last are flags that must all be true. The last value is the selection
    /// count. Example: {true, true, 1} gives true, while {true, true, 2} gives false even when the
    /// parameter is "True".
    /// </summary>
    public class MultiSelectValuesToBooleanConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            int valLen = values.Length;
            // With fewer than two values there is no flag as well as a count, so the result is
            // false.
            if (valLen < 2)
                return false;

			bool prop = true;
			for (int i = 0; i < valLen-1; i++)
			{
                // An unresolved binding (UnsetValue) counts as false.
                if (values[i] == DependencyProperty.UnsetValue || !System.Convert.ToBoolean(values[i]))
                {
                    prop = false;
                    break;
                }
			}
            if (values[values.Length - 1] == DependencyProperty.UnsetValue || System.Convert.ToInt32(values[values.Length - 1]) != 1)
            {
                prop = false; // if multiple items selected, set prop to false
                // Clearing the parameter stops a multi-selection false from being inverted to
                // true.
                parameter = null; // and set input parameter to null so we will never get to convert the result 
            }

            if (parameter != null && System.Convert.ToBoolean(parameter))
                prop = !prop;

            return prop;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// A null value means the selected objects hold different values, so the localized "Varies"
    /// text is shown instead. Each conversion also refreshes the combo box items named by the
    /// parameter.
    /// </summary>
    public class EndCapNameToVariesConverter : IValueConverter // used for binding CP names for styles
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string paramValue = System.Convert.ToString(parameter);
            UtilityWrapper utilityWrapper = Autodesk.Aec.UI.Ribbon.ApplicationServices.Application.UIBindings.UtilityWrapper;
            // When no utility wrapper is available, the item refresh is skipped and only the value
            // conversion happens.
            if (utilityWrapper != null)
                utilityWrapper.updateComboBoxItems(paramValue);

            if (value == null) 
            {
                return StringResourceManager.GetString("strVaries");
            }

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }

    // converter used to create a list of endcap names for wall or slab styles in opening properties palette 
    // since we need to regenerate the list string for every single selection change, the result is returned as a stringcollection
    public class EndCapNamesConverter : IValueConverter
    {
        /// <summary>
        /// The incoming collection is changed in place, cleared or appended to, and the same
        /// instance is returned. The parameter picks which common property is checked.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return null;
            StringCollection styleNames = (StringCollection)value;

            string mode = System.Convert.ToString(parameter);

            string styleName = ""; 
            if (mode == "StartingEndcapStyle") 
            {
                styleName = "StartingEndcapStyleName";
            } 
            else if (mode == "EndingEndcapStyle") 
            {
                styleName = "EndingEndcapStyleName";
            } 
            else if (mode == "OpeningEndcapStyle")
            {
                styleName = "EndcapStyleName";
            } 
            else 
            {
                // An unrecognised mode gives null rather than a list.
                return null;
            }

            ADWindowsDataServices.CommonProperties cpsApp = Autodesk.AutoCAD.ApplicationServices.Application.UIBindings.Collections.Selection.CommonProperties;
            if (cpsApp != null)
            {
                // For doors and windows check if they are anchored to any walls before we add an endcap name as inhibited endcap should not be shown. 
                if (mode == "OpeningEndcapStyle") 
                {
                    ADWindowsDataServices.CommonProperty anchoredCp = cpsApp["IsAnchoredToWall"];

                    if (anchoredCp != null)
                    {
                        // A missing or false anchor value empties the list. If the property is
                        // absent, the code goes on to the style-name check.
                        if (anchoredCp.GetValue() == null || !(bool)anchoredCp.GetValue())
                        {
                            styleNames.Clear();
                            return (styleNames);
                        }
                    }
                }
                ADWindowsDataServices.CommonProperty angleCp = cpsApp[styleName];
                
                if (angleCp != null)
                {
                    string strValue = (string)angleCp.GetValue();
                    // A null common value means the selection's style names differ, so "Varies" is
                    // added as a choice.
                    if (strValue == null)
                    {
                        string varies = StringResourceManager.GetString("strVaries");
                        styleNames.Add(varies); 
                    }
                }

            }
            return (styleNames);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

    }

    // Base converter which is used to convert between non-readonly values of a command driven system variables or application properties to boolean values 
    // which is used to set state of toggle buttons
    public class CommandDrivenValueToBooleanConverter : IValueConverter
    {
        public string OnMacro { get; set; }
        public string OffMacro { get; set; }

        /// <summary>
        /// The default expects a boxed short. Any other boxed type throws on unboxing, so derived
        /// converters override this for other value types.
        /// </summary>
        protected virtual bool IsChecked(object value)
        {
            short val = (short)value;
            return val != 0;
        }

        // Getter
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return IsChecked(value);
        }

        // Setter
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value changes only through the sent command. Returning DoNothing stops the
            // binding from writing the value back itself. When the matching macro is empty,
            // nothing is sent.
            bool isChecked = (bool)value;
            if (isChecked && !string.IsNullOrEmpty(OnMacro))
            {
                // set the parameter to true and replace newline characters.
                AecRibbonUtils.SendStringToExecute(OnMacro, true, true, false, true, null);
            }
            else if (!isChecked && !string.IsNullOrEmpty(OffMacro))
            {
                // set the parameter to true and replace newline characters.
                AecRibbonUtils.SendStringToExecute(OffMacro, true, true, false, true, null);
            }
            return ADWindowsDataServices.DataBindings.DoNothing;
        }
    }

    /// <summary>
    /// This adds nothing to the base class, so it toggles through OnMacro and OffMacro.
    /// </summary>
    public class SystemVariableToggleButtonConverter : CommandDrivenValueToBooleanConverter
    {
    }
}
