/*
 * Exercises the registry side of migration against sandbox product roots under CurrentUser and
 * LocalMachine. It covers RegWalker copying one release's profiles to another under a per-entry
 * validator, backup copies, and the startup dialog values. It also covers machine migration, which
 * records values and files to a data file and a zip and later imports them. Further tests cover
 * finding installed older releases, the migrated flag, profile search paths and storage files,
 * root folders, product tags and the favorite material library. Tests in one xUnit collection run
 * one at a time, which matters because they share the registry and the static IdentityFileName.
 */
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.AcZipInterface;
using Autodesk.AutoCAD.CustomMigrator;
using Microsoft.Win32;
using Xunit;

namespace Tests.P026
{
    // Mono's registry lists subkey names in lower case, so the profiles and releases that the
    // jobs find by listing keys are named in lower case here.
    [Collection("P026")]
    public class RegistryJobTests
    {
        /// <summary>
        /// Builds a product for a root with version 21.0 and product id ACAD whatever the root's
        /// release, and defaults to a user migration.
        /// </summary>
        private static ProductInfo Product(string root, ProductInfo.MigrationType type = ProductInfo.MigrationType.User)
        {
            return new ProductInfo { m_regRootKey = root, m_dVersion = 21.0, m_productId = "ACAD", m_migrationType = type };
        }

        [Fact]
        public void WalkCopiesProfilesAndCreateBackupKeepsAnExistingBackup()
        {
            using (var box = new Sandbox())
            {
                var cu = Registry.CurrentUser;
                string src = box.Root("Prod", "R21.0"), dest = box.Root("Prod", "R22.0");
                Sandbox.Set(cu, src, "RoamableRootFolder", @"C:\Users\u\Src\");
                Sandbox.Set(cu, dest, "RoamableRootFolder", @"C:\Users\u\Dest\");
                Sandbox.Set(cu, src + @"\Profiles\p1\General", "MyName", "abc");
                Sandbox.Set(cu, src + @"\Profiles\p1\General", "Count", 5);
                Sandbox.Set(cu, src + @"\Profiles\p1\General", "Moved", @"C:\Users\u\Src\Support\a.lin");
                Sandbox.Set(cu, src + @"\Profiles\p1\General", "Forced", @"C:\Users\u\Src\Support\b.lin");
                // Values under a key ending in \skip are for the validator to ignore.
                Sandbox.Set(cu, src + @"\Profiles\p1\skip", "X", "1");
                Sandbox.Set(cu, src + @"\Profiles\p1\General", "ACAD", @"C:\Users\u\Src\Support;D:\mine");
                // The destination's default lives under LocalMachine and names its folder through
                // %RoamableRootFolder%. The expected result shows it expanded to the destination's
                // root.
                Sandbox.Set(Registry.LocalMachine, dest + @"\Profiles\p1\General", "ACAD", @"%RoamableRootFolder%Support");
                Sandbox.Set(cu, dest + @"\Profiles\p1\General", "Old", "stale");
                // A profile that only the destination has is expected to survive the walk.
                Sandbox.Set(cu, dest + @"\Profiles\keep\General", "K", "k");

                var log = new XmlLog();
                var caller = new ProfileMigrator(Product(src), Product(dest)) { Logger = new MigrationLog(null, log) };
                // Ignores whole \skip keys, forces the value named Forced and migrates the rest;
                // ForceMigrate is what lets a path that translates to another folder be written.
                RegWalker.ValidateRegEntry validator = (entry, root, c) =>
                    entry.NodeName.EndsWith(@"\skip") ? RegWalker.RegEntryAction.Ignore
                    : entry.currentValueName == "Forced" ? RegWalker.RegEntryAction.ForceMigrate
                    : RegWalker.RegEntryAction.Migrate;

                Assert.True(new RegWalker(caller.SrcProdInfo, caller.DestProdInfo).Walk(@"\Profiles", validator, true, caller));

                string general = dest + @"\Profiles\p1\General";
                Assert.Equal("abc", Sandbox.Get(cu, general, "MyName"));
                Assert.Equal(5, Sandbox.Get(cu, general, "Count"));
                Assert.Null(Sandbox.Get(cu, general, "Old"));            // a migrated profile is replaced
                Assert.Null(Sandbox.Get(cu, general, "Moved"));          // a path that translates elsewhere needs ForceMigrate
                Assert.Equal(@"C:\Users\u\Dest\Support\b.lin", Sandbox.Get(cu, general, "Forced"));
                // A search path keeps the destination's default first and adds the source's own folders.
                Assert.Equal(@"C:\Users\u\Dest\Support;D:\mine", Sandbox.Get(cu, general, "ACAD"));
                // The ignored key is not created in the destination.
                Assert.Null(cu.OpenSubKey(dest + @"\Profiles\p1\skip"));
                Assert.Equal("k", Sandbox.Get(cu, dest + @"\Profiles\keep\General", "K"));
                Assert.Contains("ProfileMigrated: Profile: p1", log.Messages);

                // Source and destination are both the destination product, so the backup copies
                // the destination's own profiles under \Backup.
                var walker = new RegWalker(caller.DestProdInfo, caller.DestProdInfo);
                Assert.True(walker.CreateBackup(@"\Profiles", @"\Backup", validator, false, caller));
                // Both profiles are copied: the migrated p1 and the destination-only keep.
                Assert.Equal("abc", Sandbox.Get(cu, dest + @"\Backup\p1\General", "MyName"));
                Assert.Equal("k", Sandbox.Get(cu, dest + @"\Backup\keep\General", "K"));
                // A second backup to the same key returns false, and so does a backup whose source
                // key is missing.
                Assert.False(walker.CreateBackup(@"\Profiles", @"\Backup", validator, false, caller));
                Assert.False(walker.CreateBackup(@"\None", @"\Backup2", validator, false, caller));
            }
        }

        [Fact]
        public void NoStartUpDialogAndTodayAsStartupDialogBecomeUseStartUpDialog()
        {
            using (var box = new Sandbox())
            {
                var cu = Registry.CurrentUser;
                string src = box.Root("Prod", "R21.0"), dest = box.Root("Prod", "R22.0");
                // NoStartUpDialog = 1 is expected to arrive as UseStartUpDialog = 0, its inverse.
                Sandbox.Set(cu, src + @"\Profiles\p1\General", "NoStartUpDialog", 1);
                var caller = new ProfileMigrator(Product(src), Product(dest)) { Logger = new MigrationLog(null, new XmlLog()) };
                RegWalker.ValidateRegEntry all = (entry, root, c) => RegWalker.RegEntryAction.Migrate;
                new RegWalker(caller.SrcProdInfo, caller.DestProdInfo).Walk(@"\Profiles", all, true, caller);
                Assert.Equal(0, Sandbox.Get(cu, dest + @"\Profiles\p1\General", "UseStartUpDialog"));

                // With that value gone, the only startup setting left is the TODAY one under
                // General Configuration. It arrives as UseStartUpDialog = 1 once the second walk
                // replaces the profile.
                cu.OpenSubKey(src + @"\Profiles\p1\General", true).DeleteValue("NoStartUpDialog");
                Sandbox.Set(cu, src + @"\Profiles\p1\General Configuration", "Use TODAY as Startup dialog", 1);
                new RegWalker(caller.SrcProdInfo, caller.DestProdInfo).Walk(@"\Profiles", all, true, caller);
                Assert.Equal(1, Sandbox.Get(cu, dest + @"\Profiles\p1\General", "UseStartUpDialog"));
            }
        }

        [Fact]
        public void MachineMigrationRecordsValuesAndFilesThenImportsThem()
        {
            using (var box = new Sandbox())
            {
                var cu = Registry.CurrentUser;
                // Three roots: the user source, the machine product that records the export, and
                // the destination that imports it.
                string src = box.Root("Prod", "R21.0"), machine = box.Root("Machine", "R21.0"), dest = box.Root("Prod", "R22.0");
                string dataFile = box.File("menu.txt", "data");
                Sandbox.Set(cu, machine, "RoamableRootFolder", @"C:\Users\u\Src\");
                Sandbox.Set(cu, dest, "RoamableRootFolder", @"C:\Users\u\Dest\");
                // The value holds the data file's path without its extension. The rule below gives
                // General\MyFile the extension txt, so the exporter can find menu.txt and record
                // it.
                Sandbox.Set(cu, src + @"\Profiles\p1\General", "MyFile", Path.ChangeExtension(dataFile, null));
                Sandbox.Set(cu, src + @"\Profiles\p1\General", "Pgp", @"C:\Users\u\Src\Support\acad.pgp");

                var machineProd = Product(machine, ProductInfo.MigrationType.Machine);
                // Files the export records are added to this archive in the sandbox.
                machineProd.zipInt = new ZipInterface(Path.Combine(box.Dir, "export.zip"));
                var rules = new MigrationAppProfile { TransRule = new[] { new MigrationAppProfileTransRule { SrcRegKey = @"General\MyFile", Extension = "txt" } } };
                RegWalker.ValidateRegEntry all = (entry, root, c) => RegWalker.RegEntryAction.Migrate;

                var export = new ProfileMigrator(Product(src), machineProd) { DestProfile = rules };
                new RegWalker(export.SrcProdInfo, machineProd).Walk(@"\Profiles", all, true, export);

                // The recorded entry is read back from the machine product's data file, not from
                // the registry; the machine root gets no Profiles key.
                var recorded = (MachineRegEntry)machineProd.GetRegEntryFromFile(machine + @"\Profiles\p1\General");
                // The source value is kept as it was, untranslated.
                Assert.Equal(@"C:\Users\u\Src\Support\acad.pgp", recorded.GetSrcValue("Pgp"));
                Assert.Equal(new[] { dataFile }, recorded.Values.FindWithName("MyFile").Files.Cast<string>());
                Assert.Null(cu.OpenSubKey(machine + @"\Profiles"));
                // The archive is expected to give back the data file, with unzipFile returning 0.
                Assert.Equal(0, machineProd.zipInt.unzipFile(dataFile, Path.Combine(box.Dir, "check"), 1));

                var import = new ProfileMigrator(machineProd, Product(dest)) { DestProfile = rules };
                new RegWalker(machineProd, import.DestProdInfo).Walk(@"\Profiles", all, true, import);

                // On import Pgp is translated to the destination root, while MyFile keeps its
                // extensionless path.
                Assert.Equal(@"C:\Users\u\Dest\Support\acad.pgp", Sandbox.Get(cu, dest + @"\Profiles\p1\General", "Pgp"));
                Assert.Equal(Path.ChangeExtension(dataFile, null), Sandbox.Get(cu, dest + @"\Profiles\p1\General", "MyFile"));
            }
        }

        [Fact]
        public void MachineImportOfANodeTheDataFileLacksChangesNothing()
        {
            using (var box = new Sandbox())
            {
                string dest = box.Root("Prod", "R22.0");
                Sandbox.Set(Registry.CurrentUser, dest + @"\Profiles\p1\General", "K", "k");
                var machineProd = Product(box.Root("Machine", "R21.0"), ProductInfo.MigrationType.Machine);
                var import = new ProfileMigrator(machineProd, Product(dest));
                RegWalker.ValidateRegEntry all = (entry, root, c) => RegWalker.RegEntryAction.Migrate;

                // No export was made, so the walk reports false and the destination's existing
                // profile is left as it was.
                Assert.False(new RegWalker(machineProd, import.DestProdInfo).Walk(@"\Profiles", all, true, import));
                Assert.Equal("k", Sandbox.Get(Registry.CurrentUser, dest + @"\Profiles\p1\General", "K"));
            }
        }

        /// <summary>The default template folder under the local root need not exist for the profile to migrate.</summary>
        [Fact]
        public void AProfileWhoseTemplateFolderIsMissingStillMigrates()
        {
            using (var box = new Sandbox())
            {
                var cu = Registry.CurrentUser;
                string src = box.Root("Prod", "R21.0"), dest = box.Root("Prod", "R22.0");
                // Only the source has a local root, and nothing in the test creates the template
                // folder under it.
                Sandbox.Set(cu, src, "LocalRootFolder", @"C:\Users\u\Local\");
                Sandbox.Set(cu, src + @"\Profiles\p1\General", "TemplatePath", @"C:\Users\u\Local\Template");
                Sandbox.Set(cu, src + @"\Profiles\p1\General", "MyName", "abc");
                var caller = new ProfileMigrator(Product(src), Product(dest)) { Logger = new MigrationLog(null, new XmlLog()) };
                RegWalker.ValidateRegEntry all = (entry, root, c) => RegWalker.RegEntryAction.Migrate;

                Assert.True(new RegWalker(caller.SrcProdInfo, caller.DestProdInfo).Walk(@"\Profiles", all, true, caller));
                Assert.Equal("abc", Sandbox.Get(cu, dest + @"\Profiles\p1\General", "MyName"));
            }
        }

        /// <summary>An identity file that is neither in the current folder nor in the language folder is read
        /// from beside the part's assembly.</summary>
        [Fact]
        public void TheIdentityFileBesideTheAssemblyGivesTheRootKey()
        {
            using (var box = new Sandbox())
            {
                string root = box.Root("Prod", "R22.0");
                // The identity file goes next to the parser's assembly and is named after the
                // sandbox vendor.
                string beside = Path.Combine(Path.GetDirectoryName(typeof(IdentityIniParser).Assembly.Location), box.Vendor + ".ini");
                File.WriteAllText(beside, "[ProductIdentity]\nProductRegistryRootKey=" + root + "\n");
                string saved = IdentityIniParser.IdentityFileName;
                // IdentityFileName is static, so it is swapped for this test and put back in
                // finally, where the file is also deleted.
                IdentityIniParser.IdentityFileName = box.Vendor + ".ini";
                try
                {
                    // The overload without a path finds the file through IdentityFileName.
                    Assert.Equal(root, IdentityIniParser.GetVerifiedRootKey());
                }
                finally
                {
                    IdentityIniParser.IdentityFileName = saved;
                    File.Delete(beside);
                }
            }
        }

        [Fact]
        public void ZipExtractUtilSplitsExtractedAndFailedFiles()
        {
            using (var box = new Sandbox())
            {
                string file = box.File("a.cuix", "menu");
                var zip = new ZipInterface(Path.Combine(box.Dir, "z.zip"));
                // The file is zipped and then deleted, so text read after extraction can only come
                // from the archive.
                zip.addFileToZip(file);
                File.Delete(file);

                // One file that is in the archive and one that was never added.
                var result = ZipExtractUtil.ExtractFiles(zip, new System.Collections.Specialized.StringCollection { file, file + ".missing" });

                Assert.True(result.ContainsErrors);
                Assert.Equal(new[] { file + ".missing" }, result.FailedExtractFiles.Cast<string>());
                // Extracted paths use '\'; swapping in the platform separator lets the path be
                // checked under ExtractDir and then opened.
                string extracted = result.ExtractedFiles[0].Replace('\\', Path.DirectorySeparatorChar);
                Assert.StartsWith(ZipExtractUtil.ExtractDir, extracted);
                Assert.Equal("menu", File.ReadAllText(extracted));
            }
        }

        [Fact]
        public void InstalledReleasesAreOlderSameProductAndLanguageWithAUserKey()
        {
            using (var box = new Sandbox())
            {
                var lm = Registry.LocalMachine;
                var cu = Registry.CurrentUser;
                string dest = box.Root("Prod", "R22.0");
                // The destination and six candidates all get a product name, language and install
                // location under LocalMachine.
                foreach (string root in new[] { dest, box.Root("Prod", "R21.0"), box.Root("Prod", "R20.0"),
                    box.Root("Prod", "R21.0", "ACAD-0002:409"), box.Root("Prod", "R21.0", "ACAD-0001:407"),
                    box.Root("Prod", "R23.0"), box.Root("Prod", "R21.0", "ACADLT-0001:409") })
                {
                    // The fourth segment of the root is the release, matching the key built below
                    // from Software, vendor, Prod and release, so R21.0 gets "Prod R21.0".
                    Sandbox.Set(lm, root, "ProductName", "Prod " + root.Split('\\')[3]);
                    Sandbox.Set(lm, root, "Language", "English");
                    Sandbox.Set(lm, root, "Location", box.Dir);
                }
                // Only R22.0, R21.0 and R23.0 get a CurrentUser key, which keeps R20.0 out of the
                // list.
                foreach (string release in new[] { "R22.0", "R21.0", "R23.0" })
                    cu.CreateSubKey("Software\\" + box.Vendor + "\\Prod\\" + release).Close();

                cu.CreateSubKey(dest).Close();
                var migrator = new Migrator();
                var apps = migrator.GetInstalledAppList(dest);

                // Only R21.0 with the destination's product and language part is expected. R23.0
                // is newer, the roots with another product or language part differ from the
                // destination, and R20.0 lacks a user key.
                var app = (ProductInfo)Assert.Single(apps);
                Assert.Equal("Prod R21.0 - English", app.m_displayName);
                Assert.Equal(21.0, app.m_dVersion);
                // The install location gains a trailing backslash.
                Assert.Equal(box.Dir + "\\", app.m_installDir);
                // A root with release Rx in place of R<number> gives null.
                Assert.Null(new Migrator().GetInstalledAppList("Software\\" + box.Vendor + "\\Prod\\Rx\\ACAD-0001:409"));

                Assert.False(Migrator.HasMigrated(dest));
                migrator.SourceProdInfo = app;
                // Marking the migration records the source release, R21.0, as MigrationPath under
                // the destination's Customization key.
                Migrator.SetHasMigrated(migrator, 0);
                Assert.True(Migrator.HasMigrated(dest));
                Assert.Equal("R21.0", (string)Sandbox.Get(cu, dest + @"\Customization", "MigrationPath"), ignoreCase: true);
                // Suppressing migration makes HasMigrated false again.
                Migrator.SetMigrationSuppressed(dest);
                Assert.False(Migrator.HasMigrated(dest));
            }
        }

        [Fact]
        public void ProfileHelpersFindCurrentProfileWorkspaceAndSearchPaths()
        {
            using (var box = new Sandbox())
            {
                var cu = Registry.CurrentUser;
                string root = box.Root("Prod", "R22.0");
                // An empty current profile name stands for the unnamed profile.
                Sandbox.Set(cu, root + @"\Profiles", "", "");
                Sandbox.Set(cu, root + @"\Profiles\<<Unnamed Profile>>\General", "WSCURRENT", "ws1");
                string a = Path.Combine(box.Dir, "a"), b = Path.Combine(box.Dir, "b");
                // The path a appears twice, once upper-cased, and the result keeps it once, so
                // duplicates are compared without regard to case.
                Sandbox.Set(cu, root + @"\Profiles\<<Unnamed Profile>>\General", "ACAD", a + ";" + b + ";" + a.ToUpperInvariant());
                Sandbox.Set(cu, root + @"\Profiles\p2\General", "ACAD", b + ";" + Path.Combine(box.Dir, "c"));
                // The fixed profile's texture map path also lists a twice and yields it once.
                Sandbox.Set(cu, root + @"\FixedProfile\General", "AVEMAPS", a + ";" + a);

                Assert.Equal("ws1", Migrator.GetCurrentProfileWorkspaceName(root));
                // A null profile name is expected to act on the current profile.
                Assert.True(Migrator.SetProfileWorkspaceName(root, null, "ws2"));
                Assert.Equal("ws2", Migrator.GetCurrentProfileWorkspaceName(root));

                Assert.Equal(new[] { a, b }, Migrator.GetProfileSupportFileSearchPaths(true, root + @"\Profiles\<<Unnamed Profile>>"));
                // Paths from every profile are merged without duplicates, and sorting makes their
                // order irrelevant.
                Assert.Equal(new[] { a, b, Path.Combine(box.Dir, "c") }, Migrator.GetAllProfileSupportFileSearchPaths(true, root).OrderBy(p => p));
                Assert.Equal(new[] { a }, Migrator.GetProfileTextureMapSearchPaths(root, null));

                // Locations are joined to the file name with '\', a plain character in a file name here.
                File.WriteAllText(b + "\\f.txt", "");
                File.WriteAllText(a + "\\f.txt", "");
                // Both folders hold f.txt, and the first one listed wins.
                Assert.Equal(a + "\\f.txt", Migrator.SearchFirstFile("f.txt", new[] { a, b }));
                // The third argument excludes a, given in upper case, so the match falls to b.
                Assert.Equal(b + "\\f.txt", Migrator.SearchFirstFile("f.txt", new[] { a, b }, new[] { a.ToUpperInvariant() }));
                Assert.Null(Migrator.SearchFirstFile("g.txt", new[] { a, b }));
            }
        }

        [Fact]
        public void ProfileStorageFileIsTheRegistryValueElseTheProfilesDefault()
        {
            using (var box = new Sandbox())
            {
                string root = box.Root("Prod", "R22.0");
                Sandbox.Set(Registry.CurrentUser, root, "RoamableRootFolder", @"C:\Roam");
                Registry.CurrentUser.CreateSubKey(root + @"\Profiles\p1\General").Close();
                Registry.CurrentUser.CreateSubKey(root + @"\Profiles\p2\General").Close();

                // Profile names come from the subkeys of Profiles, and a root without them gives
                // null.
                Assert.Equal(new[] { "p1", "p2" }, ProfileUtil.GetProfiles(root).OrderBy(p => p));
                Assert.Null(ProfileUtil.GetProfiles(box.Root("None", "R1.0")));
                ProfileUtil.SetProfileStorageFileToRegistry(root, "p1", @"D:\p1.aws");
                // A storage file set in the registry is returned as it is.
                Assert.Equal(@"D:\p1.aws", ProfileUtil.GetProfileStorageFile(root, "p1"));
                // Without a registry value, the default is built from the roamable root with a
                // backslash added, then Support\Profiles, then a folder named after the profile
                // with ':' removed ("a:b" gives "ab"), then Profile.aws.
                Assert.Equal(Path.Combine(Path.Combine(@"C:\Roam\", @"Support\Profiles"), Path.Combine("ab", "Profile.aws")),
                    ProfileUtil.GetProfileStorageFile(root, "a:b"));
            }
        }

        [Fact]
        public void MigUtilFoldersEndWithABackslashAndFallBackToTheInstallFolder()
        {
            using (var box = new Sandbox())
            {
                string root = box.Root("Prod", "R22.0");
                Sandbox.Set(Registry.LocalMachine, root, "Location", @"C:\Prod");
                Sandbox.Set(Registry.CurrentUser, root, "LocalRootFolder", @"C:\Local");
                // With no RoamableRootFolder under CurrentUser, the install Location is used,
                // ending in a backslash.
                Assert.Equal(@"C:\Prod\", MigUtil.GetRoamableRootFolder(root));
                Sandbox.Set(Registry.CurrentUser, root, "RoamableRootFolder", @"C:\Roam");
                Assert.Equal(@"C:\Roam\", MigUtil.GetRoamableRootFolder(root));
                Assert.Equal(@"C:\Local\", MigUtil.GetLocalRootFolder(root));
                Assert.Equal(@"C:\Prod\", MigUtil.GetAppInstallDir(root));
                Assert.Null(MigUtil.GetRoamableRootFolder(box.Root("None", "R1.0")));
                // Wow6432Node is dropped from a CurrentUser key path.
                Assert.Equal(@"Software\V\P", MigUtil.StripWOWFromCURegKey(@"Software\Wow6432Node\V\P"));
            }
        }

        /// <summary>A user who never ran the product has no key of it under the current user.</summary>
        [Fact]
        public void MigUtilFoldersOfAProductWithoutKeysAreNull()
        {
            using (var box = new Sandbox())
            {
                string root = box.Root("Prod", "R22.0");
                Sandbox.Set(Registry.LocalMachine, root, "Location", @"C:\Prod");
                // The product has a LocalMachine Location but no CurrentUser key, so the user
                // folders come back null.
                Assert.Null(MigUtil.GetLocalRootFolder(root));
                Assert.Null(MigUtil.GetAllUsersFolder(root));
                Assert.Null(MigUtil.GetAppInstallDir(box.Root("None", "R1.0")));
            }
        }

        [Fact]
        public void AProductTagLongerThanFourCharactersGivesZeroAndItsLastCharacter()
        {
            using (var box = new Sandbox())
            {
                string root = box.Root("Prod", "R16.5", "ACAD-AutoCAD:409");
                Sandbox.Set(Registry.LocalMachine, root, "Location", @"C:\Prod");
                var info = new ProductInfo();
                Assert.True(MigUtil.GetProductInfoFromRegistryString(root, info));
                // "AutoCAD" has seven characters, so the tag is "0" plus its last character,
                // giving "0D".
                Assert.Equal("0D", info.m_productTag);
            }
        }

        [Fact]
        public void FavoriteMaterialLibraryComesFromTheFixedProfileWhileItExists()
        {
            using (var box = new Sandbox())
            {
                string root = box.Root("Prod", "R22.0");
                Sandbox.Set(Registry.CurrentUser, root, "RoamableRootFolder", box.Dir);
                Registry.CurrentUser.CreateSubKey(root + @"\FixedProfile\General").Close();
                string lib = box.File("Fav.adsklib", "");

                // The favorite library is stored and read back while its file exists.
                Assert.True(MatLibUtil.SetMyFavoriteMatLibInRegistry(root, lib));
                Assert.Equal(lib, MatLibUtil.GetMyFavMatLib(root));
                File.Delete(lib);
                // Once the file is gone, the roamable root plus
                // Materials\FavoriteMaterials.adsklib is returned instead.
                Assert.Equal(Path.Combine(Path.Combine(box.Dir + "\\", "Materials"), "FavoriteMaterials.adsklib"), MatLibUtil.GetMyFavMatLib(root));
                // A root with no keys refuses the setting.
                Assert.False(MatLibUtil.SetMyFavoriteMatLibInRegistry(box.Root("None", "R1.0"), lib));
            }
        }
    }
}
