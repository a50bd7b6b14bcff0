// Part 045: what the UI-core module's native half does with Module1 for the hideable-dialog settings:
// its wrapper holds a GC handle to the task dialog's shared settings dictionary, and it adds and edits
// entries through Module1. The frame, ribbon and task-dialog jobs need the native half or WPF.
// Run: csharp -r:out/CadHost.exe -r:out/045_part.dll examples/045.cs
// Module1 is internal, so the example calls it by reflection; native blocks are passed as IntPtr.
using System.Reflection;
using System.Runtime.InteropServices;
using Autodesk.Internal.Windows;

static class Native
{
    static readonly Type Module = Assembly.LoadFrom("out/045_part.dll").GetType("Module1");

    // The overload whose parameters are pointers where an IntPtr is passed, and take the other values.
    public static object Call(string name, params object[] args)
    {
        foreach (MethodInfo m in Module.GetMethods(BindingFlags.Static | BindingFlags.NonPublic))
        {
            ParameterInfo[] ps = m.GetParameters();
            if (m.Name != name || ps.Length != args.Length)
                continue;
            bool fits = true;
            for (int i = 0; i < ps.Length; i++)
                fits &= args[i] is IntPtr ? ps[i].ParameterType.IsPointer : ps[i].ParameterType.IsInstanceOfType(args[i]);
            if (fits)
                return m.Invoke(null, args);
        }
        throw new MissingMethodException("Module1", name);
    }

    public static IntPtr Text(string s) => Marshal.StringToHGlobalUni(s);
}

var settings = new HideableDialogSettingsDictionary();
IntPtr wrapper = Marshal.AllocHGlobal(8);
Marshal.WriteIntPtr(wrapper, GCHandle.ToIntPtr(GCHandle.Alloc(settings)));
object added = Native.Call("AddHideableDialog", wrapper, Native.Text("PurgeAll"), Native.Text("Purge"), Native.Text("Drawing"), Native.Text("App"), IntPtr.Zero);
object stored = Native.Call("SetHideableDialogResult", wrapper, Native.Text("PurgeAll"), 6);
Console.WriteLine("added {0}, stored {1}; {2}: title {3}, result {4}", added, stored, settings["PurgeAll"].Id, settings["PurgeAll"].Title,
    Native.Call("GetHideableDialogResult", wrapper, Native.Text("PurgeAll")));
