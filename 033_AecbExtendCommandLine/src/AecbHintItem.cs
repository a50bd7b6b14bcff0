/*
 * Carries one search result shown on the command line: its display name, the command string that
 * serves both as its value and as what runs when it is chosen, and an optional icon fetched by key
 * from the plugin's resource dictionary. It never supplies a thumbnail.
 */
using System;
using Autodesk.AutoCAD.ViewModel.CommandLine;
using Autodesk.AutoCAD.Windows;
using System.Windows.Media;

namespace AecbExtendCommandLine
{
    internal class AecbHintItem : IHintItem
    {
        String Name;
        String Value;
        String IconName;

        public AecbHintItem(string name, string value, string icon)
        {
            Name = name;
            Value = value;
            IconName = icon;
        }

        public string GetName()
        {
            return Name;
        }

        public string GetValue()
        {
            return Value;
        }

        public ImageSource CreateItemIcon()
        {
            if (IconName == null)
            {
                return null;
            }
            
            // A failure while loading the resource dictionary yields no icon rather than an
            // exception, and an entry that is not an image also ends as null through the cast.
            try
            {
                return Module.Resources[IconName] as ImageSource;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public ImageSource GetObjectThumbnail()
        {
            return null;
        }

        public string GetCommandExecutableString()
        {
            return Value;
        }

    }
}
