// Stand-in for the host's data-extraction API (the extraction wizard's choices: selected type and property names): not the real host.
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DataExtraction
{
    public class WizardSettings
    {
        public DisplayOptions DisplayOptions { get; set; }
        public List<string> SelectedTypeNames { get; } = new List<string>();
        public List<string> SelectedPropertyNames { get; } = new List<string>();
    }
}
