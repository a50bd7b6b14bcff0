using System;
using Xunit;

namespace Tests.P016
{
    /// <summary>
    /// A test that makes WPF types (the dialog, or a localization returning an ImageSource). Mono
    /// has no PresentationCore/PresentationFramework, so there it is reported as skipped.
    /// </summary>
    public sealed class WpfFactAttribute : FactAttribute
    {
        public WpfFactAttribute()
        {
            if (Type.GetType("System.Windows.Media.ImageSource, PresentationCore, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35", false) == null)
                Skip = "WPF (PresentationCore) cannot be loaded on this runtime (Mono)";
        }
    }
}
