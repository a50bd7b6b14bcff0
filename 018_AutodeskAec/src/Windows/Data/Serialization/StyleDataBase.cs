using System;

namespace Autodesk.Aec.Windows.Data.Serialization
{
    /// <summary>
    /// Base of the serialized style cache entries (files, dictionaries, styles): each has an id,
    /// which also names its cache files.
    /// </summary>
    public class StyleDataBase
    {
        public Guid Id { get; set; }
    }
}
