// Part 013: what the cloud-storage module's native half does with Module1 when a version pair is
// ready: it stores the waiting task's completion source in a callback block, then calls the thunk.
// Run: csharp -r:out/013_part.dll examples/013.cs
// Module1 is internal, so the example calls it by reflection; native blocks are passed as IntPtr.
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using SyveTro;

static class Native
{
    static readonly Type Module = typeof(CCFSCloudStorageVersion).Assembly.GetType("Module1");

    // The overload whose parameters are pointers where an IntPtr is passed, and take the other values.
    public static void Call(string name, params object[] args)
    {
        foreach (MethodInfo m in Module.GetMethods(BindingFlags.Static | BindingFlags.NonPublic))
        {
            ParameterInfo[] ps = m.GetParameters();
            if (m.Name != name || ps.Length != args.Length)
                continue;
            bool fits = true;
            for (int i = 0; i < ps.Length; i++)
                fits &= args[i] is IntPtr ? ps[i].ParameterType.IsPointer : ps[i].ParameterType.IsInstanceOfType(args[i]);
            if (fits) { m.Invoke(null, args); return; }
        }
        throw new MissingMethodException("Module1", name);
    }
}

IntPtr block = Marshal.AllocHGlobal(8), original = Marshal.AllocHGlobal(8), renamed = Marshal.AllocHGlobal(8);
var tcs = new TaskCompletionSource<CCFSCloudStorageVersion[]>();
Native.Call("eyb", block, tcs);                 // store the completion source in the callback block
Native.Call("fkw", block, original, renamed);   // the success thunk: original, then renamed version
Console.WriteLine("task {0} with {1} versions", tcs.Task.Status, tcs.Task.Result.Length);
Native.Call("eya", block);                      // free the block's handle
