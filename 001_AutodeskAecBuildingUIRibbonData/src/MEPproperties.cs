/*
 * Holds bindable state for the interference detection ribbon controls: four boolean flags and a
 * shared themed image source. It raises PropertyChanged whenever one of them changes, so bound
 * controls update. When Interference_Tab_HostEvent fires, the flags are refreshed by copying the
 * current values from InterferenceDetectionProperties. The constructor subscribes to the
 * COLORTHEME system variable, so a theme switch is reported as a change of Images.
 */
using System;
using System.ComponentModel;

using Autodesk.AutoCAD.Ribbon;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Windows.Data;
using Autodesk.Aec.UI.Ribbon.Data;
using Autodesk.Windows;

using Autodesk.Aec.Building.ApplicationServices;

namespace Autodesk.Aec.Building.UI.Ribbon.Data
{
  public class MEPproperties : INotifyPropertyChanged
  {
    

    private bool m_autoZoomTo;
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Raises PropertyChanged with the given name, and does nothing while no handler is attached.
    /// </summary>
    private void NotifyPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }

    private bool m_paletteVisible;

    public MEPproperties()
    {
      // If the lookup yields null, no subscription is made, and theme switches never report Images
      // as changed for this instance.
      SystemVariable currentTheme = Autodesk.AutoCAD.ApplicationServices.Application.UIBindings.SystemVariables["COLORTHEME"];
      if ( null != currentTheme )
      {
        currentTheme.PropertyChanged += this.NotifyColorThemeChanged;
      }
    }

    /// <summary>
    /// Any property change on the theme variable is forwarded as a change of Images, so bindings
    /// read the image source again.
    /// </summary>
    private void NotifyColorThemeChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      NotifyPropertyChanged("Images");
    }

    //
    // Auto Zoom button
    //
    public bool AutoZoomTo
    {
      get { return m_autoZoomTo; }
      set
      {
        // Notifying only on a real change keeps repeated refreshes with unchanged values from
        // raising events.
        if (value != m_autoZoomTo)
        {
          m_autoZoomTo = value;
          NotifyPropertyChanged("AutoZoomTo");
        }
      }
    }

    //
    // Palette visibility
    //
    public bool PaletteVisible
    {
      get { return m_paletteVisible; }
      set
      {
        if (value != m_paletteVisible)
        {
          m_paletteVisible = value;
          NotifyPropertyChanged("PaletteVisible");
        }
      }
    }

    //
    // Tag enabled
    //
    public bool TagEnabled
    {
      get { return m_tagEnabled; }
      set
      {
        if (value != m_tagEnabled)
        {
          m_tagEnabled = value;
          NotifyPropertyChanged("TagEnabled");
        }
      }
    }

    //
    // Symbol enabled
    //
    public bool SymbolEnabled
    {
      get { return m_symbolEnabled; }
      set
      {
        if (value != m_symbolEnabled)
        {
          m_symbolEnabled = value;
          NotifyPropertyChanged("SymbolEnabled");
        }
      }
    }

    private bool m_tagEnabled;

    private bool m_symbolEnabled;

    /// <summary>
    /// Static, so every MEPproperties instance shares one image source, built on the first read of
    /// Images.
    /// </summary>
    private static ThemedImageSource mThemedImageSource;

    public ThemedImageSource Images
    {
      get
      {
        if ( null == mThemedImageSource )
          mThemedImageSource = new ThemedImageSource();

        return mThemedImageSource;
      }
    }

    //
    // Event handler
    //
    public void Interference_Tab_HostEvent(object sender, EventArgs e)
    {
      RefreshInterferenceTab();
    }

    //
    // Private methods
    //
    private void RefreshInterferenceTab()
    {
      // Each assignment goes through its setter, so only the flags whose value differs raise
      // PropertyChanged. For example, if only IsTagEnabled went from false to true, just
      // "TagEnabled" is raised.
      AutoZoomTo = Autodesk.Aec.Building.ApplicationServices.Utilities.InterferenceDetectionProperties.AutoZoomTo;
      PaletteVisible = Autodesk.Aec.Building.ApplicationServices.Utilities.InterferenceDetectionProperties.IsPaletteVisible;
      TagEnabled = Autodesk.Aec.Building.ApplicationServices.Utilities.InterferenceDetectionProperties.IsTagEnabled;
      SymbolEnabled = Autodesk.Aec.Building.ApplicationServices.Utilities.InterferenceDetectionProperties.IsSymbolEnabled;
    }
  }
}
