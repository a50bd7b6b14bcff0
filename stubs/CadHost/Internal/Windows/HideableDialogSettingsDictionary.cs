// Stand-in for the host's dictionary of hideable-dialog settings, keyed by id: not the real host.
using System.Collections.Generic;

namespace Autodesk.Internal.Windows
{
    public class HideableDialogSettingsDictionary : Dictionary<string, HideableDialogSettings>
    {
        /// <summary>Adds the settings under their Id; an id already there throws, as Dictionary.Add does.</summary>
        public void Add(HideableDialogSettings settings) => Add(settings.Id, settings);
    }
}
