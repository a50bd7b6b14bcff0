// Native classes of the absent native half of this mixed-mode module, declared as the module's
// own are ([NativeCppClass] sized structs). They are only handled through pointers here; the
// size is a placeholder, the native layout is not known.
namespace Workflow.BuildingSite.Package
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct BuildingSiteFile
    {
        private long _storage;

        /// <summary>
        /// Static members of the native class: the identifier string and the conversion from a
        /// package file, both in the absent native half.
        /// </summary>
        public static unsafe char* WorkflowId
        {
            get
            {
                return *((char**) global::NativeModule.BuildingSiteFile_WorkflowId);
            }
        }

        [SpecialName]
        public static unsafe BuildingSiteFile* ToBuildingSiteFile(global::Workflow.Package.PackageFile* file)
        {
            return global::NativeModule.BuildingSiteFile_ToBuildingSiteFile(file);
        }
    }
}
