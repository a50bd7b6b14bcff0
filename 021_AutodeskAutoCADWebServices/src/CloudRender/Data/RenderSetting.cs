using System.Collections.Generic;

namespace Autodesk.AutoCAD.WebServices.CloudRender.Data
{
    /// <summary>
    /// What the user asked for: the views to render (one rendering each) and whether the gallery
    /// mails the user when they are done.
    /// </summary>
    public class RenderSetting
    {
        public List<string> Views { get; } = new List<string>();

        public bool NotifyByEmail { get; set; }
    }
}
