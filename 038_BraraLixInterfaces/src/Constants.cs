/*
 * Holds shared constants: drawing and autosave file extensions, type filter keys, a host drawing
 * name and the package version.
 */
namespace BraraLix.Interfaces
{
    public static class Constants
    {
        public const string DWGZIPEXT = ".dwgzip";
        public const string DWGEXT = ".dwg";
        public const string DWTEXT = ".dwt";
        public const string DXFEXT = ".dxf";
        public const string AUTOSAVEEXT = ".sv$";

        public const string DWGTYPE = "dwg";
        public const string PKGTYPE = "pkg";
        public const string ALLTYPE = "all";

        public const string HOSTDWGNAME = "hostdwg";
        public const string VEREXT = ".ver";

        public const int PACKAGEVERSION_MAJOR = 1;
        public const int PACKAGEVERSION_MINOR = 0;

        /// <summary>
        /// Built at runtime from major 1, minor 0 and VEREXT, which gives "1.0.ver", so it is
        /// static readonly rather than const.
        /// </summary>
        public static readonly string PACKAGEVERSION_FILENAME = string.Format("{0}.{1}{2}", PACKAGEVERSION_MAJOR, PACKAGEVERSION_MINOR, VEREXT);
    }
}
