// Stand-in for the host's bound system variables: not the real host. The indexer gives one SystemVariable per
// name the host knows (null for an unknown name).
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Windows.Data
{
    public class SystemVariables
    {
        private readonly Dictionary<string, SystemVariable> variables = new Dictionary<string, SystemVariable>(StringComparer.OrdinalIgnoreCase);

        internal SystemVariables() { }

        public SystemVariable this[string name]
        {
            get
            {
                if (variables.TryGetValue(name, out var v)) return v;
                try { CadHost.Host.GetSystemVariable(name); }
                catch (Autodesk.AutoCAD.Runtime.Exception) { return null; }
                return variables[name] = new SystemVariable(name);
            }
        }

        /// <summary>Raised (with the variable's name) when a system variable is set.</summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        internal void NotifyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            if (name != null && variables.TryGetValue(name, out var v)) v.NotifyChanged();
        }
    }
}
