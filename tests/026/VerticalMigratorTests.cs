/*
 * Checks that the migration part finds a vertical migrator assembly named in the registry under a
 * product's ProductSpecific key, loads it and calls into it. The test compiles a small assembly
 * from source into the sandbox folder and records its path in the machine hive. It then points
 * IdentityIniParser at a temporary identity.ini whose ProductRegistryRootKey is that product root,
 * so the path lookup and VerticalMigratorManager.GetManager resolve that assembly.
 * IdentityFileName is static, so the saved value is put back in finally.
 */
using System.CodeDom.Compiler;
using Autodesk.AutoCAD.CustomMigrator;
using Microsoft.CSharp;
using Microsoft.Win32;
using Xunit;

namespace Tests.P026
{
    [Collection("P026")]
    public class VerticalMigratorTests
    {
        /// <summary>
        /// GetProfileStorageMigrator is an instance method that builds a ProfileStorageMigrator
        /// from its arguments, and Static is a static method, so one assembly covers both kinds of
        /// call.
        /// </summary>
        private const string Vertical =
            "namespace VerticalAdMigrator { public class VertAdMigrator {" +
            " public object GetProfileStorageMigrator(Autodesk.AutoCAD.CustomMigrator.IXmlLog l, string s, string d, string p)" +
            " { return new Autodesk.AutoCAD.CustomMigrator.ProfileStorageMigrator(l, s, d, p); }" +
            " public static void Static() { } } }";

        /// <summary>An instance method is called on the instance the manager makes; a static one still works.</summary>
        [Fact]
        public void VerticalMigratorNamedUnderProductSpecificIsLoadedAndCalled()
        {
            using (var box = new Sandbox())
            {
                // The product (identity.ini) names the vertical's assembly under its ProductSpecific key.
                string root = box.Root("Prod", "R22.0");
                string dll = System.IO.Path.Combine(box.Dir, "VerticalAdMigrator.dll");
                var options = new CompilerParameters { OutputAssembly = dll };
                options.ReferencedAssemblies.Add(typeof(Migrator).Assembly.Location);
                // An empty Errors collection shows the source compiled; the added reference is
                // what lets it name the part's types.
                Assert.Empty(new CSharpCodeProvider().CompileAssemblyFromSource(options, Vertical).Errors);
                Sandbox.Set(Registry.LocalMachine, root + @"\ProductSpecific", "VerticalAdMigrator.DLL", dll);

                string saved = IdentityIniParser.IdentityFileName;
                IdentityIniParser.IdentityFileName = box.File("identity.ini", "[ProductIdentity]\nProductRegistryRootKey=" + root + "\n");
                try
                {
                    // The registry value is named "VerticalAdMigrator.DLL" but the lookup asks for
                    // the lower-case name, so this also shows the name match ignores case.
                    Assert.Equal(dll, ProductSpecificFilePaths.Instance.GetProductSpecificFilePath("verticaladmigrator.dll"));
                    var manager = VerticalMigratorManager.GetManager();
                    Assert.True(manager.IsVerticalMigration);

                    var log = new XmlLog();
                    var storage = manager.GetProfileStorageMigrator(log, "src", "dst", "p1");
                    // The profile name and the same logger coming back show the vertical's
                    // instance method received the manager's arguments in order.
                    Assert.Equal("p1", storage.ProfileName);
                    Assert.Same(log, storage.Logger);
                    Assert.True(manager.CallVerticalMigration("Static", new object[0]));
                    // An unknown method name gives false rather than an exception.
                    Assert.False(manager.CallVerticalMigration("NoSuchMethod", new object[0]));
                }
                finally
                {
                    IdentityIniParser.IdentityFileName = saved;
                }
            }
        }
    }
}
