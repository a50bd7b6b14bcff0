// Stand-in for the host CAD program's SelectionTextInputEventArgs: not the real host.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.EditorInput
{
    public class SelectionTextInputEventArgs : EventArgs
    {
        internal readonly List<ObjectId> Added = new List<ObjectId>();
        internal readonly List<ObjectId> Removed = new List<ObjectId>();

        internal SelectionTextInputEventArgs(string input) { Input = input; }

        public string Input { get; }
        public void AddObjects(ObjectId[] ids) => Added.AddRange(ids);
        public void RemoveObjects(ObjectId[] ids) => Removed.AddRange(ids);

        /// <summary>The message shown for the input ("" shows none).</summary>
        internal string ErrorMessage { get; private set; }
        public void SetErrorMessage(string errorMessage) => ErrorMessage = errorMessage;
    }
}
